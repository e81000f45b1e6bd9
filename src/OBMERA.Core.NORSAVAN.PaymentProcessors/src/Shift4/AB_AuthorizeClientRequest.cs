/*
 * Builds the form fields for the account.authorizeClient call, choosing between access-token
 * credentials and account/site credentials, and produces a log line that hides the token.
 */
namespace OBMERA.Core.NORSAVAN.PaymentProcessors.Shift4
{
    public class AB_AuthorizeClientRequest : AB_RequestBase
    {
        public const string fuseaction = "account.authorizeClient";
        public string i4Go_ClientIP { get; set; }
        public string i4Go_AccountID { get; set; }
        public string i4Go_SiteID { get; set; }
        public string i4Go_AccessToken { get; set; }
        protected override void am_PopulatePostParams()
        {
            // The base call must come first because it replaces _postParams with a new empty list,
            // which would discard anything added before it.
            base.am_PopulatePostParams();
            _postParams.Add(new System.Collections.Generic.KeyValuePair<string, string>("i4Go_ClientIP", i4Go_ClientIP));
            // A non-blank token wins, and account and site ID are then not sent at all; a null,
            // empty or whitespace-only token falls back to account and site.
            if (!string.IsNullOrWhiteSpace(i4Go_AccessToken))
            {
                _postParams.Add(new System.Collections.Generic.KeyValuePair<string, string>("i4Go_AccessToken", i4Go_AccessToken));
            }
            else
            {
                _postParams.Add(new System.Collections.Generic.KeyValuePair<string, string>("i4Go_AccountID", i4Go_AccountID));
                _postParams.Add(new System.Collections.Generic.KeyValuePair<string, string>("i4Go_SiteID", i4Go_SiteID));
            }
        }
        internal override string am_FormatLogEntry()
        {
            if (!string.IsNullOrWhiteSpace(i4Go_AccessToken))
            {
                // The token is written as asterisks so its value does not reach the log.
                return base.am_FormatLogEntry() + string.Join(" ", fuseaction, i4Go_ClientIP, "********");
            }
            else
            {
                return base.am_FormatLogEntry() + string.Join(" ", fuseaction, i4Go_ClientIP, i4Go_AccountID, i4Go_SiteID);
            }
        }
    }
}
