/*
 * Runs a two-step OAuth sign-in. The first action redirects the browser to the authorization URI
 * from AB_SocialMediaIntegration, with TwitterAuthorize as the callback. The callback passes
 * oauth_token and oauth_verifier back to finish authorization, then redirects to the URL that call
 * returns.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity.TableDataEntities;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using System;
using System.Web;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.Base.Controllers
{
    public class AB_SocialMediaController : Controller
    {
        #region TwitterAuthorization [GET]

        [HttpGet]
        public ActionResult TwitterAuthorization(string returnUrl)
        {
            // Passing the request scheme makes Url.Action return an absolute callback URL, which
            // an external redirect needs.
            Uri authorizationUri = AB_SocialMediaIntegration.am_StartTwitterAuthorization(Url.Action("TwitterAuthorize", "AB_SocialMedia", null, Request.Url.Scheme), returnUrl);
            // No authorization URI yields a 404 instead of a redirect.
            if (authorizationUri == null) return HttpNotFound();

            // False makes the redirect temporary (302), not permanent.
            return new RedirectResult(authorizationUri.ToString(), false);
        }
        #endregion

        #region TwitterAuthorize [GET]

        [HttpGet]
        public ActionResult TwitterAuthorize(string oauth_token, string oauth_verifier)
        {
            string returnUrl = AB_SocialMediaIntegration.am_CompleteTwitterAuthorization(oauth_token, oauth_verifier);

            return new RedirectResult(returnUrl, false);
        }

        #endregion
    }
}
