/*
 * Runs a pool of local host processes for one data interface and hands out WCF named-pipe channels
 * to them. AB_DiServiceCollector starts each process with a net.pipe address built from the system
 * name, process name and a running server number. It wraps each process in an AB_ProcessHolder and
 * tracks the holder in _Proxies, keyed by that address. am_GetDataInterfaceProxy picks a holder,
 * raises its client count and opens a channel; am_ReleaseDataInterfaceProxy lowers the count, or
 * discards the process on error. Process exit, stderr output or a channel fault raises the
 * holder's event, which makes the collector kill, remove and replace that process. A timer retires
 * processes that go over a memory limit.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Reflection;
using System.Timers;
using OBMERA.Core.NORSAVAN.DataController;


namespace OBMERA.Core.NORSAVAN.Base
{
    public class AB_DiServiceCollector
    {
        private static readonly AB_ILogger logger = AB_LoggerFactory.am_GetLogger();
        private String _PathToHostApp;
        private Type _TypeOfChannelFactory;
        private String _ProcessName;
        /// <summary>
        /// Shared by every collector in the app domain, so successive reads of _ServerNum give 0,
        /// 1, 2 and so on across all pools.
        /// </summary>
        private static int _sn =-1;
        private static Int32 _ServerNum
        {
            get
            {
                _sn++;
                return _sn;
            }
        }
        /// <summary>
        /// A ChannelFactory&lt;T&gt; held as object because T is only known through
        /// _TypeOfChannelFactory. It is built lazily in CreateApps and shared by all holders this
        /// collector creates.
        /// </summary>
        private object _ChannelFactory;
        /// <summary>
        /// The CreateChannel(EndpointAddress) method of that factory type, looked up once and
        /// invoked by each holder to open channels.
        /// </summary>
        private System.Reflection.MethodInfo _CreateChannelMethod;

        private int _MaxServers;
        private int _MinServers;
        /// <summary>
        /// Private-memory limit per host process in bytes; zero turns off both the cleanup timer
        /// and the memory check.
        /// </summary>
        private Int64 _MaxMemory;
        private System.Timers.Timer _CleanupTimer;

        /// <summary>
        /// Copies the pool limits from the config entry. If the host executable exists, it starts
        /// the cleanup timer (only when a memory limit is set) and then launches _MinServers
        /// processes at once.
        /// </summary>
        public AB_DiServiceCollector(AB_ServiceAndPath DiParams, Type TypeOfChannelFactory)
        {
            _ProcessName = DiParams.ap_ExecutableName;
            _PathToHostApp = DiParams.ap_ServicePath;
            _MaxServers = DiParams.ap_MaxDiServers;
            _MinServers = DiParams.ap_MinDiServers;
            _TypeOfChannelFactory = TypeOfChannelFactory;
            logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.AB_DiServiceCollector()", String.Format("LSA Service Host max memory set to {0} MB", DiParams.ap_MaxProcessMemory.ToString()));
            // The configured value is in megabytes, e.g. 512 becomes 536,870,912 bytes.
            _MaxMemory = DiParams.ap_MaxProcessMemory * 1048576; // in bytes
            // A missing executable leaves the collector with no processes and no cleanup timer.
            if (!File.Exists(_PathToHostApp))
            {
                logger.am_WriteLog("Unknown Module", AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.AB_DiServiceCollector()", String.Format("Could not locate executable {0}", _PathToHostApp));
                return;
            }

            if (_MaxMemory > 0)
            {
                _CleanupTimer = new System.Timers.Timer(60000.0);  // Fire every 60 seconds                  
                _CleanupTimer.Elapsed += new ElapsedEventHandler(_CleanupTimer_Elapsed);
                _CleanupTimer.Start();
            }

            this.CreateApps(_MinServers);
        }

        ~AB_DiServiceCollector()
        {
            this.am_KillApps();
        }
        /// <summary>
        /// The first pass disconnects and kills every running process. The second pass waits for
        /// any still running, so the method returns only after they have exited. The entries are
        /// left in _Proxies.
        /// </summary>
        internal void am_KillApps()
        {
            logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.am_KillApps()", String.Format("Beging Kill All Apps"));
            foreach (AB_ProcessHolder proxy in _Proxies.Values)
            {
                _KillApp(proxy);
            }

            foreach (AB_ProcessHolder proxy in _Proxies.Values)
            {
                proxy.ap_HostProcess.Refresh();
                if (!proxy.ap_HostProcess.HasExited)
                {
                    proxy.ap_HostProcess.WaitForExit();
                }
            }
        }

        /// <summary>
        /// The error handler is unhooked before the kill, because killing fires the process Exited
        /// event, which would otherwise remove this holder and start a replacement. A graceful
        /// Disconnect over a fresh channel is tried first. A failure in either step is logged and
        /// swallowed.
        /// </summary>
        internal void _KillApp(AB_ProcessHolder ph)
        {
            ph.ae_DataInterfaceErrorOccurred -= new AB_ProcessHolder.ad_DataInterfaceErrorOccurredDelegate(newProxyHolder_ae_DataInterfaceErrorOccurred);
            if (ph.ap_HostProcess != null)
            {
                if (!ph.ap_HostProcess.HasExited)
                {
                    try
                    {
                        AB_IServiceAgentBase proxy = ph.CreateChannel();
                        proxy.Disconnect();
                        ((IClientChannel)proxy).Close();
                        logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector._killApp()", String.Format("Connection closed at address {0}", ph.ap_ChannelAddress));
                    }
                    catch (Exception)
                    {
                        logger.am_WriteLog("Unknown Module", AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector._killApp()", String.Format("Failed to close Connection closed at address {0}", ph.ap_ChannelAddress));
                    }
                    try
                    {
                        ph.ap_HostProcess.Kill();
                        logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector._killApp()", String.Format("Killed process {0}", ph.ap_HostProcess.Id.ToString()));
                    }
                    catch (Exception ex)
                    {
                        logger.am_WriteLog("Unknown Module", AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.am_KillApps()", String.Format("Attempting to kill process {0} Failed With Error {1} | {2}", ph.ap_HostProcess.Id.ToString(), ex.Message, ex.ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Raises the message, buffer and string quotas to Int32.MaxValue so large payloads pass
        /// through the pipe, and stretches the pooled connection idle timeout to 24 hours.
        /// </summary>
        private NetNamedPipeBinding getBinding()
        {
            NetNamedPipeBinding binding = new NetNamedPipeBinding();
            binding.MaxBufferPoolSize = 2147483647;
            binding.MaxBufferSize = 2147483647;
            binding.MaxReceivedMessageSize = 2147483647;
            binding.ReaderQuotas.MaxStringContentLength = 2147483647;
            NamedPipeTransportBindingElement transport = binding.CreateBindingElements().Find<NamedPipeTransportBindingElement>();
            if (transport != null)
            {
                String defVal = transport.ConnectionPoolSettings.IdleTimeout.TotalMinutes.ToString();
                transport.ConnectionPoolSettings.IdleTimeout = TimeSpan.FromHours(24);
                logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.getBinding()", String.Format("Set Timeout from {0} to to {1} minutes", defVal, transport.ConnectionPoolSettings.IdleTimeout.TotalMinutes));
            }
            return binding;
        }
        /// <summary>
        /// Starts NumToCreate host processes and registers a holder for each one. It returns the
        /// address of the last holder registered, or an empty string when none was.
        /// </summary>
        private String CreateApps(Int32 NumToCreate)
        {
            logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.CreateApps()", String.Format("Creating {0} Apps.", NumToCreate));

            String ChannelAddressBase = "net.pipe://localhost/" + AB_DataPropertyController.ap_UniqueSystemNameForRemoteDi + "/" + _ProcessName + "/";

            if (_ChannelFactory == null)
            {
                // Calls the ChannelFactory<T>(Binding) constructor through Activator with the
                // named-pipe binding. It runs once per collector.
                _ChannelFactory = Activator.CreateInstance(_TypeOfChannelFactory, getBinding());
            }
            if (_CreateChannelMethod == null)
            {
                _CreateChannelMethod = _TypeOfChannelFactory.GetMethod("CreateChannel", new Type[] { typeof(System.ServiceModel.EndpointAddress) });
            }
            String ChannelAddress = string.Empty;
            for (int i = 0; i < NumToCreate; i++)
            {
                String serverNum = _ServerNum.ToString();
                Process newProcess = new Process();
                newProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                newProcess.StartInfo.FileName = _PathToHostApp;
                // The command line holds the process's full pipe address, then the system name,
                // then the connection parameters, separated by spaces.
                newProcess.StartInfo.Arguments = ChannelAddressBase + serverNum + " " + AB_DataPropertyController.ap_UniqueSystemNameForRemoteDi + " " + AB_DataPropertyController.am_GetLsaConnectParms();
                logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.CreateApps()", String.Format("Starting Process, paste into commandline to test externally: {0} {1}", _PathToHostApp, newProcess.StartInfo.Arguments));

                try
                {
                    newProcess.Start();
                    // Gives the process a moment to start; CreateChannel still retries if the
                    // endpoint is not listening yet.
                    System.Threading.Thread.Sleep(500);
                    
                }
                catch (Exception ex)
                {
                    String str = ex.ToString();
                    logger.am_WriteLog("Unknown Module", AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.CreateApps()", String.Format("Error Starting Process {0}", ex.ToString()));
                    newProcess.Dispose();
                    // A process that fails to start is logged and skipped, so fewer than
                    // NumToCreate holders may be added.
                    continue;
                }

                AB_ProcessHolder newProxyHolder = new AB_ProcessHolder(new EndpointAddress(ChannelAddressBase + serverNum), _ChannelFactory, _CreateChannelMethod, newProcess);
                System.Threading.Thread.Sleep(100);

                // From here on, exit, stderr output or a channel fault in this process leads to
                // its removal and replacement through the handler below.
                newProxyHolder.ae_DataInterfaceErrorOccurred += new AB_ProcessHolder.ad_DataInterfaceErrorOccurredDelegate(newProxyHolder_ae_DataInterfaceErrorOccurred);
                ChannelAddress = newProxyHolder.ap_ChannelAddress.ToString();

                // Monitor locks are re-entrant, so this works both from _GetDiProxy, which already
                // holds the lock, and from event handlers on other threads.
                lock (GetDiLockObject)
                {
                    _Proxies.Add(ChannelAddress, newProxyHolder);
                }
            }

            return ChannelAddress;
        }

        /// <summary>
        /// Unhooks first so that the Exited event raised by the kill below does not run this
        /// handler again. It then kills the process, drops its entry and starts exactly one new
        /// process.
        /// </summary>
        private void newProxyHolder_ae_DataInterfaceErrorOccurred(AB_ProcessHolder sender, EventArgs e)
        {
            logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.newProxyHolder_ae_DataInterfaceErrorOccurred()", String.Format("Data Enterface Error has occured"));
            sender.ae_DataInterfaceErrorOccurred -= new AB_ProcessHolder.ad_DataInterfaceErrorOccurredDelegate(newProxyHolder_ae_DataInterfaceErrorOccurred);
            if (!sender.ap_HostProcess.HasExited)
            {
                sender.ap_HostProcess.Kill();
            }
            logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.newProxyHolder_ae_DataInterfaceErrorOccurred()", String.Format("Removing Proxy add address: {0}", sender.ap_ChannelAddress.ToString()));
            lock (GetDiLockObject)
            {
                _Proxies.Remove(sender.ap_ChannelAddress.ToString());
            }
            CreateApps(1);
        }

        /// <summary>
        /// Guards _Proxies and the holders' client counts against callers, holder event handlers
        /// and the cleanup timer.
        /// </summary>
        private Object GetDiLockObject = new object();
        /// <summary>
        /// Keyed by the channel address string, which is also how a returned channel is matched
        /// back to its holder through RemoteAddress.
        /// </summary>
        private Dictionary<String, AB_ProcessHolder> _Proxies = new Dictionary<String, AB_ProcessHolder>();
        /// <summary>
        /// The timeout passed here replaces the default that the holder set in CreateChannel.
        /// </summary>
        public AB_IServiceAgentBase am_GetDataInterfaceProxy(TimeSpan OperationTimeoutLength)
        {
            lock (GetDiLockObject)
            {
                AB_IServiceAgentBase proxy = _GetDiProxy();
                ((IClientChannel)proxy).OperationTimeout = OperationTimeoutLength;

                logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.am_GetDataInterfaceProxy()", String.Format("Proxy State: {0} | {1}", ((IClientChannel)proxy).RemoteAddress.ToString(), ((IClientChannel)proxy).State.ToString()));
                return proxy;
            }
        }
        /// <summary>
        /// The caller must hold GetDiLockObject. Below _MaxServers, it reuses an idle holder not
        /// flagged for termination or starts a new process. At the limit, it takes an idle holder
        /// or the one with the fewest clients. An exception while enumerating restarts the whole
        /// search.
        /// </summary>
        private AB_IServiceAgentBase _GetDiProxy()
        {
            AB_ProcessHolder phTouse = null;
            String ProxyAddress;

            if (_Proxies.Count < _MaxServers)
            {
                try
                {
                    foreach (AB_ProcessHolder ph in _Proxies.Values)
                    {
                        // Only fully idle holders are reused in this branch, so while under the
                        // limit the pool grows rather than sharing a busy process.
                        if (ph.ap_NumClients == 0)
                        {
                            if (!ph.ap_FlagedForTermination)
                            {
                                try
                                {
                                    // The count is raised before CreateChannel so the holder looks
                                    // busy during the open. It is lowered again if the open
                                    // throws, and the loop moves on.
                                    ph.ap_NumClients++;
                                    logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector._GetDiProxy()", String.Format("Creating Proxy for existing process {0} at {1}", ph.ap_HostProcess.Id.ToString(), ph.ap_ChannelAddress.ToString()));
                                    return (ph.CreateChannel());
                                }
                                catch (Exception ex)
                                {
                                    ph.ap_NumClients--;
                                    logger.am_WriteLog("Unknown Module", AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector._GetDiProxy()", String.Format("Excepction Occured while creating channel to existing process {0} | {1}", ex.Message, ex.StackTrace));                                    
                                }
                            }
                        }
                    }
                }
                catch
                {
                    return _GetDiProxy();
                }

                // No idle holder was usable, so one process is started and its holder is fetched
                // by the returned address.
                ProxyAddress = CreateApps(1);
                _Proxies.TryGetValue(ProxyAddress, out phTouse);
                phTouse.ap_NumClients++;
                logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector._GetDiProxy()", String.Format("Creating proxy for new process {0} at {1}", phTouse.ap_HostProcess.Id.ToString(), phTouse.ap_ChannelAddress.ToString()));
                return (phTouse.CreateChannel());
            }

            try
            {
                foreach (AB_ProcessHolder ph in _Proxies.Values)
                {
                    if (ph.ap_NumClients == 0)
                    {
                        phTouse = ph;
                        break;
                    }
                    // Keeps the lowest count seen, e.g. counts 2, 1, 3 select the holder with 1; a
                    // holder with 0 ends the search at once.
                    if (phTouse == null || phTouse.ap_NumClients > ph.ap_NumClients)
                    {
                        phTouse = ph;
                    }
                }
            }
            catch
            {
                return _GetDiProxy();
            }
            try
            {
                phTouse.ap_NumClients++;
                logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector._GetDiProxy()", String.Format("Creating Proxy for existing process {0} at {1} with {2} clients in use", phTouse.ap_HostProcess.Id.ToString(), phTouse.ap_ChannelAddress.ToString(), phTouse.ap_NumClients.ToString()));
                return (phTouse.CreateChannel());
            }
            catch (Exception ex)
            {
                // A holder whose channel cannot be opened is killed and removed, then selection
                // runs again over the remaining holders.
                logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector._GetDiProxy()", String.Format("Unable to communicate with proxy, ending process {0} | {1}", ex.Message, ex.StackTrace));
                if (!phTouse.ap_HostProcess.HasExited)
                {
                    phTouse.ap_HostProcess.Kill();
                }
                if (_Proxies.ContainsKey(phTouse.ap_ChannelAddress.ToString()))
                {
                    _Proxies.Remove(phTouse.ap_ChannelAddress.ToString()); 
                }
                return _GetDiProxy();
            }
        }
        /// <summary>
        /// Matches the channel back to its holder by remote address. With ErrorOccurred, the
        /// process is killed and removed without a replacement, since the handler is unhooked
        /// first; otherwise its client count drops by one. In both cases the channel itself is
        /// closed.
        /// </summary>
        public void am_ReleaseDataInterfaceProxy(AB_IServiceAgentBase Proxy,  Boolean ErrorOccurred)
        {
            logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.am_ReleaseDataInterfaceProxy()", String.Format("Entering method with arguments: ErrorOccured {0}", ErrorOccurred.ToString()));
            AB_ProcessHolder phTouse;
            lock (GetDiLockObject)
            {
                _Proxies.TryGetValue(((IClientChannel)Proxy).RemoteAddress.ToString(), out phTouse);
            }
            // A null holder means the entry was already removed, e.g. by the error handler or by
            // cleanup; then only the channel is closed.
            if (phTouse != null)
            {
                if (ErrorOccurred)
                {
                    phTouse.ae_DataInterfaceErrorOccurred -= new AB_ProcessHolder.ad_DataInterfaceErrorOccurredDelegate(newProxyHolder_ae_DataInterfaceErrorOccurred);
                    if (!phTouse.ap_HostProcess.HasExited)
                    {
                        phTouse.ap_HostProcess.Kill();
                    }
                    lock (GetDiLockObject)
                    {
                        _Proxies.Remove(((IClientChannel)Proxy).RemoteAddress.ToString());
                    }
                }
                else
                {
                    lock (GetDiLockObject)
                    {
                        phTouse.ap_NumClients--;
                    }
                }
            }

            try
            {
                ((IClientChannel)Proxy).Close();
                logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.am_ReleaseDataInterfaceProxy()", String.Format("Closing Proxy Connection: {0}", ((IClientChannel)Proxy).State.ToString()));
                
            }
            catch (Exception ex)
            {
                logger.am_WriteLog("Unknown Module", AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.am_ReleaseDataInterfaceProxy()", String.Format("Closing Proxy Connection: {0} | {1} | {2}", ((IClientChannel)Proxy).State.ToString(), ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Stops the timer for the duration of the pass so a slow cleanup cannot overlap the next
        /// tick, then restarts it.
        /// </summary>
        private void _CleanupTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            System.Timers.Timer _timer = (System.Timers.Timer)sender;
            _timer.Stop();

            this.am_CleanupProcesses();
            _timer.Start();

        }

        /// <summary>
        /// Runs two passes under the lock. The first flags running processes whose private memory
        /// exceeds _MaxMemory; the second kills and removes flagged holders that have no clients. A
        /// flagged holder keeps serving its current clients, the under-limit branch of _GetDiProxy
        /// stops choosing it, and it is retired on a later pass once its count is zero.
        /// </summary>
        public void am_CleanupProcesses()
        {
           
            logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.am_CleanupProcesses()", String.Format("Cleaning up Processes Begin"));
            lock (GetDiLockObject)
            {
            
            foreach (AB_ProcessHolder proxy in _Proxies.Values)
            {
                // Processes that have exited or stopped responding are only logged here, not
                // removed.
                if (!proxy.ap_HostProcess.HasExited && proxy.ap_HostProcess.Responding)
                {
                    proxy.ap_HostProcess.Refresh();
                    logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.am_CleanupProcesses()", String.Format("Process {0} using {1} K of a max of {2} K of memory", proxy.ap_HostProcess.Id, proxy.ap_HostProcess.PrivateMemorySize64 / 1024, _MaxMemory / 1024));
                    logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.am_CleanupProcesses()", String.Format("Process {0} WorkingSet64: {1}, PrivateMemorySize64: {2}, PeakWorkingSet64: {3}, PagedMemorySize64: {4}, VirtualMemorySize64 {5}, Duration: {6}", proxy.ap_HostProcess.Id, proxy.ap_HostProcess.WorkingSet64 / 1024, proxy.ap_HostProcess.PrivateMemorySize64 / 1024, proxy.ap_HostProcess.PeakWorkingSet64 / 1024, proxy.ap_HostProcess.PagedMemorySize64 / 1024, proxy.ap_HostProcess.VirtualMemorySize64 / 1024, (DateTime.Now - proxy.ap_HostProcess.StartTime).ToString()));

                    // E.g. with a 512 MB limit of 536,870,912 bytes, a process holding 600 MB of
                    // private memory is flagged.
                    if (_MaxMemory != 0 && proxy.ap_HostProcess.PrivateMemorySize64 > _MaxMemory)
                    {
                        logger.am_WriteLog("Unknown Module", AB_LogLevel.Warn, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.am_CleanupProcesses()", String.Format("Flagging Process {0} for termination, memory limit exceded.", proxy.ap_HostProcess.Id, proxy.ap_HostProcess.PrivateMemorySize64, _MaxMemory));
                        proxy.ap_FlagedForTermination = true;
                    }
                }
                else
                {
                    logger.am_WriteLog("Unknown Module", AB_LogLevel.Warn, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.am_CleanupProcesses()", String.Format("Process {0} not responding.", proxy.ap_HostProcess.Id));
                }
            }

            // Keys are collected first because _Proxies cannot be changed while it is being
            // enumerated.
            List<string> keysToDelete = new List<string>();
            foreach (KeyValuePair<string, AB_ProcessHolder> kvp in _Proxies)
            {
                AB_ProcessHolder proxy = kvp.Value;
                if (proxy.ap_FlagedForTermination && proxy.ap_NumClients == 0)
                {
                    _KillApp(proxy);
                    keysToDelete.Add(kvp.Key);
                }
            }            
            foreach (String Key in keysToDelete)
            {
                try
                {
                    _Proxies.Remove(Key);
                }
                catch
                {
                    logger.am_WriteLog("Unknown Module", AB_LogLevel.Warn, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.am_CleanupProcesses()", String.Format("Item {0} already removed.", Key));
                }
            }
            }
            logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_DiServiceCollector.am_CleanupProcesses()", String.Format("Cleaning up Process Completed"));
        }
    }

    /// <summary>
    /// Tracks one host process, its pipe address and how many callers hold channels to it. It turns
    /// process exit, stderr output and channel faults into ae_DataInterfaceErrorOccurred for the
    /// collector.
    /// </summary>
    public class AB_ProcessHolder
    {        
        private bool _InUse;
        private int _NumClients;
        private bool _FlagedForTermination;
        private Process _HostProcess;
        private static readonly AB_ILogger logger = AB_LoggerFactory.am_GetLogger();

        public delegate void ad_DataInterfaceErrorOccurredDelegate(AB_ProcessHolder sender, EventArgs e);
        public event ad_DataInterfaceErrorOccurredDelegate ae_DataInterfaceErrorOccurred;

        public Boolean ap_InUse
        {
            get { return _InUse; }
            set { _InUse = value; }
        }
        public int ap_NumClients
        {
            get { return _NumClients; }
            set { _NumClients = value; }
        }

        public Boolean ap_FlagedForTermination
        {
            get { return _FlagedForTermination; }
            set { _FlagedForTermination = value; }
        }

        public Process ap_HostProcess
        {
            get { return _HostProcess; }
        }

        /// <summary>
        /// Default open and per-operation timeout of five minutes, replaced by the LSATimeout app
        /// setting.
        /// </summary>
        private TimeSpan _LSATimeout = new TimeSpan(0, 5, 0);

        public AB_ProcessHolder(EndpointAddress Address, object ChannelFactory, System.Reflection.MethodInfo ChannelMethod, Process HostProcess)
        {
            HostProcess.ErrorDataReceived += new DataReceivedEventHandler(HostProcess_ErrorDataReceived);
            HostProcess.Exited += new EventHandler(HostProcess_Exited);
            // Exited is only raised once EnableRaisingEvents is true.
            HostProcess.EnableRaisingEvents = true;
            _HostProcess = HostProcess;
            ap_ChannelAddress = Address;
            ap_ChannelFactory = ChannelFactory;
            ap_ChannelMethod = ChannelMethod;

            // The setting is in seconds, e.g. "90" gives 1 minute 30 seconds; a missing or
            // non-numeric value keeps the default.
            String dummy = System.Configuration.ConfigurationSettings.AppSettings["LSATimeout"];
            if (!String.IsNullOrEmpty(dummy))
            {
                int timeOut = 0;
                if (int.TryParse(dummy, out timeOut))
                {
                    _LSATimeout = new TimeSpan(0, 0, timeOut);
                    logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_ProxyHolder.AB_ProcessHolder()", String.Format("Timeout set to {0} seconds.", timeOut));
                }
            }
        }

        public EndpointAddress ap_ChannelAddress {get; set;}
        private Object ap_ChannelFactory {get; set;}
        private System.Reflection.MethodInfo ap_ChannelMethod { get; set; }
        /// <summary>
        /// Opens a channel to the host and checks it with TestRemoteInterface. It makes up to five
        /// attempts with 100 ms pauses and returns only a channel that passed the check.
        /// </summary>
        public AB_IServiceAgentBase CreateChannel()
        {
            AB_IServiceAgentBase proxyChannel = ap_ChannelMethod.Invoke(ap_ChannelFactory, new Object[] { ap_ChannelAddress }) as AB_IServiceAgentBase;
            ((IClientChannel)proxyChannel).OperationTimeout = _LSATimeout;
            logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_ProxyHolder.CreateChannel()", String.Format("Creating new Channel at {0} for Process {1}.", ap_ChannelAddress.ToString(), _HostProcess.Id.ToString()));
            int attempt = 0;
            while (true)
            {
                try
                {
                    // Each attempt opens the channel, hooks Faulted, then runs the test; a
                    // returned channel keeps its Faulted hook, so a later fault removes and
                    // replaces this process.
                    attempt++;
                    ((IClientChannel)proxyChannel).Open(_LSATimeout);
                    ((IClientChannel)proxyChannel).Faulted += new EventHandler(AB_ProcessHolder_Faulted);
                    // On a failed test, the channel is unhooked and aborted before a fresh one is
                    // made, so its faults no longer reach the collector.
                    if (proxyChannel.TestRemoteInterface())
                    {
                        break;
                    }
                    ((IClientChannel)proxyChannel).Faulted -= new EventHandler(AB_ProcessHolder_Faulted);
                    ((IClientChannel)proxyChannel).Abort();
                    if (attempt >= 5)
                    {
                        // This exception passes through the catch below and leaves the method.
                        throw new CommunicationException(String.Format("Remote interface test failed for process {0} at address {1}", _HostProcess.Id.ToString(), ap_ChannelAddress.ToString()));
                    }
                    proxyChannel = ap_ChannelMethod.Invoke(ap_ChannelFactory, new Object[] { ap_ChannelAddress }) as AB_IServiceAgentBase;
                    ((IClientChannel)proxyChannel).OperationTimeout = _LSATimeout;
                    Thread.Sleep(100);
                }
                catch (Exception ex)
                {
                    // Once the process is gone, retrying cannot help, so the error goes straight
                    // to the caller.
                    if (ap_HostProcess.HasExited)
                    {
                        throw;
                    }
                    // Exact type match. The pipe may not be listening while the process is still
                    // starting, so this case retries up to five attempts in total.
                    if (ex.GetType() == typeof(EndpointNotFoundException))
                    {
                        logger.am_WriteLog("Unknown Module", AB_LogLevel.Trace, "OBMERA.Core.NORSAVAN.Base.AB_ProxyHolder.CreateChannel()", String.Format("Endpoint not found, process start may still be in progress. Attempt {0}, trying again in 100 miliseconds {1}, {2}.", attempt, ap_ChannelAddress.ToString(), _HostProcess.Id.ToString()));
                        if (attempt < 5)
                        {
                            proxyChannel = ap_ChannelMethod.Invoke(ap_ChannelFactory, new Object[] { ap_ChannelAddress }) as AB_IServiceAgentBase;
                            ((IClientChannel)proxyChannel).OperationTimeout = _LSATimeout;
                            Thread.Sleep(100);
                            continue;
                        }
                        else
                        {
                            throw new EndpointNotFoundException(String.Format("Unable to connect to process {0} at address {1}", _HostProcess.Id.ToString(), ap_ChannelAddress.ToString()), ex);
                        }
                    }
                    // A timeout kills the process, whose Exited event then triggers the
                    // collector's removal and replacement if its handler is still attached.
                    if (ex.GetType() == typeof(System.TimeoutException))
                    {
                        if (!ap_HostProcess.HasExited)
                        {
                            ap_HostProcess.Kill();
                            Thread.Sleep(100);
                        }
                        throw;
                    }
                    throw;
                }
            }

            return proxyChannel;
        }

        private void AB_ProcessHolder_Faulted(object sender, EventArgs e)
        {
            logger.am_WriteLog("Unknown Module", AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ProxyHolder.AB_ProcessHolder_Faulted()", String.Format("HostProcess.AB_ProcessHolder_Faulted"));
            if (ae_DataInterfaceErrorOccurred != null)
            {
                ae_DataInterfaceErrorOccurred(this, e);
            }
        }

        /// <summary>
        /// A null Data marks the end of the stream and is ignored; any other stderr line counts as
        /// an error.
        /// </summary>
        private void HostProcess_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.Data == null)
            {
                return;
            }
            logger.am_WriteLog("Unknown Module", AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ProxyHolder.HostProcess_ErrorDataReceived()", String.Format("HostProcess.ErrorDataReceived with Message {0}", e.Data));
            if (ae_DataInterfaceErrorOccurred != null)
            {
                ae_DataInterfaceErrorOccurred(this, e);
            }
        }

        /// <summary>
        /// Any exit raises the event, including a deliberate kill, unless the collector unhooked
        /// first. Reading the exit and start times may throw, so the runtime falls back to zero.
        /// </summary>
        private void HostProcess_Exited(object sender, EventArgs e)
        {
            TimeSpan runtime = new TimeSpan(0);
            try
            {
                runtime = ((Process)sender).ExitTime - ((Process)sender).StartTime;
            }
            catch 
            {}
            logger.am_WriteLog("Unknown Module", AB_LogLevel.Info, "OBMERA.Core.NORSAVAN.Base.AB_ProxyHolder.HostProcess_Exited", String.Format("HostProcess.Exited after {0}", runtime.ToString()));
            if (ae_DataInterfaceErrorOccurred != null)
            {
                ae_DataInterfaceErrorOccurred(this, e);
            }
        }
    }
}
