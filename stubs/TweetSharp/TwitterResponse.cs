// Stand-in for TweetSharp's TwitterResponse and TwitterRateLimitStatus (TweetSharp is not served by NuGet).
namespace TweetSharp
{
    public class TwitterResponse
    {
        public TwitterRateLimitStatus RateLimitStatus { get; set; }
    }

    public class TwitterRateLimitStatus
    {
    }
}
