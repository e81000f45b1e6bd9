#region Using Directives

using System.Web;
using OBMERA.Core.NORSAVAN.TwitterAPI;
using TweetSharp;

#endregion

namespace OBMERA.Core.MVC.Shared.Infrastructure.Helpers
{
    public class AB_SocialMediaIntegration
    {
        private static readonly string TWITTER = "_AB_TWITTER_API_OBJECT";

        public static AB_Twitter ap_Twitter
        {
            get
            {
                if (HttpContext.Current.Session == null) return (null);

                AB_Twitter obj = HttpContext.Current.Session[TWITTER] as AB_Twitter;
                if (obj != null) return (obj);

                string key = System.Configuration.ConfigurationManager.AppSettings["AB_SocialMediaIntegration:TwitterConsumerKey"];
                string secret = System.Configuration.ConfigurationManager.AppSettings["AB_SocialMediaIntegration:TwitterConsumerSecret"];
                if (string.IsNullOrWhiteSpace(key) || string.IsNullOrWhiteSpace(secret)) return (null);

                obj = new AB_Twitter(key, secret, null, null, null);
                HttpContext.Current.Session[TWITTER] = obj;

                return (obj);
            }
        }

        private static readonly string TWITTER_RETURN = "_AB_TWITTER_RETURN_URL";

        /// <summary>
        /// Retrieve the Twitter OAuth Request Token. Return a URI that you can redirect the user to Twitter's OAuth URI.
        /// When the user's browser is redirected to this URI, the user will be presented with Twitter's authentication page.
        /// The user will then be redirected to your callback URL `callbackUrl` (that you specified in your application settings) 
        /// with an authorization token `oauth_token` and verifier `oauth_verifier` passed to the query-string. 
        /// Your application will use those values to exchange a Twitter Access Code.
        /// </summary>
        /// <param name="returnUrl"></param>
        /// <param name="callbackUrl">This is your `callbackUrl` where Twitter will return the successful authentication. </param>
        public static System.Uri am_StartTwitterAuthorization(string callbackUrl, string returnUrl)
        {
            AB_Twitter twitter = ap_Twitter;
            if (twitter == null) return (null);

            HttpContext.Current.Session[TWITTER_RETURN] = returnUrl;
            System.Uri redirectTo = twitter.am_Authorization_Start(callbackUrl);

            return redirectTo;
        }

        /// <summary>
        /// Once Twitter has redirected the user to your application, you should capture the query-string values `oauth_token`
        ///  and `oauth_verifier` and then call this function to get and save the Twitter Access Token.
        /// </summary>
        /// <param name="oauth_token"></param>
        /// <param name="oauth_verifier"></param>
        public static string am_CompleteTwitterAuthorization(string oauth_token, string oauth_verifier)
        {
            AB_Twitter twitter = ap_Twitter;
            if (twitter == null) return (null);

            twitter.am_Authorization_Finish(oauth_token, oauth_verifier);

            HttpContext.Current.Session[TWITTER] = twitter;

            string returnUrl = HttpContext.Current.Session[TWITTER_RETURN] as string;

            return (returnUrl);
        }


    }
}
