using System;
using System.Windows;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AssignmentRefDataEntity;
using NORSAVAN.AssignmentRefDataMaps;
using NORSAVAN.AssignmentRefViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using WPF.AssignmentRef;

// generated Sun Apr 12 2020 20:01:58

namespace WPF.AssignmentRef
{
    //DECLARATIONS Instantiate ALL Object After InitializeComponent  // ### Begin SET NAMESPACE DECLARATIONS ### // ### End SET NAMESPACE DECLARATIONS ###
    public partial class AssignmentRefDetail : AB_DetailBase
    {

        #region FrameworkNamedElements
        AssignmentRefViewModel _ViewModel;
        #endregion
        #region "Local Variables"
            #region Declarations
            // ### Begin SET DECLARATIONS  // ### End SET DECLARATIONS ###
            #endregion
        #endregion

        static AssignmentRefDetail()
        {
            RG_StaticInit();
            //ADD CUSTOM STATIC INITIALIZATION BELOW THIS LINE
        }
        public AssignmentRefDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs) { }

        public AssignmentRefDetail() { }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(AssignmentRefDetail), Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            ap_SubBrowserLoadID = "FFWBRD01";
            ap_EntityType = typeof(AssignmentRefEntity);
            _ViewModel = FindResource("AssignmentRefViewModel") as AssignmentRefViewModel;
            ap_ViewModel = _ViewModel;
        }



        /*****************************************************************************
         * Begin AB Framework Intrinsic Methods
         *****************************************************************************/
        protected override void am_SetParentProperties()
        {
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

        }        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            var ButtonCommandID = Command.ap_CommandID;

            switch (ButtonCommandID)
            {
                //DECLARATIONS Instantiate Objects Before or After InitializeComponent()  // ### Begin BEFORE PROCESS COMMAND DECLARATIONS ### // ### End BEFORE PROCESS COMMAND DECLARATIONS ###
                //ONLY ADD YOUR CODE IN THE REGIONS
                #region BEFORE_PROCESS_COMMAND

                #endregion
            }
        }

        protected override void am_AfterProcessCommand(AB_Command Command,RoutedEventArgs e)
        {
            var ButtonCommandID = Command.ap_CommandID;
            
            switch (ButtonCommandID)
            {
                //ONLY ADD YOUR CODE IN THE REGIONS
                #region AFTER_PROCESS_COMMAND
                
                #endregion
            }
        }
        /*****************************************************************************
         * End AB Framework Intrinsic Methods
         *****************************************************************************/

    }
}
