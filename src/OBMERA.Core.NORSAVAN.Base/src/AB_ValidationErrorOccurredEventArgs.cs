using System.Collections;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Defines the AB_ValidationErrorOccurredEventArgs object.
    /// </summary>
    public class AB_ValidationErrorOccurredEventArgs : System.EventArgs
    {
        #region Properties

        /// <summary>
        /// Gets or sets the ap_Messages.
        /// </summary>
        /// <value>
        /// The ap_Messages.
        /// </value>
        public IList ap_Messages { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the AB_ValidationErrorOccurredEventArgs
        /// class.
        /// </summary>
        /// <param name="Mssages">The Mssages.</param>
        public AB_ValidationErrorOccurredEventArgs(IList Mssages)
        {
            this.ap_Messages = Mssages;
        }

        #endregion Constructors
    }
}
