/*
 * Wraps MemoryCache so that callers can pass region names, which the base cache does not accept.
 * Every keyed override folds the region into the key through CreateKeyWithRegion and then calls
 * the base method without a region. Reads strip that prefix again, so callers see only their own
 * keys. Set attaches a removal callback that traces removals. An optional policy factory given at
 * construction is exposed through am_GetPolicy, so callers can pass its policy into Set or Add.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.Caching;
using System.Diagnostics;

namespace OBMERA.Core.NORSAVAN.Caching
{
    public class AB_Cache : MemoryCache
    {
        /// <summary>
        /// Optional; when it is null, am_GetPolicy returns null and Set falls back to an empty
        /// policy.
        /// </summary>
        private Func<CacheItemPolicy> _policyFactory;

        /// <summary>
        /// A limit of 0 leaves MemoryCache to choose its own size. pollingInterval is a time string
        /// such as the default "00:02:00". Every instance is named "AB_Cache".
        /// </summary>
        public AB_Cache(int cacheMemoryLimitMegabytes = 0, int physicalMemoryLimitPercentage = 0, string pollingInterval = "00:02:00", Func<CacheItemPolicy> policyFactory = null)
            : base("AB_Cache", new NameValueCollection { { "CacheMemoryLimitMegabytes", cacheMemoryLimitMegabytes.ToString() }, { "PhysicalMemoryLimitPercentage", physicalMemoryLimitPercentage.ToString() }, { "PollingInterval", pollingInterval } })
        {
            _policyFactory = policyFactory;
        }

        /// <summary>
        /// Builds a fresh policy on each call, which matters because Set changes the policy it is
        /// given. Set, Add and AddOrGetExisting never call this themselves, so the caller has to
        /// pass the result in.
        /// </summary>
        public CacheItemPolicy am_GetPolicy()
        {
            if (_policyFactory == null)
                return null;
            return _policyFactory();
        }

        public override void Set(CacheItem item, CacheItemPolicy policy)
        {
            Set(item.Key, item.Value, policy, item.RegionName);
        }

        public override void Set(string key, object value, DateTimeOffset absoluteExpiration, string regionName = null)
        {
            // Wraps the expiry in a policy so that the call runs through the main Set overload and
            // gets the removal callback.
            Set(key, value, new CacheItemPolicy { AbsoluteExpiration = absoluteExpiration }, regionName);
        }

        public override void Set(string key, object value, CacheItemPolicy policy, string regionName = null)
        {
            // A null policy becomes an empty one so the callback can be attached. A caller's
            // policy object is changed in place, which replaces any RemovedCallback it already
            // held.
            if (policy == null)
                policy = new CacheItemPolicy();
            policy.RemovedCallback = new CacheEntryRemovedCallback(cb_CachedItemRemoved);

            // The region is folded into the key: key "42" in region "users" is stored as
            // "region:users;key=42".
            base.Set(CreateKeyWithRegion(key, regionName), value, policy);

            Trace.WriteLine("Set " + key + " = " + value + " in " + regionName);
        }

        public override CacheItem GetCacheItem(string key, string regionName = null)
        {
            CacheItem i = base.GetCacheItem(CreateKeyWithRegion(key, regionName));
            if (i == null)
                return null;

            // Returns a new item carrying the caller's unprefixed key and region instead of the
            // stored combined key.
            return new CacheItem(key, i.Value, regionName);
        }

        public override object Get(string key, string regionName = null)
        {
            return base.Get(CreateKeyWithRegion(key, regionName));
        }

        public override object Remove(string key, string regionName = null)
        {
            return base.Remove(CreateKeyWithRegion(key, regionName));
        }

        public override bool Add(string key, object value, CacheItemPolicy policy, string regionName = null)
        {
            // AddOrGetExisting returns null only when no entry already held the key, so true means
            // this value was stored.
            return AddOrGetExisting(key, value, policy, regionName) == null;
        }

        public override bool Add(string key, object value, DateTimeOffset absoluteExpiration, string regionName = null)
        {
            return AddOrGetExisting(key, value, absoluteExpiration, regionName) == null;
        }

        /// <summary>
        /// Unlike Set, both AddOrGetExisting overloads pass the policy through unchanged, so
        /// entries added here get no removal trace.
        /// </summary>
        public override object AddOrGetExisting(string key, object value, CacheItemPolicy policy, string regionName = null)
        {
            return base.AddOrGetExisting(CreateKeyWithRegion(key, regionName), value, policy);
        }

        public override object AddOrGetExisting(string key, object value, DateTimeOffset absoluteExpiration, string regionName = null)
        {
            return base.AddOrGetExisting(CreateKeyWithRegion(key, regionName), value, absoluteExpiration);
        }


        public override bool Contains(string key, string regionName = null)
        {
            return base.Contains(CreateKeyWithRegion(key, regionName));
        }

        public override CacheEntryChangeMonitor CreateCacheEntryChangeMonitor(IEnumerable<string> keys, string regionName = null)
        {
            // Each key is mapped to its stored form so that the monitor watches the prefixed
            // entries.
            var x = keys.Select(key => CreateKeyWithRegion(key, regionName));
            return base.CreateCacheEntryChangeMonitor(x);
        }

        public override long GetCount(string regionName = null)
        {
            // With no region, the base count includes every entry, including those stored under
            // named regions.
            if (regionName == null)
                return base.GetCount();
            // With an empty key the result is just the region prefix, such as "region:users;key=".
            // Counting enumerates the whole cache and matches that prefix ordinally.
            var prefix = CreateKeyWithRegion(string.Empty, regionName);
            return this.LongCount(kv => kv.Key.StartsWith(prefix, StringComparison.Ordinal));
        }

        public override IDictionary<string, object> GetValues(IEnumerable<string> keys, string regionName = null)
        {
            var x = keys.Select(key => CreateKeyWithRegion(key, regionName));
            var values = base.GetValues(x);
            if (values == null)
                return null;
            var prefix = CreateKeyWithRegion(string.Empty, regionName);
            // The returned keys are in stored form; cutting the prefix length turns
            // "region:users;key=42" back into "42".
            return values.ToDictionary(kv => kv.Key.Substring(prefix.Length), kv => kv.Value);
        }

        public override IDictionary<string, object> GetValues(string regionName, params string[] keys)
        {
            return GetValues(keys.ToList(), regionName);

        }

        public override DefaultCacheCapabilities DefaultCacheCapabilities
        {
            // Advertises region support, which this class supplies through key prefixes.
            get { return base.DefaultCacheCapabilities | DefaultCacheCapabilities.CacheRegions; }
        }

        protected string CreateKeyWithRegion(string key, string region)
        {
            // A null region maps to "null_region", so items set without a region share a prefix
            // with items set under a region literally named "null_region".
            return "region:" + (region == null ? "null_region" : region) + ";key=" + key;
        }

        private void cb_CachedItemRemoved(CacheEntryRemovedArguments args)
        {
            // Runs when an entry stored through Set is removed for any reason, whether expiry,
            // eviction or an explicit Remove. The key logged here is the prefixed form.
            Trace.WriteLine("Reason: " + args.RemovedReason.ToString() + " | Key - Name: " + args.CacheItem.Key + " | Value - Object: " + args.CacheItem.Value.ToString());
        }
    }
}
