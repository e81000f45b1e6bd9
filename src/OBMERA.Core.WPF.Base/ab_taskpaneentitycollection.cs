/*
 * Groups task pane entities under one string key, and the list begins with the entity passed to
 * the constructor.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.WPF.Base
{
    public class AB_TaskPaneEntityCollection
    {
        public AB_TaskPaneEntityCollection(string Key,AB_ITaskPaneEntity FirstEntity)
        {
            ap_Key = Key;
            ap_TaskPaneEntities = new List<AB_ITaskPaneEntity>();
            ap_TaskPaneEntities.Add(FirstEntity);
        }
        public string ap_Key { get; set; }
        public List<AB_ITaskPaneEntity> ap_TaskPaneEntities { get; set; }
    }
}
