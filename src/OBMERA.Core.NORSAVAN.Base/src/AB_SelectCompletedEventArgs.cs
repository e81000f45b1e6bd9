namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Defines the AB_SelectCompletedEventArgs object.
    /// </summary>
    public class AB_SelectCompletedEventArgs : AB_IoCompletedEventArgs
    {
        #region Properties

        /// <summary>
        /// Gets or sets the ap_SelectReturnArgs.
        /// </summary>
        /// <value>
        /// The ap_SelectReturnArgs.
        /// </value>
        public AB_SelectReturnArgs ap_SelectReturnArgs { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the AB_SelectCompletedEventArgs class.
        /// </summary>
        /// <param name="SelectReturnArgs">The select return args.</param>
        public AB_SelectCompletedEventArgs(AB_SelectReturnArgs SelectReturnArgs)
        {
            this.ap_SelectReturnArgs = SelectReturnArgs;
        }

        /// <summary>
        /// Initializes a new instance of the AB_SelectCompletedEventArgs class.
        /// </summary>
        public AB_SelectCompletedEventArgs() { }

        #endregion Constructors
    }
}
