/*
 * Holds a monitor's runtime settings: database credentials, address and collection, config and job
 * polling intervals, thread limit, and the silent-run flag. The constructor sets all of them, and
 * afterwards only MonitorName can be changed from outside.
 */
using System;

namespace NORSAVAN.Monitor.JobsEntityMonitor
{
    class MonitorConsoleSettings
    {
        public string DatabaseUsername { get; private set; }

        public string DatabasePassword { get; private set; }

        public string DatabaseAddress { get; private set; }

        public string DatabaseCollection { get; private set; }

        public string MonitorName { get; set; }

        public int ConfigPollingInterval { get; private set; }

        public int JobPollingInterval { get; private set; }

        public int ThreadLimit { get; private set; }

        public Boolean RunSilently { get; private set; }

        private readonly string _parsingRegex = @"-([\S]+)(:\S+)?";

        /// <summary>
        /// The parameter order differs from the property order. It is name, the two intervals,
        /// thread limit, the four database values, then the silent flag. Values are stored as
        /// given, without range checks.
        /// </summary>
        public MonitorConsoleSettings(string monitorName, int configPollingInterval, int jobPollingInterval, int threadLimit,
            string dbUsername, string dbPassword, string dbAddress, string dbCollection, bool runSilently)
        {
            MonitorName = monitorName;
            RunSilently = runSilently;
            ConfigPollingInterval = configPollingInterval;
            JobPollingInterval = jobPollingInterval;
            ThreadLimit = threadLimit;
            DatabaseUsername = dbUsername;
            DatabasePassword = dbPassword;
            DatabaseAddress = dbAddress;
            DatabaseCollection = dbCollection;
        }
    }
}
