/*
 * Property attribute describing a radio group: radio or toggle style, inline or column layout,
 * toggle labels, a default selection, and option sources from an enum or a code table.
 */
using System;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_RadioGroupDisplay : Attribute
	{
		public enum RADIO_STYLE
		{
			Radio,
			Toggle
		}

		public enum GROUP_LAYOUT
		{
			Inline,
			Columns
		}

		/// <summary>
		/// Values equal the column count, so there is no five-column choice; the constructor leaves
		/// ap_NumberOfColumns at 0, which matches no member.
		/// </summary>
		public enum COLUMNS
		{
			ONE = 1,
			TWO = 2,
			THREE = 3,
			FOUR = 4,
			SIX = 6
		}

		public RADIO_STYLE ap_RadioStyle { get; set; }

		public GROUP_LAYOUT ap_GroupLayout { get; set; }

		public COLUMNS ap_NumberOfColumns { get; set; }

		public string ap_ToggleLabelOn { get; set; }
		public string ap_ToggleLabelOff { get; set; }

		public string ap_DefaultSelection { get; set; }

		public Type ap_OptionsFromEnum { get; set; }

		public string ap_OptionsFromPropertyCodeTableName { get; set; }
		public int? ap_OptionsFromPropertyCodeTableId { get; set; }

		public AB_RadioGroupDisplay(RADIO_STYLE style = RADIO_STYLE.Radio, GROUP_LAYOUT layout = GROUP_LAYOUT.Inline)
		{
			this.ap_RadioStyle = style;
			this.ap_GroupLayout = layout;
			this.ap_ToggleLabelOn = "ON";
			this.ap_ToggleLabelOff = "OFF";
		}
	}
}
