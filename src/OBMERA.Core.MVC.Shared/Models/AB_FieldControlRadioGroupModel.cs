/*
 * Settings for a field shown as a radio button group: style, layout, column count, toggle labels,
 * and the options as SelectListItem entries with text, value and selected flag.
 */
using System.Collections.Generic;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Shared.Models
{
    public class AB_FieldControlRadioGroupModel
    {
        public NORSAVAN.Base.AB_RadioGroupDisplay.RADIO_STYLE ap_RadioStyle { get; set; }

        public NORSAVAN.Base.AB_RadioGroupDisplay.GROUP_LAYOUT ap_GroupLayout { get; set; }

        public NORSAVAN.Base.AB_RadioGroupDisplay.COLUMNS ap_NumberOfColumns { get; set; }

        public string ap_ToggleLabelOn { get; set; }

        public string ap_ToggleLabelOff { get; set; }

        public List<SelectListItem> ap_Options { get; set; }
    }
}
