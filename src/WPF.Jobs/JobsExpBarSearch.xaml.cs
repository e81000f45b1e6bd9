/*
 * Explorer-bar search panel for jobs. It tells the base class to search JobsEntity, and it builds
 * its filter only from the search entity's default query, adding no criteria of its own.
 */
using System.Windows;

using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.JobsDataEntity;
using NORSAVAN.JobsViewModel;

namespace WPF.Jobs
{
    public partial class JobsExpBarSearch : AB_ExplorerBarBase
    {
        #region RG_StaticInit
        static JobsExpBarSearch()
        {
            // Enrolls the resource culture once per type, before the first instance exists.
            RG_StaticInit();
        }
        #endregion RG_StaticInit

        #region RG_StaticInit
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JobsExpBarSearch), Properties.Resources.Culture);
            return;
        }
        #endregion RG_StaticInit

        #region RG_SetParentProperties
        private void RG_SetParentProperties()
        {
            // Loads the XAML before the search entity type is set.
            InitializeComponent();



            ap_SearchEntityType = typeof(JobsEntity);
        }
        #endregion RG_SetParentProperties

        protected override void am_ViewSwitched(string currentView)
        {
        }

        /// <summary>
        /// Does only the local setup and makes no base call.
        /// </summary>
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

        protected override void am_AfterSubBrowserKeysLoaded()
        {
            }

        protected override AB_Query am_BuildFilter() 
        {
            // Returns the search entity's default query unchanged, so the filter includes only
            // what that entity builds.
            return ap_SearchEntity.am_BuildDefaultQuery();
        }





    }
}
