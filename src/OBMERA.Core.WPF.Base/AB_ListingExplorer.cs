/*
 * Configures a Listing module explorer after the base constructor has run. When a module entity is
 * supplied, its assembly name and namespace are overwritten, and its department and personnel
 * parent keys are resolved and stored. When an explorer entity is also supplied, the explorer bar
 * component is picked from the explorer component name.
 */
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Explorer base for the Listing Module.
    /// </summary>
    public class AB_ListingExplorer : AB_ModuleExplorerBase
    {
        #region Constructors
        /// <summary>
        /// Constructor of <code>AB_ListingExplorer</code>
        /// </summary>
        /// <param name="initializationArgs"></param>
        public AB_ListingExplorer(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs)
        {
            if (initializationArgs.ap_ModuleEntity != null)
            {
                // These assignments change the ap_ModuleEntity object held by the arguments, so
                // the base constructor, which runs first, still saw the earlier values.
                initializationArgs.ap_ModuleEntity.AssemblyName = "Listing";
                initializationArgs.ap_ModuleEntity.Namespace = "Listing";
                AB_ParentKeyGetter v_KeyGetter = new AB_ParentKeyGetter();
                // Department keys are passed first and personnel keys second.
                this.am_SetParentKeys(
                    v_KeyGetter.am_GetParentKeys(initializationArgs.ap_ModuleEntity, AB_DataShouldBePassed.Department),
                    v_KeyGetter.am_GetParentKeys(initializationArgs.ap_ModuleEntity, AB_DataShouldBePassed.Personnel));
            }

            if (initializationArgs.ap_ModuleExplorerEntity != null && initializationArgs.ap_ModuleEntity != null)
            {
                // Upper-casing makes the match case-insensitive; a name that matches none of the
                // three cases leaves ExplorerBarComponent as it was.
                switch (initializationArgs.ap_ModuleExplorerEntity.ExplorerComponent.ToUpper())
                {
                    case "AB_NEWSEXPLORER":
                        initializationArgs.ap_ModuleExplorerEntity.ExplorerBarComponent = "NewsExpBarSearch";
                        break;
                    case "AB_NEWSLETTEREXPLORER":
                        initializationArgs.ap_ModuleExplorerEntity.ExplorerBarComponent = "NewsletterExpBarSearch";
                        break;
                    case "AB_EVENTSEXPLORER":
                        initializationArgs.ap_ModuleExplorerEntity.ExplorerBarComponent = "EventsExpBarSearch";
                        break;
                }
            }
        }
        #endregion
    }
}
