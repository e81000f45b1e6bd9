/*
 * Display options for a field shown as a checkbox: checked state, label alignment, style and the
 * on and off toggle labels.
 */
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Shared.Models
{
    public class AB_FieldControlCheckboxModel
    {
        public bool? ap_IsChecked { get; set; }

        public NORSAVAN.Base.AB_CheckboxDisplay.LABEL_ALIGN ap_LabelAlignment { get; set; }

        public NORSAVAN.Base.AB_CheckboxDisplay.CHECKBOX_STYLE ap_CheckboxStyle { get; set; }        
        
        public string ap_ToggleLabelOn { get; set; }

        public string ap_ToggleLabelOff { get; set; }       
    }
}
