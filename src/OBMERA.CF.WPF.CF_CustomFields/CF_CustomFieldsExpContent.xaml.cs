/*
 * Builds the WPF window that edits custom fields as rows of a grid. When the base calls
 * am_SetParentProperties, the window loads its XAML, attaches the CF_CustomFields field maps,
 * takes its view model from the window's resources and sets the detail type. After initialization
 * it switches a base-type data presenter to in-grid editing.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.WPF.CF_CustomFields.Properties;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataMaps;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsViewModel;
// using OBMERA.CF.WPF.CF_CustomFieldValues; -- nothing here uses it, and that assembly uses this one (CF_CustomFieldsDropDown)

namespace OBMERA.CF.WPF.CF_CustomFields
{
    /// <summary>
    /// Interaction logic for CF_CustomFieldsExpContent.xaml
    /// </summary>
    public partial class CF_CustomFieldsExpContent : AB_ContentWindowBase
    {
        private CF_CustomFieldsVM _ViewModel;

        static CF_CustomFieldsExpContent()
        {
            // Runs once per type, registering this window's resource culture before any instance
            // is built.
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(CF_CustomFieldsExpContent), Properties.Resources.Culture);
        }

        public CF_CustomFieldsExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs) { }

        private void RG_SetParentProperties()
        {
            // Loads the XAML first, because the FindResource call below needs the resources it
            // declares.
            InitializeComponent();

            //Data Map - see other comments related to the Data Maps class.
            base.ap_DataMaps = new CF_CustomFieldsMaps().ap_FieldMaps;

            // The as cast leaves _ViewModel and ap_ViewModel null if the resource is missing or of
            // another type.
            _ViewModel = base.FindResource("CF_CustomFieldsVM") as CF_CustomFieldsVM;
            base.ap_ViewModel = _ViewModel;

            ap_MainDetailType = typeof(CF_CustomFieldsDetail);
        }

        protected override void am_SetParentProperties() { RG_SetParentProperties(); }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();

            // The mode is set only when the presenter is an AB_DataPresenterBase; other presenters
            // keep their own mode.
            if (ap_DataPresenter is AB_DataPresenterBase dp)
            {
                dp.ap_DataGridMode = AB_DataGridMode.EditingUsingGrid;
            }
        }

        protected override AB_IDataPresenter am_SetupDataPresenter()
        {
            // Set before delegating, so the flag is already in place when the base setup runs.
            ap_UseDataPresenterBase = true;

            return base.am_SetupDataPresenter();
        }

        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
            }
        }

        protected override bool am_IsEntityReadyForDbCommit(AB_BusinessObjectEntityBase boeb, PropertyChangedEventArgs e)
        {
            // Every entity counts as ready, whichever property changed.
            return true;
        }
    }
}
