/*
 * An explorer-bar search panel for ListingEntity records. The static constructor enrolls the
 * resource culture once per type, before any instance exists. am_SetParentProperties loads the
 * XAML and sets the search entity type. am_BuildFilter returns the search entity's default query
 * with no extra conditions, unlike NewsExpBarSearch, which also narrows results to the current
 * module. The remaining overrides are either empty or only call the base.
 */
using System.Windows;
using System.Windows.Controls;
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
using OBMERA.Core.WPF.Controls;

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
    public partial class ListingExpBarSearch : AB_ExplorerBarBase
    {
        /// <summary>
        /// The runtime runs this only once, before the type is first used, so the culture is
        /// enrolled ahead of any instance.
        /// </summary>
        static ListingExpBarSearch()
        {
            RG_StaticInit();
        }


        static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ListingExpBarSearch),Properties.Resources.Culture);
        }


        private void RG_SetParentProperties()
        {
 			InitializeComponent();
			// This is set after InitializeComponent, so the base knows which entity type to build
			// searches for.
			ap_SearchEntityType=typeof(ListingEntity);
        }

        /// <summary>
        /// Switching views leaves the search and the filter unchanged.
        /// </summary>
        protected override void am_ViewSwitched(string currentView)
        {
        }


        protected override void am_SetParentProperties()
        {
 			RG_SetParentProperties();
		}

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();

        }

        protected override void am_ResetSearchEntity()
        {
            base.am_ResetSearchEntity();
        }

        /// <summary>
        /// Loading sub-browser keys triggers no extra work here.
        /// </summary>
        protected override void am_AfterSubBrowserKeysLoaded()
        {
        }

		/// <summary>
		/// Whatever the user entered on the search entity becomes the query as it is. No module
		/// restriction is added.
		/// </summary>
		protected override OBMERA.Core.NORSAVAN.Base.AB_Query am_BuildFilter()
		{
            return ap_SearchEntity.am_BuildDefaultQuery();
        }
    }
}
