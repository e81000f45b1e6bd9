using System;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Defines the AB_ChangeCommandStateRequestEventArgs object.
    /// </summary>
    public class AB_ChangeCommandStateRequestEventArgs : EventArgs
    {
        #region Properties

        /// <summary>
        /// Gets or sets the ap_CommandState.
        /// </summary>
        /// <value>
        /// The ap_CommandState.
        /// </value>
        public AB_CommandState ap_CommandState { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the AB_ChangeCommandStateRequestEventArgs
        /// class.
        /// </summary>
        /// <param name="CommandState">State of the command.</param>
        public AB_ChangeCommandStateRequestEventArgs(AB_CommandState CommandState)
        {
            this.ap_CommandState = CommandState;
        }

        #endregion Constructors
    }
}
