using System;
using System.Collections.Generic;
using System.Linq;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Raised when a BP/DAL/VM method returned an error in its return arguments.
    /// </summary>
    [Serializable]
    public class AB_ServiceMethodException : Exception
    {
        /// <summary>
        /// Which results of a call count as an error.
        /// </summary>
        [Flags]
        public enum ErrorTypeFlags
        {
            None = 0,
            Errors = 1,
            Exceptions = 2,
            NoRecordsFound = 4,
            RecordsetNullOrZero = 8
        }

        public AB_ServiceMethodException(string Message)
            : base(Message)
        {
        }

        public AB_ServiceMethodException(string Message, AB_ReturnArgsBase ReturnArgs)
            : base(Message)
        {
            this.ap_ReturnArgs = ReturnArgs;
        }

        /// <summary>
        /// Gets the return arguments that held the error.
        /// </summary>
        public AB_ReturnArgsBase ap_ReturnArgs { get; private set; }

        /// <summary>
        /// Throws an AB_ServiceMethodException when the return arguments show an error of the given kinds
        /// (by default a return code other than OK, or an error message).
        /// </summary>
        public static void ThrowIfError(AB_ReturnArgsBase ReturnArgs, string Message = null, ErrorTypeFlags ErrorTypes = ErrorTypeFlags.Errors | ErrorTypeFlags.Exceptions)
        {
            string prefix = string.IsNullOrEmpty(Message) ? "Service method failed" : Message;
            if (ReturnArgs == null)
                throw new AB_ServiceMethodException(prefix + ": no result was returned");

            List<AB_Message> messages = ReturnArgs.ap_Messages ?? new List<AB_Message>();
            string details = string.Join("; ", messages.Where(m => m != null).Select(m => m.Text));
            if ((ErrorTypes & ErrorTypeFlags.Errors) != 0 && !ReturnArgs.ap_IsSuccess)
                throw new AB_ServiceMethodException(prefix + " (" + ReturnArgs.ap_ReturnCode + "): " + details, ReturnArgs);
            if ((ErrorTypes & ErrorTypeFlags.Exceptions) != 0 && messages.Any(m => m != null && m.MessageType == AB_MessageType.Error))
                throw new AB_ServiceMethodException(prefix + ": " + details, ReturnArgs);
            if ((ErrorTypes & ErrorTypeFlags.NoRecordsFound) != 0 && ReturnArgs.ap_OutputRecords != null && ReturnArgs.ap_OutputRecords.Count == 0)
                throw new AB_ServiceMethodException(prefix + ": no records found", ReturnArgs);
            if ((ErrorTypes & ErrorTypeFlags.RecordsetNullOrZero) != 0 && (ReturnArgs.ap_OutputRecords == null || ReturnArgs.ap_OutputRecords.Count == 0))
                throw new AB_ServiceMethodException(prefix + ": no record set returned", ReturnArgs);
        }
    }
}
