/*
 * Runs the base explorer setup with the given arguments, then, if a module entity came with them,
 * sets that entity's assembly name and namespace to one fixed value.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Explorer for the web site pages module.
    /// </summary>
    public class AB_WebSitePagesExplorer : AB_ModuleExplorerBase
    {
        #region Constructor
        /// <summary>
        /// Constructor of <code>AB_WebSitePagesExplorer</code>
        /// </summary>
        /// <param name="InitializationArgs"></param>
        public AB_WebSitePagesExplorer(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
        {
            // With no module entity, nothing is changed.
            if (InitializationArgs.ap_ModuleEntity != null)
            {
                // This overwrites the caller's own entity object, so the caller sees both values
                // replaced.
                InitializationArgs.ap_ModuleEntity.AssemblyName = "ModuleM";
                InitializationArgs.ap_ModuleEntity.Namespace = "ModuleM";
            }
        }
        #endregion
    }
}
