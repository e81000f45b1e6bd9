using System;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Diagnostics;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Create a Logger instance that logs messages.
    /// </summary>
    public static class AB_LoggerFactory
    {
        private static AB_ILogger _Logger;
        private static readonly object _LockObject = new object();

        public static AB_ILogger am_GetLogger()
        {
            lock (_LockObject)
            {
                if (_Logger == null)
                {
                    var enabled = AB_DataPropertyController.am_GetConfigurationValue("Logging.Enabled");
                    bool enableLogger = false;
                    bool.TryParse(enabled, out enableLogger);
                    if (enableLogger)
                    {
                        var assemblyName = AB_DataPropertyController.am_GetConfigurationValue("Logging.AssemblyName");
                        var className = AB_DataPropertyController.am_GetConfigurationValue("Logging.ClassName");
                        var logLevel = AB_DataPropertyController.am_GetConfigurationValue("Logging.LoggerLevel");
                        var logPath = AB_DataPropertyController.am_GetConfigurationValue("Logging.LogPath");

                        logPath = Environment.ExpandEnvironmentVariables(logPath ?? string.Empty);

                        if (!String.IsNullOrWhiteSpace(AB_DataPropertyController.ap_AcceleratorVersion) && logPath.Contains("%ACCELERATOR_VERSION%"))
                        {
                            var acceleratorVersion = AB_DataPropertyController.ap_AcceleratorVersion.Split('.');
                            logPath = logPath.Replace("%ACCELERATOR_VERSION%", "v" + acceleratorVersion[0] + "_" + acceleratorVersion[1]);
                        }

                        var loggAsync = AB_DataPropertyController.am_GetConfigurationValue("Logging.Async");
                        bool logAsyncBool = false;
                        bool.TryParse(loggAsync, out logAsyncBool);

                        var eventLogName = AB_DataPropertyController.am_GetConfigurationValue("Logging.EventLogName");
                        var eventSourceName = AB_DataPropertyController.am_GetConfigurationValue("Logging.SourceName");
                        var machineName = AB_DataPropertyController.am_GetConfigurationValue("Logging.MachineName") ?? ".";

                        AB_LogLevel logLevelValue;
                        if (!Enum.TryParse(logLevel, true, out logLevelValue))
                            logLevelValue = AB_LogLevel.Error;

                        if (!string.IsNullOrEmpty(assemblyName))
                        {
                            try
                            {
                                Assembly componentAssembly = AB_LoggerFactory.am_GetAssembly(assemblyName);

                                var type = componentAssembly.GetTypes().FirstOrDefault(o => o.FullName == className);
                                if (type != null)
                                {
                                    if (!String.IsNullOrWhiteSpace(logPath))
                                    {
                                        var constructors = type.GetConstructors();
                                        if (constructors.Any(o => o.GetParameters().Length == 2))
                                            _Logger = Activator.CreateInstance(type, new object[] { logPath, logAsyncBool }) as AB_ILogger;
                                        else
                                            _Logger = Activator.CreateInstance(type) as AB_ILogger;
                                    }
                                    else if (!String.IsNullOrWhiteSpace(eventLogName))
                                    {
                                        _Logger = Activator.CreateInstance(type, new object[] { eventLogName, eventSourceName, machineName }) as AB_ILogger;
                                    }
                                }

                                if (_Logger != null)
                                {
                                    _Logger.ap_MinLoggerLevel = logLevelValue;
                                    if (!string.IsNullOrWhiteSpace(logPath))
                                        _Logger.ap_LogFilePath = logPath;
                                }
                            }
                            catch
                            {
                                // no op, fallback to DummyLogger
                            }
                        }
                    }

                    if (_Logger == null)
                        _Logger = new AB_DummyLogger();
                }
            }

            return _Logger;
        }

        public static Assembly am_GetAssembly(string AssemblyName)
        {
            Assembly result;
            // is there an absolute path?
            if (File.Exists(AssemblyName))
            {
                result = Assembly.LoadFrom(AssemblyName);
            }
            else
            {
                // look in the bin folder below the application base directory
                var testHarnassPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"bin", AssemblyName);
                if (File.Exists(testHarnassPath))
                {
                    result = Assembly.LoadFrom(testHarnassPath);
                }
                else
                {
                    testHarnassPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AssemblyName);
                    if (File.Exists(testHarnassPath))
                    {
                        result = Assembly.LoadFrom(testHarnassPath);
                    }
                    else
                    {
                        //raise an event instead of trace output
                        _ReportLoggerFailure(testHarnassPath);
                        result = null;
                    }
                }
            }

            return result;
        }
        private const string AcceleratorLogPath = @"%APPDATA%\Accelerator for .NET\Logging";

        /// <summary>
        /// Internally logs a message when the LoggerFactory fails to find its component. 
        /// Since logging has failed due to an incomplete installation,
        ///   this is one of the few cases where Trace.WriteLine is allowed.
        /// </summary>
        /// <param name="componentPath"></param>
        private static void _ReportLoggerFailure(string componentPath)
        {
            string message = string.Format(
                "Could not initialize logging component at path '{0}'. Verify dll is in place, and application has permission to write to {1}", 
                componentPath,
                @"C:\AcceleratorErrorReports\"
            );

            // Log exception to the Event Viewer
            try
            {
                // write to event log
                _SendToEventLog(message);
            }
            catch (Exception ex) // the Event Log is not appropriate for all types of EXES so must continue if we get an exception       
            {
                //output exceptions to the Trace.WriteLine
                Trace.WriteLine(ex.Message);

                // include an error log
                Trace.WriteLine(message);
            }

            // Also write the message to the log fault file in the application data folder
            try
            {
                // send to the error log
                _SendToAcceleratorErrorReports(message);
            }
            catch (Exception ex2)   // error logging messages must not cause software errors         
            {
                //output exceptions from writing the report to Trace.WriteLine
                Trace.WriteLine(ex2.Message);
            }
        }

        /// <summary>
        /// send the string contents to the Windows Application Event Log
        /// </summary>
        /// <param name="message">the string to write to the event log</param>
        private static void _SendToEventLog(string message)
        {
            if (!EventLog.SourceExists("Accelerator"))
            {
                EventLog.CreateEventSource("Accelerator", "Application");
                Console.WriteLine("Event log created sucessfully");
            }
            EventLog.WriteEntry("Accelerator", message);
        }

        /// <summary>
        /// write the string contents to LogFault.log in the logging folder under %APPDATA%, creating the folder if it does not exist
        /// </summary>
        /// <param name="message">string to write out to LogFault.log</param>
        private static void _SendToAcceleratorErrorReports(string message)
        {
            var acceleratorLogFolder = Environment.ExpandEnvironmentVariables(AcceleratorLogPath);
            if (!Directory.Exists(acceleratorLogFolder))
            {
                Directory.CreateDirectory(acceleratorLogFolder);
            }

            File.WriteAllText(Path.Combine(acceleratorLogFolder, "LogFault.log"), message);

        }

    }
}
