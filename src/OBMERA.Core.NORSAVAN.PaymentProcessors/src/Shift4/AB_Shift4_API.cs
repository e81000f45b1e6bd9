/*
 * Client that posts i4Go requests as form data to one entry URL, parses the JSON reply into a
 * typed response, and logs each exchange. Each am_AuthorizeClient overload builds an authorize
 * request and repeats it while the returned code is listed in ap_RetryResponseCodes, up to
 * maxRetries attempts. am_SendRequest makes one round trip: on success it logs at the normal
 * level, and on failure it logs at the error level with a synthetic -1 response, then rethrows.
 * The constructor sets the logger and default levels, and callers may change the levels
 * afterwards.
 */
using OBMERA.Core.NORSAVAN.Base;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Collections.Specialized;
using System.Text;

namespace OBMERA.Core.NORSAVAN.PaymentProcessors.Shift4
{
    public class AB_Shift4_API
    {
        // Core functionality.
        // --- Request-making
        public string ap_i4Go_Site_EntryPoint { get; set; }
        /// <summary>
        /// Compared against i4Go_ResponseCode from the JSON body, not the HTTP status.
        /// </summary>
        protected List<Int32> ap_RetryResponseCodes = new List<Int32> { 302 };

        // Logging functionality.
        public AB_LogLevel ap_NormalLogLevel { get; set; }
        public AB_LogLevel ap_ErrorLogLevel { get; set; }
        public Boolean ap_UseDiagnosticTracing { get; set; }
        public Int32 ap_MaxRetries { get; set; }
        protected AB_ILogger ap_Logger { get; private set; }

        // Constructors.
        public AB_Shift4_API(string entryUrl)
        {
            ap_i4Go_Site_EntryPoint = entryUrl;
            // The logger is fetched once per instance and shared by every request it sends.
            ap_Logger = AB_LoggerFactory.am_GetLogger();

            ap_NormalLogLevel = AB_LogLevel.INFO;
            ap_ErrorLogLevel = AB_LogLevel.ERROR;
            ap_UseDiagnosticTracing = false;
        }

        // Public methods.
        public AB_AuthorizeClientResponse am_AuthorizeClient(string clientIP, string accountID, string siteID, Int32 maxRetries = 5)
        {
            AB_AuthorizeClientResponse response = null;
            // maxRetries counts total attempts, so 5 means at most five requests; 0 or less sends
            // nothing and returns null.
            for (Int32 attempt = 0; attempt < maxRetries; attempt++)
            {
                response = am_SendRequest<AB_AuthorizeClientResponse>(new AB_AuthorizeClientRequest
                {
                    i4Go_ClientIP = clientIP,
                    i4Go_AccountID = accountID,
                    i4Go_SiteID = siteID
                });

                // Stops when the code is missing or not a retry code. When attempts run out, the
                // last response is returned even if it still carries a retry code.
                if (!response.i4Go_ResponseCode.HasValue) { break; }
                if (!ap_RetryResponseCodes.Contains(response.i4Go_ResponseCode.Value)) { break; }
            }

            return response;
        }
        /// <summary>
        /// Same loop as the overload above, but the request carries only the client IP and the
        /// token.
        /// </summary>
        public AB_AuthorizeClientResponse am_AuthorizeClient(string clientIP, string accessToken, Int32 maxRetries = 5)
        {
            AB_AuthorizeClientResponse response = null;
            for (Int32 attempt = 0; attempt < maxRetries; attempt++)
            {
                response = am_SendRequest<AB_AuthorizeClientResponse>(new AB_AuthorizeClientRequest
                {
                    i4Go_ClientIP = clientIP,
                    i4Go_AccessToken = accessToken
                });

                if (!response.i4Go_ResponseCode.HasValue) { break; }
                if (!ap_RetryResponseCodes.Contains(response.i4Go_ResponseCode.Value)) { break; }
            }

            return response;
        }
        public T am_SendRequest<T>(AB_RequestBase request) where T : AB_ResponseBase, new()
        {
            try
            {
                var data = new NameValueCollection();
                // Reading ap_PostParams rebuilds the fields; NameValueCollection.Add keeps
                // repeated keys rather than replacing them.
                request.ap_PostParams.ForEach(kv => data.Add(kv.Key, kv.Value));
                T response;
                using (var webClient = new WebClient())
                {
                    // WebClient sends a form-encoded POST, and an error HTTP status throws a
                    // WebException that the catch below handles.
                    var oResponse = webClient.UploadValues(ap_i4Go_Site_EntryPoint, "POST", data);
                    // The body is decoded as UTF-8 and mapped onto T's properties by name.
                    response = JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(oResponse));
                }

                _am_LogRequest(request, response);

                return response;
            }
            catch (Exception ex)
            {
                // An exception from the success-path logging above also lands here and is logged
                // as an error. "throw;" keeps the original stack trace.
                _am_LogRequest(request, ex);
                throw;
            }
        }

        private void _am_LogRequest<Treq, Tres>(Treq request, Tres response)
            where Treq : AB_RequestBase
            where Tres : AB_ResponseBase
        {
            // Log normal log messages.
            ap_Logger.am_WriteLog(GetType().Name, ap_NormalLogLevel, "Request", request.am_FormatLogEntry());
            // Each am_FormatLogEntry call stamps the current time, so trace lines may show
            // slightly later times than the logger lines.
            ap_Logger.am_WriteLog(GetType().Name, ap_NormalLogLevel, "Response", response.am_FormatLogEntry());

            // Write trace messages if necessary.
            if (ap_UseDiagnosticTracing)
            {
                Trace.WriteLine(request.am_FormatLogEntry());
                Trace.WriteLine(response.am_FormatLogEntry());
            }
        }
        private void _am_LogRequest<Treq>(Treq request, Exception exception)
            where Treq : AB_RequestBase
        {
            AB_ResponseBase response = new AB_ResponseBase
            {
                i4Go_ResponseCode = -1,
                i4Go_Response = exception.ToString()
            };

            // Log error log messages.
            ap_Logger.am_WriteLog(GetType().Name, ap_ErrorLogLevel, "Request", request.am_FormatLogEntry());
            ap_Logger.am_WriteLog(GetType().Name, ap_ErrorLogLevel, "Response", response.am_FormatLogEntry());

            // Write trace messages if necessary.
            if (ap_UseDiagnosticTracing)
            {
                Trace.WriteLine(request.am_FormatLogEntry());
                Trace.WriteLine(response.am_FormatLogEntry());
            }
        }
    }
}
