using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using NORSAVAN.SpooledFileListDataEntity;
using System.Linq;

namespace WPF.SpooledFileList
{
    /// <summary>
    /// Interaction logic for the SpooledFileList explorer bar search.    
    /// </summary>
    public partial class SpooledFileListExpBarSearch
    {

        static SpooledFileListExpBarSearch()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(SpooledFileListExpBarSearch), global::WPF.SpooledFileList.Properties.Resources.Culture);
        }

        /// <summary>
        /// Initialize all the properties that are defined at design time. This method would have been just INITIALIZE COMPONENTS method in WPF UI.
        /// </summary>
        private void RG_SetParentProperties()
        {
            //Initialize visual compoents
            InitializeComponent();

            //Set the entity type for sorting/filter purpose
            ap_SearchEntityType = typeof(SpooledFileListEntity);
        }

        #region Override Methods

        /// <summary>
        /// PERFORMANCE OPTIMIZATION
        /// Called after all the views are switched after user selects a different browse view from the drop-down list at the top.
        /// This override provides the opportunity to set the sort description on the search list based on the browse view selected
        /// because the sort description will be applied on the search list in this method.
        /// </summary>
        /// <param name="currentView"></param>
        protected override void am_ViewSwitched(string currentView)
        {
        }

        /// <summary>
        /// Call the wrapper for InitializeComponent at the end of this method.
        /// This method is empty if you do not define any data at design time for default properties of this visual component.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Code you need to add after the component is loaded
        /// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        /// <summary>
        /// PERFORMANCE OPTIMIZATION
        /// This method is called after the search fields are retrieved and stored in the sub headers. This retrieval happens only after the main browser is opened and
        /// skipped if corresponding sub header is not opened. This override provides a place to code anything that needs to be done after the key values are loaded
        /// in to the search list.
        /// </summary>
        protected override void am_AfterSubBrowserKeysLoaded()
        {
           
        }

        /// <summary>
        /// Build the query filter from user controls. This is called from ProcessCommand when FILTER command is executed and also 
        /// when the presentation context is changed from main browser to summary detail and sub browsers.
        /// </summary>
        /// <returns></returns>
        protected override AB_Query am_BuildFilter()
        {
            AB_Query Query = new AB_Query();
            return ap_SearchEntity.am_BuildDefaultQuery();
        }

        #endregion


    }
}
