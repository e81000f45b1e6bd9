/*
 * Event data that pairs a module entity with the business-object record selected within it. Both
 * fields are readonly and set only by the constructor.
 */
using System;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.WPF.Base
{
    public class AB_SelectedRecordChangedEventArgs : EventArgs
    {
        public readonly AB_ModuleEntity ap_ModuleEntity;
        public readonly AB_BusinessObjectEntityBase ap_BusinessObjectEntity;

        public AB_SelectedRecordChangedEventArgs(AB_ModuleEntity moduleEntity, AB_BusinessObjectEntityBase businessObjectEntity)
        {
            ap_ModuleEntity = moduleEntity;
            ap_BusinessObjectEntity = businessObjectEntity;
        }
    }
}
