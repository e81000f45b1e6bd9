/*
 * Defines a list type of page link entries, each a set of optional strings named after link
 * attributes such as Rel, Href, Sizes and CrossOrigin.
 */
using System.Collections.Generic;
using System.Web;
using System.Xml.Serialization;

namespace OBMERA.Core.MVC.CMS.Models
{
    public class AB_PageLinkInfoModel : List<AB_PageLinkEntity> { }

    public class AB_PageLinkEntity
    {
        public string Rel { get; set; }
        public string Href { get; set; }
        public string Color { get; set; }
        public string CrossOrigin { get; set; }
        public string HrefLang { get; set; }
        public string Media { get; set; }
        public string Sizes { get; set; }
        public string Title { get; set; }
        public string Type { get; set; }
    }
}
