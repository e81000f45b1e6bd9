/*
 * Configures a Media Library module explorer after the base constructor has run. A supplied module
 * entity gets "Attachment" as its assembly name and namespace, and its department and personnel
 * parent keys are resolved and stored. The explorer bar component is then set.
 */
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Explorer base for the Media Library Module.
    /// </summary>
    public class AB_MediaLibraryExplorer : AB_ModuleExplorerBase
    {
        #region Constructors
        /// <summary>
        /// Constructor of <code>AB_MediaLibraryExplorer</code>
        /// </summary>
        /// <param name="initializationArgs"></param>
        public AB_MediaLibraryExplorer(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs)
        {
            if (initializationArgs.ap_ModuleEntity != null)
            {
                initializationArgs.ap_ModuleEntity.AssemblyName = "Attachment";
                initializationArgs.ap_ModuleEntity.Namespace = "Attachment";
                AB_ParentKeyGetter v_KeyGetter = new AB_ParentKeyGetter();
                this.am_SetParentKeys(
                    v_KeyGetter.am_GetParentKeys(initializationArgs.ap_ModuleEntity, AB_DataShouldBePassed.Department),
                    v_KeyGetter.am_GetParentKeys(initializationArgs.ap_ModuleEntity, AB_DataShouldBePassed.Personnel));
            }
            // Runs whether or not a module entity was supplied, and replaces any existing explorer
            // bar component.
            initializationArgs.ap_ModuleExplorerEntity.ExplorerBarComponent = "MediaLibraryExpBarSearch";
        }
        #endregion
    }
}
