/*
 * History records for a view, with a history group that the constructor sets to Recent.
 */
using System.Collections.Generic;

namespace OBMERA.Core.MVC.Shared.Models
{
    public class AB_HistoryModel : AB_FrameworkModelBase
    {
        public AB_HistoryModel()
        {
            ap_HistoryGroup = NORSAVAN.Base.AB_HistoryGroups.Recent;
        }
        public List<NORSAVAN.FrameworkEntity.AB_HistoryEntity> ap_HistoryRecords { get; set; }           
           
        public NORSAVAN.Base.AB_HistoryGroups ap_HistoryGroup { get; set; }
    }
}
