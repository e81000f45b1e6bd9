/*
 * Defines the detail screen for a remark entity on top of AB_DetailBase. The static constructor
 * enrolls the type's resource culture. During am_SetParentProperties the XAML tree is built, and
 * its tab controls and layout root are handed to base-class properties. The entity type, the
 * sub-browser load ID and the RemarkViewModel resource are also set there, all before the base
 * step runs. A drop-down handler writes the chosen standard remark onto the current entity.
 */
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.RemarkDataEntity;
using NORSAVAN.RemarkViewModel;
using NORSAVAN.StandardRemarkDataEntity;
using System.Windows;
using WPF.Remark.Properties;
using NORSAVAN.RemarkTypeDataEntity;

#region "using"
#endregion
namespace WPF.Remark
{
    public partial class RemarkDetail : AB_DetailBase
    {
        #region "Constructor / Deconstructor"

        /// <summary>
        /// A static constructor runs once per type, so the culture is enrolled once however many
        /// instances are created.
        /// </summary>
        static RemarkDetail()
        {
            RG_StaticInit();
        }

        public RemarkDetail(AB_DetailInitializationArgs DetailInitArgs)
            : base(DetailInitArgs)
        { }

        public RemarkDetail()
            : base()
        { }


        #endregion

        #region "Static Initialize Methods"
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(RemarkDetail), Properties.Resources.Culture);
        }
        #endregion

        #region "Private member Variables"

        private RemarkViewModel _ViewModel;
        #endregion

        #region "Initialize Methods"
        private void RG_SetParentProperties()
        {
            InitializeComponent();

            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            ap_SubBrowserLoadID = "FFWRKD01";

            ap_EntityType = typeof(RemarkEntity);

            // FindResource throws if the key is missing, while the as cast gives null if the
            // resource is of another type; that null then flows into ap_ViewModel.
            _ViewModel = this.FindResource("RemarkViewModel") as RemarkViewModel;
            ap_ViewModel = _ViewModel;
        }

        protected override void am_SetParentProperties()
        {
            // Local setup runs first so that the base step starts with the controls, entity type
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

        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string CommandID = Command.ap_CommandID;
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string CommandID = Command.ap_CommandID;

        }

        #endregion

        /// <summary>
        /// Copies the drop-down's current selection onto the entity. The current entity must be a
        /// RemarkEntity here, or the as cast yields null and the assignment throws.
        /// </summary>
        private void StandardRemarkDropDown_ae_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            (ap_CurrentEntity as RemarkEntity).StandardRemarkSelected = RemarkDD.ap_CurrentSelectedEntity;
        }

    }
}
