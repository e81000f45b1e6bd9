// Stand-in for TweetSharp's OAuth token classes (TweetSharp is not served by NuGet).
namespace TweetSharp
{
    public class OAuthRequestToken
    {
        public string Token { get; set; }
        public string TokenSecret { get; set; }
        public bool OAuthCallbackConfirmed { get; set; }
    }

    public class OAuthAccessToken
    {
        public string Token { get; set; }
        public string TokenSecret { get; set; }
        public long UserId { get; set; }
        public string ScreenName { get; set; }
    }
}
