using System;
using System.Linq;
using System.Security;
using System.Xaml;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Controls;

namespace WPF.Views
{   /// <summary>
    /// Interaction logic for ViewsDetail.xaml
    /// </summary>
    
    /// <summary>
    /// This class is intended for the customization of the detail DataPageTemplatePlaceholder.xaml. Any initializations for this object should be done here.
    /// PreviewViewDataPage
    /// <see cref="AB_DetailBase" />
    /// </summary>

    public partial class ViewsDetail : AB_DetailBase
    {
        #region "Private Fields"
        NORSAVAN.ViewsViewModel.ViewsViewModel _ViewModel = null;
        bool isCopyDetail = false;
        string oldViewname = null;
        #endregion
        #region "Constructors"
        /// <summary>
        /// Constructors, including static constructor, in the detail will be automatically generated based on the fieldmetadata and the dependency properties will be automatically created. 
        /// Any initializations for this object should be done in the static constructor only.
        /// </summary>
        static ViewsDetail()
        {


            RG_StaticInit();
        }

        public ViewsDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs)
        {
        }

        public ViewsDetail() : base()
        {


        }
        #endregion

        #region "Generated Code"
        static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ViewsDetail), WPF.Views.Properties.Resources.Culture);

        }

        void RG_SetParentProperties()
        {
            this.InitializeComponent();
            this.ap_MainTabControl = this.FieldsTabControl;
            this.ap_LayoutRoot = this.LayoutRoot;
            this.ap_MainFieldsTab = this.DetailFieldsTab;
            this.ap_AuditFieldsTab = this.AuditFieldsTab; 
            this.ap_SubBrowserLoadID = "FFWVWD01";
            ap_EntityType = typeof(AB_ModuleExplorerViewEntity);
            _ViewModel = this.FindResource("ViewsViewModel") as NORSAVAN.ViewsViewModel.ViewsViewModel;
            this.ap_ViewModel = _ViewModel;



        }
        #endregion

        #region "Functions"
        /// <summary>
        /// This function is called after the view model is set in the constructor. This is intended to be used to populate additional properties and/or create event handlers in your detail.
        /// 
        /// The important properties that you can populate and/or set in this function include
        /// ap_SubBrowserLoadID.
        /// ap_KeyDependencyProperties
        /// ap_MainTabControl
        /// ap_LayoutRoot
        /// ap_MainFieldsTab
        /// ap_AuditFieldsTab
        /// </summary>
        
        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();

            base.am_SetParentProperties();

            if (this.ap_IsPreviewDetail)
            {
                this.ddViews.ap_ComboBoxIsEnabled = false;
            }
        }




        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        /// <summary>
        /// This function is called after data is loaded into the entity
        /// </summary>
        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();

            if (this.ap_CurrentCommand != null && this.ap_CurrentCommand.ap_CommandID == "COPY")
            {
                isCopyDetail = true;
                oldViewname = (this.ap_CurrentEntity as AB_ModuleExplorerViewEntity).ViewName;
            }
        }

        /// <summary>
        /// This function is called before a command is processed
        /// </summary>
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// This function is called after a command is processed
        /// </summary>
        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            if (Command.ap_CommandID.Contains("SAVE") || Command.ap_CommandID.Contains("SAVE AND NEW") || Command.ap_CommandID.Contains("SAVE AND CLOSE"))
            {
                if (isCopyDetail)
                {
                    NORSAVAN.ViewsViewModel.ViewsViewModel viewModel = new NORSAVAN.ViewsViewModel.ViewsViewModel();
                    AB_ModuleExplorerViewEntity data = new AB_ModuleExplorerViewEntity();

                    if (this.ap_CurrentEntity.ap_UniqueKey != null)
                    {
                        data = this.ap_CurrentEntity as AB_ModuleExplorerViewEntity;
                    }
                    else if (ap_CopyOfEntityFetchedFromDB.ap_UniqueKey != null)
                    {
                        data = ap_CopyOfEntityFetchedFromDB as AB_ModuleExplorerViewEntity;
                    }

                    var copyArgs = new AB_ProcessRequestInputArgs<AB_ModuleExplorerViewEntity>("CopyViewColumns", data, false, false);
                    copyArgs.ap_MiscellaneousInput = oldViewname.ToString();

                    viewModel.am_ProcessRequest(copyArgs);
                    isCopyDetail = false;
                  
                }
            }
        }

        

        #endregion
    }
}
