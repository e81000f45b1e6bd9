/*
 * Holds the two-way mapping between friendly URLs and module numbers that AB_ModuleRoute builds on
 * each load and queries on each request. am_Add derives a URL from the module and records it in
 * both directions. Lookups by URL ignore case because the keys are lower-cased. Static
 * per-hostname module lists, filled by AB_ModuleRoute through the registration delegate, narrow
 * which modules a URL resolves to for the current site.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Routing
{
    public class AB_ModuleUrlMapCollection
    {
        /// <summary>
        /// When set, AB_ModuleRoute calls it on every load to decide which module numbers each
        /// hostname serves.
        /// </summary>
        public static Func<ObservableCollection<AB_ApplicationEntity>, Dictionary<string, List<int>>> ap_HostnameRegistrationMethod { get; set; }
        internal static Dictionary<string, List<int>> ap_ModulesForHostname { get; set; }
        public static Dictionary<string, List<int>> ap_MediaLibraryModulesForHostname { get; set; }
        
        /// <summary>
        /// Keyed by the lower-cased URL; each map keeps the URL as it was first computed.
        /// </summary>
        Dictionary<string, AB_ModuleUrlMap> _Mappings = new Dictionary<string, AB_ModuleUrlMap>();
        /// <summary>
        /// A module number collects every URL it was added under, in insertion order.
        /// </summary>
        Dictionary<int, List<string>> _ReverseMappings = new Dictionary<int, List<string>>();

        public bool am_ContainsUrl(string url)
        {
            return _Mappings.ContainsKey( url.ToLower() );
        }

        public AB_ModuleUrlMap this[string index]
        {
            get
            {
                string lowerIndex = index.ToLower();
                return _Mappings.ContainsKey( lowerIndex ) ? _Mappings [ lowerIndex ] : null;
            }
        }

        public List<string> this[int index]
        {
            get
            {
                return _ReverseMappings.ContainsKey(index)?_ReverseMappings[index]:null;
            }
        }

        public string am_Add( AB_ModuleEntity module )
        {
            //first compress the module name into a url
            string friendlyUrl = _computeFriendlyUrl(module);

            string lowerUrlKey = friendlyUrl.ToLower();

            //Forward mapping: url->modules
            if ( _Mappings.ContainsKey( lowerUrlKey ) )
                _Mappings [ lowerUrlKey ].am_Add( module );
            else
                _Mappings.Add( lowerUrlKey , new AB_ModuleUrlMap( friendlyUrl , module ) );

            //Reverse mapping: modulenum->url
            if ( !_ReverseMappings.ContainsKey( module.ModuleNumber ) )
                _ReverseMappings.Add( module.ModuleNumber, new List<string> { friendlyUrl } );
            else
                _ReverseMappings [ module.ModuleNumber ].Add( friendlyUrl );

            return friendlyUrl;
        }

        /// <summary>
        /// Spaces become '-', '/' and '&amp;' become '_', and the result is lower-cased, so "News
        /// &amp; Events" gives "news-_-events". A custom URL replaces this as it stands, and "/"
        /// becomes the empty string, which GetRouteData matches for the site root.
        /// </summary>
        private string _computeFriendlyUrl( AB_ModuleEntity module )
        {
            string url = Regex.Replace( module.ModuleName , "[/&]" , "_" )
                                                .Replace( ' ' , '-' )
                                                .ToLower();

            if ( module.ap_ExplorerComponentAttributes !=null && !string.IsNullOrWhiteSpace(module.ap_ExplorerComponentAttributes.MVCCustomModuleURL))
            {
                url = module.ap_ExplorerComponentAttributes.MVCCustomModuleURL;
                if(url=="/") url="";
            }
            return url;
        }

        public int am_ModuleNumberForUrl( string url )
        {
            int moduleNumber;
            // An unknown URL is a 404.
            var allMatchingModuleNumbers = this[url];
            if ( allMatchingModuleNumbers == null )
                throw new HttpException( 404 , "Page not found" );
            var moduleNumbers = allMatchingModuleNumbers.ModuleNumbers;
            string hostname = HttpContext.Current.ApplicationInstance.ap_WebsiteHostname();
            // When the current hostname has a registered list, only modules both mapped here and
            // registered for that host count. For example, "news" mapped to 4 and 9 with the host
            // list [9, 15] resolves to 9.
            if ( ap_ModulesForHostname != null && ap_ModulesForHostname.ContainsKey( hostname ) )
            {
                moduleNumbers = allMatchingModuleNumbers.ModuleNumbers.Intersect(ap_ModulesForHostname[hostname]).ToList();
            }
            if ( !moduleNumbers.Any() )
                throw new HttpException( 404 , "Page not found" );

            if ( moduleNumbers.Count == 1 )
            {
                moduleNumber = moduleNumbers.First();
            }
            else
            {
                // The message lists every module sharing the URL, not only the hostname-filtered
                // ones.
                throw new InvalidOperationException( url + " maps to multiple modules: " + String.Join( ", " , allMatchingModuleNumbers.ModuleNumbers ) );
            }

            return moduleNumber;
        }

        /// <summary>
        /// Reverse lookup that uses the first URL registered for the module; both branches below
        /// pick it.
        /// </summary>
        public string am_UrlForModuleNumber( int moduleNumber )
        {
            var modules = this [ moduleNumber ];
            if ( modules == null || modules.Count == 0 )
                return null;
            
            string result;
            if ( modules.Count == 1 )
            {
                result = modules.First();
            }
            else
            {
                result = modules.First();
            }

            // Counts how many modules share that URL for the current host. Unless exactly one
            // does, the module number is appended, so with "news" shared by 4 and 9 and no host
            // list, module 4 gets "news_4".
            var allMatchingModuleNumbers = this[result];
            var moduleNumbers = allMatchingModuleNumbers.ModuleNumbers;
            string hostname = HttpContext.Current.ApplicationInstance.ap_WebsiteHostname();
            if ( ap_ModulesForHostname != null && ap_ModulesForHostname.ContainsKey( hostname ) )
            {
                moduleNumbers = allMatchingModuleNumbers.ModuleNumbers.Intersect(ap_ModulesForHostname[hostname]).ToList();
            }

            if ( moduleNumbers.Count == 1 )
            {
                return result;
            }
            else
            {
                result = result + "_" + moduleNumber;
                return result;
            }
        }
    }
}
