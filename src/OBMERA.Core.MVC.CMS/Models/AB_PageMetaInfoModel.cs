/*
 * Defines a list type of page meta entries, each holding optional Name, Content and Property
 * strings.
 */
using System.Collections.Generic;

namespace OBMERA.Core.MVC.CMS.Models
{
    public class AB_PageMetaInfoModel : List<AB_PageMetaEntity> { }

    public class AB_PageMetaEntity
    {
        public string Name { get; set; }
        public string Content { get; set; }
        public string Property { get; set; }
    }
}
