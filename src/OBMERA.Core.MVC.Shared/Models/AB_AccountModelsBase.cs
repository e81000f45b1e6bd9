/*
 * Abstract base for staged account forms. It holds the stage number, error state and the generated
 * and user-supplied codes. Derived classes map each stage to the method that runs it. The URL
 * helpers read System.Web.HttpContext.Current, so they work only during a request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using OBMERA.Core.MVC.Shared.Infrastructure;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Web;

namespace OBMERA.Core.MVC.Shared.Models
{
    public abstract class AB_AccountModelsBase : OBMERA.Core.MVC.Shared.Infrastructure.IAB_StagedFormModel
    {
        public AB_ERRORLEVEL ap_ErrorLevel { get; set; }

        public string ap_ErrorMessage { get; set; }

        public int? ap_StageNumber { get; set; }

        public string ap_GeneratedCode { get; protected set; }

        public virtual string ap_UserSuppliedCode { get; set; }

        /// <summary>
        /// Maps a stage number to a method name. am_ExecuteCurrentStage invokes that method by
        /// reflection and throws InvalidOperationException for a stage missing from this map.
        /// </summary>
        public abstract Dictionary<int, string> ap_MethodForStage { get; }

        public virtual string am_GetLinkbackUrl(string method)
        {
            // Builds an absolute URL to the given action with code=ap_GeneratedCode in the query,
            // using the scheme of the current request.
            string code = new UrlHelper(System.Web.HttpContext.Current.Request.RequestContext).Action(method, null, new {code = this.ap_GeneratedCode}, System.Web.HttpContext.Current.Request.Url.Scheme);
            return code;
        }

        public virtual TimeSpan ap_SessionStateTimeout
        {
            get
            {
                var sessionStateSection = System.Web.Configuration.WebConfigurationManager.GetSection("system.web/sessionState") as System.Web.Configuration.SessionStateSection;
                // Returns the session timeout set in the sessionState section of web config.
                return sessionStateSection.Timeout;
            }
        }
        
        public virtual string ap_HomeUrl
        {
            get
            {
                var uriBuilder = new UriBuilder(System.Web.HttpContext.Current.Request.Url.AbsoluteUri)
                {
                    Path = VirtualPathUtility.ToAbsolute("~/"),
                    Query = null
                };

                return uriBuilder.ToString();
            }
        }        
    }

}
