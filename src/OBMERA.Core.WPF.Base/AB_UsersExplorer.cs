/*
 * Module explorer for users. After the base constructor has run with the given arguments, it sets
 * the module entity's assembly name and namespace to Users, when an entity is present.
 */
using System.Windows;

namespace OBMERA.Core.WPF.Base
{
    public class AB_UsersExplorer : AB_ModuleExplorerBase
    {
        #region Public Constructors

        public AB_UsersExplorer(AB_VisualComponentInitializationArgs initializationArgs)
            : base(initializationArgs)
        {
            if (initializationArgs.ap_ModuleEntity != null)
            {
                initializationArgs.ap_ModuleEntity.AssemblyName = "Users";
                initializationArgs.ap_ModuleEntity.Namespace = "Users";
            }
        }

        #endregion Public Constructors
    }
}
