/*
 * Keeps one process-pool collector per data interface type name, shared by every caller through a
 * static dictionary and a single lock. A caller first enrolls an interface name. Enrolment finds
 * the matching configured service entry, resolves the interface type and builds the matching WCF
 * ChannelFactory<T> type. It then creates the collector, and only after that can proxies be
 * requested by that name and later released. Shutdown walks the enrolled collectors and stops
 * their host processes.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Base
{
    public static class AB_DataInterfaceServiceManager
    {
        /// <summary>
        /// Guards _ServiceCollectors for enrolment, lookup and shutdown. Enrolment holds it while
        /// the new collector starts its minimum set of host processes, so lookups wait until that
        /// finishes.
        /// </summary>
        private static object LockObject = new object();
        /// <summary>
        /// Keyed by the name passed to am_EnrollDataInterface; a name holds at most one collector
        /// because enrolment returns early on an existing key.
        /// </summary>
        private static Dictionary<String, AB_DiServiceCollector> _ServiceCollectors = new Dictionary<string, AB_DiServiceCollector>();
        

        /// <summary>
        /// The name must match the ap_IServiceFullname of an entry in ap_ServicesAndPaths,
        /// otherwise the method throws; enrolling a name twice does nothing.
        /// </summary>
        public static void am_EnrollDataInterface(String DataInterfaceTypeFullName)
        {
            lock (LockObject)
            {
                if (_ServiceCollectors.ContainsKey(DataInterfaceTypeFullName))
                {
                    return;
                }
                Boolean FoundIpParam=false;
                // Only the first matching entry is used, because the loop breaks after its
                // collector is added.
                foreach (AB_ServiceAndPath apsp in AB_DataPropertyController.ap_ServicesAndPaths)
                {
                    if (DataInterfaceTypeFullName == apsp.ap_IServiceFullname)
                    {
                        Boolean error = false;
                        Exception ex = null;

                        Type TypeOfInterface = null;
                        String InterfaceName = "";
                        try
                        {
                            // When the entry carries assembly information, it is appended as-is to
                            // form the assembly-qualified name.
                            if (!String.IsNullOrEmpty(apsp.ap_InterfaceAssemblyInformation))
                            {
                                InterfaceName = DataInterfaceTypeFullName + ", " + apsp.ap_InterfaceAssemblyInformation;
                                TypeOfInterface = Type.GetType(InterfaceName);
                            }
                            else
                            {
                                String[] typeParts = DataInterfaceTypeFullName.Split('.');
                                String assemblyName = typeParts[0];
                                for (int i = 1; i < typeParts.Length-1; i++)
                                {
                                    assemblyName += "." + typeParts[i];
                                }

                                // For this one interface, a strong-named lookup is tried first,
                                // and the unsigned name is used if that lookup throws.
                                if (DataInterfaceTypeFullName == "OBMERA.Core.NORSAVAN.DaltavoServiceAgents.AB_IFrameWorkDaltavoServiceAgent")
                                {
                                    InterfaceName = DataInterfaceTypeFullName + ", " + assemblyName + ", Version=1.0.0.0, Culture=neutral, PublicKeyToken=fd7627de13f95f81";
                                    try
                                    {
                                        TypeOfInterface = Type.GetType(InterfaceName);
                                    }
                                    catch
                                    {
                                        InterfaceName = DataInterfaceTypeFullName + ", " + assemblyName + ", Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
                                        TypeOfInterface = Type.GetType(InterfaceName);
                                    }
                                }
                                else
                                {
                                    InterfaceName = DataInterfaceTypeFullName + ", " + assemblyName + ", Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
                                    TypeOfInterface = Type.GetType(InterfaceName);
                                }
                            }
                        }
                        catch (Exception _ex)
                        {
                            ex = _ex;
                            error = true;
                        }
                        // Resolution errors are wrapped with the attempted name, so a
                        // configuration mismatch shows which string was tried.
                        if (error)
                        {
                            throw new InvalidOperationException("Could not Enroll the LSA with type name: " + InterfaceName + "  Check that the ServicesAndPaths values in the web.config match what the DAL is trying to enroll", ex);
                        }
                        // Type.GetType with one argument returns null rather than throwing when
                        // the type is simply not found, so this check covers the usual failure.
                        if (TypeOfInterface == null)
                        {
                            throw new InvalidOperationException("Error enrolling LSA.  Could find type with name: " + InterfaceName + "  Check that the ServicesAndPaths values in the web.config match what the DAL is trying to enroll and verify that the LSA is referenced by the ServiceHost project.");
                        }
                        // The closed ChannelFactory<TInterface> type is handed to the collector,
                        // which creates it by reflection because the interface is only known at
                        // run time.
                        Type TypeOfChannelFactory = typeof(System.ServiceModel.ChannelFactory<>).MakeGenericType(TypeOfInterface);
                        _ServiceCollectors.Add(DataInterfaceTypeFullName, new AB_DiServiceCollector(apsp, TypeOfChannelFactory));
                        FoundIpParam=true;
                        break;
                    }
                }
                if (!FoundIpParam)
                {
                    throw new System.Exception("Unable to enroll RemoteDataService for type: "+DataInterfaceTypeFullName+"  A ServiceAndPath entry needs to exist for each RemoteDi in the config file");
                }
            }
        }

        /// <summary>
        /// The name must have been enrolled, otherwise DISC stays null and the call below fails.
        /// The lock covers only the lookup; proxy creation runs under the collector's own lock.
        /// </summary>
        public static AB_IServiceAgentBase am_GetDataInterfaceProxy(string IDataInterfaceTypeFullName, TimeSpan OperationTimeoutLength)
        {
            AB_DiServiceCollector DISC;
            lock (LockObject)
            {
                _ServiceCollectors.TryGetValue(IDataInterfaceTypeFullName, out DISC);
            }
            AB_IServiceAgentBase proxy= DISC.am_GetDataInterfaceProxy(OperationTimeoutLength);
            return proxy;
        }

        /// <summary>
        /// The collector is found by the full name of the passed object's runtime type. It is told
        /// whether the call failed so it can discard the host process or just free its slot.
        /// </summary>
        public static void am_ReleaseDataInterface(AB_IServiceAgentBase DataInterface, Boolean ErrorOccurred)
        {
            AB_DiServiceCollector DISC;
            lock (LockObject)
            {
                _ServiceCollectors.TryGetValue(DataInterface.GetType().FullName, out DISC);
            }
            DISC.am_ReleaseDataInterfaceProxy(DataInterface, ErrorOccurred);

        }
        /// <summary>
        /// Each collector closes and kills its processes and waits for them to exit, all while this
        /// lock is held.
        /// </summary>
        public static void am_ShutdownAllServiceAgents()
        {
            if (_ServiceCollectors != null)
            {
                lock (LockObject)
                {
                    foreach (AB_DiServiceCollector DISC in _ServiceCollectors.Values)
                    {
                        DISC.am_KillApps();
                    }
                }
            }
        }
    }
}
