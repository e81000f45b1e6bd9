using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace OBMERA.Core.NORSAVAN.PaymentProcessors.Forte {
    public class AB_ForteCheckout {
        public const string URL_GetUTC_Test = "https://sandbox.forte.net/checkout/getUTC?callback=?";
        public const string URL_GetUTC_Production = "https://checkout.forte.net/getUTC?callback=?";


        static string APILoginID { get { return ConfigurationManager.AppSettings["Forte.APILoginID"]; } }
        static string SecureTransactionKey { get { return ConfigurationManager.AppSettings["Forte.SecureTransactionKey"]; } }
        public string ap_UTCTime { get; private set; }

        /// <summary>
        /// This will generate a signature for the form.
        /// It will first get the UTC time from Forte and then will use that, combined with variables from ButtonAttributes, to generate the hash
        /// </summary>
        /// <param name="attr">This will use the APILoginID from the webconfig, and the OrderNumber and TotalAmt parameters of the attributes</param>
        /// <returns></returns>
        public async Task<string> am_SignatureAsync( AB_Forte_ButtonAttributes attr ) {
            return am_Signature( ap_UTCTime = await ap_GetUTCTimeAsync(attr.IsProduction), attr );
        }

        /// <summary>
        /// This will generate a signature for the form.
        /// It will use given utcTime value to generate the hash
        /// </summary>
        /// <param name="utcTime">The code will need to get the UTC time from Forte.  This should be the result of the ap_GetUTCTimeAsync</param>
        /// <param name="attr">This will use the APILoginID from the webconfig, and the OrderNumber and TotalAmt parameters of the attributes</param>
        /// <returns></returns>
        public string am_Signature( string utcTime, AB_Forte_ButtonAttributes attr ) {
            ap_UTCTime = utcTime;
            String sourceString = String.Join("|", new[] { APILoginID, attr.Method.ToString(), "1.0", attr.TotalAmt.ap_TotalAmt, utcTime, attr.OrderNumber, attr.CustomerToken, attr.PayMethodToken });

            Encoding code = Encoding.Default;
            Byte[] skey = code.GetBytes(SecureTransactionKey);
            Byte[] source = code.GetBytes(sourceString);

            try {
                switch( attr.HashMethod ) {
                    case CHECKOUT_HASHMETHOD.MD5:
                    default:
                        return am_ByteToString(new HMACMD5(skey).ComputeHash(source));

                    case CHECKOUT_HASHMETHOD.SHA1:
                        return am_ByteToString(new HMACSHA1(skey).ComputeHash(source));

                    case CHECKOUT_HASHMETHOD.SHA256:
                        return am_ByteToString(new HMACSHA256(skey).ComputeHash(source));
                };
            }
            catch( Exception ex ) {
                throw new InvalidOperationException("Unable to compute the form signature.", ex);
            }
        }

        static string parseUTC( string utcTime ) {
            var match = Regex.Match(utcTime, @"\?\((\d+)\);$");
            if( match.Success )
                return match.Groups[1].Value;
            return null;
        }

        /// <summary>
        /// This is a blocking call to get the UTC time from Forte
        /// </summary>
        /// <returns>The digits of the UTC time returned by Forte, or null if the response can't be parsed</returns>
        public static string ap_GetUTCTime( bool isProduction = false ) {
            var request = WebRequest.CreateHttp(isProduction ? URL_GetUTC_Production : URL_GetUTC_Test);

            string output;
            using( var response = request.GetResponse() as HttpWebResponse ) {
                using( var reader = new StreamReader(response.GetResponseStream()) ) {
                    output = reader.ReadToEnd();
                    reader.Close();
                }
            }

            return parseUTC(output);
        }

        /// <summary>
        /// This is the non-blocking call to get the UTC time from Forte
        /// </summary>
        /// <returns>The digits of the UTC time returned by Forte, or null if the response can't be parsed</returns>
        public static async Task<string> ap_GetUTCTimeAsync( bool isProduction = false ) {
            var request = WebRequest.CreateHttp(isProduction ? URL_GetUTC_Production : URL_GetUTC_Test);

            string output;
            using( var response = await request.GetResponseAsync() ) {
                using( var reader = new StreamReader(response.GetResponseStream()) ) {
                    output = await reader.ReadToEndAsync();
                    reader.Close();
                }
            }

            return parseUTC(output);
        }

        static string am_ByteToString( byte[] buf ) {
            return string.Join("", buf.Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// Get the Forte Checkout form button attributes.  Use this for the &lt;FORM data-fc-button-attributes='attr'&gt; where it should be replaced
        /// with the data returned from this function.
        /// </summary>
        /// <param name="attr">This is the ButtonAttributes.  The class has defaults set, and the minumum values required must
        /// be set before calling this function.</param>
        /// <returns>A string value for the data-fc-button-attributes</returns>
        public async Task<string> am_ButtonAttributes( AB_Forte_ButtonAttributes attr ) {
            var utcTime = await ap_GetUTCTimeAsync(attr.IsProduction);
            var signature = am_Signature(utcTime, attr);

            return string.Join(" ", new List<string>() {
                AB_Forte_ButtonAttributes.am_KV("api_login_id", APILoginID),
                AB_Forte_ButtonAttributes.am_KV("utc_time", utcTime),
                AB_Forte_ButtonAttributes.am_KV("signature", signature),
                attr.ap_Attributes
            });
        }
    }
}
