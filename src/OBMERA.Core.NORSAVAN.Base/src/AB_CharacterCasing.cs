/*
 * Validation attribute carrying a character case setting; the one-argument constructor passes a
 * null message id to the base.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_CharacterCasing : AB_ValidationAttribute
	{
		public AB_CharacterCases CharacterCase { get; set; }

		public AB_CharacterCasing(AB_CharacterCases CharacterCase)
			: this(CharacterCase, null)
		{
		}

		public AB_CharacterCasing(AB_CharacterCases CharacterCase, string MessageIdToShowWhenValueNotSupplied)
			: base(MessageIdToShowWhenValueNotSupplied)
		{
			this.CharacterCase = CharacterCase;
		}
	}
}
