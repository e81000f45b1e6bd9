/*
 * Settings for a field shown as a dropdown: the partial view to use, JSON mapping strings, which
 * of the search, new and open buttons appear, an error message and JSON keys.
 */
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Shared.Models
{
    public class AB_FieldControlDropdownModel
    {
        public AB_FieldControlDropdownModel()
        {           
        }        

        public string ap_PartialView { get; set; }

        public string ap_JsonKeyPropertyMappings { get; set; }

        public string ap_JsonAdditionalPropertyMappings { get; set; }

        public string ap_JsonFilterPropertyMappings { get; set; }

        public bool ap_ShowSearchButton { get; set; }

        public bool ap_ShowNewButton { get; set; }

        public bool ap_ShowOpenButton { get; set; }

        public string ap_ErrorMessage { get; set; }      

        public string ap_JsonKeys { get; set; }
    }
}
