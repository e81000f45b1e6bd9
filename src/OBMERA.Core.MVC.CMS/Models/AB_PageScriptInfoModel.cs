/*
 * Defines a list type of page script entries. Each holds Src, inline Content, Integrity and
 * CrossOrigin strings, plus Async and Defer flags that stay false unless set.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Xml.Serialization;

namespace OBMERA.Core.MVC.CMS.Models
{
    public class AB_PageScriptInfoModel : List<AB_PageScriptEntity> { }

    public class AB_PageScriptEntity
    {
        public string Type { get; set; }
        public string Src { get; set; }
        public string Content { get; set; }
        public bool Async { get; set; }
        public bool Defer { get; set; }
        public string Integrity { get; set; }
        public string CrossOrigin { get; set; }
    }
}
