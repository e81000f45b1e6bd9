/*
 * Validation attribute, repeatable per property, that only passes a message id to the base
 * validation attribute.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
	public class AB_FieldInErrorForMessage : AB_ValidationAttribute
	{
		public AB_FieldInErrorForMessage(string MessageIdToShowErrorFor)
			: base(MessageIdToShowErrorFor)
		{
		}
	}
}
