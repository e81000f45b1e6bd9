// Stand-in for TweetSharp.TwitterService (TweetSharp is not served by NuGet; Twitter cannot be reached here).
// The OAuth exchange is done locally, without network: a request token is made here, and the access token
// exchange is refused the way TweetSharp reports a refusal (Token "?", UserId 0), as no Twitter user can authorize it.
using System;
using System.Security.Cryptography;

namespace TweetSharp
{
    public class TwitterService
    {
        private const string AuthorizeUrl = "https://api.twitter.com/oauth/authorize";

        private readonly string _consumerKey;
        private readonly string _consumerSecret;
        private string _token;
        private string _tokenSecret;

        public TwitterService(string consumerKey, string consumerSecret)
        {
            _consumerKey = consumerKey;
            _consumerSecret = consumerSecret;
        }

        /// <summary>The last response from Twitter; no request goes out here, so there is none.</summary>
        public TwitterResponse Response { get; private set; }

        public OAuthRequestToken GetRequestToken(string callback)
        {
            if (string.IsNullOrEmpty(_consumerKey) || string.IsNullOrEmpty(_consumerSecret))
            {
                return new OAuthRequestToken { Token = "?", TokenSecret = "?" };
            }
            return new OAuthRequestToken { Token = NewToken(), TokenSecret = NewToken(), OAuthCallbackConfirmed = callback != null };
        }

        public Uri GetAuthorizationUri(OAuthRequestToken oauth)
        {
            return new Uri(AuthorizeUrl + "?oauth_token=" + Uri.EscapeDataString(oauth.Token));
        }

        public OAuthAccessToken GetAccessToken(OAuthRequestToken requestToken, string verifier)
        {
            return new OAuthAccessToken { Token = "?", TokenSecret = "?", UserId = 0, ScreenName = "" };
        }

        public void AuthenticateWith(string token, string tokenSecret)
        {
            _token = token;
            _tokenSecret = tokenSecret;
        }

        private static string NewToken()
        {
            var bytes = new byte[20];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }
    }
}
