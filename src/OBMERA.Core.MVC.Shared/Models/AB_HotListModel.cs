/*
 * Hot list records for a view.
 */
using System.Collections.Generic;

namespace OBMERA.Core.MVC.Shared.Models
{
    public class AB_HotListModel : AB_FrameworkModelBase
    {
        public List<NORSAVAN.FrameworkEntity.AB_HotListEntity> ap_HotListRecords { get; set; }
    }
}
