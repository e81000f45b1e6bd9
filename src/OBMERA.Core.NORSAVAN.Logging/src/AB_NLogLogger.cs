/*
 * Writes log entries through NLog, either to a daily rolling file or to a Windows Event Log, and
 * can also forward entries at or above a configured severity to a remote event store through a
 * view model. Each constructor builds an NLog configuration only when none is active in the
 * process. It registers a single target under a catch-all rule and then reads the remote logging
 * switches from the application settings. Every write overload ends up in the six-argument
 * am_WriteLog, which filters by ap_MinLoggerLevel, attaches Module and Location as event
 * properties that the target layouts read, and calls am_LogEventRemotely when remote logging
 * applies.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using NLog;
using NLog.Config;
using NLog.Targets;
using NLog.Targets.Wrappers;
using System;
using System.Configuration;
using System.Reflection;
using System.Text;

namespace OBMERA.Core.NORSAVAN.Logging
{
    public class AB_NLogLogger : AB_ILogger
    {
        /// <summary>
        /// Assigned only by the constructor that installs the configuration. If a configuration was
        /// already active, this stays null until the first write, when am_WriteLog fetches a logger
        /// named "AB_NLogLogger-" plus ap_LogFilePath.
        /// </summary>
        private Logger log;

        /// <summary>
        /// An empty path makes the file target fall back to ${basedir}, and false keeps writes
        /// synchronous.
        /// </summary>
        public AB_NLogLogger()
            : this("", false)
        {
        }

        /// <summary>
        /// Passed by out to Boolean.TryParse in _LoadRemoteLoggingSettings, which a property could
        /// not be. Each constructor overwrites it from configuration.
        /// </summary>
        public bool ap_RemoteLoggingEnabled = false;
        /// <summary>
        /// Error stays in effect only while remote logging is disabled. When it is enabled, the
        /// configured value replaces it, or ap_MinLoggerLevel does if parsing fails.
        /// </summary>
        private AB_LogLevel ap_RemoteLoggingLevel = AB_LogLevel.Error;

        // Use this constructor to establish a log path for a file based logger or to turn on async for the NLog default file logger.
        public AB_NLogLogger(string logPath, bool async)
        {
            // Set before the configuration check so the fallback logger name in am_WriteLog has a
            // value even when this instance does not build the configuration.
            ap_LogFilePath = logPath;
            ap_AllowNewlines = false;
            // LogManager.Configuration is process-wide, so a later instance with a different path
            // or async flag leaves the first instance's target in place.
            if (LogManager.Configuration == null)
            {
                LoggingConfiguration config = new LoggingConfiguration();

                // Create default logPath string.
                string logPathString = !string.IsNullOrWhiteSpace(logPath) ? logPath : "${basedir}";
                // For logPath "logs" the file name becomes "logs/${shortdate}.log", giving one
                // file per day. A file is archived once it passes 10240000 bytes, and 10 archives
                // are kept. The tab-separated layout reads the Module and Location properties set
                // in am_WriteLog.
                FileTarget fileTarget =
                    new FileTarget
                    {
                        Name = "defaultLogger",
                        FileName = string.Format("{0}/{1}", logPathString, "${shortdate}.log"),
                        Layout = "${longdate}\t${event-context:item=Module}\t${event-context:item=Location}\t${level}\t${message}",
                        // Set size of 10MB
                        ArchiveAboveSize = 10240000,
                        // Store up to 10 logs files as archive.
                        MaxArchiveFiles = 10,
                        KeepFileOpen = async,
                        ConcurrentWrites = async
                    };
                var target = fileTarget;

                // Apply config           
                config.AddTarget(target.Name, target);

                // Check for async
                Target ruleTarget = target;
                // The wrapper queues up to 5000 events. Block makes the writing thread wait when
                // the queue is full instead of dropping events.
                if (async)
                {
                    var asyncWrapper = new AsyncTargetWrapper()
                    {
                        WrappedTarget = target,
                        OverflowAction = AsyncTargetWrapperOverflowAction.Block,
                        // Store up to 5,000 messages to be logged async.
                        QueueLimit = 5000
                    };
                    var asyncTarget = asyncWrapper;

                    SimpleConfigurator.ConfigureForTargetLogging(asyncTarget);
                    ruleTarget = asyncTarget;
                }
                else
                    SimpleConfigurator.ConfigureForTargetLogging(target);
                
                // "*" matches every logger name and Trace lets every level through, so level
                // filtering is left to ap_MinLoggerLevel in am_WriteLog.
                var rule = new LoggingRule("*", LogLevel.Trace, ruleTarget);
                config.LoggingRules.Add(rule);

                // Activate the configuration
                LogManager.Configuration = config;

                // Get a reference to the logger.
                log = LogManager.GetLogger("AB_NLogLogger");
            }
            _LoadRemoteLoggingSettings();
        }

        // Use this constructor to establish logging to a Windows Event Log.  Requires atleast one existing Event Log and an existing event log source.
        public AB_NLogLogger(string eventLogName, string sourceName, string machineName = ".")
        {
            // Set before the configuration check so am_WriteLog attaches EventId and Category even
            // when another instance installed the configuration.
            _IsUsingWindowsEventLog = true;
            // Here the property holds a description rather than a path. For log "Application",
            // source "Svc" and machine "." it reads "Event Log 'Application' on machine '.' from
            // source 'Svc'".
            ap_LogFilePath = "Event Log '" + eventLogName + "' on machine '" + machineName + "' from source '" + sourceName + "'";
            // Newlines are kept because this layout already uses line breaks to separate the
            // header from the message.
            ap_AllowNewlines = true;
            if (LogManager.Configuration == null)
            {
                // The EventId and Category layouts render the properties that am_WriteLog adds
                // when _IsUsingWindowsEventLog is true.
                var config = new LoggingConfiguration();

                // Define a Windows Event Target
                var eventLogTarget = new EventLogTarget()
                {
                    Name = "defaultLogger",
                    Layout = "[${longdate}] ${event-context:item=Module} ${event-context:item=Location}\n\n${message}",
                    MachineName = machineName,
                    Source = sourceName,
                    Log = eventLogName,
                    EventId = "${event-context:item=EventId}",
                    Category = "${event-context:item=Category}"
                };
                var target = eventLogTarget;

                // Apply config           
                config.AddTarget(target.Name, target);
                SimpleConfigurator.ConfigureForTargetLogging(target);

                var rule = new LoggingRule("*", LogLevel.Trace, target);
                config.LoggingRules.Add(rule);

                // Activate the configuration
                LogManager.Configuration = config;

                // Get a reference to the logger.
                log = LogManager.GetLogger("AB_NLogLogger");
            }
            _LoadRemoteLoggingSettings();
        }

        /// <summary>
        /// Only the event log constructor sets this. It decides whether am_WriteLog adds the
        /// EventId and Category properties.
        /// </summary>
        private bool _IsUsingWindowsEventLog { get; set; }

        public string ap_LoggerName => "NLog Logger";

        /// <summary>
        /// Levels are compared by their enum values. Any entry whose level is below this value is
        /// dropped by every write overload before any formatting.
        /// </summary>
        public AB_LogLevel ap_MinLoggerLevel { get; set; }

        public bool ap_AllowNewlines { get; set; }

        public string ap_LogFilePath { get; set; }

        /// <summary>
        /// When newlines are not allowed, Environment.NewLine is first replaced by a space and any
        /// remaining "\n" is removed. On Windows "a\r\nb\nc" becomes "a bc". The remote copy
        /// receives the original message and is sent only when remote logging is enabled and the
        /// level is not below ap_RemoteLoggingLevel.
        /// </summary>
        public void am_WriteLog(string module, AB_LogLevel level, string location, string message, int eventID, short category)
        {
            // If log is null, the lazy lookup below gives it a per-path name, so entries still
            // reach whatever configuration is active.
            if (ap_MinLoggerLevel > level) return;

            // Check for null log variable due to an error on construction.
            if (log == null)
                log = LogManager.GetLogger("AB_NLogLogger-" + ap_LogFilePath);

            // Convert log level.
            var logLevel = am_ConvertLevel(level);

            // Format the message 
            var adjustedMessage = ap_AllowNewlines ? message : message.Replace(Environment.NewLine, " ").Replace("\n", "");
            
            // Create a log event that can be write to the log target.
            var loggingEvent = new LogEventInfo(logLevel, log.Name, adjustedMessage);

            // Set properties
            loggingEvent.Properties.Add("Module", module);
            // These two keys fill the ${event-context} slots used by both the file and the event
            // log layouts.
            loggingEvent.Properties.Add("Location", location);

            // Only the event log target reads these. Adding them for the file target would have no
            // effect on output.
            if (_IsUsingWindowsEventLog)
            {
                loggingEvent.Properties.Add("EventId", eventID);
                loggingEvent.Properties.Add("Category", category);
            }
            // Log the message
            log.Log(loggingEvent);
            // Log the message if it should be logged remotely
            if (ap_RemoteLoggingEnabled && !(level < ap_RemoteLoggingLevel))
                am_LogEventRemotely(module, level, location, message, eventID, category);
        }

        /// <summary>
        /// Zero is passed for eventID and category, so event log entries from this overload carry
        /// EventId 0.
        /// </summary>
        public void am_WriteLog(string module, AB_LogLevel level, string location, string message)
        {
            am_WriteLog(module, level, location, message, 0, 0);
        }

        /// <summary>
        /// Prefixes the message with parameter names and values. For parameters (id, name), values
        /// (5, "x") and message "m", it appends "id: 5 | name: x | ", trims the last " | ", adds "
        /// ||" and a space, and produces "Paramater List - id: 5 | name: x || m".
        /// </summary>
        public void am_WriteLog(string module, AB_LogLevel level, string location, string message, ParameterInfo[] parameters, params object[] paramaterValues)
        {
            // Filtering here avoids building the parameter string for entries that would be
            // dropped anyway.
            if (ap_MinLoggerLevel > level) return;

            var sb = new StringBuilder();
            // Null parameters, null values or an empty value array skip the prefix entirely, so
            // the message passes through unchanged.
            if (null != parameters && null != paramaterValues && paramaterValues.Length != 0)
            {
                if (parameters.Length == paramaterValues.Length)
                {
                    sb.Append("Paramater List - ");
                    for (var i = 0; i < parameters.Length; i++)
                    {
                        var pi = parameters[i];
                        sb.Append(pi.Name).Append(": ").Append(paramaterValues[i]).Append(" | ");
                    }
                    // Removes the trailing " | " separator left by the loop.
                    if (parameters.Length != 0) sb.Remove(sb.Length - 3, 3).Append(" ||");
                }
                else
                    sb.Append("The parameter list and the values list provided did not contain the same number of elements.");
                sb.Append(" ");
            }

            sb.Append(message);

            am_WriteLog(module, level, location, sb.ToString());
        }

        public void am_WriteLog(string module, AB_LogLevel level, string location, string message, MethodBase methodBase, params object[] paramaterValues)
        {
            // methodBase must not be null, because GetParameters is called on it directly.
            am_WriteLog(module, level, location, message, methodBase.GetParameters(), paramaterValues);
        }

        public void am_WriteLog(string module, AB_LogLevel level, string message, MethodBase methodBase)
        {
            // The location is built as the declaring type's full name, a dot, the method name and
            // "()". The null values argument makes the prefix step skip the parameter list.
            am_WriteLog(module, level, methodBase.DeclaringType.FullName + "." + methodBase.Name + "()", message, new ParameterInfo[] { }, null);
        }

        public void am_WriteLog(string module, AB_LogLevel level, string message, MethodBase methodBase, params object[] paramaterValues)
        {
            am_WriteLog(module, level, methodBase.DeclaringType.FullName + "." + methodBase.Name + "()", message, methodBase.GetParameters(), paramaterValues);
        }

        /// <summary>
        /// Any AB_LogLevel value not listed here maps to LogLevel.Off.
        /// </summary>
        private LogLevel am_ConvertLevel(AB_LogLevel level)
        {
            switch (level)
            {
                case AB_LogLevel.Debug: return LogLevel.Debug;
                case AB_LogLevel.Fatal: return LogLevel.Fatal;
                case AB_LogLevel.Error: return LogLevel.Error;
                case AB_LogLevel.Info: return LogLevel.Info;
                case AB_LogLevel.Warn: return LogLevel.Warn;
                default: return LogLevel.Off;
            }
        }

        #region Remote Logging

        // Only create the log view model if actually logging events
        private AB_FrameworkViewModel _FrameworkVM;
        /// <summary>
        /// Created on first use, so a view model exists only once am_LogEventRemotely actually
        /// runs.
        /// </summary>
        private AB_FrameworkViewModel ap_FrameworkVM
        {
            get
            {
                if (_FrameworkVM == null)
                {
                    _FrameworkVM = new AB_FrameworkViewModel();
                }
                return _FrameworkVM;
            }
        }

        // Log a message remotely
        public void am_LogEventRemotely(string module, AB_LogLevel level, string location, string message, int eventID, short category)
        {
            // Reads the system number and user name from static controller state at the moment of
            // the call.
            int? userId = AB_DataPropertyController.ap_SystemNumber;
            var createUser = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName;
            // SeverityLevel stores the integer value of the enum. CreateTimestamp uses local time.
            var logEntity = new AB_EventLogEntity()
            {
                EventID = 0,
                CreateUser = createUser,
                Module = module,
                SeverityLevel = (int)level,
                Location = location,
                Message = message,
                EventViewerID = eventID,
                EventCategory = category,
                CreateTimestamp = DateTime.Now,
                SystemNumber = userId
            };

            // Assign system name in the event log.
            if (AB_FrameworkViewModel.ap_SystemEntity != null)
            {
                logEntity.SystemName = AB_FrameworkViewModel.ap_SystemEntity.SystemName;
            }

            // Assign the user name to the service
            if (logEntity.CreateUser == null)
            {
                // A null user name, for example with no signed-in identity, is recorded as
                // "@Service".
                logEntity.CreateUser = "@Service";
            }

            // Assign job information in the event log.
            if (AB_FrameworkViewModel.ap_UserJobLogEntity != null)
            {
                logEntity.JobDate = AB_FrameworkViewModel.ap_UserJobLogEntity.SignOnDate;
                logEntity.JobName = AB_FrameworkViewModel.ap_UserJobLogEntity.JobName;
                logEntity.JobNumber = AB_FrameworkViewModel.ap_UserJobLogEntity.JobNumber;
                logEntity.JobTime = AB_FrameworkViewModel.ap_UserJobLogEntity.SignOnTime;
                logEntity.JobUserID = AB_FrameworkViewModel.ap_UserJobLogEntity.UserID;
            }

            var addEventLogArgs = new AB_EventLogInputArgs()
            {
                ap_EventLogEntity = logEntity
            };

            // Forwarding goes through the lazily created view model's am_LogEventAsync.
            ap_FrameworkVM.am_LogEventAsync(addEventLogArgs);
        }

        // Load settings for remote logging
        private void _LoadRemoteLoggingSettings()
        {
            // See if remote logging is enabled
            try
            {
                // A missing key gives TryParse a null string, which returns false and leaves
                // remote logging off. "true" parses in any letter case.
                if (!Boolean.TryParse(ConfigurationManager.AppSettings["Logging.RemoteLoggingEnabled"], out ap_RemoteLoggingEnabled))
                    ap_RemoteLoggingEnabled = false;
            }
            catch (Exception)
            {
                ap_RemoteLoggingEnabled = false; // In case of config error, disable logging.
            }


            // Attempt to load log level
            if (ap_RemoteLoggingEnabled)
            {
                // Enum.Parse throws on a missing key or an unknown name, and numeric strings such
                // as "3" are cast through. In the fallback, ap_MinLoggerLevel still holds its
                // default value, because constructors call this before any caller can set the
                // property.
                try
                {
                    // Load remote log level 
                    ap_RemoteLoggingLevel = (AB_LogLevel)Enum.Parse(typeof(AB_LogLevel), ConfigurationManager.AppSettings["Logging.RemoteLoggerLevel"]);
                }
                catch (Exception)
                {
                    // If not, set it to default minimum level
                    ap_RemoteLoggingLevel = ap_MinLoggerLevel;
                }
            }
        }
        #endregion
    }
}
