/*
 * Round-trips text through Base64 of its UTF-8 bytes; both directions turn null or whitespace-only
 * input into an empty string instead of encoding or failing.
 */
using System;
using System.Text;

namespace OBMERA.Core.MVC.CMS.Infrastructure.Extensions
{
    	public static class AB_StringExtensions
	{
		public static string am_ToBase64String(this string str)
		{
			if (string.IsNullOrWhiteSpace(str))
				return "";

			byte[] normalBytes = Encoding.UTF8.GetBytes(str);
			// For example, "abc" becomes "YWJj", with no line breaks inserted.
			string toReturn = Convert.ToBase64String(normalBytes, Base64FormattingOptions.None);

			return toReturn;
		}

		public static string am_FromBase64String(this string base64Str)
		{
			if (string.IsNullOrWhiteSpace(base64Str))
				return "";

			byte[] base64String = Convert.FromBase64String(base64Str);
			string toReturn = Encoding.UTF8.GetString(base64String);

			return toReturn;
		}
	}
}
