/*
 * Sets up the detail view for option entities. On setup it builds its XAML and hands its tab
 * control, layout root, main tab and audit tab to the base detail class. It also registers the
 * entity type and a view model taken from the XAML resources. The static constructor enrolls this
 * type's resource culture once, before any instance exists.
 */
using System.Collections.Generic;
using System.Windows;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;

using OBMERA.Core.WPF.Base;

using WPF.Option.Properties;

using NORSAVAN.OptionViewModel;

namespace WPF.Option
{
    public partial class OptionDetail : AB_DetailBase
    {
        #region Resource Dictionary Declarations

        private OptionViewModel _VisualStateManager;

        #endregion Resource Dictionary Declarations
        
        #region Constructors

        public OptionDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs)
        {
            
        }

        public OptionDetail()
        {

        }

        static OptionDetail()
        {
            // Runs once per type, so culture enrollment happens before the first instance is
            // built, whichever constructor is used.
            RG_StaticInit();
        }

        static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(OptionDetail), Properties.Resources.Culture);
        }

        #endregion Constructors
        #region Initialization Methods ---------------------------
        private void RG_SetParentProperties()
        {
            // InitializeComponent must run first, because the named XAML elements and the resource
            // looked up below exist only after it.
            InitializeComponent();
            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;

            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            
            ap_SubBrowserLoadID = "FWOPFD01";

            ap_EntityType = typeof(AB_OptionEntity);

            // The as cast gives null if the resource is missing or of another type, and that null
            // then flows into ap_ViewModel.
            _VisualStateManager = FindResource("OptionViewModel") as OptionViewModel;
            
            ap_ViewModel = (AB_ViewModel)_VisualStateManager;

            ap_FetchRecordForPreview = true;
        }

        protected override void am_SetParentProperties()
        {
            // Own properties are set before the base call, so the base sees the tabs, entity type
            // and view model already assigned.
            RG_SetParentProperties();
            base.am_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();
        }
        #endregion Initialization Methods ------------------------
        #region Custom Methods -----------------------------------

        /// <summary>
        /// These overrides are empty and do not call the base hooks, so nothing extra happens
        /// before or after a command.
        /// </summary>
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
        }

        #endregion Custom Methods --------------------------------
    }
}
