namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// These are the levels of logging available - this is more of a definition of the severity of what is being logged than of the output level!
    /// Debug  = Something Happened
    /// Info   = Averything is as expected
    /// Warn   = Something missing but execution can continue
    /// Error  = Something wrong but not fatal
    /// Fatal  = Something went REALLY wrong - execution may have halted
    /// </summary>
    public enum AB_LogLevel
    {
        Debug,
        Info,
        Warn,
        Error,
        Fatal,

        AB_ERROR = Error,
        AB_Error = Error,
        Critical = Fatal,
        DBug = Debug,
        DEBUG = Debug,
        Default = Info,
        ER = Error,
        ERR = Error,
        ERROR = Error,
        Err = Error,
        Exception = Error,
        FATAL = Fatal,
        Fail = Error,
        Failure = Error,
        INFO = Info,
        Information = Info,
        LL_ERROR = Error,
        SEVERE = Fatal,
        Severe = Fatal,
        WARN = Warn,
        Warning = Warn,
        f_Fatal = Fatal,
        Trace = -1,
    }
}
