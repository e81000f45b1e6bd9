/*
 * Maps friendly module URLs to the Main controller and builds those URLs back from route values.
 * The constructor reads the route settings from appSettings and loads modules once. GetRouteData
 * reloads them under a lock when none are cached, when the cache has outlived maxAge, or when the
 * application flags a refresh. A load signs in with the configured account, asks for the
 * applications and their web-enabled modules, and builds an AB_ModuleUrlMapCollection that both
 * GetRouteData and GetVirtualPath read. Missing settings switch the route off through IsDisabled,
 * after which both directions return null and other routes handle the request.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.SecurityQuestionViewModel;
using NORSAVAN.UserGroupsViewModel;
using Newtonsoft.Json;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Routing
{
    public class AB_ModuleRoute : RouteBase
    {
        /// <summary>
        /// Set to true by _LoadModules when the routing settings are incomplete. Nothing here sets
        /// it back, so once disabled the route stays off.
        /// </summary>
        public bool? IsDisabled { get; set; }

        /// <summary>
        /// Guards reloads so that only one request at a time rebuilds the module cache.
        /// </summary>
        private readonly object _locker = new object();
        /// <summary>
        /// Null means no successful load is cached, and GetRouteData uses that to trigger a reload.
        /// </summary>
        private ObservableCollection<AB_ModuleEntity> _ModuleCollection = null;
        /// <summary>
        /// Local time of the last successful load, compared with maxAge by _IsTimeToRefresh.
        /// </summary>
        private DateTime? _ModulesCachedTimeStamp = null;
        /// <summary>
        /// Not cleared at the start of a reload, so after a failed load the mappings built earlier
        /// keep serving requests.
        /// </summary>
        private AB_ModuleUrlMapCollection _Mappings = null;
        private bool registerCustomModuleRoutes = false;
        private string userid = null;
        private string password = null;
        private int systemNumber = 0;
        /// <summary>
        /// Auth types tried when validating the configured account. It is NONE when the setting is
        /// blank.
        /// </summary>
        private AB_ValidateUserInputArgs.AuthTypes authTypes;
        /// <summary>
        /// How long a loaded module set stays fresh before the next request reloads it.
        /// </summary>
        private TimeSpan maxAge;

        /// <summary>
        /// Resolved from HttpContext.Current on every use, including inside the constructor, so it
        /// relies on that context being set.
        /// </summary>
        private AB_ILogger ap_Logger => System.Web.HttpContext.Current.ApplicationInstance.ap_Logger();

        /// <summary>
        /// Reads every setting before _LoadModules, which needs them. A non-numeric SystemNumber or
        /// an unparseable Enabled flag leaves 0 or false, which later disables the route.
        /// </summary>
        public AB_ModuleRoute()
        {
            //read settings
            bool.TryParse( ConfigurationManager.AppSettings [ "CustomModuleRoutes.Enabled" ] , out registerCustomModuleRoutes );
            userid = ConfigurationManager.AppSettings [ "CustomModuleRoutes.User" ];
            password = ConfigurationManager.AppSettings [ "CustomModuleRoutes.Password" ];
            int.TryParse( ConfigurationManager.AppSettings [ "SystemNumber" ] , out systemNumber );
            string authType = ConfigurationManager.AppSettings [ "CustomModuleRoutes.UserAuthType" ];
            // A value that is not an AuthTypes member name makes Enum.Parse throw, so the route
            // cannot be constructed.
            if ( string.IsNullOrWhiteSpace( authType ) )
                authTypes = AB_ValidateUserInputArgs.AuthTypes.NONE;
            else
                authTypes = ( AB_ValidateUserInputArgs.AuthTypes ) Enum.Parse( typeof( AB_ValidateUserInputArgs.AuthTypes ) , authType );
            string appsAndModsMaxAge = ConfigurationManager.AppSettings [ "AppsAndModulesMaxAge" ];
            long minutes;
            // The setting is in minutes and defaults to 5 when absent or not numeric; for example
            // "30" gives 30 × 600,000,000 ticks, a 30-minute TimeSpan.
            if ( !long.TryParse(appsAndModsMaxAge, out minutes ) )
            {
                minutes = 5;
            }
            maxAge = new TimeSpan( minutes * TimeSpan.TicksPerMinute );
            ap_Logger.am_WriteLog( nameof( AB_ModuleRoute ) , AB_LogLevel.DEBUG , "AppPool Startup - " + nameof( AB_ModuleRoute ) , $"AppsAndModulesMaxAge for PID {Process.GetCurrentProcess().Id} is {minutes} minutes" );
            // Loads eagerly so the first request usually finds a cache. If this load fails, the
            // collection stays null and GetRouteData retries.
            _LoadModules();
        }

        public override RouteData GetRouteData( HttpContextBase httpContext )
        {
            // Disabled means the settings were missing, so the route yields to the rest of the
            // route table.
            if ( IsDisabled == true ) return null;

            // The refresh flag lives on the application object, so without an AB_MvcApplication
            // the route cannot honour it and declines.
            AB_MvcApplication mvcApp = httpContext.ApplicationInstance.ap_MvcApp();
            if ( mvcApp == null ) return null;

            // Checked once without the lock so ordinary requests skip locking, then again inside
            // because another request may have reloaded while this one waited.
            if ( ( _ModuleCollection == null || _IsTimeToRefresh() ) || mvcApp.ap_RefreshModuleRoutesOnNextRequest )
            {
                lock ( _locker )
                {
                    //double-checked locking
                    if ( ( _ModuleCollection == null || _IsTimeToRefresh() ) || mvcApp.ap_RefreshModuleRoutesOnNextRequest )
                    {
                        if ( _ModuleCollection == null ) {
                            ap_Logger.am_WriteLog( nameof(AB_ModuleRoute) , AB_LogLevel.DEBUG , nameof( GetRouteData ) , $"Module Collection is empty for PID {Process.GetCurrentProcess().Id}" );
                        } else {
                            ap_Logger.am_WriteLog( nameof(AB_ModuleRoute) , AB_LogLevel.DEBUG , nameof( _IsTimeToRefresh ) , $"PID {Process.GetCurrentProcess().Id} needs a module refresh; { ( _ModulesCachedTimeStamp.HasValue ? $"{DateTime.Now} > {_ModulesCachedTimeStamp.Value} + {maxAge.TotalMinutes} minutes" : "not cached" ) }" );
                        }
                        // A failed load leaves _ModuleCollection null, so the next request enters
                        // this block again rather than waiting for maxAge.
                        _LoadModules();
                        // Cleared even when the load failed. A requested refresh is attempted once
                        // here, and later reloads come from null or stale state.
                        mvcApp.ap_RefreshModuleRoutesOnNextRequest = false;
                    }
                }
                // The load may have just disabled the route or produced no mappings; without this
                // check _Mappings below would be null.
                if ( IsDisabled == true || _Mappings == null ) return null;
            }

            string appRelativeCurrentExecutionFilePath = httpContext.Request.AppRelativeCurrentExecutionFilePath;

            // Strips the app-relative prefix and splits on '/'. "~/news-events/abc" gives
            // ["news-events", "abc"], while the site root "~/" gives [""], which matches a module
            // whose custom URL was "/".
            string [ ] segments = appRelativeCurrentExecutionFilePath.Replace( "~/" , "" ).Split( '/' );
            string url = segments.FirstOrDefault();
            // Only the first segment selects the module, and paths with three or more segments
            // fall through to other routes. A trailing slash, as in "~/news/", counts as two
            // segments with an empty second one.
            if ( url != null && _Mappings.am_ContainsUrl( url ) && segments.Count() <= 2 )//Allow two segments (to support search-results/query-id/entire-query-string)
            {
                // Can throw a 404 HttpException when no module serves this URL for the hostname,
                // or InvalidOperationException when several do.
                int moduleNum = _Mappings.am_ModuleNumberForUrl( url );
                // A plain MvcRouteHandler is enough because controller and action are fixed names
                // without dashes.
                RouteData routeData = new RouteData( this , new MvcRouteHandler() );
                routeData.Values.Add( "controller" , "Main" );
                // One segment lists the module (Main/Index), and two segments show one record
                // (Main/Detail) keyed by the second segment.
                routeData.Values.Add( "action" ,
                    segments.Count() == 1 ? "Index" : "Detail" );
                routeData.Values.Add( "modulenum" , moduleNum );
                if ( segments.Count() > 1 )
                {
                    routeData.Values.Add( "record_unique_key" , segments [ 1 ] );
                }

                return routeData;
            }

            return null;
        }

        public override VirtualPathData GetVirtualPath( RequestContext requestContext , RouteValueDictionary values )
        {
            // Outgoing URL generation mirrors GetRouteData. Only Main/Index and Main/Detail with a
            // modulenum produce a module URL; everything else returns null so later routes build
            // the path.
            if ( IsDisabled == true || _Mappings == null ) return null;

            // A missing key gives an empty string and a non-string value gives null, and either
            // one fails the comparisons below.
            string controller = values.ContainsKey( "controller" ) ? values [ "controller" ] as string : "";
            string action = values.ContainsKey( "action" ) ? values [ "action" ] as string : "";

            if ( controller == "Main" && action == "Index" && values.ContainsKey( "modulenum" ) )
            {
                // Null for an unparseable modulenum string, which makes this route decline.
                int? moduleNum = _extractModulenum( values );
                if ( moduleNum.HasValue )
                {
                    string url = _Mappings.am_UrlForModuleNumber( moduleNum.Value );
                    if ( url != null )
                    {
                        // nameof(controller) and nameof(action) are the literal keys "controller"
                        // and "action". The remaining values become a query string, so modulenum
                        // 12 with page=2 yields "news?page=2" when module 12 maps to "news".
                        url = _AddParamsToUrl( url, _GetExtraParams( values, nameof( controller ), nameof( action ), "modulenum" ) );
                        VirtualPathData vpd = new VirtualPathData( this , url );
                        return vpd;
                    }
                }

            }
            else if ( controller == "Main" && action == "Detail" && values.ContainsKey( "modulenum" ) && values.ContainsKey( "record_unique_key" ) )
            {
                int? moduleNum = _extractModulenum( values );
                if ( moduleNum.HasValue )
                {
                    string url = _Mappings.am_UrlForModuleNumber( moduleNum.Value );
                    if ( url != null )
                    {
                        // The record key is encoded with HttpUtility.UrlEncode, so a space becomes
                        // '+', and the key is kept out of the query string below.
                        url += "/" + HttpUtility.UrlEncode( values [ "record_unique_key" ] as string );
                        url = _AddParamsToUrl( url, _GetExtraParams(values, nameof(controller), nameof(action), "modulenum", "record_unique_key") );
                        VirtualPathData vpd = new VirtualPathData( this , url );
                        return vpd;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Accepts modulenum either as a string, parsed with Int32.TryParse, or as a boxed int,
        /// which is unboxed directly.
        /// </summary>
        private int? _extractModulenum( RouteValueDictionary values )
        {
            int? moduleNum = null;

            if ( values [ "modulenum" ] is string )
            {
                int result;
                if ( Int32.TryParse( ( values [ "modulenum" ] as string ) , out result ) )
                {
                    moduleNum = result;
                }
            }
            else
                moduleNum = ( int ) values [ "modulenum" ];
            return moduleNum;
        }

        /// <summary>
        /// Returns the values from the Route Value Dictionary that are NOT the given ignore keys
        /// </summary>
        /// <param name="values"></param>
        /// <param name="ignoreKeys"></param>
        /// <returns></returns>
        private RouteValueDictionary _GetExtraParams( RouteValueDictionary values, params string [ ] ignoreKeys )
        {
            RouteValueDictionary results = new RouteValueDictionary();
            //Extract extra query values and save for later
            foreach ( string key in values.Keys )
            {
                // Key matching here uses the case-sensitive string comparison of
                // Enumerable.Contains.
                if ( !ignoreKeys.Contains( key ) )
                {
                    results.Add( key , values [ key ] );
                }
            }
            return results;
        }

        private string _AddParamsToUrl(string url, RouteValueDictionary extraParams )
        {
            // With no extra values the URL is returned unchanged, so no '?' is added.
            if ( extraParams.Count > 0 )
            {
                if ( !url.Contains( "?" ) )
                {
                    url += "?";
                }
                // Null values are dropped, and keys and values are escaped with
                // Uri.EscapeDataString; {q: "a b", page: 2} appends "q=a%20b&page=2".
                url += String.Join( "&" , extraParams.Where( kv => kv.Value != null ).Select( kv => Uri.EscapeDataString( kv.Key ) + "=" + Uri.EscapeDataString( kv.Value.ToString() ) ) );
            }
            return url;
        }

        private bool _IsTimeToRefresh()
        {
            DateTime now = DateTime.Now;
            // No timestamp counts as stale; otherwise the age must strictly exceed maxAge. With a
            // load at 10:00 and 5 minutes, a request at 10:05:01 reloads.
            bool refresh = !_ModulesCachedTimeStamp.HasValue || ( now - _ModulesCachedTimeStamp.Value ) > maxAge;
            return refresh;
        }

        /// <summary>
        /// Rebuilds the module cache. GetRouteData calls it only while holding _locker, and the
        /// constructor calls it before any request can reach the instance.
        /// </summary>
        private void _LoadModules()
        {
            // Resetting first means any early return leaves the cache marked as empty and stale.
            _ModuleCollection = null;
            _ModulesCachedTimeStamp = null;

            // Any missing setting disables the route instead of attempting a sign-in.
            if ( !registerCustomModuleRoutes || string.IsNullOrWhiteSpace( userid ) || string.IsNullOrWhiteSpace( password ) || systemNumber == 0 )
            {
                IsDisabled = true;
                return;
            }

            AB_FrameworkViewModel viewModel = new AB_FrameworkViewModel();

            AB_ValidateUserInputArgs inputArgs = new AB_ValidateUserInputArgs(systemNumber, userid, password) { ap_ClientType = "WEB", TryAuthTypes = authTypes };

            // Signs in with the configured account; its security component is reused as the token
            // for the module query.
            AB_ValidateUserReturnArgs validateUserReturnArgs = viewModel.am_ValidateUserAndGetSysEntity(inputArgs);

            // Failures only log and return, leaving the route enabled so a later request retries.
            if ( validateUserReturnArgs == null || validateUserReturnArgs.ap_ReturnCode != AB_ReturnCodes.SUCCESS.ToString() )
            {
                ap_Logger.am_WriteLog( "AB_ModuleRoutes" , AB_LogLevel.ERROR , nameof(_LoadModules) , "Validation failed for " + userid);
                return;
            }

            AB_FrameworkViewModel fvm = viewModel;
            AB_SelectAppsAndModsInputArgs args = new AB_SelectAppsAndModsInputArgs( systemNumber );
            args.ap_SecurityToken = validateUserReturnArgs.ap_SystemEntity.SecurityComponent;
            args.ap_UserID = userid;
            args.ap_Password = password;

            AB_SelectAppsAndModsReturnArgs result = fvm.am_SelectApplicationAndModulesforNav( args, true );
            if ( result == null || result.ap_ReturnCode != AB_ReturnCodes.SUCCESS.ToString() )
            {
                ap_Logger.am_WriteLog( "AB_ModuleRoutes" , AB_LogLevel.ERROR , nameof(_LoadModules) , "SelectApplicationAndModulesForNav failed: " + ( result != null && result.ap_Messages.Count > 0 ? result.ap_Messages.FirstOrDefault()?.Text : "" ) );
                return;
            }

            // Flattens the modules of every returned application and keeps only those flagged
            // EnableForWeb, since only those get URLs.
            ObservableCollection<AB_ModuleEntity> AB_ModuleCollection = result.ap_RecordSet.SelectMany( ae => ae.Modules.Where( me => me.EnableForWeb == true ) ).am_ToObservable();

            // Media library modules are found by explorer component, compared case-insensitively,
            // whatever their web flag.
            List<AB_ModuleEntity> mediaLibraryModules = result.ap_RecordSet.SelectMany( ae => ae.Modules.Where( me => me.ExplorerComponent.ToUpperInvariant() == "AB_MEDIALIBRARYEXPLORER" ) ).ToList();

            // When a hostname registration delegate is set, the static per-hostname module lists
            // are rebuilt from all applications. Each hostname also gets the subset of its modules
            // that are media library modules, and hostnames with none are left out.
            if ( AB_ModuleUrlMapCollection.ap_HostnameRegistrationMethod != null )
            {
                AB_ModuleUrlMapCollection.ap_ModulesForHostname = AB_ModuleUrlMapCollection.ap_HostnameRegistrationMethod( result.ap_RecordSet );
                AB_ModuleUrlMapCollection.ap_MediaLibraryModulesForHostname = new Dictionary<string, List<int>>();
                foreach ( var entry in AB_ModuleUrlMapCollection.ap_ModulesForHostname )
                {
                    string hostname = entry.Key;
                    List<int> mediaLibraryModuleNumbers = entry.Value.Where( modnum => mediaLibraryModules.Any( me => me.ModuleNumber == modnum ) ).ToList();

                    if ( mediaLibraryModuleNumbers.Any() )
                    {
                        AB_ModuleUrlMapCollection.ap_MediaLibraryModulesForHostname.Add( hostname , mediaLibraryModuleNumbers );
                    }
                }
            }

            AB_ModuleUrlMapCollection mappings = new AB_ModuleUrlMapCollection();
            foreach ( var module in AB_ModuleCollection )
            {
                // A module without a name is skipped with a warning and gets no URL.
                if ( string.IsNullOrWhiteSpace( module.ModuleName ) )
                {
                    ap_Logger.am_WriteLog( nameof( AB_ModuleRoute ) , AB_LogLevel.WARN , nameof(GetRouteData) , $"Module #{module.ModuleNumber} has no name" );
                    continue;
                }

                // Modules whose names produce the same URL share one map entry; am_Add returns the
                // URL it used.
                string url = mappings.am_Add( module );
                ap_Logger.am_WriteLog( nameof( AB_ModuleRoute ) , AB_LogLevel.DEBUG , nameof(GetRouteData) , $"Module #{module.ModuleNumber}, '{module.ModuleName}' mapped to {url}" );
            }
            // Mappings are published before the collection and the timestamp, so a reader that
            // sees a non-null collection also finds these mappings.
            _Mappings = mappings;
            _ModuleCollection = AB_ModuleCollection;
            _ModulesCachedTimeStamp = DateTime.Now;


        }
    }
}
