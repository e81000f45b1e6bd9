/*
 * Custom validation attribute that checks a value against an email pattern, reporting INVALIDEMAIL
 * by default.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property)]
	public class AB_EmailAddress : AB_CustomValidationAttribute
	{
		public AB_EmailAddress()
			: base("INVALIDEMAIL")
		{
		}

		public AB_EmailAddress(string errorMessageID)
			: base(errorMessageID)
		{
		}

		private static bool _IsValidEmailAddress(string sEmail)
		{
			// Null or empty text counts as valid, so an absent value passes this check.
			if (string.IsNullOrEmpty(sEmail))
				return true;

			try
			{
				// The domain part is either a bracketed four-number literal or dotted labels
				// ending in a label of 2 to 24 characters.
				return Regex.IsMatch(sEmail,
					@"^(?(\"")(\""[^\""]+?\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
					@"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,24}))$",
					RegexOptions.IgnoreCase);
			}
			catch (Exception)
			{
				// Ignore any exceptions
				return false;
			}
		}

		public override AB_ValidateMethodReturnArgs am_Validate(object value)
		{
			// Non-string values become null through the cast and therefore validate as true.
			return new AB_ValidateMethodReturnArgs(_IsValidEmailAddress(value as string));
		}
	}
}
