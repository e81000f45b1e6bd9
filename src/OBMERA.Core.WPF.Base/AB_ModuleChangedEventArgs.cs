/*
 * Event data for a change of selected module, carrying both the current module and the newly
 * chosen one. The before-change subclass adds a flag a handler can set to cancel the switch.
 */
using System;
using OBMERA.Core.SharedResources;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ModuleChangedEventArgs : EventArgs
    {
        public AB_ModuleEntity ap_NewlySelectedModule { get; set; }
        public AB_ModuleEntity ap_CurrentlySelectedModule { get; set; }

        public AB_ModuleChangedEventArgs()
        {

        }
        public AB_ModuleChangedEventArgs(AB_ModuleEntity CurrentModule, AB_ModuleEntity NewlySelectedModule)
        {
            ap_CurrentlySelectedModule = CurrentModule;
            ap_NewlySelectedModule = NewlySelectedModule;
        }
    }

    public class AB_BeforeModuleChangedEventArgs : AB_ModuleChangedEventArgs
    {
         /// <summary>
         /// Defaults to false, so the change goes ahead unless some handler sets it.
         /// </summary>
         public bool ap_Cancel { get; set; }

         public AB_BeforeModuleChangedEventArgs()
         {

         }
         public AB_BeforeModuleChangedEventArgs(AB_ModuleEntity CurrentModule, AB_ModuleEntity NewlySelectedModule) : base(CurrentModule, NewlySelectedModule)
        {

        }
    }
}
