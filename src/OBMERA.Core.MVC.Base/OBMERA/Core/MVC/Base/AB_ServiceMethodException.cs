using System;
using System.Linq;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Raises a service method (BP / DAL call) that did not succeed as an exception that carries its return args.
    /// </summary>
    public static class AB_ServiceMethodException
    {
        public class AB_ServiceMethodFailedException : Exception
        {
            public AB_ReturnArgsBase ap_ReturnArgs { get; private set; }

            public AB_ServiceMethodFailedException(AB_ReturnArgsBase returnArgs)
                : base(returnArgs == null ? "No answer from the service method."
                      : "Service method failed (" + returnArgs.ap_ReturnCode + ")"
                        + (returnArgs.ap_Messages != null && returnArgs.ap_Messages.Count > 0 ? ": " + String.Join("; ", returnArgs.ap_Messages.Select(m => m.Text)) : "."))
            {
                ap_ReturnArgs = returnArgs;
            }

            public AB_ServiceMethodFailedException(AB_ReturnArgsBase returnArgs, string message) : base(message)
            {
                ap_ReturnArgs = returnArgs;
            }
        }

        /// <summary>What else than a failed return code counts as an error.</summary>
        [Flags]
        public enum ErrorTypeFlags
        {
            None = 0,
            /// <summary>A successful call that brought no records back.</summary>
            RecordsetNullOrZero = 1
        }

        /// <summary>Throws when the call did not succeed (or, as the flags say, brought nothing back).</summary>
        public static void ThrowIfError(this AB_ReturnArgsBase returnArgs, string message = null, ErrorTypeFlags errorTypes = ErrorTypeFlags.None)
        {
            if (returnArgs == null || !returnArgs.ap_IsSuccess
                || ((errorTypes & ErrorTypeFlags.RecordsetNullOrZero) != 0 && (returnArgs.ap_OutputRecords == null || returnArgs.ap_OutputRecords.Count == 0)))
                throw message == null ? new AB_ServiceMethodFailedException(returnArgs) : new AB_ServiceMethodFailedException(returnArgs, message);
        }
    }
}
