/*
 * Ranks outcomes from SUCCESS 0 to FATAL 4; the extra names alias those same five values.
 */
namespace OBMERA.Core.MVC.Shared {
    public enum AB_ERRORLEVEL {

        SUCCESS = 0,
        INFO = 1,
        WARNING = 2,
        ERROR = 3,
        FATAL = 4,
        // the names the callers use
        OK = SUCCESS, Info = INFO, Error = ERROR, Critical = FATAL, CRITICAL_ERROR = FATAL
    }

}
