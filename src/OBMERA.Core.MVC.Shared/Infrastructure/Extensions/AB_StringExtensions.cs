/*
 * String helpers. UnDash removes every hyphen, and the Base64 pair converts between text and
 * Base64 through UTF-8 bytes.
 */
using System;
using System.Text;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Extensions
{
    public static class AB_StringExtensions
    {
        public static string UnDash(this object value)
        {
            // Null becomes an empty string before the string overload runs, so the result is never
            // null; 12-34 gives "1234".
            return UnDash(value?.ToString() ?? string.Empty);
        }

        public static string UnDash(this string value)
        {
            return (value ?? string.Empty).Replace("-", string.Empty);
        }

        public static string am_ToBase64String(this string str)
        {
            // Null, empty or whitespace-only input returns "" instead of being encoded, so "   "
            // gives "".
            if (string.IsNullOrWhiteSpace(str)) //Added this condition to ignore null inputs 
                return "";
            else
            {
                byte[] bytesToTransform = System.Text.Encoding.UTF8.GetBytes(str);
                string retValue = System.Convert.ToBase64String(bytesToTransform, Base64FormattingOptions.None);
                return retValue;
            }            
        }

        public static string am_FromBase64String(this string base64Str)
        {
            if (string.IsNullOrWhiteSpace(base64Str)) // Added this condition to ignore null inputs
                return "";
            else
            {
                // Convert.FromBase64String throws FormatException when the input is not valid
                // Base64.
                byte[] decryptedBytes = System.Convert.FromBase64String(base64Str);
                string retValue = System.Text.Encoding.UTF8.GetString(decryptedBytes);
                return retValue;
            } 
        }
    }
}
