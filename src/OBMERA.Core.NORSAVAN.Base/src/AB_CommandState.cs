using System;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Defines the AB_CommandState object.
    /// </summary>
    public class AB_CommandState
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the AB_CommandState class.
        /// </summary>
        /// <param name="CommandID">The command identifier.</param>
        /// <param name="CommandVisibility">if set to <c>true</c> [command visibility].</param>
        /// <param name="IsChecked">The is checked.</param>
        /// <param name="IsEnabled">The is enabled.</param>
        public AB_CommandState(String CommandID, Boolean CommandVisibility, Boolean? IsChecked, Boolean? IsEnabled)
        {
            this.ap_CommandID = CommandID;
            this.ap_IsVisibile = CommandVisibility;
            this.ap_IsChecked = IsChecked;
            this.ap_IsEnabled = IsEnabled;
        }

        /// <summary>
        /// Initializes a new instance of the AB_CommandState class.
        /// </summary>
        /// <param name="CommandID">The command identifier.</param>
        /// <param name="CommandVisibility">if set to <c>true</c> [command visibility].</param>
        /// <param name="IsChecked">The is checked.</param>
        /// <param name="IsEnabled">The is enabled.</param>
        /// <param name="Parameter">The parameter.</param>
        public AB_CommandState(String CommandID, Boolean CommandVisibility, Boolean? IsChecked, Boolean? IsEnabled, Object Parameter)
            : this(CommandID, CommandVisibility, IsChecked, IsEnabled)
        {
            this.ap_Parameter = Parameter;
        }

        /// <summary>
        /// Initializes a new instance of the AB_CommandState class.
        /// </summary>
        public AB_CommandState()
        {
            this.ap_IsVisibile = true;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the ap_CommandID.
        /// </summary>
        /// <value>
        /// The ap_CommandID.
        /// </value>
        public String ap_CommandID { get; set; }

        /// <summary>
        /// Gets or sets the ap_IsVisibile.
        /// </summary>
        /// <value>
        /// The ap_IsVisibile.
        /// </value>
        public Boolean ap_IsVisibile { get; set; }

        /// <summary>
        /// Gets or sets the ap_IsChecked.
        /// </summary>
        /// <value>
        /// The ap_IsChecked.
        /// </value>
        public Boolean? ap_IsChecked { get; set; }

        /// <summary>
        /// Gets or sets the ap_IsEnabled.
        /// </summary>
        /// <value>
        /// The ap_IsEnabled.
        /// </value>
        public Boolean? ap_IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets the ap_Parameter.
        /// </summary>
        /// <value>
        /// The ap_Parameter.
        /// </value>
        public Object ap_Parameter { get; set; }

        #endregion Properties
    }
}
