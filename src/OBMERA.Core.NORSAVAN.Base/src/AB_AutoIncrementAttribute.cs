/*
 * Property attribute holding an increment and a starting value, both 1 unless given; the
 * one-argument constructor changes only the increment.
 */
using System;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_AutoIncrementAttribute : Attribute
	{
		public int ap_Increment = 1;
		public int ap_StartingValue = 1;

		public AB_AutoIncrementAttribute()
		{
		}

		public AB_AutoIncrementAttribute(int increment)
		{
			ap_Increment = increment;
		}

		public AB_AutoIncrementAttribute(int increment, int startingValue)
		{
			ap_Increment = increment;
			ap_StartingValue = startingValue;
		}
	}
}
