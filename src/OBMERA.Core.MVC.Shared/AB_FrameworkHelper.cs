/*
 * Caches framework metadata for an ASP.NET MVC site and wraps per-user navigation services. The
 * metadata covers applications, modules, explorer views, sub-browsers and command bars; the
 * per-user services cover favorites, recent modules, record history, folders and hot list. Each
 * instance keeps a system number, security token and culture name, and passes them to service
 * calls made through its own AB_FrameworkViewModel. Module lookups form a chain:
 * ap_NavigatorModules is built from ap_Applications, which is built from ap_SystemEntity.
 * Per-module dictionaries are filled on first request through am_LookupViewsFor and are discarded
 * together by am_ReloadAppsAndModules. Per-user lists live in the ASP.NET Session for up to 300
 * minutes and are set to null after each insert or delete, so the next read reloads them.
 */
using OBMERA.Core.NORSAVAN;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base.ModuleExtensions;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.MVC.Shared.Infrastructure;
using OBMERA.Core.MVC.Shared.Infrastructure.Extensions;
using OBMERA.Core.MVC.Shared.Infrastructure.Helpers;
using OBMERA.Core.MVC.Shared.Models;
using Resources;
using System;
using NORSAVAN.PropCodeValueDataEntity;
using NORSAVAN.PropCodeTableViewModel;
using NORSAVAN.PropCodeTableDataEntity;
using NORSAVAN.PropCodeValueViewModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Configuration;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using NORSAVAN.SecurityQuestionViewModel;
using NORSAVAN.UsersDataEntity;

namespace OBMERA.Core.MVC.Shared
{
    /// <summary>
    /// Singleton wrapper for Framework Data. Version-locked with Accelerator. Each session should use
    /// unique instance, stored in Session object.
    /// </summary>
    public class AB_FrameworkHelper : IDisposable
    {
        /// <summary>
        /// Static admin instance shared by every request in the process. It is created on the first
        /// read of ap_AdminFrameworkHelper and is never reset by this class.
        /// </summary>
        private static AB_FrameworkHelper _AdminFrameworkHelper;

        /// <summary>
        /// Returns the helper attached to the current application instance when there is one, and
        /// otherwise the shared admin instance. HttpContext.Current must be non-null here, because
        /// it is dereferenced before any check.
        /// </summary>
        public static AB_FrameworkHelper ap_FrameworkHelper
        {
            get
            {
                AB_FrameworkHelper fvm = HttpContext.Current.ApplicationInstance.ap_FrameworkHelper();
                if (fvm != null) return fvm;
                else return ap_AdminFrameworkHelper;
            }
        }
        public static AB_FrameworkHelper ap_AdminFrameworkHelper
        {
            get
            {
                // Built only on first access. A failed validation throws before the field is
                // assigned, so the field stays null and the next read tries the configuration
                // again.
                if (_AdminFrameworkHelper == null)
                {
                    // Reads three app settings. Convert.ToInt32 turns a missing SystemNumber
                    // (null) into 0 and throws FormatException for non-numeric text.
                    int systemNumber = Convert.ToInt32(ConfigurationManager.AppSettings["SystemNumber"]);
                    string adminUser = ConfigurationManager.AppSettings["FrameworkAdminUser"];
                    string adminPassword = ConfigurationManager.AppSettings["FrameworkAdminPassword"];
                    // The admin user is validated against the configured system. The security
                    // component of the validated user becomes this instance's security token.
                    var validUser = new AB_ValidatedUser(systemNumber, adminUser, adminPassword);
                    if (validUser.ap_IsValidated)
                    {
                        // The admin instance is created with an empty culture name, so its service
                        // calls carry "" as ap_CultureInfoName.
                        _AdminFrameworkHelper = new AB_FrameworkHelper(systemNumber, validUser.ap_SecurityComponent, "");
                    }
                    else
                    {
                        throw new InvalidOperationException(DescriptionResource.ConfigurationForFrameworkAdminUserFrameworkAdminPasswordIsMissingOrIncorrect);
                    }
                }
                return _AdminFrameworkHelper;
            }
        }

        /// <summary>
        /// These three fields are set once by the constructor. They are copied into the input
        /// arguments of the metadata service calls below.
        /// </summary>
        private int _systemNumber;
        private string _securityToken;
        private string _cultureInfoName;
        /// <summary>
        /// Each helper owns its view model, and Dispose(true) disposes it. All metadata, favorites,
        /// history, folder and hot-list service calls go through it.
        /// </summary>
        private AB_FrameworkViewModel _fvm = new AB_FrameworkViewModel();
        /// <summary>
        /// View options keyed by module number, filled by am_LookupViewsFor. An existing list is
        /// reused and appended to on later lookups rather than replaced.
        /// </summary>
        private Dictionary<int, List<AB_ViewOption>> _dropDownViews = new Dictionary<int, List<AB_ViewOption>>();
        /// <summary>
        /// Two-level map: the outer key is the owning module number, and the inner key is the
        /// module number of each sub-browser node. Only modules with EnableForWeb == true get an
        /// entry.
        /// </summary>
        private Dictionary<int, Dictionary<int, AB_StandardBaseInterfaceEntity>> _subBrowsers = new Dictionary<int, Dictionary<int, AB_StandardBaseInterfaceEntity>>();
        /// <summary>
        /// Insertion order of sub-browser module numbers per module.
        /// am_GetSubBrowsersForModuleNumber reads the inner dictionary of _subBrowsers in this
        /// order.
        /// </summary>
        private Dictionary<int, List<int>> _subBrowserSequence = new Dictionary<int, List<int>>();
        /// <summary>
        /// Default explorer per module number. A null value is cached too, so a module without a
        /// matching explorer is not scanned again.
        /// </summary>
        private Dictionary<int, AB_ModuleExplorerEntity> _defaultModuleExplorerEntities = new Dictionary<int, AB_ModuleExplorerEntity>();
        /// <summary>
        /// First default view found in the module's default explorer. It is keyed by module number
        /// and is not replaced once set.
        /// </summary>
        private Dictionary<int, AB_ModuleExplorerViewEntity> _defaultViews = new Dictionary<int, AB_ModuleExplorerViewEntity>();

        /// <summary>
        /// Data view of the Framework Data Model meta data.
        /// </summary>
        public AB_FrameworkViewModel ap_ViewModel
        {
            get { return _fvm; }
        }

        /// <summary>
        /// Only stores its arguments. Nothing is loaded until a property or method first needs
        /// metadata.
        /// </summary>
        public AB_FrameworkHelper(int systemNumber, string securityToken, string cultureInfoName)
        {
            _systemNumber = systemNumber;
            _securityToken = securityToken;
            _cultureInfoName = cultureInfoName;
        }

        /// <summary>
        /// Reload all metadata objects.
        /// </summary>
        public void am_ReloadAppsAndModules()
        {
            // All per-module caches and both lazy lists are dropped first. This way the read of
            // ap_NavigatorModules at the end rebuilds everything from fresh data.
            _dropDownViews = new Dictionary<int, List<AB_ViewOption>>();
            _subBrowsers = new Dictionary<int, Dictionary<int, AB_StandardBaseInterfaceEntity>>();
            _subBrowserSequence = new Dictionary<int, List<int>>();
            _defaultModuleExplorerEntities = new Dictionary<int, AB_ModuleExplorerEntity>();
            _defaultViews = new Dictionary<int, AB_ModuleExplorerViewEntity>();
            _Applications = null;
            _NavigatorModules = null;
            // The system entity's collections are nulled as well. Otherwise ap_Applications would
            // reuse the stale applications instead of calling the service.
            ap_SystemEntity.Applications = null;
            ap_SystemEntity.ModuleCollection = null;
            // The value is discarded. Reading the property is what triggers the cascade that
            // rebuilds ap_Applications and _NavigatorModules.
            var modules = ap_NavigatorModules; // reinitialize
        }

        /// <summary>
        /// Get the SystemEntity that was stored in the view model cache, or if necessary initialize or load it from the OSS cache.
        /// See also <see cref="am_ReloadAppsAndModules"/>.
        /// </summary>
        public AB_SystemEntity ap_SystemEntity
        {
            get
            {
                // The disk cache is read only when the view model has no system entity yet. Later
                // reads return the same entity until the view model replaces it.
                if (ap_ViewModel.ap_SystemEntity == null)
                {
                    // The clear-cache flag is reset before every disk read that this property
                    // triggers.
                    ap_ViewModel.ap_ClearCache = false;
                    ap_ViewModel.am_ReadCacheFromDiskAndAssignNewSysEntityWithCachedCollections();
                }
                return ap_ViewModel.ap_SystemEntity;
            }
        }

        private ObservableCollection<AB_ApplicationEntity> _Applications = null;
        /// <summary>
        /// An observable collection of the Application entities.
        /// </summary>
        public ObservableCollection<AB_ApplicationEntity> ap_Applications
        {
            get
            {
                if (_Applications == null)
                {
                    // The applications held by the system entity are preferred when there is at
                    // least one. An empty collection is treated the same as a missing one.
                    if (ap_SystemEntity.Applications != null && ap_SystemEntity.Applications.Count > 0)
                    {
                        _Applications = ap_SystemEntity.Applications;
                    }
                    else
                    {
                        // Fallback service call built from this instance's system number, token
                        // and culture. Only records whose EnableForWeb equals true are kept; the
                        // branch above applies no such filter.
                        var inArgs = new AB_SelectAppsAndModsInputArgs(_systemNumber);
                        inArgs.ap_SecurityToken = _securityToken;
                        inArgs.ap_CultureInfoName = _cultureInfoName;
                        var selectApps = _fvm.am_SelectApplicationAndModulesforNav(inArgs);
                        _Applications = selectApps.ap_RecordSet.Where(ae => ae.EnableForWeb == true).am_ToObservable();
                    }
                }
                return _Applications;
            }
        }

        private List<AB_ModuleEntity> _NavigatorModules = null;
        /// <summary>
        /// A collection of modules that are enabled for the web and are in applications that are
        /// enabled for the web. Note that _each module has access to its module explorers and their views,
        /// hence, model for the entire Accelerator_.
        /// </summary>
        public List<AB_ModuleEntity> ap_NavigatorModules
        {
            get
            {
                if (_NavigatorModules == null)
                {
                    // Modules are collected across all applications. The Contains check skips a
                    // module already added from an earlier application, so a module shared by two
                    // applications appears once.
                    List<AB_ModuleEntity> modules = new List<AB_ModuleEntity>();
                    foreach (var app in ap_Applications)
                    {
                        modules.AddRange(app.Modules.Where(m => m.EnableForWeb == true && !modules.Contains(m)));
                    }
                    // Sorted by DisplaySequence. OrderBy is stable, so modules with equal sequence
                    // keep their application order.
                    _NavigatorModules = modules.OrderBy(me => me.DisplaySequence).ToList();
                }
                var rv = _NavigatorModules;
                return rv;
            }
        }

        /// <summary>
        /// The first enabled module that has a controller.
        /// </summary>
        public AB_ModuleEntity ap_DefaultModule
        {
            get
            {
                // Scans modules in display order and returns the first whose Namespace has an MVC
                // controller, or null when none has one.
                return ap_NavigatorModules.Where(me => AB_MvcApplication.am_ModuleControllerExists(me.Namespace)).FirstOrDefault();
            }
        }

        /// <summary>
        /// Get an application using a <paramref name="selector"/> to use to search. If
        /// <paramref name="applications"/> isn't provided, the framework data is used. If none
        /// are found, null is returned.
        /// </summary>
        /// <param name="selector">Fully qualified name of application to get. For this
        /// overload, specify just the application name, since modules are omitted from app selector.</param>
        /// <param name="applications"></param>
        /// <returns></returns>
        public AB_ApplicationEntity am_GetApplicationBySelector(string selector, IEnumerable<AB_ApplicationEntity> applications = null)
        {
            // Source order is the explicit argument, then the system entity's applications, then
            // the lazily loaded ap_Applications.
            applications = applications ?? ap_SystemEntity.Applications ?? ap_Applications;
            return am_GetApplicationBySelector(applications, selector);
        }
        public static AB_ApplicationEntity am_GetApplicationBySelector(IEnumerable<AB_ApplicationEntity> applications, string selector)
        {
            // Only the first segment of the selector is used. For example, "App/Mod/Sub" looks up
            // an application named exactly "App" with case-sensitive comparison, and returns null
            // when none matches.
            string[] selectorParts = selector.Split('/');
            var application = applications.FirstOrDefault(app => app.ApplicationName == selectorParts[0]);
            return application;
        }
        /// <summary>
        /// Get a module using a <paramref name="selector"/> to use to search. App provided is optional
        /// and usually just for optimization. If that's provided, make sure it includes modules or use
        /// other overload to avoid null reference exceptions.
        /// </summary>
        /// <param name="selector">Fully qualified name of module, to the extent it's needed to avoid
        /// ambiguity between multiple modules in different apps or peers within an app hierarchy. Just
        /// the module name is sufficient if it's unique. For a submodule, you must use full selector,
        /// including parent modules.</param>
        /// <param name="applications"></param>
        /// <returns></returns>
        public AB_ModuleEntity am_GetModuleBySelector(string selector, IEnumerable<AB_ApplicationEntity> applications = null)
        {
            // The first segment is always treated as the application name, and the remaining
            // segments walk down the module tree.
            applications = applications ?? ap_SystemEntity.Applications ?? ap_Applications;
            string[] selectorParts = selector.Split('/');
            var application = am_GetApplicationBySelector(selector, applications);
            if (application == null)
            {
                throw new ArgumentException("Can't find " + selectorParts[0] + " application in " + selector);
            }
            List<AB_ModuleEntity> modules = application.Modules.ToList();
            // Starts at null so that the first module segment must be a root module, one whose
            // ParentModuleNumber is null.
            int? currentRootNum = null;
            // For "App/Parent/Child": i=1 finds Parent with ParentModuleNumber null, and i=2 finds
            // Child whose ParentModuleNumber equals Parent's ModuleNumber. Any segment that does
            // not match throws ArgumentException naming that segment.
            for (int i = 1; i < selectorParts.Count(); i++)
            {
                AB_ModuleEntity currentModule = modules.FirstOrDefault(m => m.ModuleName == selectorParts[i] && m.ParentModuleNumber == currentRootNum);
                if (currentModule == null)
                {
                    throw new ArgumentException("Can't find " + selectorParts[i] + " module in " + selector);
                }
                currentRootNum = currentModule.ModuleNumber;
            }
            // A selector with only the application segment leaves currentRootNum null and returns
            // null. Otherwise the module is re-fetched by number, so it must also exist in the
            // navigator modules or the system entity's ModuleCollection.
            var module = currentRootNum == null ? null : am_GetModuleByModuleNumber(currentRootNum.Value);
            return module;
        }
        /// <summary>
        /// Get the module entity with the name that matches the namespace
        /// </summary>
        /// <param name="moduleName">Namespace typically is same as module name.</param>
        /// <returns></returns>
        public AB_ModuleEntity am_GetModuleByModuleName(string moduleName)
        {
            // DefaultIfEmpty(null) together with the null guard makes an empty module list return
            // null. The name match is exact and case-sensitive.
            return ap_NavigatorModules.DefaultIfEmpty(null).FirstOrDefault(m => m != null && m.ModuleName.Equals(moduleName));
        }
        /// <summary>
        /// Get the module entity with the name that matches the namespace
        /// </summary>
        /// <param name="assemblyName">Short name of component, such as WPF.OBMERA.OSS</param>
        /// <returns></returns>
        public AB_ModuleEntity am_GetModuleByAssemblyName(string assemblyName)
        {
            // Same pattern as the name lookup, but it compares AssemblyName exactly.
            return ap_NavigatorModules.DefaultIfEmpty(null).FirstOrDefault(m => m != null && m.AssemblyName.Equals(assemblyName));
        }
        public AB_ModuleEntity am_GetModuleByModuleNumber(int moduleNumber)
        {
            // Web-enabled navigator modules are searched first. Only on a miss is the full
            // ModuleCollection searched, so modules not enabled for web can still be found by
            // number.
            var rv = ap_NavigatorModules.DefaultIfEmpty(null).FirstOrDefault(m => m != null && m.ModuleNumber == moduleNumber);
            // Reading ap_SystemEntity here may load it from the disk cache before it is locked.
            lock (ap_SystemEntity)
                if (rv == null && ap_SystemEntity != null && ap_SystemEntity.ModuleCollection != null)
                    rv = ap_SystemEntity.ModuleCollection.FirstOrDefault(m => m.ModuleNumber ==  moduleNumber);
            return rv;
        }
        public AB_ModuleEntity am_GetModuleByModuleNumber(string moduleNumber)
        {
            // Blank input returns null. Non-numeric text throws FormatException from
            // Convert.ToInt32.
            if (string.IsNullOrWhiteSpace(moduleNumber)) return null;
            return am_GetModuleByModuleNumber(Convert.ToInt32(moduleNumber));
        }

        /// <summary>
        /// Return true, false or null if no module matches the given data entity namespace
        /// </summary>
        public bool? am_GetIsModuleEnabledForWebByDataEntityNamespace(string dataEntityNamespace)
        {
            // Gives three answers. It returns null when no module carries assembly extensions at
            // all, so the answer is unknown. Otherwise it returns true only for a matching module
            // with EnableForWeb == true, and false when no module matches.
            if (ap_SystemEntity.ModuleCollection.Any(me => me.AssemblyExtensions != null))
            {
                var module = am_GetModuleByDataEntityNamespace(dataEntityNamespace);
                return module != null && module.EnableForWeb == true;
            }
            return null;
        }
        public AB_ModuleEntity am_GetModuleByDataEntityNamespace(string dataEntityNamespace)
        {
            // Without assembly extensions on any module, a trace warning is written and null is
            // returned.
            if (! ap_SystemEntity.ModuleCollection.Any(me => me.AssemblyExtensions != null))
            {
                Trace.TraceWarning("Assembly info not available in Framework Data for " + dataEntityNamespace);
                return null;
            }
            // The first module that has an extension tagged "NORSAVAN.ENTITY" whose Namespace
            // equals the argument exactly.
            var rv = ap_SystemEntity.ModuleCollection
                .Where(me => me.AssemblyExtensions.Any(aee => aee.AssemblyTag == "NORSAVAN.ENTITY" && aee.Namespace == dataEntityNamespace))
                .FirstOrDefault();
            return rv;
        }
        /// <summary>
        /// Determine if module has audit stamp fields. Always reports true.
        /// </summary>
        /// <returns></returns>
        public bool am_ModuleHasAuditStamps(AB_ModuleEntity module)
        {
            // Returns true for every argument, including null; the module is not inspected.
            return true;
        }
        /// <summary>
        /// Does the module with the given namespace have a controller?
        /// </summary>
        /// <param name="nameSpace"></param>
        /// <returns></returns>
        public bool am_HasModuleController(string nameSpace)
        {
            // Asks AB_MvcApplication whether an MVC controller exists for the namespace.
            return AB_MvcApplication.am_ModuleControllerExists(nameSpace);
        }

        /// <summary>
        /// Get the subbrowsers for the module.
        /// </summary>
        /// <param name="moduleNumber"></param>
        /// <returns></returns>
        public List<AB_StandardBaseInterfaceEntity> am_GetSubBrowsersForModuleNumber(int moduleNumber)
        {
            Dictionary<int, AB_StandardBaseInterfaceEntity> subBrowser;
            // On a cache miss, the views and sub-browsers for the module are loaded and the
            // dictionary is read again.
            if (!_subBrowsers.TryGetValue(moduleNumber, out subBrowser))
            {
                am_LookupViewsFor(am_GetModuleByModuleNumber(moduleNumber));
                _subBrowsers.TryGetValue(moduleNumber, out subBrowser);
            }
            // An empty list is returned when the module is unknown, is not enabled for web (so it
            // never gets a _subBrowsers entry), or has no sequence list.
            if (subBrowser == null || !_subBrowserSequence.TryGetValue(moduleNumber, out List<int> subBrowserSequence))
                return new List<AB_StandardBaseInterfaceEntity>();
            // Returns the entries in first-seen order. For example, sequence [12, 7] yields the
            // entity for 12 and then the one for 7, whatever the dictionary's own order is.
            return subBrowserSequence.Select(num => subBrowser[num]).ToList();
        }

        public List<AB_StandardBaseInterfaceEntity> am_GetSubBrowsersForModuleNumber(string moduleNumber)
        {
            // Blank text returns null, whereas the int overload returns an empty list for unknown
            // modules.
            if (string.IsNullOrWhiteSpace(moduleNumber)) return null;
            return am_GetSubBrowsersForModuleNumber(Convert.ToInt32(moduleNumber));
        }
        private List<AB_StandardBaseInterfaceEntity> am_LookupSubBrowsers(AB_ModuleExplorerEntity explorer, AB_ModuleEntity module)
        {
            // Explorers without a content window component contribute no sub-browsers, and no
            // service call is made for them.
            if (string.IsNullOrWhiteSpace(explorer.ContentWindowComponent)) return new List<AB_StandardBaseInterfaceEntity>();
            var inArgs = new AB_SelectSbInterfaceInputArgs(explorer.ContentWindowComponent, "", module);
            inArgs.ap_CultureInfoName = _cultureInfoName;
            AB_SelectSbInterfaceReturnArgs selectSB = _fvm.am_SelectStandardBaseInterface(inArgs);
            // Sort by DisplaySequence
            var rv = selectSB.ap_RecordSet.OrderBy(sb => sb.DisplaySequence).ToList();
            // Map module sub-nodes to module-level image
            var moduleEntities = ap_SystemEntity.ModuleCollection.ToDictionary(m => m.ModuleNumber);
            // Records without an image take the image of the module with the same ModuleNumber.
            // When that is also blank, they get the literal "Default". ToDictionary just above
            // requires module numbers in ModuleCollection to be distinct.
            foreach (var sb in rv)
            {
                if (! string.IsNullOrWhiteSpace(sb.Image)) continue;
                AB_ModuleEntity moduleEntity;
                if (moduleEntities.TryGetValue(sb.ModuleNumber, out moduleEntity))
                {
                    sb.Image = moduleEntity.Image;
                }
                if (string.IsNullOrWhiteSpace(sb.Image))
                {
                    sb.Image = "Default";
                }
            }
            // Returns a new list built from the sorted, image-filled records.
            return rv.ToList();
        }

        /// <summary>
        /// Get the default explorer for the module.
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        public AB_ModuleExplorerEntity am_GetDefaultModuleExplorerForModule(AB_ModuleEntity module)
        {
            // Computed once per module number and cached even when the result is null.
            if (!_defaultModuleExplorerEntities.ContainsKey(module.ModuleNumber))
            {
                // The default explorer is the one whose ModuleExplorerCommandID equals the
                // module's DefaultCommandID.
                var rv = module.ModuleExplorers.FirstOrDefault(me => me.ModuleExplorerCommandID == module.DefaultCommandID);
                _defaultModuleExplorerEntities.Add(module.ModuleNumber, rv);
            }
            return _defaultModuleExplorerEntities[module.ModuleNumber];
        }
        /// <summary>
        /// Get the default view for the Module.
        /// </summary>
        /// <param name="moduleNumber"></param>
        /// <returns></returns>
        public AB_ModuleExplorerViewEntity am_GetDefaultViewForModuleNumber(int moduleNumber)
        {
            AB_ModuleExplorerViewEntity view;
            // On a miss, views are loaded for the module and the cache is read again. The result
            // stays null if the default explorer has no DefaultView or the module cannot be
            // resolved.
            if (!_defaultViews.TryGetValue(moduleNumber, out view))
            {
                am_LookupViewsFor(am_GetModuleByModuleNumber(moduleNumber));
                _defaultViews.TryGetValue(moduleNumber, out view);
            }
            return view;
        }

        public AB_ModuleExplorerViewEntity am_GetDefaultViewForModuleNumber(int moduleNumber, string referenceExtension)
        {
            // Order of attempts: the cached default view for this reference extension, then a
            // fresh lookup for that extension, then the module's general default view.
            AB_ModuleExplorerViewEntity rv = _GetDefaultViewForReferenceExtension(moduleNumber, referenceExtension);
            if (rv != null)
            {
                return rv;
            }
            // unlikely, but still...
            am_LookupViewsFor(am_GetModuleByModuleNumber(moduleNumber), referenceExtension);
            rv = _GetDefaultViewForReferenceExtension(moduleNumber, referenceExtension);
            return rv ?? am_GetDefaultViewForModuleNumber(moduleNumber);
        }
        private AB_ModuleExplorerViewEntity _GetDefaultViewForReferenceExtension(int moduleNumber, string referenceExtension)
        {
            List<AB_ViewOption> views;
            _dropDownViews.TryGetValue(moduleNumber, out views);
            // Returns null when the module has no cached list. Otherwise it returns the first view
            // that has this exact reference extension and is flagged DefaultView.
            return views == null ? null : views
                .Where(viewEntity => viewEntity.ap_ModuleExplorerViewEntity.ReferenceExtension == referenceExtension
                    && viewEntity.ap_ModuleExplorerViewEntity.DefaultView)
                .Select(viewEntity => viewEntity.ap_ModuleExplorerViewEntity)
                .FirstOrDefault();
        }
        public AB_ModuleExplorerViewEntity am_GetDefaultViewForModuleNumber(string moduleNumber)
        {
            if (string.IsNullOrWhiteSpace(moduleNumber)) return null;
            return am_GetDefaultViewForModuleNumber(Convert.ToInt32(moduleNumber));
        }

        /// <summary>
        /// Get the views for the module.
        /// </summary>
        /// <param name="moduleNumber"></param>
        /// <returns></returns>
        public IEnumerable<AB_ViewOption> am_GetViewsForModuleNumber(int moduleNumber)
        {
            // A null extension selects only views whose own ReferenceExtension is blank.
            return am_GetViewsForModuleNumber(moduleNumber, null);
        }
        public IEnumerable<AB_ViewOption> am_GetViewsForModuleNumber(int moduleNumber, string referenceExtension)
        {
            var rv = _GetViewsForReferenceExtension(moduleNumber, referenceExtension);
            // An empty result is treated like a miss and triggers a lookup. After the retry, empty
            // still becomes null, so callers see either views or null.
            if (rv != null && rv.Count > 0)
            {
                return rv;
            }
            // unlikely, but still...
            am_LookupViewsFor(am_GetModuleByModuleNumber(moduleNumber), referenceExtension);
            rv = _GetViewsForReferenceExtension(moduleNumber, referenceExtension);
            return rv != null && rv.Count > 0 ? rv : null;
        }
        private List<AB_ViewOption> _GetViewsForReferenceExtension(int moduleNumber, string referenceExtension)
        {
            List<AB_ViewOption> rv;
            _dropDownViews.TryGetValue(moduleNumber, out rv);
            // A blank extension matches views with a blank ReferenceExtension. Any other value
            // must match exactly.
            if (string.IsNullOrWhiteSpace(referenceExtension))
            {
                return rv == null ? null : rv
                    .Where(viewOption => string.IsNullOrWhiteSpace(viewOption.ap_ModuleExplorerViewEntity.ReferenceExtension))
                    .ToList();
            }
            return rv == null ? null : rv
                .Where(viewOption => viewOption.ap_ModuleExplorerViewEntity.ReferenceExtension == referenceExtension)
                .ToList();
        }

        /// <summary>
        /// Return extension model Content property, and view name as Data context. Reload context if necessary.
        /// </summary>
        /// <param name="viewName">Name of view at issue.</param>
        /// <param name="moduleNumber">Module that contains the view.</param>
        /// <returns>Extension model object or null if no matching view on given module number.</returns>
        public AB_ViewOption am_GetView(string viewName, int moduleNumber)
        {
            // The module's views are loaded the first time this module number is asked for.
            if (!_dropDownViews.ContainsKey(moduleNumber))
            {
                am_LookupViewsFor(am_GetModuleByModuleNumber(moduleNumber));
            }
            // Looks for the view by exact ViewName within the cached list.
            AB_ViewOption rv = _dropDownViews.ContainsKey(moduleNumber) ? _dropDownViews[moduleNumber].FirstOrDefault(o => o.ap_ModuleExplorerViewEntity.ViewName == viewName) : null;
            if (rv == null)
            {
                // A name that is not found causes one more lookup for the module before giving up
                // with null.
                am_LookupViewsFor(am_GetModuleByModuleNumber(moduleNumber));
                return _dropDownViews.ContainsKey(moduleNumber) ? _dropDownViews[moduleNumber].FirstOrDefault(o => o.ap_ModuleExplorerViewEntity.ViewName == viewName) : null;
            }
            return rv;
        }
        public AB_ViewOption am_GetView(string viewName, string moduleNumber)
        {
            if (string.IsNullOrWhiteSpace(moduleNumber)) return null;
            int mn;
            // Unlike the other string overloads, non-numeric text returns null here instead of
            // throwing.
            if (int.TryParse(moduleNumber, out mn))
                return am_GetView(viewName, Convert.ToInt32(moduleNumber));
            else return null;
        }
        /// <summary>
        /// Get the views for the module.
        /// </summary>
        /// <param name="moduleNumber"></param>
        /// <returns></returns>
        public IEnumerable<AB_ViewOption> am_GetViewsForModuleNumber(string moduleNumber)
        {
            // Blank text returns null. Otherwise it parses with Convert.ToInt32 and uses the
            // general, no-extension view set.
            if (string.IsNullOrWhiteSpace(moduleNumber)) return null;
            return am_GetViewsForModuleNumber(Convert.ToInt32(moduleNumber));
        }
        /// <summary>
        /// Convenience overload that loads only the views with no reference extension.
        /// </summary>
        private void am_LookupViewsFor(AB_ModuleEntity module)
        {
            am_LookupViewsFor(module, null);
        }
        /// <summary>
        /// Get the list of views for the Module Entity provided and save them in the _views dictionary.
        /// </summary>
        /// <param name="module">Module to get explorers and views for.</param>
        /// <param name="referenceExtension">RefExt to focus viewing (optional).</param>
        ///  <seealso cref="am_GetViewsForModuleNumber"/>
        private void am_LookupViewsFor(AB_ModuleEntity module, string referenceExtension)
        {
            // A null module, for example from an unknown module number, leaves every cache
            // unchanged.
            if (module == null) return;
            List<AB_ViewOption> rv;
            // Creates the module's view list when missing and registers it in _dropDownViews
            // before filling it. Later calls append to the same list.
            if (!_dropDownViews.TryGetValue(module.ModuleNumber, out rv))
            {
                rv = new List<AB_ViewOption>();
                _dropDownViews.Add(module.ModuleNumber, rv);
            }
            // Resolved once, so each explorer can be compared by reference when recording the
            // default view.
            AB_ModuleExplorerEntity defaultExplorerEntity = am_GetDefaultModuleExplorerForModule(module);

            // For each explorer, the steps are: fetch its views through the service when none with
            // this reference extension are loaded yet (null matches only null), collect its
            // sub-browsers, then append the matching view options.
            foreach (var explorer in module.ModuleExplorers)
            {
                // only lookup views if not already loaded
                if (explorer.ModuleExplorerViews.Count(item => item.ReferenceExtension == referenceExtension) == 0) am_LookupModuleExplorerViews(explorer, referenceExtension);
                // Parse the module explorer's content app into a SubBrowser Entity
                Dictionary<int, AB_StandardBaseInterfaceEntity> subBrowser;
                List<int> subBrowserSequence;
                // For a module not enabled for web, the new dictionary is never stored, so its
                // sub-browsers are gathered and discarded. The sequence list below is still
                // stored.
                if (!_subBrowsers.TryGetValue(module.ModuleNumber, out subBrowser))
                {
                    subBrowser = new Dictionary<int, AB_StandardBaseInterfaceEntity>();
                    // keep sub-nav menu only for web-enabled modules
                    if (module.EnableForWeb == true) _subBrowsers.Add(module.ModuleNumber, subBrowser);
                }
                if (!_subBrowserSequence.TryGetValue(module.ModuleNumber, out subBrowserSequence))
                {
                    subBrowserSequence = new List<int>();
                    _subBrowserSequence.Add(module.ModuleNumber, subBrowserSequence);
                }
                foreach (var sb in am_LookupSubBrowsers(explorer, module))
                {
                    // Skips nodes whose module number cannot be resolved or whose module has
                    // EnableForWeb == false. A null EnableForWeb passes this check.
                    AB_ModuleEntity mod = am_GetModuleByModuleNumber(sb.ModuleNumber);
                    if (mod == null) continue;
                    // do not return sub-nav for nodes linked to disabled module
                    if (mod.EnableForWeb == false) continue;
                    // A module number repeated across explorers is traced and skipped, so the
                    // first occurrence keeps its place in the sequence.
                    if (subBrowser.ContainsKey(sb.ModuleNumber))
                    {
                        Trace.WriteLine("Repeated subbrowser " + sb.ModuleNumber + " in explorer " + explorer.ModuleExplorerName + " for module " + module.Namespace + " (" + module.ModuleNumber + ")");
                    }
                    else
                    {
                        subBrowser.Add(sb.ModuleNumber, sb);
                        subBrowserSequence.Add(sb.ModuleNumber);
                    }
                }
                // _dropDownViews representation of views:
                foreach (var v in explorer.ModuleExplorerViews.OrderBy(v => v.DisplaySequence))
                {
                    // The option shows ViewDescription, carries ViewName as its data context, and
                    // starts selected when the view is the default.
                    AB_ViewOption kv = new AB_ViewOption() { Content = v.ViewDescription, DataContext = v.ViewName, IsSelected = v.DefaultView, ap_ModuleExplorerViewEntity = v }; // has to be instantiated every time, because it's new explorer that's referenced.
                    // Same extension filter as _GetViewsForReferenceExtension. The option is
                    // discarded unless its extension fits the requested one.
                    if (string.IsNullOrWhiteSpace(referenceExtension))
                    {
                        if (!string.IsNullOrWhiteSpace(v.ReferenceExtension)) continue;
                    }
                    else
                    {
                        if (v.ReferenceExtension != referenceExtension) continue;
                    }
                    rv.Add(kv);
                    // Only views from the default explorer can become the module's default view.
                    // Views are visited in DisplaySequence order, so the first flagged one wins
                    // and later calls never overwrite it.
                    if (explorer == defaultExplorerEntity && v.DefaultView && !_defaultViews.ContainsKey(module.ModuleNumber))
                    {
                        _defaultViews.Add(module.ModuleNumber, v);
                    }
                }
            }
        }
        private void am_LookupModuleExplorerViews(AB_ModuleExplorerEntity explorer, string sbInterfaceComponentName)
        {
            // The explorer, its explorer bar component and the reference extension are passed to
            // the service call. Its return value is not read; am_LookupViewsFor reads
            // explorer.ModuleExplorerViews afterwards.
            AB_SelectModExpViewsInputArgs inArgs = new AB_SelectModExpViewsInputArgs(explorer, explorer.ExplorerBarComponent, sbInterfaceComponentName);
            inArgs.ap_CultureInfoName = _cultureInfoName;
            AB_SelectModExpViewsReturnArgs selectModExpViews = _fvm.am_SelectModuleExplorerViews(inArgs);
            // nothing else to do.
        }

        public AB_StaticWebContentEntity am_GetStaticWebContentForModuleName(string moduleName)
        {
            // An unknown name yields a null module, which am_GetStaticWebContentForModule turns
            // into null.
            var module = am_GetModuleByModuleName(moduleName);
            return am_GetStaticWebContentForModule(module);
        }
        public AB_StaticWebContentEntity am_GetStaticWebContentForModuleNumber(int moduleNumber)
        {
            var module = am_GetModuleByModuleNumber(moduleNumber);
            return am_GetStaticWebContentForModule(module);
        }

        public AB_StaticWebContentEntity am_GetStaticWebContentForModuleNumber(string moduleNumber)
        {
            // Blank text returns null; non-numeric text throws from Convert.ToInt32.
            if (string.IsNullOrWhiteSpace(moduleNumber)) return null;
            return am_GetStaticWebContentForModuleNumber(Convert.ToInt32(moduleNumber));
        }

        public AB_StaticWebContentEntity am_GetStaticWebContentForModule(AB_ModuleEntity module)
        {
            if (module == null) return null;
            // Only modules whose explorer component attributes are static web content attributes
            // with a WebContentID have content; every other module returns null.
            var swca = module.ap_ExplorerComponentAttributes as AB_StaticWebContentAttributes;
            if (swca == null || !swca.WebContentID.HasValue) return null;
            AB_SelectStaticWebContentReturnArgs inArgsReturn = ap_ViewModel.am_SelectStaticWebContentService(
                new AB_SelectStaticWebContentInputArgs(swca.WebContentID.Value, true, 1, null));
            // The first record is returned only when the return code is OK and at least one record
            // came back.
            if (inArgsReturn.ap_ReturnCode == AB_ReturnCodes.OK.ToString() && inArgsReturn.ap_RecordSet.Count > 0)
                return inArgsReturn.ap_RecordSet[0];
            else return null;
        }

        #region Property Code Tables and Values

        public ObservableCollection<PropCodeValueEntity> am_PropertyCodeValues(string propertyCodeTable)
        {
            // Two service steps: find the code table by its name, then select the values by that
            // table's PropertyCodeTableID.
            var rcv = ((AB_ViewModel)new PropCodeTableViewModel()).am_Select(new AB_SelectInputArgs<PropCodeTableEntity>(
                new PropCodeTableEntity { PropertyCodeTable = propertyCodeTable }));
            // Throws on errors, exceptions or no records found, so an unknown table name never
            // reaches the index below.
            AB_ServiceMethodException.ThrowIfError(rcv, null, AB_ServiceMethodException.ErrorTypeFlags.Errors | AB_ServiceMethodException.ErrorTypeFlags.Exceptions | AB_ServiceMethodException.ErrorTypeFlags.NoRecordsFound);
            // When several tables match the name, the first one returned is used.
            return am_PropertyCodeValues(new PropCodeValueEntity { PropertyCodeTableID = (rcv.ap_OutputRecords[0] as PropCodeTableEntity).PropertyCodeTableID });
        }

        public ObservableCollection<PropCodeValueEntity> am_PropertyCodeValues(int propertyCodeTableID)
        {
            var entity = new PropCodeValueEntity { PropertyCodeTableID = propertyCodeTableID };
            return am_PropertyCodeValues(entity);
        }

        public ObservableCollection<PropCodeValueEntity> am_PropertyCodeValues(PropCodeValueEntity entity)
        {
            var rcv = ((AB_ViewModel)new PropCodeValueViewModel()).am_Select(new AB_SelectInputArgs<PropCodeValueEntity>(entity));
            // NoRecordsFound is not part of these flags, so a table with no values gives an empty
            // result rather than an exception.
            AB_ServiceMethodException.ThrowIfError(rcv, null, AB_ServiceMethodException.ErrorTypeFlags.Errors | AB_ServiceMethodException.ErrorTypeFlags.Exceptions);
            // Null is returned when the records are not an ObservableCollection of
            // PropCodeValueEntity. Otherwise a new collection sorted by DefaultDisplaySequence is
            // returned.
            var sorted = rcv.ap_OutputRecords as ObservableCollection<PropCodeValueEntity>;
            return sorted == null ? null : sorted.OrderBy(ent => ent.DefaultDisplaySequence).am_ToObservable();
        }
        #endregion

        /// <summary>
        /// Find a command bar element across all the module-level toolbars for the given module.
        /// </summary>
        public AB_CommandBarElementEntity am_GetCommandBarElement(int moduleNumber, string commandID)
        {
            var module = am_GetModuleByModuleNumber(moduleNumber);
            if (module == null) return null;
            // Passing true for all locations makes am_GetCommandBars skip its location filter. The
            // search therefore covers every toolbar of the module, and the first element with a
            // matching CommandID wins.
            var toolbars = am_GetCommandBars(module, "MODULE", true);
            return toolbars
                .SelectMany(cb => cb.CommandBarElements)
                .FirstOrDefault(cbe => cbe.CommandID == commandID);
        }

        /// <summary>
        /// Get command bars for a module by module number. Optimized for caching. Get from Session or
        /// OSS cache. If other overload doesn't find commandbars, then pulls from DAL and caches.
        /// </summary>
        /// <param name="moduleNumber"></param>
        /// <param name="commandBarLocation"></param>
        /// <param name="selectCommandBarsForAllLocations"></param>
        /// <returns></returns>
        public ObservableCollection<AB_CommandBarEntity> am_GetCommandBars
            (int moduleNumber, string commandBarLocation, bool selectCommandBarsForAllLocations = false)
        {
            var module = am_GetModuleByModuleNumber(moduleNumber);
            // Returns null rather than an empty collection when the module number does not
            // resolve.
            if (module == null) return null; // happens during startup
            return am_GetCommandBars(module, commandBarLocation, selectCommandBarsForAllLocations);
        }

        /// <summary>
        /// Get command bars for a module and location. Optimized for caching. Get from Session or
        /// OSS cache. If other overload doesn't find commandbars, then pulls from DAL and caches.
        /// </summary>
        /// <param name="moduleNumber">Module that toolbar applies to, may yield different set of buttons.</param>
        /// <param name="commandBarLocation">Any unique location where toolbars are positioned. E.g. MODULE, SEARCH, SUBMODULE</param>
        /// <param name="selectCommandBarsForAllLocations">Include all toolbars on module, even if outside of location (false).</param>
        /// <returns></returns>
        public ObservableCollection<AB_CommandBarEntity> am_GetCommandBars
            (AB_ModuleEntity moduleEntity, string commandBarLocation, bool selectCommandBarsForAllLocations = false)
        {
            // Two session entries are used. Key 1, for example
            // "_am_GetCommandBars:1:20:MODULE:False", stores the command bar numbers for one
            // system, module, location and flag. Key 2 stores one shared pool of command bar
            // entities per system.
            string sessionKey1 = string.Format("_am_GetCommandBars:{0}:{1}:{2}:{3}", _systemNumber, moduleEntity.ModuleNumber, commandBarLocation, selectCommandBarsForAllLocations);
            string sessionKey2 = string.Format("_am_GetCommandBars:{0}", _systemNumber);
            var commandBarIDs = HttpContext.Current.Session[sessionKey1] as List<int>;
            var commandBars = HttpContext.Current.Session[sessionKey2] as ObservableCollection<AB_CommandBarEntity>;

            // On a cached hit, the shared pool is filtered by the stored numbers and a new
            // collection is returned in pool order. No service call is made.
            if (commandBarIDs != null)
            {
                return commandBars == null ? null : commandBars.Where(cbe => commandBarIDs.Contains(cbe.CommandBarNumber.Value)).am_ToObservable();
            }
            AB_SelectModuleCommandBarsInputArgs inArgs =
                new AB_SelectModuleCommandBarsInputArgs(moduleEntity, _systemNumber, moduleEntity.ModuleNumber, commandBarLocation)
                {
                    ap_SelectCommandBarsForAllLocations = selectCommandBarsForAllLocations
                };
            inArgs.ap_CultureInfoName = _cultureInfoName;
            AB_SelectModuleCommandBarsReturnArgs rv = _fvm.am_SelectModuleCommandBars(inArgs);
            // A non-OK return code yields an empty collection, and nothing is written to Session,
            // so the next call asks the service again.
            var collection = rv.ap_ReturnCode.Equals("OK")
                ? rv.ap_RecordSet.Where(cbe => selectCommandBarsForAllLocations || cbe.CommandBarLocation == commandBarLocation).am_ToObservable()
                : null;
            if (collection == null) return new ObservableCollection<AB_CommandBarEntity>();

            // The numbers are stored first. Every returned command bar is expected to have a
            // CommandBarNumber, because .Value is read.
            HttpContext.Current.Session[sessionKey1] = collection.Select(cbe => cbe.CommandBarNumber.Value).ToList();
            bool saveSessionVariable = false;
            // The first result becomes the pool. Later results only add bars whose number is not
            // already pooled, and existing entries are kept as they are.
            if (commandBars == null)
            {
                saveSessionVariable = true;
                commandBars = collection;
            }
            else
            {
                foreach (var cbe in collection)
                {
                    if (! commandBars.Any(c => c.CommandBarNumber.Value == cbe.CommandBarNumber.Value))
                    {
                        commandBars.Add(cbe);
                        saveSessionVariable = true;
                    }
                }
            }
            // The pool is written back only when it was created or grew.
            if (saveSessionVariable) HttpContext.Current.Session[sessionKey2] = commandBars;
            return collection;
        }

        /// <summary>
        /// Represents a user-specific list of favorites. Contains a collection of the module entities.
        /// </summary>
        public AB_NavigatorFavoritesModel ap_NavigatorFavorites
        {
            get
            {
                // Null outside a request or when session state is unavailable.
                if (HttpContext.Current == null || HttpContext.Current.Session == null) return null;
                var rv = HttpContext.Current.Session["AB_FrameworkHelper.ap_NavigatorFavorites"] as AB_NavigatorFavoritesModel;
                // A cached list is reused for 300 minutes after its UTC creation time. For
                // example, one created at 08:00 UTC is served until 13:00 UTC and is then
                // reloaded.
                if (rv != null && DateTime.UtcNow.CompareTo(rv.ap_CreateDate.AddMinutes(300.0)) < 0)
                {
                    return rv;
                }
                rv = new AB_NavigatorFavoritesModel()
                {
                    ap_Modules = new List<AB_ModuleEntity>(),
                    ap_CreateDate = DateTime.UtcNow
                };
                // The user name and system number come from AB_DataPropertyController, not from
                // this instance's _systemNumber.
                AB_NavigatorFavoritesReturnArgs returnValue = _fvm.am_SelectNavigatorFavorites(new AB_NavigatorFavoritesInputArgs()
                {
                    ap_UserID = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName,
                    ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                    ap_CultureInfoName = _cultureInfoName
                });
                rv.ap_ReturnCode = returnValue.ap_ReturnCode;
                rv.ap_Messages = returnValue.ap_Messages;
                if (returnValue != null && returnValue.ap_ReturnCode == "OK")
                {
                    // Favorites are taken in ap_SequenceNumber order. Each is mapped to the
                    // web-enabled navigator module with the same application, system and module
                    // numbers, and unmatched favorites are dropped.
                    rv.ap_Modules.AddRange(returnValue.ap_RecordSet.OrderBy(o => o.ap_SequenceNumber).Select(favorites => ap_NavigatorModules
                            .Where(m => m.EnableForWeb == true)
                            .Where(o => o.ApplicationNumber == favorites.ap_ApplicationNumber
                                && o.SystemNumber == favorites.ap_SystemNumber
                                && o.ModuleNumber == favorites.ap_ModuleNumber)
                            .FirstOrDefault())
                            .Where(m => m != null));
                }
                // Stored even when the service failed. The empty list is then reused until it
                // expires or is cleared.
                HttpContext.Current.Session["AB_FrameworkHelper.ap_NavigatorFavorites"] = rv;
                return rv;
            }
            private set
            {
                // The same guard as the getter, so setting outside a request does nothing.
                if (HttpContext.Current != null && HttpContext.Current.Session != null) HttpContext.Current.Session["AB_FrameworkHelper.ap_NavigatorFavorites"] = value;
            }
        }

        /// <summary>
        /// Record a new entry in the list of a user's favorites. Application number and module needed.
        /// </summary>
        /// <param name="application">Foreign key reference to Application Number. Required.</param>
        /// <param name="module">Foreign key reference to Module Number. Required.</param>
        /// <returns>OK if successful. DUPEKEYRECORDEXIST is not an error, merely indicates record is already there.
        /// ER if there's an exception though, and probably need to warn the user.</returns>
        public AB_NavigatorFavoritesReturnArgs am_AddNavigatorFavorite(int application, int module)
        {
            // Checked against the session list. When the module is already there, a synthetic OK
            // is returned and no insert is sent.
            if (am_IsNavigatorFavorite(application, module))
            {
                AB_NavigatorFavoritesReturnArgs resultsIfAlreadyAdded = new AB_NavigatorFavoritesReturnArgs();
                resultsIfAlreadyAdded.ap_ReturnCode = AB_ReturnCodes.OK.ToString();
                return resultsIfAlreadyAdded;
            }
            // The insert uses the controller's system number and current user name together with
            // the given application and module.
            var results = _fvm.am_InsertNavigatorFavorites(new AB_NavigatorFavoritesInputArgs()
            {
                ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                ap_ApplicationNumber = application,
                ap_ModuleNumber = module,
                ap_UserID = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName
            });
            // Clears the session copy so the next read of ap_NavigatorFavorites reloads from the
            // service.
            ap_NavigatorFavorites = null;
            return results;
        }

        /// <summary>
        /// Delete the matching favorite same user. Application number and module needed.
        /// </summary>
        /// <param name="application">Foreign key reference to Application Number. Required.</param>
        /// <param name="module">Foreign key reference to Module Number. Required.</param>
        /// <returns>OK if successful. Any other return code is an error that user needs to be informed of.</returns>
        public AB_NavigatorFavoritesReturnArgs am_RemoveNavigatorFavorite(int application, int module)
        {
            var fav = ap_NavigatorFavorites;
            // Removing a module that is not in the list returns a synthetic OK without calling the
            // service.
            if (!am_IsNavigatorFavorite(application, module))
            {
                AB_NavigatorFavoritesReturnArgs resultsIfAlreadyGone = new AB_NavigatorFavoritesReturnArgs();
                resultsIfAlreadyGone.ap_ReturnCode = AB_ReturnCodes.OK.ToString();
                return resultsIfAlreadyGone;
            }
            var results = _fvm.am_DeleteNavigatorFavorites(new AB_NavigatorFavoritesInputArgs()
            {
                ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                ap_ApplicationNumber = application,
                ap_ModuleNumber = module,
                ap_UserID = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName
            });
            // The session copy is dropped after the delete call whatever its return code.
            ap_NavigatorFavorites = null;
            return results;
        }

        public AB_NavigatorFavoritesReturnArgs am_RemoveAllNavigatorFavorites()
        {
            // Only the system number and user ID are sent, with no application or module number.
            var results = _fvm.am_DeleteNavigatorFavorites(new AB_NavigatorFavoritesInputArgs()
            {
                ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                ap_UserID = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName
            });
            ap_NavigatorFavorites = null;
            return results;
        }

        public bool am_IsNavigatorFavorite(int application, int module)
        {
            var fav = ap_NavigatorFavorites;
            // Returns false when no session list is available, for example outside a request.
            if (fav == null) return false;
            return ap_NavigatorFavorites.ap_Modules.Any(o => o.ApplicationNumber == application && o.ModuleNumber == module);
        }

        public bool am_IsNavigatorFavorite(AB_ModuleEntity moduleEntity)
        {
            // Compares both ApplicationNumber and ModuleNumber of the given entity.
            return am_IsNavigatorFavorite(moduleEntity.ApplicationNumber, moduleEntity.ModuleNumber);
        }

        /// <summary>
        /// Represents the Recent visited modules by loggedin user
        /// </summary>
        public AB_NavigatorRecentModel ap_NavigatorRecent
        {
            get
            {
                // Null outside a request or without session state, the same as favorites.
                if (HttpContext.Current == null || HttpContext.Current.Session == null) return null;
                var recentModules = HttpContext.Current.Session["AB_FrameworkHelper.ap_NavigatorRecent"] as AB_NavigatorRecentModel;
                // Uses the same 300-minute reuse window as favorites.
                if (recentModules != null && DateTime.UtcNow.CompareTo(recentModules.ap_CreateDate.AddMinutes(300.0)) < 0)
                {
                    return recentModules;
                }
                recentModules = new AB_NavigatorRecentModel()
                {
                    ap_Modules = new List<AB_ModuleEntity>(),
                    ap_CreateDate = DateTime.UtcNow
                };
                // Unlike the favorites query, no culture name is sent here.
                AB_NavigatorRecentReturnArgs navigatorReturnArgs = _fvm.am_SelectNavigatorRecent(new AB_NavigatorRecentInputArgs
                {
                    ap_UserID = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName,
                    ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                });
                recentModules.ap_ReturnCode = navigatorReturnArgs.ap_ReturnCode;
                recentModules.ap_Messages = navigatorReturnArgs.ap_Messages;
                if (navigatorReturnArgs != null && navigatorReturnArgs.ap_ReturnCode == "OK")
                {
                    // Records are taken in descending ap_SequenceNumber order and mapped to
                    // web-enabled navigator modules. Unmatched records are dropped.
                    recentModules.ap_Modules.AddRange(navigatorReturnArgs.ap_RecordSet.OrderByDescending(o => o.ap_SequenceNumber).Select(favorites => ap_NavigatorModules
                            .Where(m => m.EnableForWeb == true)
                            .Where(o => o.ApplicationNumber == favorites.ap_ApplicationNumber
                                && o.SystemNumber == favorites.ap_SystemNumber
                                && o.ModuleNumber == favorites.ap_ModuleNumber)
                            .FirstOrDefault())
                            .Where(m => m != null));
                }
                // The reloaded list replaces any previous one in Session even when the return code
                // was not OK.
                HttpContext.Current.Session["AB_FrameworkHelper.ap_NavigatorRecent"] = recentModules;
                return recentModules;
            }
            private set
            {
                HttpContext.Current.Session["AB_FrameworkHelper.ap_NavigatorRecent"] = value;
            }
        }

        /// <summary>
        /// Record a new entry in the list of a user's recent visied modules. Application number and module needed.
        /// </summary>
        /// <param name="application">Foreign key reference to Application Number. Required.</param>
        /// <param name="module">Foreign key reference to Module Number. Required.</param>
        /// <returns>OK if successful. DUPEKEYRECORDEXIST is not an error, merely indicates record is already there.
        /// ER if there's an exception though, and probably need to warn the user.</returns>
        public AB_NavigatorRecentReturnArgs am_AddNavigatorRecent(int application, int module)
        {
            // The insert is skipped only when the module equals the last entry of the list as
            // loaded. The last entry is the one with the lowest sequence number.
            var recentModules = ap_NavigatorRecent;
            if (recentModules != null && recentModules.ap_Modules.Count > 0 &&
                recentModules.ap_Modules.Last().ApplicationNumber == application
                && recentModules.ap_Modules.Last().ModuleNumber == module)
            {
                AB_NavigatorRecentReturnArgs resultsIfAlreadyAdded = new AB_NavigatorRecentReturnArgs();
                resultsIfAlreadyAdded.ap_ReturnCode = AB_ReturnCodes.OK.ToString();
                return resultsIfAlreadyAdded;
            }
            // Sends the controller's system number and user name with the given application and
            // module.
            var results = _fvm.am_InsertNavigatorRecent(new AB_NavigatorRecentInputArgs()
            {
                ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                ap_ApplicationNumber = application,
                ap_ModuleNumber = module,
                ap_UserID = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName
            });
            // Setting null forces the next read of ap_NavigatorRecent to query the service again.
            ap_NavigatorRecent = null;
            return results;
        }

        public AB_NavigatorRecentReturnArgs am_RemoveNavigatorRecent(int application, int module)
        {
            // Deletes one application and module pair for the current user, then clears the
            // session copy.
            var results = _fvm.am_DeleteNavigatorRecent(new AB_NavigatorRecentInputArgs()
            {
                ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                ap_ApplicationNumber = application,
                ap_ModuleNumber = module,
                ap_UserID = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName
            });
            ap_NavigatorRecent = null;
            return results;
        }

        public AB_NavigatorRecentReturnArgs am_RemoveAllNavigatorRecent()
        {
            // Only the system number and user ID are sent, with no application or module number.
            var results = _fvm.am_DeleteNavigatorRecent(new AB_NavigatorRecentInputArgs()
            {
                ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                ap_UserID = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName
            });
            ap_NavigatorRecent = null;
            return results;
        }

        #region Record History
        public AB_HistoryModel am_GetHistoryByGroup(AB_HistoryGroups historyGroup)
        {
            // The user name is upper-cased, so history queries match the form that am_AddHistory
            // writes.
            var historyEntity = new AB_HistoryEntity()
            {
                UserName = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper(),
                SystemNumber = AB_DataPropertyController.ap_SystemNumber
            };
            var qu = historyEntity.am_BuildDefaultQuery();
            // the data category of the maps' grouped field (ByDate, ByModule): the enum's aliases make ToString either name
            string category = historyGroup.ToString();
            // DATETIME and MODULE each set one group-by field and a category name. NAME returns
            // the ungrouped, filtered list from am_GetHistory. Any other value keeps the default
            // query and the category from ToString.
            switch (historyGroup)
            {
                case AB_HistoryGroups.DATETIME:
                    qu.ap_GroupByFields = new List<string> { "FWHSDT" };
                    category = nameof(AB_HistoryGroups.ByDate);
                    break;
                case AB_HistoryGroups.MODULE:
                    qu.ap_GroupByFields = new List<string> { "FWHSMDNO" };
                    category = nameof(AB_HistoryGroups.ByModule);
                    break;
                case AB_HistoryGroups.NAME:
                    return am_GetHistory(null);
            }
            // The category travels with the select arguments to the history service.
            var selectHistory = _fvm.am_SelectHistoryService(new AB_SelectInputArgs<AB_HistoryEntity>(qu) { ap_Category = category });
            var rv = new AB_HistoryModel()
            {
                ap_HistoryGroup = historyGroup,
                ap_Messages = selectHistory.ap_Messages,
                ap_ReturnCode = selectHistory.ap_ReturnCode
            };
            // Grouped results are not filtered by web-enabled modules, unlike am_GetHistory.
            rv.ap_HistoryRecords = (selectHistory.ap_OutputRecords as IEnumerable<AB_HistoryEntity>).ToList();
            // List not merged are per date, shows "Today" first
            if (historyGroup == AB_HistoryGroups.DATETIME)
            {
                rv.ap_HistoryRecords = rv.ap_HistoryRecords.OrderByDescending(o => o.LastVisitedDate).ToList();
            }
            return rv;
        }

        public AB_HistoryModel am_GetHistory(AB_HistoryEntity historyEntity)
        {
            // A null entity is allowed and means no extra criteria. The user and system fields are
            // always overwritten, even when the caller set them.
            if (historyEntity == null)
            {
                historyEntity = new AB_HistoryEntity();
            }
            historyEntity.UserName = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper();
            historyEntity.SystemNumber = AB_DataPropertyController.ap_SystemNumber;
            var selectHistory = _fvm.am_SelectHistoryService(new AB_SelectInputArgs<AB_HistoryEntity>(historyEntity));
            var rv = new AB_HistoryModel()
            {
                ap_Messages = selectHistory.ap_Messages,
                ap_ReturnCode = selectHistory.ap_ReturnCode
            };
            rv.ap_HistoryRecords = new List<AB_HistoryEntity>();
            // Keeps only records whose system, application and module numbers match a web-enabled
            // navigator module.
            foreach (AB_HistoryEntity item in selectHistory.ap_OutputRecords)
            {
                if (ap_NavigatorModules.Where(m => m.EnableForWeb == true
                    && m.SystemNumber == item.SystemNumber && m.ApplicationNumber == item.ApplicationNumber && m.ModuleNumber == item.ModuleNumber).Count() > 0)
                {
                    rv.ap_HistoryRecords.Add(item);
                }
            }
            // Displays based on last visit first
            rv.ap_HistoryRecords = rv.ap_HistoryRecords.OrderByDescending(o => o.LastVisitedDate).ThenByDescending(o => o.LastVisitedTime).ToList();
            return rv;
        }

        /// <summary>
        /// Creates a history entry for the current user. The detail type is built from the module,
        /// so moduleNumber must be non-null and must resolve to a module.
        /// </summary>
        public AB_HistoryModel am_AddHistory(int? applicationNumber, int? moduleNumber, string uniqueName, string uniqueKey, string title)
        {
            var historyEntity = new AB_HistoryEntity()
            {
                UserName = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper(),
                SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                ModuleNumber = moduleNumber,
                ApplicationNumber = applicationNumber,
                FileObjectName = uniqueName,
                FileObjectKey = uniqueKey,
                DetailType = _GetModuleDetailType(moduleNumber),
            };
            // Fields set in the initializer are accepted as the baseline. Visit date, time and
            // title are assigned afterwards, and then every property is recorded as changed before
            // the insert.
            historyEntity.am_AcceptChanges();
            historyEntity.LastVisitedDate = DateTime.Now;
            historyEntity.LastVisitedTime = DateTime.Now.TimeOfDay;
            historyEntity.Title = title;
            historyEntity.am_RecordAllChangedProperties();
            var insertReturnArgs = _fvm.am_InsertHistoryService(new AB_InsertInputArgs<AB_HistoryEntity>(historyEntity));
            // The returned model holds the service's output entity as its only record.
            var rv = new AB_HistoryModel()
            {
                ap_Messages = insertReturnArgs.ap_Messages,
                ap_ReturnCode = insertReturnArgs.ap_ReturnCode,
                ap_HistoryRecords = new List<AB_HistoryEntity> { insertReturnArgs.ap_OutputEntity as AB_HistoryEntity }
            };
            return rv;
        }

        private string _GetModuleDetailType(int? moduleNumber)
        {
            // moduleNumber.Value throws InvalidOperationException for null, and an unknown number
            // leaves module null.
            var module = am_GetModuleByModuleNumber(moduleNumber.Value);
            // For AssemblyName "Abc" this yields "WPF.Abc.AbcDetail, WPF.Abc".
            var rv = "WPF." + module.AssemblyName + "." + module.AssemblyName + "Detail, WPF." + module.AssemblyName;
            return rv;
        }

        public AB_PermDeleteReturnArgs am_RemoveHistory(int? historyID)
        {
            // Only HistoryID is set on the entity that is passed to the permanent delete.
            return _fvm.am_PermDeleteHistoryEntityService(new AB_PermDeleteInputArgs<AB_HistoryEntity>(
                new AB_HistoryEntity()
                {
                    HistoryID = historyID
                }));
        }

        public AB_ProcessRequestReturnArgs am_PurgeHistory(string action)
        {
            var historyEntity = new AB_HistoryEntity();
            DateTime whenBefore;
            // Case-insensitive. TODAY uses today's midnight, WEEK midnight seven days back, MONTH
            // midnight thirty days back, and ALL the earliest SQL datetime. Any other text returns
            // ER without calling the service.
            switch (action.ToUpper()) {
                case "TODAY":
                    whenBefore = DateTime.Now.Date;
                    break;
                case "WEEK":
                    whenBefore = DateTime.Now.Date.AddDays(-7);
                    break;
                case "MONTH":
                    whenBefore = DateTime.Now.Date.AddDays(-30);
                    break;
                case "ALL":
                    whenBefore = SqlDateTime.MinValue.Value;
                    break;
                default:
                    return new AB_ProcessRequestReturnArgs("ER", new List<AB_Message> { new AB_Message("Request Ignored - Invalid Purge Action") });
            }
            // This entity doesn't represent data in DB but is a way to find rows in said DB
            historyEntity.LastVisitedDate = whenBefore;
            // The purge is limited to the current upper-cased user and the controller's system
            // number.
            historyEntity.UserName = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper();
            historyEntity.SystemNumber = AB_DataPropertyController.ap_SystemNumber;
            // The cutoff travels in LastVisitedDate of a CLEARHISTORY request. How it is compared
            // is up to the history service.
            var AB_ProcessRequestInputArgs = new AB_ProcessRequestInputArgs<AB_HistoryEntity>("CLEARHISTORY", historyEntity);
            return _fvm.am_ProcessRequestHistoryService(AB_ProcessRequestInputArgs);
        }
        #endregion

        #region FoldersFavorite
        public AB_FoldersModel am_GetFolders(bool isFavorite, int? parentFolderID, string folderType = null)
        {
            bool isFirstLevel = false;
            // A null or 0 parent means the top level.
            if (parentFolderID == null || parentFolderID.GetValueOrDefault(0) == 0)
            {
                isFirstLevel = true;
                // For favorites at the top level, a FETCHFAV request first resolves the user's
                // FAVS folder. On success its ID becomes the parent; on failure the parent stays
                // null or 0.
                if (isFavorite)
                {
                    // Try Fetch custom entity to get "FAVS" folder ID before looking at them.
                    var fetchFavOptions = new AB_FoldersFavoritesEntity()
                    {
                        SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                        ParentFolderID = 0,
                        UserName = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper(),
                        FolderName = "FAVS"
                    };
                    var resultFetch = _fvm.am_ProcessRequestFoldersFavsService(new AB_ProcessRequestInputArgs<AB_FoldersFavoritesEntity>("FETCHFAV", fetchFavOptions));
                    if (resultFetch.ap_IsSuccess)
                    {
                        // Int32.Parse throws when the returned FavFolderID is not a number.
                        parentFolderID = Int32.Parse(resultFetch.ap_ReturnInfo["FavFolderID"].ap_Value);
                    }
                }
            }
            var foldersEntity = new AB_FoldersFavoritesEntity()
            {
                SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                ParentFolderID = parentFolderID.GetValueOrDefault(0),
                FolderType = folderType
            };
            // Public folders are stored under the literal user name "*PUBLIC"; favorites are
            // stored under the upper-cased user name.
            foldersEntity.UserName = isFavorite ? AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper() : "*PUBLIC";
            var qu = foldersEntity.am_BuildDefaultQuery();
            // Selects through the view "FWFLV01_LOAD" with int.MaxValue as the final argument,
            // using the default query built from the entity.
            var selectArgs = new AB_SelectInputArgs<AB_FoldersFavoritesEntity>(
                "FWFLV01_LOAD", AB_SearchMethods.SearchByViewSelectionDialog, foldersEntity, qu, int.MaxValue);
            var selectFoldersFavs = _fvm.am_SelectFoldersFavsService(selectArgs);
            var rv = new AB_FoldersModel()
            {
                ap_Messages = selectFoldersFavs.ap_Messages,
                ap_ReturnCode = selectFoldersFavs.ap_ReturnCode,
                ap_IsFavorite = isFavorite,
                ap_ParentFolderID = parentFolderID,
                ap_IsFirstLevel = isFirstLevel,
                ap_FolderType = folderType
            };
            rv.ap_FoldersRecords = new List<AB_FoldersFavoritesEntity>();
            // Items of type RECORD are kept only when their module is a web-enabled navigator
            // module. Folders and other types are always kept.
            foreach (AB_FoldersFavoritesEntity item in selectFoldersFavs.ap_OutputRecords)
            {
                // Filter out records from disabled modules out of search results
                if (item.FolderType == "RECORD")
                {
                    if (ap_NavigatorModules.Where(m => m.EnableForWeb == true
                        && m.SystemNumber == item.SystemNumber && m.ApplicationNumber == item.ApplicationNumber && m.ModuleNumber == item.ModuleNumber).Count() > 0)
                    {
                        rv.ap_FoldersRecords.Add(item);
                    }
                }
                else
                {
                    rv.ap_FoldersRecords.Add(item);
                }
            }

            // Sorted by Type first(Folder<->Record) and FolderID (AB_FoldersFavoritesEntity.FolderID) will maintain the order of insertion
            rv.ap_FoldersRecords = rv.ap_FoldersRecords.OrderBy(o => o.FolderType).ThenBy(o => o.FolderID).ToList();
            // ap_ParentFolderID in the model holds the resolved FAVS folder ID when that lookup
            // succeeded.
            return rv;
        }

        public AB_UpdateReturnArgs am_RenameFolder(int? folderID, string folderName)
        {
            // Only FolderID is part of the accepted baseline. FolderName is set after
            // am_AcceptChanges, before all properties are recorded as changed for the update.
            AB_FoldersFavoritesEntity foldersEntity = new AB_FoldersFavoritesEntity();
            foldersEntity.FolderID = folderID;
            foldersEntity.am_AcceptChanges();
            foldersEntity.FolderName = folderName;
            foldersEntity.am_RecordAllChangedProperties();
            AB_UpdateReturnArgs returnArgs = _fvm.am_UpdateFoldersFavsService(new AB_UpdateInputArgs<AB_FoldersFavoritesEntity>(foldersEntity));
            return returnArgs;
        }

        public AB_PermDeleteReturnArgs am_RemoveFolder(int? folderID)
        {
            // Only FolderID is set on the entity that is passed to the permanent delete.
            return _fvm.am_PermDeleteFoldersFavsEntityService(new AB_PermDeleteInputArgs<AB_FoldersFavoritesEntity>(
                new AB_FoldersFavoritesEntity()
                {
                    FolderID = folderID,
                }));
        }

        public AB_FoldersModel am_AddFolder(bool isFavorite, int? parentFolderID, string name)
        {
            // A new folder gets type FOLDER and a parent of 0 when none is given. Its owner is the
            // current user for favorites, or "*PUBLIC".
            AB_FoldersFavoritesEntity foldersEntity = new AB_FoldersFavoritesEntity()
            {
                FolderName = name,
                ParentFolderID = parentFolderID.GetValueOrDefault(0),
                FolderType = "FOLDER",
                SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                UserName = isFavorite ? AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper() : "*PUBLIC"
            };
            // The model's only record is the inserted entity returned by the service.
            var returnArgs = _fvm.am_InsertFoldersFavsService(new AB_InsertInputArgs<AB_FoldersFavoritesEntity>(foldersEntity));
            AB_FoldersModel rv = new AB_FoldersModel()
            {
                ap_Messages = returnArgs.ap_Messages,
                ap_ReturnCode = returnArgs.ap_ReturnCode,
                ap_IsFavorite = isFavorite,
                ap_ParentFolderID = parentFolderID
            };
            var se = returnArgs.ap_OutputRecords as IEnumerable<AB_FoldersFavoritesEntity>;
            // Use record directly as multple adds are made foldersEntity reference stays the same.
            rv.ap_FoldersRecords = new List<AB_FoldersFavoritesEntity>() { returnArgs.ap_InsertedEntity };
            return rv;
        }

        public AB_FoldersModel am_AddFolderRecord(bool isFavorite, int? parentFolderID, int? applicationNumber, int? moduleNumber, string uniqueName, string uniqueKey, string title)
        {
            // Unlike am_AddFolder, a null parent stays null here. The detail type requires a
            // module number that resolves to a module.
            AB_FoldersFavoritesEntity foldersEntity = new AB_FoldersFavoritesEntity()
            {
                ParentFolderID = parentFolderID,
                ApplicationNumber = applicationNumber,
                ModuleNumber = moduleNumber,
                FileObjectName = uniqueName,
                FileObjectKey = uniqueKey,
                Title = title,
                UserName = isFavorite ? AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper() : "*PUBLIC",
                SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                FolderType = "RECORD",
                DetailType = _GetModuleDetailType(moduleNumber)
            };
            // The model echoes the parent value actually sent and wraps the inserted entity
            // returned by the service.
            var returnArgs = _fvm.am_InsertFoldersFavsService(new AB_InsertInputArgs<AB_FoldersFavoritesEntity>(foldersEntity));
            AB_FoldersModel rv = new AB_FoldersModel()
            {
                ap_Messages = returnArgs.ap_Messages,
                ap_ReturnCode = returnArgs.ap_ReturnCode,
                ap_IsFavorite = isFavorite,
                ap_ParentFolderID = foldersEntity.ParentFolderID
            };
            var se = returnArgs.ap_OutputRecords as IEnumerable<AB_FoldersFavoritesEntity>;
            // Use record directly as multple adds are made foldersEntity reference stays the same.
            rv.ap_FoldersRecords = new List<AB_FoldersFavoritesEntity>() { returnArgs.ap_InsertedEntity };
            return rv;
        }
        #endregion FoldersFavorite

        #region HotList
        public AB_HotListModel am_GetHotList()
        {
            // Limited to the current upper-cased user and the controller's system number.
            var hotListEntity = new AB_HotListEntity()
            {
                SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                UserName = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper()
            };
            var qu = hotListEntity.am_BuildDefaultQuery();
            // Selects through the view "FWHLV01" with int.MaxValue as the final argument.
            var selectArgs = new AB_SelectInputArgs<AB_HotListEntity>("FWHLV01", AB_SearchMethods.SearchByViewSelectionDialog, hotListEntity, qu, int.MaxValue);
            var selectHotList = _fvm.am_SelectHotListService(selectArgs);
            var rv = new AB_HotListModel()
            {
                ap_Messages = selectHotList.ap_Messages,
                ap_ReturnCode = selectHotList.ap_ReturnCode
            };
            var se = selectHotList.ap_OutputRecords as IEnumerable<AB_HotListEntity>;
            rv.ap_HotListRecords = new List<AB_HotListEntity>();
            // Only entries that belong to a web-enabled navigator module are kept, and they are
            // then ordered by HotListID.
            foreach (AB_HotListEntity item in selectHotList.ap_OutputRecords)
            {
                if (ap_NavigatorModules.Where(m => m.EnableForWeb == true
                    && m.SystemNumber == item.SystemNumber && m.ApplicationNumber == item.ApplicationNumber && m.ModuleNumber == item.ModuleNumber).Count() > 0)
                {
                    rv.ap_HotListRecords.Add(item);
                }
            }
            rv.ap_HotListRecords = rv.ap_HotListRecords.OrderBy(o => o.HotListID).ToList();
            return rv;
        }

        public AB_PermDeleteReturnArgs am_RemoveHotList(int? hotListID)
        {
            // Only HotListID is set on the entity that is passed to the permanent delete.
            return _fvm.am_PermDeleteHotListEntityService(new AB_PermDeleteInputArgs<AB_HotListEntity>(
                new AB_HotListEntity()
                {
                    HotListID = hotListID,
                }));
        }

        public AB_PermDeleteReturnArgs am_PurgeHotList()
        {
            // Deletes the filtered list one entity at a time. Entries hidden because their module
            // is disabled are not deleted. The first failure is returned at once, and earlier
            // deletes are kept.
            var hotListModel = am_GetHotList();
            foreach (var hotListEntity in hotListModel.ap_HotListRecords)
            {
                var permDelete = _fvm.am_PermDeleteHotListEntityService(new AB_PermDeleteInputArgs<AB_HotListEntity>(hotListEntity));
                if (!permDelete.ap_IsSuccess)
                {
                    return permDelete;
                }
            }
            // Reached only when every delete succeeded, including when the list was empty.
            return new AB_PermDeleteReturnArgs("OK", null);
        }

        public AB_HotListModel am_AddHotList(int? applicationNumber, int? moduleNumber, string uniqueName, string uniqueKey, string title)
        {
            // The detail type requires a non-null moduleNumber that resolves to a module.
            var hotListEntity = new AB_HotListEntity()
            {
                UserName = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper(),
                SystemNumber = AB_DataPropertyController.ap_SystemNumber,
                ModuleNumber = moduleNumber,
                ApplicationNumber = applicationNumber,
                FileObjectName = uniqueName,
                FileObjectKey = uniqueKey,
                DetailType = _GetModuleDetailType(moduleNumber),
                Title = title
            };
            // The model's only record is the inserted entity from the service.
            var insertReturnArgs = _fvm.am_InsertHotListService(new AB_InsertInputArgs<AB_HotListEntity>(hotListEntity));
            var rv = new AB_HotListModel()
            {
                ap_Messages = insertReturnArgs.ap_Messages,
                ap_ReturnCode = insertReturnArgs.ap_ReturnCode
            };
            var se = insertReturnArgs.ap_OutputRecords as IEnumerable<AB_HotListEntity>;
            // Use record directly as multple adds are made hotListEntity reference stays the same.
            rv.ap_HotListRecords = new List<AB_HotListEntity>() { insertReturnArgs.ap_InsertedEntity };
            return rv;
        }
        #endregion HotList

        /// <summary>
        /// Return count of records in module with given criteria/view.
        /// </summary>
        /// <param name="moduleNumber"></param>
        /// <param name="searchEntity"></param>
        /// <param name="viewToUse"></param>
        /// <returns></returns>
        public int? am_FetchRecordCount(int moduleNumber, AB_BusinessObjectEntityBase searchEntity = null, AB_BusinessObjectEntityBase expBarEntity = null, string viewToUse = null)
        {
            var moduleEntity = am_GetModuleByModuleNumber(moduleNumber);
            // An unknown module number yields null rather than 0.
            if (moduleEntity == null) return default(int?);
            return am_FetchRecordCount(moduleEntity, searchEntity, expBarEntity, viewToUse);
        }

        /// <summary>
        /// Return count of records in module with given criteria/view.
        /// </summary>
        /// <param name="moduleEntity"></param>
        /// <param name="searchEntity"></param>
        /// <param name="viewToUse">Just name of view.</param>
        /// <returns></returns>
        public int? am_FetchRecordCount(
            AB_ModuleEntity moduleEntity
            , AB_BusinessObjectEntityBase searchEntity = null
            , AB_BusinessObjectEntityBase expBarEntity = null
            , string viewToUse = null)
        {
            // A view model and an empty data entity are created from the module. Either being null
            // yields null.
            var vm = moduleEntity.am_CreateViewModel();
            var entity = moduleEntity.am_CreateDataEntity();
            // Without a view name, the module's default view is used, or "" when the module has
            // none.
            if (viewToUse == null)
            {
                var defaultView = am_GetDefaultViewForModuleNumber(moduleEntity.ModuleNumber);
                viewToUse = defaultView == null ? "" : defaultView.ViewName;
            }
            if (vm == null || entity == null) return default(int?);
            var searchMethod = AB_SearchMethods.SearchByViewSelectionDialog;
            // Without an explorer bar entity, parent or surrogate keys are copied from
            // searchEntity into the new entity. With one, that entity is queried directly and
            // searchEntity is ignored.
            if (expBarEntity == null)
            {
                // Get the key-values from search control
                List<AB_KeyValueHolder> keyValues = new AB_ParentKeyGetter().am_GetParentKeys(searchEntity, AB_DataShouldBePassed.ParentOrSurrogateKey);
                // Set them in the module's entity so that its overview control can look them up.
                new AB_ForeignKeySetter(entity.GetType()).am_SetParentKeys(keyValues, entity);
            }
            else
            {
                entity = expBarEntity;
            }
            // The query is rebuilt from the input entity with ap_Count set, so the select returns
            // a record count through ap_RecordCount.
            var inArgs = AB_SelectInputArgs.am_CreateGenericSelectInputArgs(viewToUse, searchMethod, entity, query: null);
            inArgs.ap_Query = inArgs.ap_InputEntity.am_BuildDefaultQuery();
            inArgs.ap_Query.ap_Count = true;
            var selectReturnArgs = vm.am_Select(inArgs);
            return selectReturnArgs.ap_RecordCount;
        }

        /// <summary>
        /// Attach a document to a record and wait until the attachment has finished.
        /// </summary>
        public AttachDocumentReturnArgs AttachDocumentToRecord(string filePath, int systemNumber, int moduleNumber, string attachmentKey, string title, string attachmentType=null)
        {
            // The returned object is filled by the completion callback before the calling thread
            // resumes.
            var result = new AttachDocumentReturnArgs();
            Action methodToCall = () =>
            {
                var jh = new JobHost();
                jh.DoWork(() =>
                {
                    // The event blocks the job until the completion callback has run. Each
                    // completion branch sets it.
                    var doneEvent = new AutoResetEvent(false);
                    ap_ViewModel.AttachDocumentToRecord(filePath, moduleNumber, attachmentKey, title,
                        (sender, e) =>
                        {
                            // Exactly one outcome is recorded: an error, a cancellation, or the
                            // attachment result.
                            if (e.Error != null)
                            {
                                result.Error = e.Error;
                                result.IsError = true;
                                doneEvent.Set();
                            }
                            else if (e.Cancelled)
                            {
                                result.IsCancelled = true;
                                doneEvent.Set();
                            }
                            else
                            {
                                var backgroundWorker = sender as BackgroundWorker;
                                // A result with no InsertReturnArgs, or with a return code other
                                // than OK, is also marked IsError.
                                var returnedMessages = e.Result as AB_FileAttachmentWorkerArgs;
                                result.AttachmentEntity = returnedMessages.AttachmentEntity;
                                result.InsertReturnArgs = returnedMessages.InsertReturnArgs;
                                if (returnedMessages.InsertReturnArgs == null)
                                {
                                    result.IsError = true;
                                }
                                else if (returnedMessages.InsertReturnArgs.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
                                {
                                    result.IsError = true;
                                }
                                doneEvent.Set();
                            }
                        },
                        (sender, e) =>
                        {
                            var backgroundWorker = sender as BackgroundWorker;
                            var value =
                                e.UserState as AB_FileAttachmentWorkerArgs;
                            var attachmentEntity = value.AttachmentEntity;
                            var eventData = value.EventData;
                            var ProgressType = value.ProgressType;
                            var prog = e.ProgressPercentage;
                        },
                        null, null, attachmentType, systemNumber);
                    doneEvent.WaitOne();
                    doneEvent.Dispose();
                });
            };
            // The work runs on a new foreground thread that is joined at once, so this method
            // blocks the caller until the attachment has finished.
            var t = new Thread(() => methodToCall());
            t.IsBackground = false;
            t.Start();
            t.Join();
            return result;
        }

        /// <summary>
        /// IsError can be true with Error still null, when the insert itself reported failure
        /// without an exception.
        /// </summary>
        public class AttachDocumentReturnArgs
        {
            public Exception Error { get; set; }
            public bool IsCancelled { get; set; }
            public bool IsError { get; set; }
            public AB_InsertReturnArgs<AB_AttachmentEntity> InsertReturnArgs { get; set; }
            public AB_AttachmentEntity AttachmentEntity { get; set; }
        }

        /// <summary>
        /// Get the Client, Service, Database, and Data versions and out-of-sync flag
        /// </summary>
        public List<AB_AcceleratorVersion> am_FetchAcceleratorVersions()
        {
            var local = _fvm;
            AB_AcceleratorVersionReturnArgs ra = _fvm.am_FetchAcceleratorVersion(new AB_AcceleratorVersionInputArgs() { ap_ClientType = "MVC" });
            string localVersion;
            // The client version comes from the company information configuration when it exists,
            // and otherwise from AB_DataPropertyController.
            if (AB_DataPropertyController.ap_CompanyInformationConfigExists)
            {
                localVersion = AB_DataPropertyController.ap_CompanyInformation.ap_AcceleratorVersion;
            }
            else
            {
                localVersion = AB_DataPropertyController.ap_AcceleratorVersion;
            }
            var rv = new List<AB_AcceleratorVersion>();
            rv.Clear();
            rv.Add(new AB_AcceleratorVersion() { ap_Name = "Client", ap_Version = localVersion });
            // When the service returns nothing, all three remote entries show "Unreachable" and
            // are flagged out of sync.
            if (ra != null)
            {
                rv.Add(new AB_AcceleratorVersion() { ap_Name = "Services", ap_Version = ra.ap_ServiceVersion, ap_OutOfSync = _VersionsOutofSync(localVersion, ra.ap_ServiceVersion) });
                rv.Add(new AB_AcceleratorVersion() { ap_Name = "Database", ap_Version = ra.ap_DatabaseVersion, ap_OutOfSync = _VersionsOutofSync(localVersion, ra.ap_DatabaseVersion) });
                rv.Add(new AB_AcceleratorVersion() { ap_Name = "Data", ap_Version = ra.ap_AcceleratorDataVersion, ap_OutOfSync = _VersionsOutofSync(localVersion, ra.ap_AcceleratorDataVersion) });
            }
            else
            {
                rv.Add(new AB_AcceleratorVersion() { ap_Name = "Services", ap_Version = "Unreachable", ap_OutOfSync = true });
                rv.Add(new AB_AcceleratorVersion() { ap_Name = "Database", ap_Version = "Unreachable", ap_OutOfSync = true });
                rv.Add(new AB_AcceleratorVersion() { ap_Name = "Data", ap_Version = "Unreachable", ap_OutOfSync = true });
            }
            return rv;
        }
        /// <summary>
        /// Both versions must have exactly four dot-separated parts, and the first three must match
        /// as text. "A.B.C.x" against "A.B.C.y" is in sync; a three-part version, or a different
        /// second part, is out of sync.
        /// </summary>
        private bool _VersionsOutofSync(string localVersion, string remoteVersion)
        {
            var localParts = localVersion.Split('.');
            var remoteParts = remoteVersion.Split('.');
            if (localParts.Length != remoteParts.Length || localParts.Length != 4) return true;
            return localParts[0] != remoteParts[0] || localParts[1] != remoteParts[1] || localParts[2] != remoteParts[2];
        }

        public string am_GetImageURL(string imageName)
        {
            // When no suffix is given, this default suffix is appended to the bare image name.
            var imageSuffix = "_16_16_32.png";
            return am_GetImageURL(imageName, imageSuffix);
        }

        /// <summary>
        /// Return a relative web URL with the correct file extension for the image name and suffix,
        /// specified.
        /// </summary>
        /// <param name="imageName"></param>
        /// <param name="imageSuffix"></param>
        /// <returns>Web URL or null string (no image to display).</returns>
        public string am_GetImageURL(string imageName, string imageSuffix)
        {
            // A name that already ends in ".png" switches the suffix to ".png". Every ".png" is
            // then removed from the name.
            if (imageName.EndsWith(".png"))
            {
                imageSuffix = ".png";
            }
            imageName = imageName.Replace(".png", "");
            var altName = imageName + ".png";
            // Six candidates are tried under ~/Content/img, each first in the folder and then in
            // its nested subfolder: name plus suffix, name plus ".png", then "default" plus
            // suffix. For "Home" the first candidate is "~/Content/img/Home" followed by the
            // suffix.
            string fileName = "~/Content/img/" + imageName + imageSuffix;
            if (File.Exists(HttpContext.Current.Server.MapPath(fileName)))
            {
                return fileName;
            }
            // Check inside "obmera" folder:
            fileName = "~/Content/img/obmera/" + imageName + imageSuffix;
            if (File.Exists(HttpContext.Current.Server.MapPath(fileName)))
            {
                return fileName;
            }

            // Try the alternate name inside the normal location
            fileName = "~/Content/img/" + altName;
            if (File.Exists(HttpContext.Current.Server.MapPath(fileName)))
            {
                return fileName;
            }
            // and with "obmera" folder:
            fileName = "~/Content/img/obmera/" + altName;
            if (File.Exists(HttpContext.Current.Server.MapPath(fileName)))
            {
                return fileName;
            }

            // use default image
            fileName = "~/Content/img/default" + imageSuffix;
            if (File.Exists(HttpContext.Current.Server.MapPath(fileName)))
            {
                return fileName;
            }
            // Check inside "obmera" folder:
            fileName = "~/Content/img/obmera/default" + imageSuffix;
            if (File.Exists(HttpContext.Current.Server.MapPath(fileName)))
            {
                return fileName;
            }
            // Returns an empty string when none of the candidate files exists.
            return "";
        }
        /// <summary>
        /// Get Login page security questions (uses security NORSAVAN rather than framework NORSAVAN)
        /// </summary>
        public static List<SelectListItem> ap_SecurityQuestions
        {
            get
            {
                // Static and uncached. Every read creates a view model and queries the service
                // again.
                var source = ((AB_ViewModel)new SecurityQuestionVM()).am_Select(new AB_SelectInputArgs<AB_SecurityQuestionEntity>(new AB_SecurityQuestionEntity()));
                if (source.ap_IsSuccess && source.ap_RecordCount > 0)
                {
                    // Text and Value both carry the question text. A failed or empty result gives
                    // an empty list.
                    var rv = (source.ap_OutputRecords as ObservableCollection<AB_SecurityQuestionEntity>)
                        .Select(r => new SelectListItem() { Text = r.Question, Value = r.Question }).ToList();
                    return rv;
                }
                else return new List<SelectListItem>();
            }
        }

        public AB_RegisterUserReturnArgs am_RegisterUser(UsersEntity newUser, bool addAllAccess = false, bool supportRecovery = true)
        {
            // The clear-text password is moved into PasswordEncrypted and Password is cleared,
            // which changes the caller's entity.
            if (!string.IsNullOrWhiteSpace(newUser.Password)) {
                newUser.PasswordEncrypted = newUser.Password;
                newUser.Password = null;
            }
            // All missing fields are collected so that a single ER result lists every problem at
            // once.
            var validationErrors = new List<AB_Message>();
            // Check the data for errors
            if (string.IsNullOrWhiteSpace(newUser.UserID)) validationErrors.Add(new AB_Message("UserID is required"));
            if (string.IsNullOrWhiteSpace(newUser.PasswordEncrypted)) validationErrors.Add(new AB_Message("Password must contain new clear-text password"));
            // A user group is required unless all access is requested.
            if (newUser.GroupUserUserGroupID == null && ! addAllAccess) validationErrors.Add(new AB_Message("GroupUserUserGroupID is required unless addAllAccess is true"));
            // Supporting recovery also requires an email address, a security question and an
            // answer.
            if (supportRecovery)
            {
                if (string.IsNullOrWhiteSpace(newUser.Email)) validationErrors.Add(new AB_Message("Email is required"));
                if (string.IsNullOrWhiteSpace(newUser.UserSecurityQuestion)) validationErrors.Add(new AB_Message("UserSecurityQuestion is required"));
                if (string.IsNullOrWhiteSpace(newUser.UserSecurityAnswer)) validationErrors.Add(new AB_Message("UserSecurityAnswer is required"));
            }
            if (validationErrors.Any())
                return new AB_RegisterUserReturnArgs(AB_ReturnCodes.ER, validationErrors);

            // Register the user
            var inArgs = new AB_RegisterUserInputArgs(ap_SystemEntity.SystemNumber, newUser, addAllAccess) { ap_ClientType="WEB" };
            // The registration uses the system entity's SystemNumber rather than this instance's
            // _systemNumber.
            var rv = ap_ViewModel.am_RegisterUser(inArgs);
            return rv;
        }
        /// <summary>
        /// Generate a (simple) alpha-numeric code
        /// </summary>
        /// <returns>String code</returns>
        public string am_GenerateSimpleCode()
        {
            // Builds six characters drawn from 36 digits and uppercase letters. Each character
            // comes from four random bytes taken modulo 36.
            var sb = new System.Text.StringBuilder();
            using (var random = new RNGCryptoServiceProvider())
            {
                var list = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                var buffer = new byte[4];
                int? lastVal = null;
                for (int i=0; i<6; ++i)
                {
                    int val;
                    // Draws again whenever the value equals the previous character's value, so
                    // neighbouring characters always differ, though a character may reappear
                    // later.
                    do {
                        random.GetBytes(buffer);
                        val = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)list.Length);
                    } while (lastVal == val); // no duplicate digits
                    sb.Append(list.Substring(val, 1));
                    lastVal = val;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Determine if email address, userid or otherwise already registered
        /// </summary>
        /// <param name="email">User id or email address </param>
        /// <returns></returns>
        public bool am_IsEmailAlreadyRegistered(string email)
        {
            // Blank input returns false without a lookup. Otherwise the text is matched against
            // UserID.
            if (string.IsNullOrWhiteSpace(email)) return false;
            var selectUser = ap_ViewModel.am_SelectUser(new AB_SelectUserInputArgs(new UsersEntity() { UserID = email }, false));
            // On any non-OK code the failure is logged and false is returned, the same answer as
            // "not registered".
            if (selectUser.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
            {
                return selectUser.ap_OutputRecords.Count > 0;
            }
            else
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.ER, "am_IsEmailAlreadyRegistered",
                    "Failed to lookup Accelerator User for " + email + ": " + String.Join("; ", selectUser.ap_Messages.Select(m => m.Text)));
                return false;
            }
        }
        #region IDisposable Members

        /// <summary>
        /// Only the owned view model is released, and only when called with disposing true.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                _fvm.Dispose();
            }
        }

        public void Dispose()
        {
            // Suppresses finalization after the managed cleanup has run.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        /// <summary>
        /// Customizble types of toolbars
        /// </summary>
        public enum CommandBarLocations
        {
            SYSTEM, SUBMODULE, SEARCH, DETAIL, DrabeVikModExp
        };
    }
}
