/*
 * Event data that carries the module entity just selected; the field is fixed at construction.
 */
using System;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.WPF.Base
{
    public class AB_SelectedModuleChangedEventArgs : EventArgs
    {
        public readonly AB_ModuleEntity ap_ModuleEntity;

        public AB_SelectedModuleChangedEventArgs(AB_ModuleEntity moduleEntity)
        {
            ap_ModuleEntity = moduleEntity;
        }
    }
}
