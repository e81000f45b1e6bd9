using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobApplicationViewModel;
using System.Windows;

namespace OBMERA.JA.WPF.JA_JobApplication
{
    /// <summary>
    /// JA_JobApplicationDetail is a AB_Detail object used for maintaining the
    /// JA_JobApplicationEntity entity
    /// </summary>
    public partial class JA_JobApplicationDetail : AB_DetailBase
    {
        static JA_JobApplicationDetail()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(
               typeof(JA_JobApplicationDetail), Properties.Resources.Culture);
        }

        public JA_JobApplicationDetail(AB_DetailInitializationArgs detailInitArgs)
               : base(detailInitArgs)
        {
        }

        /// <summary>
        /// XAML constructor
        /// </summary>
        public JA_JobApplicationDetail()
        {
        }

        /// <summary>
        /// Set all of the Detail properties
        /// </summary>
        private JA_JobApplicationVM _ViewModel;
        private void RG_SetParentProperties()
        {
            InitializeComponent();

            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            ap_SubBrowserLoadID = "JA_JobApplicationDetail";
            ap_EntityType = typeof(JA_JobApplicationEntity);
            _ViewModel = this.FindResource("JA_JobApplicationVM") as JA_JobApplicationVM;
            ap_ViewModel = (AB_ViewModel)_ViewModel;
        }

        /// <summary>
        /// Creates and assignes the objects that are to be displayed on this detail panel.
        /// </summary>
        override protected void am_SetParentProperties()
        {
            RG_SetParentProperties();
            base.am_SetParentProperties();
        }

        /// <summary>
        /// This routine is called after the initialization method.
        /// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        /// <summary>
        /// This routine is executed after the data for this detail panel is loaded.
        /// </summary>
        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();
        }

        /// <summary>
        /// Performs processing when a command is passed to this detail.
        /// </summary>
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
                default:
                    break;
            }
        }

        /// <summary>
        /// Performs processing when a command is passed to this detail.
        /// </summary>
        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
                default:
                    break;
            }
        }
    }
}
