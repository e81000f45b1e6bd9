/*
 * Drives the option tab detail form and hands the XAML tab control, panels, entity type and view
 * model to the OBMERA detail base. Once data loads, it disables the image button in display and
 * delete modes and presets the option type on new records. The image button opens a PNG file
 * dialog. Its FileOk handler stores only the bare file name, with no folder or extension, on the
 * current entity.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using NORSAVAN.OptionTabDataMaps;
using NORSAVAN.OptionTabViewModel;

using OBMERA.Core.WPF.Base;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;

using System.Windows.Threading;
using System.Windows.Forms;
using NORSAVAN.AcceleratorShared.Properties;


namespace WPF.OptionTab
{
	public partial class OptionTabDetail : AB_DetailBase
    {
        #region Properties

        OptionTabViewModel _VisualStateManager;

		#endregion

		#region Dependency Properties

		#endregion

		#region Constructors and Initializers

        static OptionTabDetail()
        {
            RG_StaticInit();
        }

        public OptionTabDetail() : base()
        {
        }

        public OptionTabDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs)
        {
        }

		#endregion

		#region Public Overrides
		
		#endregion

		#region Protected Overrides

		#region Overridable Initialization Methods

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(OptionTabDetail), Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            ap_SubBrowserLoadID = "FWOGFD01";
            ap_EntityType = typeof(AB_OptionTabEntity);
            // FindResource works only after InitializeComponent has loaded the resources; with as,
            // a missing or wrong-typed resource gives null.
            _VisualStateManager = FindResource("OptionTabViewModel") as OptionTabViewModel;
            ap_ViewModel = _VisualStateManager;
        }

        protected override void am_SetParentProperties()
        {
            // Local setup runs first, so these values are already set when the base version runs.
            RG_SetParentProperties();
            base.am_SetParentProperties();
        }


        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }


		#endregion

        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();

            // Viewing or deleting must not change the image, so the picker button is disabled in
            // those two modes.
            if(ap_DetailMode == AB_DetailModes.DISPLAY_MODE || ap_DetailMode == AB_DetailModes.DELETE_MODE)
            {
                this.ImgButton.IsEnabled = false;
            }

            AB_OptionTabEntity detail = ap_CurrentEntity as AB_OptionTabEntity;

            // New records get the OptionType value that the search bar filters on;
            // am_AcceptChanges right after accepts it together with the loaded values.
            if(ap_DetailMode == AB_DetailModes.ADD_MODE)
            {
                detail.OptionType = "Option Tab";
                detail.am_AcceptChanges();
            }
        }
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        { 
            switch(Command.ap_CommandID)
            {
                default:
                break;
            }
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
           switch(Command.ap_CommandID)
           {
                default:
                break;
           }
        }

        #endregion

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog ();

            dialog.FileOk += new System.ComponentModel.CancelEventHandler(dlg_FileOk);

            dialog.Filter = "Images (*.png)|*.png;";

            // The chosen file is applied by dlg_FileOk while the dialog is still open; the
            // ShowDialog result is not used.
            dialog.ShowDialog(this);

        }

        private void dlg_FileOk(Object sender , CancelEventArgs e) 
        {
            // Without a loaded entity the pick is ignored.
            if (ap_CurrentEntity== null)
                return;

            try
            {
                Microsoft.Win32.OpenFileDialog dialog = sender as Microsoft.Win32.OpenFileDialog;
                AB_OptionTabEntity detail = ap_CurrentEntity as AB_OptionTabEntity;

                // Example: C:\img\Gear.png becomes C:\img\Gear, the last backslash sits at 6, so
                // Substring(7) leaves Gear; with no backslash the index is 0 and the name is kept
                // whole.
                detail.ImageName = System.IO.Path.ChangeExtension(dialog.FileName, null);

                int index = detail.ImageName.LastIndexOf('\\') + 1;

                detail.ImageName = detail.ImageName.Substring(index);
            }
            catch (Exception)
            {
                // Any failure while deriving the name is shown in an error box instead of escaping
                // the handler.
                System.Windows.MessageBox.Show(MessageResource.INVALIDIMAGE, DescriptionResource.ERROR,
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }
    }
}
