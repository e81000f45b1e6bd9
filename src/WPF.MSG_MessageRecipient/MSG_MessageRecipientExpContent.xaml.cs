/*
 * Content window that lists message recipient entities. The static constructor registers the
 * project's resource culture, and setup loads the XAML, installs the recipient field maps, takes
 * the view model from the window's resources and names the detail type used to open a record. The
 * command hooks match "New" and "Edit" but take no action.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.DataController;

using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.MSG_MessageRecipientDataEntity;
using NORSAVAN.MSG_MessageRecipientDataMaps;
using NORSAVAN.MSG_MessageRecipientViewModel;

namespace WPF.MSG_MessageRecipient
{
    /// <summary>
    /// Interaction logic for MSG_MessageRecipientExpContent.xaml
    /// </summary>
    public partial class MSG_MessageRecipientExpContent : AB_ContentWindowBase
    {
        static MSG_MessageRecipientExpContent()
        {
            OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(MSG_MessageRecipientExpContent),
                        WPF.MSG_MessageRecipient.Properties.Resources.Culture);
        }

        /// <summary>
        /// Set from the "MSG_MessageRecipientVM" resource during setup; also exposed to the base
        /// class as ap_ViewModel.
        /// </summary>
        private NORSAVAN.MSG_MessageRecipientViewModel.MSG_MessageRecipientVM _ViewModel;

        public MSG_MessageRecipientExpContent(AB_VisualComponentInitializationArgs initializationArgs)
            : base(initializationArgs)
        {
        }

        #region "Methods"

        /// <summary>
        /// InitializeComponent runs before the resource lookup, so the XAML content is loaded
        /// first. The as-cast leaves the view model null if the resource has another type.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.InitializeComponent();

            this.ap_DataMaps = new MSG_MessageRecipientMaps().ap_FieldMaps;
            this._ViewModel = this.FindResource("MSG_MessageRecipientVM") as NORSAVAN.MSG_MessageRecipientViewModel.MSG_MessageRecipientVM;
            this.ap_ViewModel = this._ViewModel;

            // The base class uses this type when it opens a single recipient record.
            this.ap_MainDetailType = typeof(MSG_MessageRecipientDetail);
        }

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        /// <summary>
        /// A "New" command reaches a case that does nothing, so the base processing goes ahead
        /// unchanged.
        /// </summary>
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
			switch (command.ap_CommandID)
			{
				case "New":
					break;
			}
        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
			switch (command.ap_CommandID)
			{
				case "Edit":
					break;
			}
        }

        #endregion
    }
}
