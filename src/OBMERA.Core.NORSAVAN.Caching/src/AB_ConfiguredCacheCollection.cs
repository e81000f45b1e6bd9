/*
 * Hands out one AB_Cache per name, built lazily the first time that name is looked up. Its
 * settings come from appSettings keys of the form "Feature.<name>.<setting>". Missing or
 * unparsable settings fall back to the ap_Default* values as they stand at that moment, so
 * changing a default later does not affect caches already built. A cache marked disabled is stored
 * as null, and the indexer returns null for it. Each built cache carries a policy factory that
 * gives entries the configured sliding expiration.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Runtime.Caching;

namespace OBMERA.Core.NORSAVAN.Caching
{
    public class AB_ConfiguredCacheCollection
    {
        /// <summary>
        /// For each name, holds true when configuration disabled its cache and false when a cache
        /// was built. _LoadCache adds the name here and to _Cache together.
        /// </summary>
        Dictionary<string, bool?> _CacheIsDisabled;
        Dictionary<string, Func<CacheItemPolicy>> _CachePolicyFactory;
        /// <summary>
        /// Holds null for disabled names, so a present key with a null value records a "disabled"
        /// result rather than a miss.
        /// </summary>
        Dictionary<string, AB_Cache> _Cache;

        public bool ap_DefaultCacheIsDisabled { get; set; }
        public int ap_DefaultMegabyteLimit { get; set; }
        public int ap_DefaultPercentageLimit { get; set; }
        public TimeSpan ap_DefaultPollingInterval { get; set; }
        public TimeSpan ap_DefaultSlidingExpiration { get; set; }

        public AB_ConfiguredCacheCollection()
        {
            _CacheIsDisabled = new Dictionary<string, bool?>();
            _CachePolicyFactory = new Dictionary<string, Func<CacheItemPolicy>>();
            _Cache = new Dictionary<string, AB_Cache>();

            //Provides a base policy for unconfigured caches
            ap_DefaultCacheIsDisabled = false;
            ap_DefaultMegabyteLimit = 0;
            ap_DefaultPercentageLimit = 0;
            // Two minutes, which matches AB_Cache's own default polling string.
            ap_DefaultPollingInterval = new TimeSpan(0, 2, 0);
            // Used only when a name has no valid SlidingExpiration setting. It then applies to
            // every policy that cache's factory produces.
            ap_DefaultSlidingExpiration = new TimeSpan(0, 2, 0);
        }

        public AB_Cache this[string cacheName]
        {
            get
            {
                // The first lookup of a name reads configuration. Later lookups return the stored
                // entry without reading it again, and that entry is null for a disabled cache.
                if (!_Cache.ContainsKey(cacheName) || (_CacheIsDisabled[cacheName] != true && _Cache[cacheName] == null))
                    _LoadCache(cacheName);
                return _Cache[cacheName];
            }
        }

        private void _LoadCache(string cacheName)
        {
            // Each setting is optional. A missing key gives null, which every TryParse below
            // rejects, so that value falls back to its default.
            string cacheIsDisabled = ConfigurationManager.AppSettings["Feature." + cacheName + ".IsDisabled"];
            string megabyteLimit = ConfigurationManager.AppSettings["Feature." + cacheName + ".CacheMemoryLimitMegabytes"];
            string percentageLimit = ConfigurationManager.AppSettings["Feature." + cacheName + ".PhysicalMemoryLimitPercentage"];
            string pollingInterval = ConfigurationManager.AppSettings["Feature." + cacheName + ".PollingInterval"];
            string slidingExpiration = ConfigurationManager.AppSettings["Feature." + cacheName + ".SlidingExpiration"];

            bool cacheIsDisabledInConfig;
            // bool.TryParse accepts "true" or "false" in any letter case; anything else, such as
            // "1", falls back to the default.
            if (!bool.TryParse(cacheIsDisabled, out cacheIsDisabledInConfig))
                cacheIsDisabledInConfig = ap_DefaultCacheIsDisabled;

            int megabyteLimitInConfig;
            if (!int.TryParse(megabyteLimit, out megabyteLimitInConfig))
                megabyteLimitInConfig = ap_DefaultMegabyteLimit;

            int percentageLimitInConfig;
            if (!int.TryParse(percentageLimit, out percentageLimitInConfig))
                percentageLimitInConfig = ap_DefaultPercentageLimit;

            TimeSpan pollingIntervalInConfig;
            // Expects TimeSpan text such as "00:05:00" for five minutes.
            if (!TimeSpan.TryParse(pollingInterval, out pollingIntervalInConfig))
                pollingIntervalInConfig = ap_DefaultPollingInterval;

            TimeSpan slidingExpirationInConfig;
            if (!TimeSpan.TryParse(slidingExpiration, out slidingExpirationInConfig))
                slidingExpirationInConfig = ap_DefaultSlidingExpiration;


            if (cacheIsDisabledInConfig)
            {
                _CacheIsDisabled.Add(cacheName, true);
                _Cache.Add(cacheName, null);
            }
            else
            {
                _CacheIsDisabled.Add(cacheName, false);
                // The closure captures the parsed expiry, so every policy it returns has the same
                // sliding expiration, for example two minutes when the setting is absent.
                Func<CacheItemPolicy> pf = () =>
                     {
                         return new CacheItemPolicy
                         {
                             SlidingExpiration = slidingExpirationInConfig
                         };
                     };
                // The interval is passed as text; two minutes becomes "00:02:00".
                AB_Cache cache = new AB_Cache(megabyteLimitInConfig, percentageLimitInConfig, pollingIntervalInConfig.ToString(@"hh\:mm\:ss"), policyFactory: pf);

                _Cache.Add(cacheName, cache);
            }
        }
    }
}
