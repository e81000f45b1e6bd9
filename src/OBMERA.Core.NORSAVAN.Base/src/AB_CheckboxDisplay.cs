/*
 * Property attribute describing how a boolean is shown: label placement and plain checkbox or
 * toggle style, defaulting to a left label and a checkbox.
 */
using System;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_CheckboxDisplay : Attribute
	{
		public enum LABEL_ALIGN
		{
			Left,
			Right,
			Above
		}

		public enum CHECKBOX_STYLE
		{
			Checkbox,
			Toggle
		}

		public LABEL_ALIGN ap_LabelAlignment { get; private set; }

		public CHECKBOX_STYLE ap_CheckboxStyle { get; private set; }

		public string ap_ToggleLabelOn { get; set; }
		public string ap_ToggleLabelOff { get; set; }

		public AB_CheckboxDisplay(LABEL_ALIGN align = LABEL_ALIGN.Left, CHECKBOX_STYLE style = CHECKBOX_STYLE.Checkbox)
		{
			this.ap_LabelAlignment = align;
			this.ap_CheckboxStyle = style;
			// Toggle labels start as ON and OFF and can be overridden through their public
			// setters, while alignment and style are fixed by the constructor.
			this.ap_ToggleLabelOn = "ON";
			this.ap_ToggleLabelOff = "OFF";
		}
	}
}
