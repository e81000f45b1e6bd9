/*
 * Event data carrying the AB_ModuleExplorerViewEntity of a view change. The parameterless
 * constructor leaves ap_ViewEntity null until it is set.
 */
namespace OBMERA.Core.WPF.Base
{
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using System;

    public class AB_ViewChangedEventArgs : EventArgs
    {
        public AB_ModuleExplorerViewEntity ap_ViewEntity { get; set; }

        public AB_ViewChangedEventArgs()
        {
        }

        public AB_ViewChangedEventArgs(AB_ModuleExplorerViewEntity ViewEntity)
        {
            ap_ViewEntity = ViewEntity;
        }
    }
}
