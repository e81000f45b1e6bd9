using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.CF.RefactorTool
{
    /// <summary>
    /// return arguments for records based controllers
    /// </summary>
    public class AB_RefactorReturnArgs : AB_ReturnArgsBase
    {
        public List<CodeWarningEntity> ap_Warnings { get; set; }

        /// <summary>
        /// Default Constructor: return code set to OK by default
        /// </summary>
        public AB_RefactorReturnArgs()
        {
            ap_ReturnCode = AB_ReturnCodes.OK.ToString();

        }

        /// <summary>
        /// Create error return arguments with an error message
        /// </summary>
        /// <param name="errorMessages">list of error messages</param>
        /// <returns></returns>
        public static AB_RefactorReturnArgs am_CreateErrorReturnArgs(List<AB_Message> errorMessages)
        {
            return new AB_RefactorReturnArgs { ap_ReturnCode = AB_ReturnCodes.FAILURE.ToString(), ap_Messages = errorMessages };
        }
    }
}
