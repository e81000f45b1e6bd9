/*
 * Property attribute describing a dropdown: a partial view name, key property mappings taken from
 * the params array, an optional error message, and flags for search, open and new buttons.
 */
using System;
using System.Collections.Generic;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_DropdownDisplay : Attribute
	{
		public string ap_PartialView { get; set; }
		public List<String> ap_KeyPropertyMappings { get; set; }
		public List<String> ap_AdditionalPropertyMappings { get; set; }
		/// <summary>
		/// Additional and filter mappings are left null by both constructors.
		/// </summary>
		public List<String> ap_FilterPropertyMappings { get; set; }
		public string ap_ErrorMessage { get; set; }
		public bool ap_ShowSearchButton { get; set; }
		public bool ap_ShowOpenButton { get; set; }
		public bool ap_ShowNewButton { get; set; }

		public AB_DropdownDisplay(string partialView, params string[] keyPropertyMappings)
		{
			this.ap_PartialView = partialView;
			// The list is always null at this point, so each constructor starts a fresh list; a
			// null params array makes AddRange throw.
			if (this.ap_KeyPropertyMappings == null)
			{
				this.ap_KeyPropertyMappings = new List<string>();
			}
			this.ap_KeyPropertyMappings.AddRange(keyPropertyMappings);
		}

		public AB_DropdownDisplay(string partialView, string errorMessage, params string[] keyPropertyMappings)
		{
			this.ap_PartialView = partialView;
			if (this.ap_KeyPropertyMappings == null)
			{
				this.ap_KeyPropertyMappings = new List<string>();
			}
			this.ap_KeyPropertyMappings.AddRange(keyPropertyMappings);
			this.ap_ErrorMessage = errorMessage;
		}
	}
}
