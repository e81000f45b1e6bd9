using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Media;
using System.Xml.Serialization;
using System.Windows.Markup;
using System.Windows.Media.Media3D;


using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Interface;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkDataMap;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.FrameworkBusinessProcess;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.DataMap;
using OBMERA.Core.NORSAVAN.Communication;
using OBMERA.Core.NORSAVAN.Exception;
using OBMERA.Core.NORSAVAN.BusinessRule;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Reporting;
using OBMERA.Core.NORSAVAN.Reporting.Excel;

using NORSAVAN.AttachmentDataEntity;
using NORSAVAN.AttachmentBusinessProcess;
using NORSAVAN.ListingViewModel;
using NORSAVAN.ListingDataEntity;
using NORSAVAN.ListingBusinessProcess;
using NORSAVAN.ComponentDataEntity;
using NORSAVAN.ComponentBusinessProcess;
using NORSAVAN.MExtBusinessProcess;
using NORSAVAN.ViewsBusinessProcess;
using NORSAVAN.ViewColumnsBusinessProcess;
using NORSAVAN.AcceleratorShared;
using NORSAVAN.ListingBusinessRule;
using NORSAVAN.ListingDataMaps;
namespace WPF.Listing
{
	/// <summary>
	/// Maintenance UI for the Listing component.
	/// </summary>  
	public partial class ListingDetail : AB_DetailBase
    {
        #region private fields
        private ListingVM _ViewModel;
        #endregion

        static ListingDetail()
        {
            RG_StaticInit();
        }
        
        /// <summary>
        /// Handles the IComponent interface for subcomponent initialization.
        /// This constructor is the entry point for opening the subcomponent.
        /// See NORSAVAN Guide section 4.8 Basic WPF Control Architecture.
        /// </summary>
        /// <param name="detailInitArgs">See NORSAVAN Guide section 4.3.13.</param>
        public ListingDetail(AB_DetailInitializationArgs detailInitArgs): base(detailInitArgs)
        {

        }


        /// <summary>
        /// This constructor is called by Visual Studio for WPF debugging and
        /// will not be called by the framework.
        /// </summary>
        public ListingDetail()
        {

        }

        static void RG_StaticInit()
        {
            // Temporarily make the overall control culture the explicit culture of the application's resource file.
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ListingDetail),Properties.Resources.Culture);
        }


        /// <summary>
        /// Set required parent properties in this method.
        /// </summary>
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_MainTabControl = FieldsTabControl;
			ap_LayoutRoot =  LayoutRoot;
			ap_MainFieldsTab = DetailFieldsTab;
			ap_AuditFieldsTab = AuditFieldsTab;
            

            ap_SubBrowserLoadID = "ListingDetail";     			
			ap_EntityType = typeof(NORSAVAN.ListingDataEntity.ListingEntity);
			_ViewModel = FindResource("ListingVM") as ListingVM;
			ap_ViewModel = _ViewModel;

        }

		/// <summary>
		/// Code behind initialize
		/// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            base.am_SetParentProperties();
            _ViewModel.ModuleType = ListingVM.GetModuleType(ap_ModuleEntity.ExplorerBarComponent);
			ap_AdditionalTabItemsToSetDataContextOn.Add(tabDetailHtmlEditor);
			ap_AdditionalTabItemsToSetDataContextOn.Add(tabSummaryHtmlEditor);


        }

		/// <summary>
		/// OnInitialized Override
		/// </summary>
		protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

		/// <summary>
		/// OnDataLoaded Override
		/// </summary>
		protected override void am_OnDataLoaded()
		{
            base.am_OnDataLoaded();
        }

		/// <summary>
		/// BeforeProcessCommand Override
		/// </summary>
		protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
                case AB_CommandID.SAVEANDCLOSE:
                    break;
            }
        }

        /// <summary>
        /// AfterProcessCommand Override
        /// </summary>
        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {

            switch (command.ap_CommandID)
            {
                case AB_CommandID.SAVEANDCLOSE:
                    break;
            }
        }

    }
}
