/*
 * Sets up the search panel for remark notes on top of the OBMERA explorer bar base. The static
 * constructor enrolls the resource culture for this type once, before any instance exists. The
 * parent-properties hook loads the XAML field controls and sets RemarkNotesEntity as the entity
 * type to search. The filter hook returns the default query from the search entity.
 */
namespace WPF.RemarkNotes
{
    using System.Windows; 
    using System.Windows.Controls; 
    using System.Windows.Media.Animation; 
    using System.Xml.Serialization; 
    
    using NORSAVAN.RemarkNotesDataEntity; 
    
    using OBMERA.Core.WPF.Base; 
    using OBMERA.Core.NORSAVAN.Base; 
    
    
    #region Class "RemarkNotesExpBarSearch" 

    /// <summary>
    /// A class representing an explorer bar that can be used to search for entities of type RemarkNotesEntity
    /// </summary>
    public partial class RemarkNotesExpBarSearch: AB_ExplorerBarBase    {

        #region Standard Class Constructors 
        
        /// <summary>
        /// Static default constructor
        /// </summary>
        static RemarkNotesExpBarSearch()
        {
            // Start resource culture info.
            WPF.RemarkNotes.RemarkNotesExpBarSearch.RG_StaticInit();
        }
        
        // Start resource culture info using the OBMERA.Core.WPF.Base static call
        private static void RG_StaticInit()
        {
            // Because this runs from the static constructor, the runtime does it once per app
            // domain, before the first instance is built or any static member is touched.
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(RemarkNotesExpBarSearch), WPF.RemarkNotes.Properties.Resources.Culture);
        }
        #endregion

        #region Customized Methods
        
        /// <summary>
        /// InitializeComponent creates the StackPanel and its sixteen named Field_ controls from
        /// the XAML, so the code-behind can reach them only after this call.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.InitializeComponent();
            this.ap_SearchEntityType = typeof(RemarkNotesEntity);
        }
        #endregion

        #region Overridden Methods 
        
        #region am_ViewSwitched Method
        
        protected override void am_ViewSwitched(string currentView)
        {
            //Stubbed in for future customization!
        }
        #endregion

        #region am_SetParentProperties Method 
        
        protected override void am_SetParentProperties()
        {
            // This override only forwards to the local setup and does not call the base
            // implementation afterwards, unlike the detail view's override.
            this.RG_SetParentProperties(); 
        }
        #endregion

        #region am_OnInitialized Method 
        
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized(); 
        }
        #endregion

        #region am_AfterSubBrowserKeysLoaded Method 
        
        protected override void am_AfterSubBrowserKeysLoaded()
        {
            //Stubbed in for future customization!
        }
        #endregion

        #region am_BuildFilter Method 
        
        /// <summary>
        /// The filter is whatever ap_SearchEntity.am_BuildDefaultQuery returns, so ap_SearchEntity
        /// must be set by the time the base asks for a filter, or this throws
        /// NullReferenceException.
        /// </summary>
        protected override AB_Query am_BuildFilter()
        {
            AB_Query DbQuery = new AB_Query(); 
            return this.ap_SearchEntity.am_BuildDefaultQuery(); 
        }
        #endregion
        #endregion
    }
    #endregion
}
