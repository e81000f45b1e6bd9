using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System;



namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Providers should implement this interface
    /// </summary>
    public interface AB_ILogger
    {
        /// <summary>
        /// This is the unique name of the logger instance
        /// </summary>
        String ap_LoggerName { get; }

        /// <summary>
        /// This is the Minimum level of logging that the logger should accept
        /// </summary>
        AB_LogLevel ap_MinLoggerLevel { get; set; }

        /// <summary>
        /// This is the Path to the logfile
        /// </summary>
        String ap_LogFilePath { get; set; }

        /// <summary>
        /// A Method to write log messages
        /// </summary>
        /// <param name="module">This is the name of the module - probably best to use the class name</param>
        /// <param name="level">This is the level of the message being logged</param>
        /// <param name="location">This is the location within the code where the logger is called, probably best to use the method name</param>
        /// <param name="message">And finally, the message to log out</param>
        void am_WriteLog(String module, AB_LogLevel level, String location, String message, int eventID, short category);
        void am_WriteLog(String module, AB_LogLevel level, String location, String message);
        void am_WriteLog(String module, AB_LogLevel level, String location, String message, ParameterInfo[] parameters, params object[] paramaterValues);
        void am_WriteLog(String module, AB_LogLevel level, String location, String message, MethodBase  methodBase, params object[] paramaterValues);
        void am_WriteLog(String module, AB_LogLevel level, String message, MethodBase methodBase);
        void am_WriteLog(String module, AB_LogLevel level, String message, MethodBase methodBase, params object[] paramaterValues);

    }
}
