/*
 * Code-behind for the job category editing form. It hands the framework base the controls declared
 * in the XAML (tab control, layout root, main and audit tabs), the entity type and the view model
 * defined as a XAML resource. am_SetParentProperties runs RG_SetParentProperties before the base
 * version. That order means InitializeComponent has already created the named controls and the
 * resource before anything reads them. The static constructor enrolls the resource culture once
 * per type.
 */
using System.Windows;
using System.Windows.Controls;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
// using OBMERA.Core.NORSAVAN.Tools; -- no such namespace, and nothing here uses it

using OBMERA.JA.WPF.JA_JobCategory.Properties;

using OBMERA.JA.NORSAVAN.JA_JobCategoryDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobCategoryViewModel;
using OBMERA.JA.WPF.JA_JobCategory;

namespace OBMERA.JA.WPF.JA_JobCategory
{
    /// <summary>
    /// Interaction logic for JA_JobCategoryDetail.xaml
    /// </summary>
    public partial class JA_JobCategoryDetail : AB_DetailBase
    {
        /// <summary>
        /// Typed handle on the view model; it is the same instance that is assigned to
        /// ap_ViewModel.
        /// </summary>
        private JA_JobCategoryVM _ViewModel = null;

        /// <summary>
        /// Reference View Constructor
        /// </summary>
        /// <param name="detailInitArgs"></param>
        public JA_JobCategoryDetail(AB_DetailInitializationArgs detailInitArgs) : base(detailInitArgs)
        {
        }

        public JA_JobCategoryDetail()
        {
        }

        /// <summary>
        /// Runs once, before the type is first used, so the culture is enrolled before any instance
        /// exists.
        /// </summary>
        static JA_JobCategoryDetail()
        {
            RG_StaticInit();
        }

        static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_JobCategoryDetail), Properties.Resources.Culture);
        }

        void RG_SetParentProperties()
        {
            // Must run first, because until it does, the named fields such as FieldsTabControl are
            // null.
            InitializeComponent();
            //This control needs this LayoutRoot for template binding
            ap_MainTabControl = FieldsTabControl as AB_ITabHost;
            ap_LayoutRoot = LayoutRoot as FrameworkElement;
            ap_MainFieldsTab = DetailFieldsTab as AB_ITabItem;
            ap_AuditFieldsTab = AuditFieldsTab as AB_ITabItem;
            ap_SubBrowserLoadID = "JA_JobCategoryDetail";
            ap_EntityType = typeof(JA_JobCategoryEntity);
            // The key must match the x:Key in the XAML resources; FindResource throws if the key
            // is not found, and the as-cast yields null if the resource is of another type.
            _ViewModel = FindResource("JA_JobCategoryVM") as JA_JobCategoryVM;
            ap_ViewModel = _ViewModel;
        }

        protected override void am_SetParentProperties()
        {
            // Fills this form's properties first so that the base version sees them already set.
            RG_SetParentProperties();
            base.am_SetParentProperties();
        }

        #region Overrides
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();
        }

        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            // The switch has no case labels, so no command ID gets any extra handling here.
            switch (command.ap_CommandID)
            {
            }
        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
            }
        }
        #endregion  
    }
}
