using System;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Defines the AB_IoCompletedEventArgs object.
    /// </summary>
    public class AB_IoCompletedEventArgs : EventArgs
    {
        #region Properties

        /// <summary>
        /// Gets or sets the ap_UserState.
        /// </summary>
        /// <value>
        /// The ap_UserState.
        /// </value>
        public Object ap_UserState { get; set; }

        /// <summary>
        /// Gets or sets the ap_OperationIdentifier.
        /// </summary>
        /// <value>
        /// The ap_OperationIdentifier.
        /// </value>
        public String ap_OperationIdentifier { get; set; }

        #endregion Properties
    }
}
