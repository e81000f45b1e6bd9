/*
 * Tracks one value as an original baseline and a proposed edit, both Object; ap_Changed compares
 * them, am_RejectChanges reverts the edit and am_AcceptChange makes it the new baseline.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Serialization;
namespace OBMERA.Core.NORSAVAN.Base
{
	public class AB_BusinessObjectField : AB_IBusinessObjectFieldBase
	{
		public Object ap_OriginalValue { get; protected set; }

		public Object ap_ProposedValue { get; protected set; }

		/// <summary>
		/// Sets the proposed value from within this assembly.
		/// </summary>
		internal void am_SetProposedValue(Object value)
		{
			this.ap_ProposedValue = value;
		}

		public bool am_RejectChanges()
		{
			// Read before reverting, so the result tells whether anything was undone.
			bool LOC_tochange = this.ap_Changed;
			if (LOC_tochange == true) 
			{
				this.ap_ProposedValue = this.ap_OriginalValue;
			};
			return LOC_tochange;
		}

		public bool ap_Changed
		{
			get
			{
				if (this.ap_OriginalValue == null)
				{
					return (this.ap_ProposedValue == null) ? false : true;
				}
				else
				{
					// Uses the original's Equals, so two boxed 5s count as unchanged.
					return !(this.ap_OriginalValue.Equals(this.ap_ProposedValue));
				}
			}
		}

		public void am_AcceptChange()
		{
			this.ap_OriginalValue = this.ap_ProposedValue;
		}
	}
}
