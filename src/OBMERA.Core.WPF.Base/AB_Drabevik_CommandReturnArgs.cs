using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.WPF.Base {

    /// <summary>
    /// This class is used internally to specify if a drabevikd command was handled
    /// </summary>

    public class AB_Drabevik_CommandReturnArgs {

        #region Public Properties

        /// <summary>
        ///
        /// If the input command was handled
        ///
        /// </summary>

        public bool ap_Handled { get; set;}

        /// <summary>
        ///
        /// Command return code
        ///
        /// </summary>


        public AB_ReturnCodes ap_ReturnCode { get; set;}

        /// <summary>
        /// Validation Messages
        /// </summary>

        public List<AB_Message> ap_Messages { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>

        public AB_Drabevik_CommandReturnArgs() { }

        /// <summary>
        ///
        /// Create a new command return args
        ///
        /// </summary>

        public AB_Drabevik_CommandReturnArgs(bool Handled) {

            ap_Handled = Handled;
            ap_ReturnCode = AB_ReturnCodes.Ok;

        }

        /// <summary>
        /// Create a command return args with a return code
        /// </summary>
        /// <param name="Handled"></param>
        /// <param name="ReturnCode"></param>

        public AB_Drabevik_CommandReturnArgs(bool Handled, AB_ReturnCodes ReturnCode) {

            ap_Handled = Handled;
            ap_ReturnCode = ReturnCode;

        }

        /// <summary>
        /// Create a command return args with a return code and message
        /// </summary>
        /// <param name="Handled">Handled</param>
        /// <param name="ReturnCode">ReturnCode</param>
        /// <param name="Messages">Messages</param>

        public AB_Drabevik_CommandReturnArgs(bool Handled, AB_ReturnCodes ReturnCode, List<AB_Message> Messages) {

            ap_Handled = Handled;
            ap_ReturnCode = ReturnCode;
            ap_Messages = Messages;

        }

        #endregion

    }

}
