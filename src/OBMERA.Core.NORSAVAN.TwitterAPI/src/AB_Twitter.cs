using System;
using TweetSharp;

namespace OBMERA.Core.NORSAVAN.TwitterAPI
{
    /// <summary>
    	/// Wrapper for TweetSharp.TwitterService
    	/// Implementing OAuth Auth
    	/// Therefore the 2 (+3) parameters:
    	/// 1) ConsumerKey
    	/// 2) ConsumerSecret
    	/// 3) UserKey (opt)
    	/// 4) Action to Store AccessToken (opt)
    	/// 5) Function to Retrieve AccessToken (opt)
    	/// 
        /// ConsumerKey and ConsumerSecret SHOULD BE stored in web.config / AppSettings !
        /// They are first two parameters to be able to work with wrappers (in other languages)
        /// Other parameters are functions (delegates)
    	/// AccessToken is only stored and retrieved when userKey and the matching function are provided.
    /// </summary>
    public class AB_Twitter
    {
        private TwitterService _TwitterService = null;
        private string _ConsumerKey, _ConsumerSecret;
        private System.Object _UserKey = null;
        private OAuthRequestToken _RequestToken = null;
        private OAuthAccessToken _AccessToken = null;
       
            private System.Action<object, OAuthAccessToken> _StoreAccessToken { get; set; }
            private System.Func<object, OAuthAccessToken> _RetrieveAccessToken { get; set; }
        
    	public TwitterService ap_Service {
    		get {
    			if (_TwitterService == null) {
    				_TwitterService = new TwitterService (_ConsumerKey, _ConsumerSecret);
    				if (IsAuthorized) {
    					_TwitterService.AuthenticateWith (AccessToken.Token, AccessToken.TokenSecret);
    				}
    			}
    			return _TwitterService;
    		}
    	}
        
        
        public AB_Twitter (string consumerKey, string consumerSecret, System.Object userKey = null, Action<object, OAuthAccessToken> storeAccessToken = null, Func<object, OAuthAccessToken> retrieveAccessToken = null)
    	{
    		_ConsumerKey = consumerKey;
    		_ConsumerSecret = consumerSecret;
            _UserKey = userKey;
            _StoreAccessToken = storeAccessToken;
            _RetrieveAccessToken = retrieveAccessToken;
    		_RequestToken = null;
    		_AccessToken = null;
        }
        
    	
        /// <summary>
        /// Retrieves AccessToken if not set via _RetrieveAccessToken and stores if set via Property
    	/// Returns NULL if not retrieved and not set!
        /// </summary>
        /// <value>The access token.</value>
        protected OAuthAccessToken AccessToken {
    		get {
    			if ((_AccessToken == null) && ( _RetrieveAccessToken != null) &&  (_UserKey != null))
    			{
    				_AccessToken = _RetrieveAccessToken(_UserKey); 
    			}
    			return _AccessToken;
    		}
    		set {
    			_AccessToken = value;
                if ((_StoreAccessToken != null) && (_UserKey != null))
                {
                    _StoreAccessToken(_UserKey, _AccessToken);
                }
            }
        }

        public bool IsAuthorized
        {
            get 
            { 
               return ((AccessToken != null) && (AccessToken.UserId > 0));
            }
        }

    
    	/// <summary>
    	/// Authorization starting part used for user to login and authorize 
        /// string callbackUri for page to be shown after successful auth, not required for desktop applications.
    	/// </summary>
    	/// <returns>The authorization start.</returns>
    	/// <param name="callbackUri">Callback URI.</param>
    	public Uri am_Authorization_Start(string callbackUri = null)
    	{
            AccessToken = null;
   			_RequestToken = ap_Service.GetRequestToken(callbackUri);
    		if ((_RequestToken == null) || (_RequestToken.Token == "?"))
    			return null;
            Uri Authorization = ap_Service.GetAuthorizationUri(_RequestToken);
    		return Authorization;
    	}
       
    	/// <summary>
    	/// Authorization end and <see cref="OBMERA.Core.NORSAVAN.TwitterAPI.AB_Twitter"/> finished
    	/// Returns self (chaining)
    	/// </summary>
    	/// <returns>The authorization finish.</returns>
    	/// <param name="oauth_verifier">Oauth verifier.</param>
    	public AB_Twitter am_Authorization_Finish(string oauth_verifier)
    	{
    		if ((_RequestToken == null) || (_RequestToken.Token == "?"))
    			throw new InvalidOperationException ("Request Token is not valid");
    		AccessToken = ap_Service.GetAccessToken (_RequestToken, oauth_verifier);
    		if (AccessToken.UserId > 0) {
    			ap_Service.AuthenticateWith (AccessToken.Token, AccessToken.TokenSecret);
    		}
    		return this;
    	}
    
    	/// <summary>
    	/// Authorization end and AB_Twitter finished
    	/// Returns self (chaining)
    	/// </summary>
    	/// <returns>The authorization finish.</returns>
    	/// <param name="oauth_token">Request Token string (may be obtained from parameters returned after am_Authorization_Start)</param>
    	/// <param name="oauth_verifier">Oauth verifier.</param>
    	public AB_Twitter am_Authorization_Finish(string oauth_token, string oauth_verifier)
    	{
    		_RequestToken = new OAuthRequestToken () { Token = oauth_token };
    		return am_Authorization_Finish (oauth_verifier);
    	}
    	
        
       
        /// <summary>
        /// Gets the rate limit status of the last response or null if no response is available.
    	/// Method does not remove the record from Service!
        /// </summary>
        /// <value>The last rate limit status.</value>
        public TwitterRateLimitStatus ap_LastRateLimitStatus
        {
            get
            {
                if (ap_Service.Response == null)
                    return null;
            
                    return ap_Service.Response.RateLimitStatus;
            }
        }



    }
}
