/*
 * Captures where and for whom a web request failed, reading the current HTTP context into string
 * properties marked as workflow fields.
 */
using OBMERA.WF.NORSAVAN.ClientIntegration;
using System;
using System.Web;

namespace OBMERA.WF.MVC.ClientIntegration
{
    [WF_WorkflowInstance("WebSiteError", "{0}", "ErrorTitle")]
    public class AB_WebSiteError : WF_IWorkflowInstanceData
    {
        [WF_WorkflowField]
        public string ErrorTitle { get; private set; }

        [WF_WorkflowField("WebPage/Request")]
        public string WebPage { get; set; }

        [WF_WorkflowField]
        public string HostName { get; private set; }

        [WF_WorkflowField]
        public string UserID { get; private set; }

        [WF_WorkflowField]
        public string BrowserIP { get; private set; }

        [WF_WorkflowField]
        public string SiteError { get; set; }

        [WF_WorkflowField]
        public string ErrorMessage { get; private set; }

        /// <summary>
        /// Must run inside a request, because every context read below dereferences
        /// HttpContext.Current with no null check.
        /// </summary>
        public AB_WebSiteError(string errorTitle, string errorMessage = null)
        {
            this.ErrorTitle = errorTitle;
            this.ErrorMessage = errorMessage;
            // Lowercasing with the invariant culture keeps the host value independent of letter
            // case and server culture.
            this.HostName = HttpContext.Current.Request.Url.Host.ToLowerInvariant();
            // Includes the query string, so "/shop?id=5" is stored whole.
            this.WebPage = HttpContext.Current.Request.Url.PathAndQuery;
            // Falls back to "Guest" only when no user object is attached.
            this.UserID = HttpContext.Current.User == null ? "Guest" : HttpContext.Current.User.Identity.Name;
            this.BrowserIP = HttpContext.Current.Request.UserHostAddress;
        }
    }
}
