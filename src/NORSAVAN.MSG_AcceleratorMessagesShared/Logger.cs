/*
 * Provides one shared logger, fetched from the logger factory once when the class is first used.
 */
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.MSG_AcceleratorMessagesShared {
    public static class Logger {
        public static AB_ILogger Default { get; private set; }

        static Logger() {
            Logger.Default = AB_LoggerFactory.am_GetLogger();
        }
    }
}
