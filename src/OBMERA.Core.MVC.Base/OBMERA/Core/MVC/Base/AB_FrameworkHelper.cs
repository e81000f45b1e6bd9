/*
 * Wraps a framework view model for one system number and security token, and serves the MVC
 * layer's lookups of applications, modules, views, sub-browsers, command bars, favorites, recent
 * modules, history, folders, record counts, document attachments and version checks. Applications
 * and navigator modules are loaded lazily, from the system entity or, when it has none, from a
 * service call. Lookups by module number search the navigator list first and then the system
 * entity's full module collection. Views, default views and sub-browsers are filled together per
 * module number by one private lookup on first request and kept in instance dictionaries until
 * am_ReloadAppsAndModules resets them. Command bars, favorites and recent modules are cached in
 * the ASP.NET session, and the folder tree built by am_FetchAllFolders is kept there so rename and
 * delete can find folders by ID.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base.ModuleExtensions;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe;
using OBMERA.Core.MVC.Base.Infrastructure;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.Base.Models;
using OBMERA.Core.MVC.Base.Models.NavigatorControls;
using NORSAVAN.AcceleratorMaintenanceEntities;
using NORSAVAN.ListingDataEntity;
using NORSAVAN.PropCodeTableViewModel;
using NORSAVAN.PropCodeValueViewModel;
using System.Collections.ObjectModel;
using NORSAVAN.PropCodeValueDataEntity;
using NORSAVAN.PropCodeTableDataEntity;

namespace OBMERA.Core.MVC.Base
{
  public class AB_FrameworkHelper : IDisposable
  {
    #region Constructors and Destructors

    /// <summary>
    /// Starts with empty per-module caches and leaves _Applications and _NavigatorModules null, so
    /// the first read of ap_Applications or ap_NavigatorModules loads them. The security token is
    /// used only when the application list has to be fetched from the service. The system number is
    /// used there too, and it also keys the command-bar session entries.
    /// </summary>
    public AB_FrameworkHelper(int systemNumber, string securityToken)
    {
      _fvm = new AB_FrameworkViewModel();
      _dropDownViews = new Dictionary<int, List<AB_ViewOption>>();
      _subBrowsers = new Dictionary<int, Dictionary<int, AB_StandardBaseInterfaceEntity>>();
      _subBrowserSequence = new Dictionary<int, List<int>>();
      _defaultModuleExplorerEntities = new Dictionary<int, AB_ModuleExplorerEntity>();
      _defaultViews = new Dictionary<int, AB_ModuleExplorerViewEntity>();

      _systemNumber = systemNumber;
      _securityToken = securityToken;
    }
    #endregion

    #region AB_FrameworkHelper Class level attributes

    int _systemNumber;
    string _securityToken;
    AB_FrameworkViewModel _fvm;
    /// <summary>
    /// Keyed by module number: the drop-down view options built by am_LookupViewsFor. A key holding
    /// an empty list means the lookup ran and found no usable views.
    /// </summary>
    Dictionary<int, List<AB_ViewOption>> _dropDownViews = null;
    /// <summary>
    /// Module number mapped to that module's sub-browser entries, which are keyed by each
    /// sub-browser's own module number. It is paired with _subBrowserSequence, which holds the same
    /// keys in the order they were collected.
    /// </summary>
    Dictionary<int, Dictionary<int, AB_StandardBaseInterfaceEntity>> _subBrowsers = null;
    Dictionary<int, List<int>> _subBrowserSequence = null;
    /// <summary>
    /// Holds the explorer chosen by DefaultCommandID for each module number, null included, so the
    /// search is not repeated.
    /// </summary>
    Dictionary<int, AB_ModuleExplorerEntity> _defaultModuleExplorerEntities = null;
    /// <summary>
    /// Default view per module number. It is set only from the views of the module's default
    /// explorer.
    /// </summary>
    Dictionary<int, AB_ModuleExplorerViewEntity> _defaultViews = null;
    /// <summary>
    /// Null means not loaded yet; ap_Applications fills it on its next read.
    /// </summary>
    ObservableCollection<AB_ApplicationEntity> _Applications = null;
    List<AB_ModuleEntity> _NavigatorModules = null;
    #endregion

    public AB_FrameworkViewModel ap_ViewModel
    {
      get 
      { 
        return _fvm; 
      }
    }


    /// <summary>
    /// Clears every per-module cache and both the application and module lists, including the lists
    /// on the shared system entity, then reads ap_NavigatorModules to rebuild them at once. Because
    /// Applications on the system entity is now null, ap_Applications fetches a fresh list from the
    /// service rather than reusing the old one.
    /// </summary>
    public void am_ReloadAppsAndModules()
    {
      _dropDownViews = new Dictionary<int, List<AB_ViewOption>>();
      _subBrowsers = new Dictionary<int, Dictionary<int, AB_StandardBaseInterfaceEntity>>();
      _subBrowserSequence = new Dictionary<int, List<int>>();
      _defaultModuleExplorerEntities = new Dictionary<int, AB_ModuleExplorerEntity>();
      _defaultViews = new Dictionary<int, AB_ModuleExplorerViewEntity>();
      _Applications = null;
      _NavigatorModules = null;
      ap_SystemEntity.Applications = null;
      ap_SystemEntity.ModuleCollection = null;
      // The read is kept only for its side effect of reloading _Applications and
      // _NavigatorModules.
      var x = ap_NavigatorModules;
    }
    #region AB_FrameworkHelper Properties and methods

    /// <summary>
    /// Every other lookup here goes through this getter, so the view model reads the system entity
    /// from its disk cache lazily, on the first access that finds none.
    /// </summary>
    public AB_SystemEntity ap_SystemEntity
    {
      get
      {
        if (ap_ViewModel.ap_SystemEntity == null)
        {
          ap_ViewModel.ap_ClearCache = false;
          ap_ViewModel.am_ReadCacheFromDiskAndAssignNewSysEntityWithCachedCollections();
        }
        return ap_ViewModel.ap_SystemEntity;
      }
    }

    /// <summary>
    /// Uses the system entity's applications when that list has at least one entry. Otherwise it
    /// asks the service for the system's applications and modules with the security token, and
    /// keeps only those whose EnableForWeb is true. The web filter applies only on the service
    /// path.
    /// </summary>
    public ObservableCollection<AB_ApplicationEntity> ap_Applications
    {
      get
      {
        if (_Applications == null)
        {
          if (ap_SystemEntity.Applications != null && ap_SystemEntity.Applications.Count > 0)
          {
            _Applications = ap_SystemEntity.Applications;
          }
          else
          {
            var o = new AB_SelectAppsAndModsInputArgs(_systemNumber) { ap_SecurityToken = _securityToken };
            var r = _fvm.am_SelectApplicationAndModulesforNav(o, false);
            _Applications = r.ap_RecordSet.Where(ae => ae.EnableForWeb == true).am_ToObservable();
          }
        }
        return _Applications;
      }
    }

    /// <summary>
    /// Flattens the navigator modules of all applications. A module needs both
    /// ShowInNavigatorForApp and EnableForWeb set to true, and one equal to a module already
    /// collected from an earlier application is skipped, so a module shared by two applications is
    /// listed once. The result is sorted by DisplaySequence and kept until am_ReloadAppsAndModules.
    /// </summary>
    public List<AB_ModuleEntity> ap_NavigatorModules
    {
      get
      {
        if (_NavigatorModules == null)
        {
          var modules = new List<AB_ModuleEntity>();
          foreach (var app in ap_Applications)
          {
            modules.AddRange(app.Modules.Where(m => m.ShowInNavigatorForApp == true && m.EnableForWeb == true && !modules.Contains(m)));
          }
          _NavigatorModules = modules.OrderBy(me => me.DisplaySequence).ToList();
        }
        return _NavigatorModules;
      }
    }

    /// <summary>
    /// Returns the first navigator module, in DisplaySequence order, whose namespace has an MVC
    /// module controller, or null when none has one. Nothing is cached, so the controller check
    /// runs on every read.
    /// </summary>
    public AB_ModuleEntity ap_DefaultModule
    {
      get
      {
        return ap_NavigatorModules.Where(me => AB_MvcApplication.am_ModuleControllerExists(me.Namespace, true)).FirstOrDefault();
      }
    }

    public OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ApplicationEntity am_GetApplicationBySelector(string selector, IEnumerable<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ApplicationEntity> applications = null)
    {
      // Falls back from the passed list to the system entity's Applications and then to
      // ap_Applications. An empty but non-null system list is used as it is; ap_Applications is
      // reached only when that list is null.
      applications = applications ?? ap_SystemEntity.Applications ?? ap_Applications;
      return am_GetApplicationBySelector(applications, selector);
    }

    public static OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ApplicationEntity am_GetApplicationBySelector(IEnumerable<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ApplicationEntity> applications, string selector)
    {
      // Only the first '/'-separated segment is compared with ApplicationName, using exact,
      // case-sensitive equality. For "Sales/Orders" it looks for the application "Sales" and
      // returns null when none matches.
      string[] selectorParts = selector.Split(new[] { '/' });
      AB_ApplicationEntity app = applications.FirstOrDefault(app2 => app2.ApplicationName == selectorParts[0]);
      return app;
    }

    public OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleEntity am_GetModuleBySelector(string selector, IEnumerable<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ApplicationEntity> applications = null)
    {
      // Walks a path of the form App/A/B. The first segment picks the application, and each later
      // segment must name a module of that application whose parent is the module found one step
      // before, starting from a module with no parent. For App/A/B, A must have a null
      // ParentModuleNumber and B must have A's ModuleNumber as its parent; the last module found
      // is then fetched again by its number.
      applications = applications ?? ap_SystemEntity.Applications ?? ap_Applications;
      string[] selectorParts = selector.Split(new[] { '/' });
      var app = am_GetApplicationBySelector(selector, applications);
      // An unknown application or path segment throws ArgumentException naming the missing part,
      // unlike the by-number lookups, which return null.
      if (app == null) 
        throw new ArgumentException("Can't find " + selectorParts[0] + " application in " + selector);

      // Every level is searched in the application's flat module list; only the parent-number test
      // ties each segment to the one before it.
      var modulesForChildTraversal = app.Modules.ToList(); // start out recursiving at app root

      int? currentRootNum = null;
      for (var i = 1; i < selectorParts.Count(); i++) // Start at 1 because we want to traverse through the app but not assign it 
      {
        var module = modulesForChildTraversal.FirstOrDefault(m => m.ModuleName == selectorParts[i] && m.ParentModuleNumber == currentRootNum);
        if (module == null) 
          throw new ArgumentException("Can't find " + selectorParts[i] + " module in " + selector);

        currentRootNum = module.ModuleNumber;
      }
      // A selector holding only the application segment never enters the loop, so it returns null.
      return currentRootNum.HasValue ? am_GetModuleByModuleNumber(currentRootNum.Value) : null;
    }

    public AB_BootstrapCarouselNavigator am_BootstrapCarouselNavigatorModel(string rootSelector)
    {
      // Both navigator models are built from the root modules that AB_NavigatorModuleTree gives
      // for the root selector.
      var tree = new AB_NavigatorModuleTree(rootSelector);
      return new AB_BootstrapCarouselNavigator(tree.RootModules);
    }
    public OBMERA.Core.MVC.Base.Models.NavigatorControls.AB_BootstrapSliderCarouselNavigator am_BootstrapSliderCarouselNavigatorModel(string rootSelector)
    {
      var tree = new AB_NavigatorModuleTree(rootSelector);
      return new AB_BootstrapSliderCarouselNavigator(tree.RootModules);
    }

    /// <summary>
    /// Will return null if module doesn't exist.
    /// Module cannot be null in other calls - it will throw exception if it is, but this one
    /// can return null and it will be expected, so no exception.
    /// </summary>
    /// <param name="moduleName"></param>
    /// <returns></returns>
    public AB_ModuleEntity am_GetModuleByModuleName(string moduleName)
    {
      // Searches only the navigator modules, which are web-enabled and shown in the navigator,
      // using case-sensitive string equality. Modules outside that list are not found here, unlike
      // with am_GetModuleByModuleNumber.
      return ap_NavigatorModules.FirstOrDefault(m => m.ModuleName.Equals(moduleName));
    }

    /// <summary>
    /// Will return null if module doesn't exist.
    /// Module cannot be null in other calls - it will throw exception if it is, but this one
    /// can return null and it will be expected, so no exception.
    /// This function may be called by other services and may benefit from a filtering parameter for ModuleDomain
    /// </summary>
    /// <param name="moduleNumber"></param>
    /// <returns></returns>
    public AB_ModuleEntity am_GetModuleByModuleNumber(int moduleNumber)
    {
      // Searches the navigator list first and then the system entity's full ModuleCollection, so a
      // module hidden from the navigator can still be found by number.
      var result = ap_NavigatorModules.FirstOrDefault(m => m.ModuleNumber == moduleNumber);
      lock (ap_SystemEntity) // Lock may be unnecessary if only reading, especially after preload.  Leave it just in case
      {
        if (result == null && ap_SystemEntity != null && ap_SystemEntity.ModuleCollection != null)
          result = ap_SystemEntity.ModuleCollection.FirstOrDefault(m => m.ModuleNumber == moduleNumber);
      }
      return result;
    }

    public AB_ModuleEntity am_GetModuleByModuleNumber(string moduleNumber)
    {
      if (string.IsNullOrWhiteSpace(moduleNumber)) return null;
      // Convert.ToInt32 throws FormatException for non-numeric text; only null or whitespace gives
      // null.
      return am_GetModuleByModuleNumber(Convert.ToInt32(moduleNumber));
    }

    public bool? am_GetIsModuleEnabledForWebByDataEntityNamespace(string dataEntityNamespace)
    {
      // Returns one of three values. Null means no module in the collection carries assembly
      // extensions, so the answer cannot be known. False means no module matches the namespace or
      // its EnableForWeb is not true, and true covers every other case.
      if (!ap_SystemEntity.ModuleCollection.Any(me => me.AssemblyExtensions != null))
      {
        return null;
      }
      var module = am_GetModuleByDataEntityNamespace(dataEntityNamespace);
      return module != null && module.EnableForWeb == true;

    }

    /// <summary>
    /// Looks up the entity in the module developer extensions and returns the module matching the namespace of the entity provided
    /// </summary>
    /// <param name="dataEntityNamespace"></param>
    /// <returns></returns>
    public AB_ModuleEntity am_GetModuleByDataEntityNamespace(string dataEntityNamespace)
    {
      // With no assembly extensions loaded the namespace cannot be matched, so a warning is traced
      // and null is returned.
      if (!ap_SystemEntity.ModuleCollection.Any(me => me.AssemblyExtensions != null))
      {
        Trace.TraceWarning("Assembly info not available in Framework Data for " + dataEntityNamespace);
        return null;
      }

      // The first module that owns an extension tagged NORSAVAN.ENTITY with a namespace exactly
      // equal to the given one is returned.
      var module = ap_SystemEntity.ModuleCollection.Where(me => me.AssemblyExtensions.Any(aee => aee.AssemblyTag == "NORSAVAN.ENTITY" && aee.Namespace == dataEntityNamespace)).FirstOrDefault();

      return module;
    }

    /// <summary>
    /// Determines if database table enables audit stamps
    /// </summary>
    /// <param name="module"></param>
    /// <returns></returns>
    public bool am_ModuleHasAuditStamps(AB_ModuleEntity module)
    {
      return true;
    }


    /// <summary>
    /// Checks if the module has a UI portion on the webclient.
    /// </summary>
    /// <param name="nameSpace"></param>
    /// <returns></returns>
    public bool am_HasModuleController(string nameSpace)
    {
      return AB_MvcApplication.am_ModuleControllerExists(nameSpace, true);
    }

    /// <summary>
    /// Gets list of subbrowsers for a specific module number
    /// </summary>
    /// <param name="moduleNumber"></param>
    /// <returns></returns>
    public List<AB_StandardBaseInterfaceEntity> am_GetSubBrowsersForModuleNumber(int moduleNumber)
    {
      // Returns the sub-browsers in the order they were collected. The first request for a module
      // number runs am_LookupViewsFor, which also fills that module's drop-down views and default
      // view.
      if (!_subBrowsers.TryGetValue(moduleNumber, out Dictionary<int, AB_StandardBaseInterfaceEntity> sbs))
      {
        am_LookupViewsFor(am_GetModuleByModuleNumber(moduleNumber));
        _subBrowsers.TryGetValue(moduleNumber, out sbs);
      }
      // An empty list covers both an unknown module and a module whose EnableForWeb is not true,
      // because am_LookupViewsFor stores the sub-browser dictionary only for web-enabled modules.
      // Such modules are looked up again on every call.
      if (sbs == null || !_subBrowserSequence.TryGetValue(moduleNumber, out List<int> sbSequence))
        return new List<AB_StandardBaseInterfaceEntity>();
      // The sequence list gives the order, and each number finds its entry in the module's
      // dictionary.
      return sbSequence.Select(num => sbs[num]).ToList();
    }

    /// <summary>
    /// Gets list of subbrowsers for a specific module number
    /// </summary>
    /// <param name="moduleNumber"></param>
    /// <returns></returns>
    public List<AB_StandardBaseInterfaceEntity> am_GetSubBrowsersForModuleNumber(string moduleNumber)
    {
      if (string.IsNullOrWhiteSpace(moduleNumber)) return null;
      return am_GetSubBrowsersForModuleNumber(Convert.ToInt32(moduleNumber));
    }

    /// <summary>
    /// Looks up sub-browsers from CDAL for a given explorer.  Call to this funciton donot need to be thread safe i.e. lock()
    /// The only state updated is the browser models list which are then used for cacheing.
    /// </summary>
    /// <param name="explorer"></param>
    /// <returns></returns>
    private List<AB_StandardBaseInterfaceEntity> am_LookupSubBrowsers(AB_ModuleExplorerEntity explorer, AB_ModuleEntity module)
    {
      
      // Fetches the sub-browser interface rows for the explorer's ContentWindowComponent and sorts
      // them by DisplaySequence. Missing images are filled in: a row keeps its own Image, or else
      // takes the Image of the module with its ModuleNumber, or else gets "Default". An explorer
      // with no content window component has no sub-browsers.
      if (string.IsNullOrWhiteSpace(explorer.ContentWindowComponent))
          return new List<AB_StandardBaseInterfaceEntity>();

      var getSbInterf = new AB_SelectSbInterfaceInputArgs(explorer.ContentWindowComponent, "", module);
      var subBrowsers = _fvm.am_SelectStandardBaseInterface(getSbInterf);

      var browsers = subBrowsers.ap_RecordSet.OrderBy(sb => sb.DisplaySequence).ToList();

      // ToDictionary needs unique ModuleNumber values in ModuleCollection; a duplicate number
      // throws ArgumentException.
      var mods = ap_SystemEntity.ModuleCollection.ToDictionary(m => m.ModuleNumber);
      foreach (var sb in browsers)
      {
        if (!string.IsNullOrWhiteSpace(sb.Image))
          continue;

        if (mods.TryGetValue(sb.ModuleNumber, out AB_ModuleEntity mod))
        {
          sb.Image = mod.Image;
        }

        if (string.IsNullOrWhiteSpace(sb.Image))
          sb.Image = "Default";
      }

      return browsers.ToList();
    }

    public AB_ModuleExplorerEntity am_GetDefaultModuleExplorerForModule(AB_ModuleEntity module)
    {
      // Picks the explorer whose ModuleExplorerCommandID equals the module's DefaultCommandID and
      // caches it per module number, null included, so a module with no matching explorer is not
      // searched again.
      if (!_defaultModuleExplorerEntities.ContainsKey(module.ModuleNumber))
      {
        var me = module.ModuleExplorers.FirstOrDefault(meTemp => meTemp.ModuleExplorerCommandID == module.DefaultCommandID);
        _defaultModuleExplorerEntities.Add(module.ModuleNumber, me);
      }
      return _defaultModuleExplorerEntities[module.ModuleNumber];
    }

    /// <summary>
    /// Get default view (specified as such) for given module
    /// </summary>
    /// <param name="moduleNumber">Module number to look up default for</param>
    /// <returns></returns>
    public AB_ModuleExplorerViewEntity am_GetDefaultViewForModuleNumber(int moduleNumber)
    {
      // Loads lazily like the other per-module getters: a miss runs am_LookupViewsFor and the
      // cache is read again. Null means the module is unknown or its default explorer has no
      // default view without a ReferenceExtension.
      if (!_defaultViews.TryGetValue(moduleNumber, out AB_ModuleExplorerViewEntity defaultModEView))
      {
        am_LookupViewsFor(am_GetModuleByModuleNumber(moduleNumber));
        _defaultViews.TryGetValue(moduleNumber, out defaultModEView);
      }
      return defaultModEView;
    }

    public AB_ModuleExplorerViewEntity am_GetDefaultViewForModuleNumber(string moduleNumber)
    {
      if (string.IsNullOrWhiteSpace(moduleNumber)) return null;
      return am_GetDefaultViewForModuleNumber(Convert.ToInt32(moduleNumber));
    }

    /// <summary>
    /// Get list of views with descriptions used in navigator, drop-down the top search and modulauthor/views
    /// </summary>
    /// <param name="moduleNumber">Required module number to look up</param>
    /// <returns></returns>
    public IEnumerable<AB_ViewOption> am_GetViewsForModuleNumber(int moduleNumber)
    {
      // Lazy load the view names with description
      if (!_dropDownViews.ContainsKey(moduleNumber))
      {
        // For any module that am_GetModuleByModuleNumber finds, am_LookupViewsFor adds a list
        // here, possibly empty. That means null is returned only for an unknown module number.
        am_LookupViewsFor(am_GetModuleByModuleNumber(moduleNumber));
      }

      if (_dropDownViews.ContainsKey(moduleNumber))
        return _dropDownViews[moduleNumber];

      return null;
    }

    public AB_ViewOption am_GetView(string viewName, int moduleNumber)
    {
      // Lazy load the view names with description
      if (!_dropDownViews.ContainsKey(moduleNumber))
      {
        // The view is matched by exact ViewName among the module's drop-down options. Views with a
        // ReferenceExtension were never added there, so they cannot be found this way.
        am_LookupViewsFor(am_GetModuleByModuleNumber(moduleNumber));
      }

      if (_dropDownViews.ContainsKey(moduleNumber))
        return _dropDownViews[moduleNumber].FirstOrDefault(o => o.ap_ModuleExplorerViewEntity.ViewName == viewName);

      return null;
    }

    public AB_ViewOption am_GetView(string viewName, string moduleNumber)
    {
      if (string.IsNullOrWhiteSpace(moduleNumber)) return null;
      // Unlike the other string overloads, non-numeric text gives null through TryParse instead of
      // throwing.
      if (int.TryParse(moduleNumber, out int i))
        return am_GetView(viewName, Convert.ToInt32(moduleNumber));

      return null;
    }

    public IEnumerable<AB_ViewOption> am_GetViewsForModuleNumber(string moduleNumber)
    {
      if (string.IsNullOrWhiteSpace(moduleNumber)) return null;
      // Non-numeric text makes Convert.ToInt32 throw FormatException.
      return am_GetViewsForModuleNumber(Convert.ToInt32(moduleNumber));
    }

    /// <summary>
    /// Sub-functionallity that looks up a module for view and sub-broswer assocations
    /// </summary>
    /// <param name="module">Full module for which to lookup view and sub-browser associations</param>
    private void am_LookupViewsFor(AB_ModuleEntity module)
    {
      // Fills three caches for one module in a single pass over its explorers: drop-down view
      // options from every explorer, de-duplicated sub-browsers in first-seen order, and the
      // default view from the explorer chosen by DefaultCommandID. An unknown module returns here
      // and leaves every cache untouched, so callers get their empty or null result and try again
      // on the next call.
      if (module == null) return;

      // Initialize the cached views
      if (!_dropDownViews.TryGetValue(module.ModuleNumber, out List<AB_ViewOption> viewsForModules))
      {
        viewsForModules = new List<AB_ViewOption>();
        _dropDownViews.Add(module.ModuleNumber, viewsForModules);
      }

      // Look for default view and Sub browsers too for the default command bar.
      var defaultModExp = am_GetDefaultModuleExplorerForModule(module);

      // Each explorer contributes its views and its sub-browsers. If the explorer has no views
      // yet, they are first fetched from the service.
      foreach (var modExp in module.ModuleExplorers)
      {
        // Make sure we have views not just navigator type
        if (modExp.ModuleExplorerViews.Count == 0)
          am_LookupModuleExplorerViews(modExp);

        // Initialize the cached sub-browers
        if (!_subBrowsers.TryGetValue(module.ModuleNumber, out Dictionary<int, AB_StandardBaseInterfaceEntity> sbs))
        {
          sbs = new Dictionary<int, AB_StandardBaseInterfaceEntity>();
          // A module not enabled for the web never gets a cached sub-browser dictionary, which is
          // why am_GetSubBrowsersForModuleNumber returns an empty list for it.
          if (module.EnableForWeb == true)
            _subBrowsers.Add(module.ModuleNumber, sbs);
        }

        // Initialize the cached sub-browser sequence
        if (!_subBrowserSequence.TryGetValue(module.ModuleNumber, out List<int> sbSequence))
        {
          sbSequence = new List<int>();
          _subBrowserSequence.Add(module.ModuleNumber, sbSequence);
        }

        var sbBrowsers = am_LookupSubBrowsers(modExp, module);

        foreach (var sbModuleEntity in sbBrowsers)
        {
          // Sub-browsers whose module cannot be found are dropped; the EnableForWeb test below
          // excludes only a false value.
          AB_ModuleEntity subBrowserEntity = am_GetModuleByModuleNumber(sbModuleEntity.ModuleNumber);
          if (subBrowserEntity == null)
            continue;

          if (subBrowserEntity.EnableForWeb == false)
            continue;

          var key = sbModuleEntity.ModuleNumber;
          // A duplicate is traced and skipped, so the first explorer to list a sub-browser fixes
          // its place in the sequence.
          if (sbs.ContainsKey(key))
          {
            Trace.WriteLine("Repeated subbrowser " + sbModuleEntity.ModuleNumber + " in explorer " + modExp.ModuleExplorerName + " for module "
              + module.Namespace + " (" + module.ModuleNumber + ")");
            continue;
          }

          sbs.Add(key, sbModuleEntity);
          sbSequence.Add(key);
        }

        // Views are taken in DisplaySequence order, so when the default explorer marks several
        // views as DefaultView, the first one becomes the module's default view.
        foreach (var meView in modExp.ModuleExplorerViews.OrderBy(v => v.DisplaySequence))
        {
          AB_ViewOption vo = new AB_ViewOption
          {
            Content = meView.ViewDescription,
            DataContext = meView.ViewName,
            IsSelected = meView.DefaultView,
            ap_ModuleExplorerViewEntity = meView
          };

          // Views with a ReferenceExtension are left out of both the drop-down list and the choice
          // of default view.
          if (string.IsNullOrWhiteSpace(meView.ReferenceExtension))
          {
            viewsForModules.Add(vo);

            // The explorer is compared by reference with the one from
            // am_GetDefaultModuleExplorerForModule, and the ContainsKey test keeps the first
            // default found.
            if (modExp == defaultModExp && meView.DefaultView && !_defaultViews.ContainsKey(module.ModuleNumber))
            {
              _defaultViews.Add(module.ModuleNumber, meView);
            }
          }
        }
      }
    }

    /// <summary>
    /// Gets the views and stores them on the explorers.
    /// Must be thread safe!
    /// </summary>
    /// <param name="explorer"></param>
    private void am_LookupModuleExplorerViews(AB_ModuleExplorerEntity explorer)
    {
      // Fetches the views for the explorer's ExplorerBarComponent and appends them to the
      // explorer's own collection, so later lookups on that explorer find them without another
      // service call. Any return code other than "OK" adds nothing, so the collection stays empty
      // and the fetch is tried again next time.
      var viewArgs = new AB_SelectModExpViewsInputArgs(explorer, explorer.ExplorerBarComponent) { };

      var viewsReturn = _fvm.am_SelectModuleExplorerViews(viewArgs);
      if (viewsReturn.ap_ReturnCode == "OK")
      {
        lock (explorer)
        {
          foreach (AB_ModuleExplorerViewEntity view in viewsReturn.ap_RecordSet)
            explorer.ModuleExplorerViews.Add(view);
        }
      }
    }

    public AB_StaticWebContentEntity am_GetStaticWebContentForModuleName(string moduleName)
    {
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
      if (string.IsNullOrWhiteSpace(moduleNumber)) return null;
      return am_GetStaticWebContentForModuleNumber(Convert.ToInt32(moduleNumber));
    }

    /// <summary>
    /// Assumes that ap_AllModules has already been loaded into the system
    /// </summary>
    /// <param name="module"></param>
    /// <returns></returns>
    public AB_StaticWebContentEntity am_GetStaticWebContentForModule(AB_ModuleEntity module)
    {
      // Returns null when the module is null, when its explorer component attributes are not
      // static web content attributes, or when no WebContentID is set.
      if (module == null) return null;
      if (!(module.ap_ExplorerComponentAttributes is AB_StaticWebContentAttributes swcAttrib) || swcAttrib.WebContentID == null)
        return null;
      var retArg = ap_ViewModel.am_SelectStaticWebContentService(new AB_SelectStaticWebContentInputArgs(swcAttrib.WebContentID.Value, true, 1));
      // The first record is returned only when the call reports OK and at least one record came
      // back; otherwise the result is null.
      return retArg.ap_ReturnCode == AB_ReturnCodes.OK.ToString() && retArg.ap_RecordSet.Count > 0 ? retArg.ap_RecordSet[0] : null;
    }

    public ObservableCollection<PropCodeValueEntity> am_PropertyCodeValues(string propertyCodeTable)
    {
      // Resolves the table code to its PropertyCodeTableID with one select, then loads that
      // table's values. An error return from this select throws through ThrowIfError, and the ID
      // is read from the first output record.
      var retArgs = new PropCodeTableViewModel().am_Select(new AB_SelectInputArgs<PropCodeTableEntity>(
        new PropCodeTableEntity { 
          PropertyCodeTable = propertyCodeTable }));
      AB_ServiceMethodException.ThrowIfError(retArgs);

      var entity = new PropCodeValueEntity
      {
        PropertyCodeTableID = (retArgs.ap_OutputRecords[0] as PropCodeTableEntity).PropertyCodeTableID
      };
      return am_PropertyCodeValues(entity);
    }

    public ObservableCollection<PropCodeValueEntity> am_PropertyCodeValues(int propertyCodeTableID)
    {
      var entity = new PropCodeValueEntity { PropertyCodeTableID = propertyCodeTableID };
      return am_PropertyCodeValues(entity);
    }
    
    public ObservableCollection<PropCodeValueEntity> am_PropertyCodeValues(PropCodeValueEntity entity)
    {
      // The values come back sorted by DefaultDisplaySequence in a new observable collection. If
      // the output records are not an ObservableCollection<PropCodeValueEntity>, the result is
      // null rather than an exception.
      var retArgs = new PropCodeValueViewModel().am_Select(new AB_SelectInputArgs<PropCodeValueEntity>(entity));
      AB_ServiceMethodException.ThrowIfError(retArgs, null, AB_ServiceMethodException.ErrorTypeFlags.RecordsetNullOrZero);
      var ret = retArgs.ap_OutputRecords as ObservableCollection<PropCodeValueEntity>;
      return ret == null 
        ? null 
        : ret.OrderBy(ent => ent.DefaultDisplaySequence).am_ToObservable();
    }

    public ObservableCollection<AB_CommandBarEntity> am_GetCommandBars(int moduleNumber, string commandBarLocation, bool selectCommandBarsForAllLocations = false)
    {
      var module = am_GetModuleByModuleNumber(moduleNumber);
      // An unknown module number returns null before the session is touched.
      if (module == null) return null;
      return am_GetCommandBars(module, commandBarLocation, selectCommandBarsForAllLocations);
    }


    public ObservableCollection<AB_CommandBarEntity> am_GetCommandBars(AB_ModuleEntity moduleEntity, string commandBarLocation, bool selectCommandBarsForAllLocations = false)
    {
      // Caches in the session at two levels. Per system, module, location and flag, it stores the
      // list of CommandBarNumbers the service returned; per system, it stores one shared pool of
      // command bar entities. For system 1, module 20, location "DETAIL" and the flag false, the
      // key is "_am_GetCommandBars:1:20:DETAIL:False". HttpContext.Current and its Session must be
      // present.
      var sessionKey = string.Format("_am_GetCommandBars:{0}:{1}:{2}:{3}", _systemNumber, moduleEntity.ModuleNumber, commandBarLocation, selectCommandBarsForAllLocations);
      var cachedCommandBarIDs = HttpContext.Current.Session[sessionKey] as List<int>;
      var cachedCommandBarEntities = HttpContext.Current.Session[string.Format("_am_GetCommandBars:{0}", _systemNumber)] as ObservableCollection<AB_CommandBarEntity>;
      if (cachedCommandBarIDs != null)
      {
        // A repeated key is answered by filtering the pool with the cached numbers, without a
        // service call. If the ID list is cached but the pool is gone from the session, the result
        // is null.
        return cachedCommandBarEntities != null ? cachedCommandBarEntities.Where(cbe => cachedCommandBarIDs.Contains((int)cbe.CommandBarNumber)).am_ToObservable() : null;
      }

      var selectCommandbarsArgs = new AB_SelectModuleCommandBarsInputArgs(moduleEntity, _systemNumber, moduleEntity.ModuleNumber, commandBarLocation) { ap_SelectCommandBarsForAllLocations = selectCommandBarsForAllLocations};
      var retArgs = _fvm.am_SelectModuleCommandBars(selectCommandbarsArgs);
      // Only bars whose CommandBarLocation equals the requested location are kept, even when all
      // locations were selected. A non-OK return gives null, and nothing is cached.
      var commandBarEntities = retArgs.ap_ReturnCode.Equals("OK") ? retArgs.ap_RecordSet.Where(cbe => cbe.CommandBarLocation == commandBarLocation).am_ToObservable() : null;
      if (commandBarEntities == null)
        return null;
      // The ID list is stored even when it is empty, so a module with no bars for that location is
      // not queried again.
      HttpContext.Current.Session[sessionKey] = commandBarEntities.Select(cbe => (int)cbe.CommandBarNumber).ToList();

      // The pool entry is written back only when it was created here or gained bars whose
      // CommandBarNumber it did not already hold.
      var appendCbeEntities = false;
      if (cachedCommandBarEntities == null)
      {
        appendCbeEntities = true;
        cachedCommandBarEntities = commandBarEntities;

      }
      else
      {
        // Add to cachecommandbarEntities the new ones in commandBarEntities if new ones came up
        foreach (var cbe in commandBarEntities)
        {
          if (!cachedCommandBarEntities.Any(c => c.CommandBarNumber == cbe.CommandBarNumber))
          {
            cachedCommandBarEntities.Add(cbe);
            appendCbeEntities = true;
          }
        }
      }
      if (appendCbeEntities)
        HttpContext.Current.Session[string.Format("_am_GetCommandBars:{0}", _systemNumber)] = cachedCommandBarEntities;

      // The freshly fetched collection is returned, not the pooled objects.
      return commandBarEntities;
    }


    

    public enum CommandBarLocations
    {
      SYSTEM,
      SUBMODULE,
      SEARCH,
      DETAIL,
      DrabeVikModExp
    }
    #endregion

    #region Accelerator favorites

    public AB_NavigatorFavoritesModel ap_NavigatorFavorites
    {
      get
      {
        // Favorites are kept per session and rebuilt from the service when missing or older than
        // 300 minutes (5 * 60), measured in UTC from ap_CreateDate. With no HttpContext or session
        // the getter returns null and nothing is cached.
        if (HttpContext.Current == null || HttpContext.Current.Session == null)
          return null;

        var ret = HttpContext.Current.Session["AB_FrameworkHelper.ap_NavigatorFavorites"] as AB_NavigatorFavoritesModel;
        if (ret != null && DateTime.UtcNow.CompareTo(ret.ap_CreateDate.AddMinutes(5 * 60)) < 0)
          return ret;

        ret = new AB_NavigatorFavoritesModel
        {
          ap_Modules = new List<AB_ModuleEntity>(),
          ap_CreateDate = DateTime.UtcNow
        };
        var args = new AB_NavigatorFavoritesInputArgs
        {
          ap_UserID = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName,
          ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber
        };
        // The model is stored even when the call fails or returns nothing, so the service is not
        // asked again until the five hours pass or the cache is cleared.
        AB_NavigatorFavoritesReturnArgs argsRet = _fvm.am_SelectNavigatorFavorites(args);

        if (argsRet != null && argsRet.ap_ReturnCode == "OK")
        {
          // Each favorite row, in ap_SequenceNumber order, is mapped to the module in
          // _fvm.ap_AllModules with the same application, system and module numbers. Rows with no
          // such module are dropped.
          ret.ap_Modules.AddRange(argsRet.ap_RecordSet.OrderBy(o => o.ap_SequenceNumber).
            Select(favorites =>
            _fvm.ap_AllModules.FirstOrDefault(o => o.ApplicationNumber == favorites.ap_ApplicationNumber
              && o.SystemNumber == favorites.ap_SystemNumber && o.ModuleNumber == favorites.ap_ModuleNumber)).Where(m => m != null));
        }
        HttpContext.Current.Session["AB_FrameworkHelper.ap_NavigatorFavorites"] = ret;
        return ret;
      }
      private set
      {
        // Always clear the cache
        if (HttpContext.Current != null && HttpContext.Current.Session != null)
          HttpContext.Current.Session["AB_FrameworkHelper.ap_NavigatorFavorites"] = value;
      }
    }

    public bool am_AddNavigatorFavorites(int application, int module)
    {
      // Returns true without a service call when the pair is already a favorite. After an insert
      // the cache is cleared whatever the return code, and the result reports whether the insert
      // returned OK.
      if (am_IsNavigatorFavorite(application, module))
        return true;

      var args = new AB_NavigatorFavoritesInputArgs
      {
        ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
        ap_ApplicationNumber = application,
        ap_ModuleNumber = module,
        ap_UserID = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName
      };
      AB_NavigatorFavoritesReturnArgs argsRet = _fvm.am_InsertNavigatorFavorites(args);
      ap_NavigatorFavorites = null;

      return argsRet != null && argsRet.ap_ReturnCode == "OK";
    }

    public bool am_DeleteNavigatorFavorites(int application, int module)
    {
      var fav = ap_NavigatorFavorites;

      // Deleting a pair that is not a favorite counts as success and makes no service call;
      // otherwise the cache is cleared after the delete.
      if (!am_IsNavigatorFavorite(application, module))
        return true;

      var args = new AB_NavigatorFavoritesInputArgs
      {
        ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
        ap_ApplicationNumber = application,
        ap_ModuleNumber = module,
        ap_UserID = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName
      };
      AB_NavigatorFavoritesReturnArgs argsRet = _fvm.am_DeleteNavigatorFavorites(args);
      ap_NavigatorFavorites = null;

      return argsRet != null && argsRet.ap_ReturnCode == "OK";
    }

    public bool am_IsNavigatorFavorite(int application, int module)
    {
      // Returns false when there is no session. Otherwise it checks the cached favorites by
      // application and module number, and reading them may load them from the service.
      var fav = ap_NavigatorFavorites;
      if (fav == null)
        return false;

      return ap_NavigatorFavorites.ap_Modules.Any(o => o.ApplicationNumber == application && o.ModuleNumber == module);
    }

    public bool am_IsNavigatorFavorite(AB_ModuleEntity moduleEntity)
    {
      return am_IsNavigatorFavorite(moduleEntity.ApplicationNumber, moduleEntity.ModuleNumber);
    }
    #endregion

    #region Accelerator recently used modules

    public AB_NavigatorRecentModel ap_NavigatorRecent
    {
      get
      {
        // Uses the same session caching as ap_NavigatorFavorites, with its own key and the same
        // 300-minute lifetime, to hold the user's recently used modules.
        if (HttpContext.Current == null || HttpContext.Current.Session == null)
          return null;

        var ret = HttpContext.Current.Session["AB_FrameworkHelper.ap_NavigatorRecent"] as AB_NavigatorRecentModel;
        if (ret != null && DateTime.UtcNow.CompareTo(ret.ap_CreateDate.AddMinutes(5 * 60)) < 0)
          return ret;

        ret = new AB_NavigatorRecentModel
        {
          ap_Modules = new List<AB_ModuleEntity>(),
          ap_CreateDate = DateTime.UtcNow
        };
        var args = new AB_NavigatorRecentInputArgs
        {
          ap_UserID = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName,
          ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber
        };
        AB_NavigatorRecentReturnArgs argsRet = _fvm.am_SelectNavigatorRecent(args);

        if (argsRet != null && argsRet.ap_ReturnCode == "OK")
        {
          ret.ap_Modules.AddRange(argsRet.ap_RecordSet.OrderBy(o => o.ap_SequenceNumber).
            Select(favorites =>
            _fvm.ap_AllModules.FirstOrDefault(o => o.ApplicationNumber == favorites.ap_ApplicationNumber
              && o.SystemNumber == favorites.ap_SystemNumber && o.ModuleNumber == favorites.ap_ModuleNumber)).Where(m => m != null));
        }
        HttpContext.Current.Session["AB_FrameworkHelper.ap_NavigatorRecent"] = ret;
        return ret;
      }
      private set
      {
        // Assigning null clears the cached list so the next read reloads it.
        HttpContext.Current.Session["AB_FrameworkHelper.ap_NavigatorRecent"] = value;
      }
    }

    public bool am_AddNavigatorRecent(int application, int module)
    {
      var rct = ap_NavigatorRecent;

      // If the last module in the list is the same as what we are adding, we are done
      if (rct != null && rct.ap_Modules.Count > 0 && rct.ap_Modules.Last().ApplicationNumber == application
         && rct.ap_Modules.Last().ModuleNumber == module)
      {
        return true;
      }

      var args = new AB_NavigatorRecentInputArgs
      {
        ap_SystemNumber = AB_DataPropertyController.ap_SystemNumber,
        ap_ApplicationNumber = application,
        ap_ModuleNumber = module,
        ap_UserID = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName
      };

      var argsRet = _fvm.am_InsertNavigatorRecent(args);
      ap_NavigatorRecent = null;

      return argsRet != null && argsRet.ap_ReturnCode == "OK";
    }

    
    #endregion

    #region History tracking for accelerator
    public List<AB_HistoryEntity> am_FetchHistory(AB_SearchMethods searchMethod, string pagingEntityKey, int rpp = 15)
    {
      // Returns one page of at most rpp rows from the current user's history for the system,
      // newest first by LastVisitedDate and then by LastVisitedTime. User names are upper-cased
      // here and in am_AddHistory and am_PurgeHistory, so all three use the same form of the name.
      var entity = new AB_HistoryEntity 
      { 
        UserName = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper(), 
        SystemNumber = AB_DataPropertyController.ap_SystemNumber 
      };
      // The seed entity carries the paging position. A non-blank key is parsed into its key
      // properties, while a blank key leaves the seed empty.
      var seedEntity = new AB_HistoryEntity { ap_UniqueKey = pagingEntityKey };
      if (!string.IsNullOrWhiteSpace(pagingEntityKey))
        seedEntity.am_ParseUniqueKeyIntoProperties();

      AB_SelectInputArgs<AB_HistoryEntity> selectArgs;
      
      // Need to use the search entity below to ensure page number is respected
      if (searchMethod == AB_SearchMethods.ExecuteQuery && searchMethod == AB_SearchMethods.ExecuteQueryOnLastSearch)
        selectArgs = AB_SelectInputArgs.am_CreateGenericSelectInputArgs("FWHS", AB_SearchMethods.ExecuteQuery, entity, rpp, false) as AB_SelectInputArgs<AB_HistoryEntity>;
      else
        selectArgs = new AB_SelectInputArgs<AB_HistoryEntity>("FWHS", searchMethod, seedEntity, entity.am_BuildDefaultQuery(), rpp, false);

      var retArgs = _fvm.am_SelectHistoryService(selectArgs);

      // A null or "ER" result gives an empty list rather than null.
      if (retArgs == null || retArgs.ap_ReturnCode == "ER")
        return new List<AB_HistoryEntity>();

      var returnItems = retArgs.ap_RecordSet.OrderByDescending(o => o.LastVisitedDate).ThenByDescending(o => o.LastVisitedTime).ToList();
      return returnItems;
    }

    public void am_AddHistory(AB_ModuleEntity ModEntity, AB_BusinessObjectEntityBase OpenedEntity)
    {
      try
      {
        // Records a visit to a record in a module. A null entity is ignored, and any exception
        // from building or inserting the history row is swallowed, so the caller's request goes
        // on.
        if (OpenedEntity == null)
          return;

        string detailType = AB_MvcApplication.am_GetModuleDetailType(ModEntity.ModuleNumber);
        // Local time is split into a date and a time of day, and am_FetchHistory sorts on them in
        // that order.
        DateTime thisMoment = DateTime.Now;
        var historyEntity = new AB_HistoryEntity
        {
          LastVisitedTime = thisMoment.TimeOfDay,
          LastVisitedDate = thisMoment.Date,
          UserName = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper(),
          SystemNumber = AB_DataPropertyController.ap_SystemNumber,
          ModuleNumber = ModEntity.ModuleNumber,
          ApplicationNumber = ModEntity.ApplicationNumber,
          FileObjectName = OpenedEntity.ap_UniqueName,
          FileObjectKey = OpenedEntity.ap_UniqueKey,
          Title = OpenedEntity.am_GetTitle(AB_BusinessObjectEntityBase.am_ConvertRecordModeToTitleMode(OpenedEntity.ap_RecordMode), ModEntity.ModuleName),
          DetailType = detailType
        };
        var argsRet = _fvm.am_InsertHistoryService(new AB_InsertInputArgs<AB_HistoryEntity>(historyEntity));
      }
      catch (Exception) 
      {
        // Idealy this should never happen since we are checking for security access before.
      }
    }

    public void am_PurgeHistory(string action)
    {
      AB_HistoryEntity histEntity = new AB_HistoryEntity();
      DateTime date;
      // TODAY, WEEK and MONTH map to today, seven days ago and thirty days ago as local dates at
      // midnight, and ALL maps to DateTime.MinValue. On a Wednesday, WEEK gives the previous
      // Wednesday. Any other action, lowercase forms included, returns without a call.
      switch (action)
      {
        case "TODAY":
          date = DateTime.Now.Date;
          break;
        case "WEEK":
          date = DateTime.Now.Date.AddDays(-7);
          break;
        case "MONTH":
          date = DateTime.Now.Date.AddDays(-30);
          break;
        case "ALL":
          date = DateTime.MinValue;
          break;
        default:
          return;
      }
      histEntity.LastVisitedDate = date;
      histEntity.UserName = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper();
      histEntity.SystemNumber = AB_DataPropertyController.ap_SystemNumber;
      // The cutoff date goes to the service with a CLEARHISTORY request for the current user and
      // system.
      AB_ProcessRequestInputArgs<AB_HistoryEntity> argsRet = new AB_ProcessRequestInputArgs<AB_HistoryEntity>("CLEARHISTORY", histEntity);
      _fvm.am_ProcessRequestHistoryService(argsRet);
    }
    #endregion
    #region Folders and Favorites

    public AB_HierarchyNode<AB_FoldersFavoritesEntity> am_FetchAllFolders(Controller controller, bool isFavorite)
    {
      // Loads every folder row for the user (when isFavorite is set) or for *PUBLIC in one query
      // and links the rows into a tree under a made-up root with FolderID 0 and Depth 0. The tree
      // is stored in Session["Folders"] for am_RenameFolder and am_DeleteFolder.
      var entity = new AB_FoldersFavoritesEntity
        {
          SystemNumber = AB_DataPropertyController.ap_SystemNumber,
          UserName = "*PUBLIC",
          FolderType = "FOLDER"
        };
      if (isFavorite)
        entity.UserName = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper();
      else
        entity.UserName = "*PUBLIC";
      var query = entity.am_BuildDefaultQuery();

      // Passing int.MaxValue as the page size fetches all folders at once, since the tree is built
      // in memory.
      var selectArgs = new AB_SelectInputArgs<AB_FoldersFavoritesEntity>("FWFLV01_LOAD", AB_SearchMethods.ExecuteQuery, entity, query, int.MaxValue, true);
      var retArgs = _fvm.am_SelectFoldersFavsService(selectArgs);
      // On a null or "ER" result the method returns null and the session tree is left as it was.
      if (retArgs == null || retArgs.ap_ReturnCode == "ER")
        return null;

      // This is the node factory; Parent receives the parent's entity, not the parent node.
      var convert = new Func<int, AB_FoldersFavoritesEntity, AB_FoldersFavoritesEntity, AB_HierarchyNode<AB_FoldersFavoritesEntity>>((depth, item, parent) =>
        new AB_HierarchyNode<AB_FoldersFavoritesEntity>
        {
          Depth = depth,
          Entity = item,
          Parent = parent
        });
      // The delegate is declared null first so the lambda can call itself recursively.
      Action<AB_HierarchyNode<AB_FoldersFavoritesEntity>> SetChildren = null;
      SetChildren = (parent) =>
      {
        var depth = parent.Depth + 1;
        // Children are attached only up to depth 3. The root at 0 gets depth-1 nodes, and a node
        // at depth 3 gets an empty list, so the tree holds at most three folder levels and deeper
        // folders are left out.
        if (depth > 3)
          parent.ChildNodes = new List<AB_HierarchyNode<AB_FoldersFavoritesEntity>>();
        else
        parent.ChildNodes =
          (from childItem in retArgs.ap_RecordSet
          where childItem.ParentFolderID == parent.Entity.FolderID
          select childItem).Select(o => convert(depth, o, parent.Entity)).ToList();
        // Recurses depth-first into each new child, and each level rescans the whole record set
        // for rows whose ParentFolderID matches.
        parent.ChildNodes.ForEach(SetChildren);
      };
      
      var root = new AB_HierarchyNode<AB_FoldersFavoritesEntity>
      {
        Depth = 0,
        Entity = new AB_FoldersFavoritesEntity
        {
          FolderName = "(root)",
          FolderID = 0
        },
        Parent = null
      };
      SetChildren(root);
      controller.Session["Folders"] = root;

      return root;
    }

    public List<AB_FoldersFavoritesEntity> am_FetchFolders(bool isFavorite, int? pid, string sort, int? lvl)
    {
      // Lists the direct contents of one folder: ParentFolderID is pid, or 0 for the root, for the
      // user or *PUBLIC. Below level 3 only RECORD rows are requested.
      var entity = new AB_FoldersFavoritesEntity
        {
          SystemNumber = AB_DataPropertyController.ap_SystemNumber,
          ParentFolderID = pid.GetValueOrDefault(0)
        };
      if (isFavorite)
        entity.UserName = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper();
      else
        entity.UserName = "*PUBLIC";
      if (lvl.GetValueOrDefault() > 3)
        entity.FolderType = "RECORD";
      var query = entity.am_BuildDefaultQuery();
      // Sort codes 1, 2 and 3 mean FolderID ascending, FolderName descending and FolderName
      // ascending; any other value, null included, means FolderID descending.
      switch (sort)
      {
        case "1":
          query.am_AddOrderBy("FolderID", Sequence.Ascending);
          break;
        case "2":
          query.am_AddOrderBy("FolderName", Sequence.Descending);
          break;
        case "3":
          query.am_AddOrderBy("FolderName", Sequence.Ascending);
          break;
        default:
          query.am_AddOrderBy("FolderID", Sequence.Descending);
          break;
      }

      var selectArgs = new AB_SelectInputArgs<AB_FoldersFavoritesEntity>("FWFLV01_LOAD", AB_SearchMethods.ExecuteQuery, entity, query, int.MaxValue, true);
      var retArgs = _fvm.am_SelectFoldersFavsService(selectArgs);

      List<AB_FoldersFavoritesEntity> prevList = new List<AB_FoldersFavoritesEntity>();
      // A null or "ER" result returns this list while it is still empty.
      if (retArgs == null || retArgs.ap_ReturnCode == "ER")
        return prevList;

      // Folders are placed before records, and both groups end up in reverse service order because
      // each new row is inserted at the front of its group. F1, R1, F2, R2 becomes F2, F1, R2, R1.
      int foldercount = 0;
      foreach (AB_FoldersFavoritesEntity ent in retArgs.ap_RecordSet)
      {
        if (ent.FolderType == "FOLDER")
        {
          prevList.Insert(0, ent);
          foldercount++;
        }
        else
        {
          prevList.Insert(foldercount, ent);
        }
      }

      return prevList;
    }

    public string am_FetchAllFoldersTree(Controller controller, bool isFavorite)
    {
      // Rebuilds the folder tree, which also refreshes Session["Folders"], and renders it as HTML
      // into a string.
      var root = am_FetchAllFolders(controller, isFavorite);
      var s = new System.Text.StringBuilder();
      var writer = new System.Web.UI.HtmlTextWriter(new System.IO.StringWriter(s));
      // Functional.Y passes the function to itself as f, so each node's ChildNodes are written
      // through am_WriteFolderTree and their results are flattened by applying f to them. The
      // markup collects in s through the HtmlTextWriter, and one MoveNext starts the enumeration.
      Functional.Y<AB_HierarchyNode<AB_FoldersFavoritesEntity>, IEnumerable<AB_HierarchyNode<AB_FoldersFavoritesEntity>>>(f => (item => item.ChildNodes.am_WriteFolderTree(writer).SelectMany(
        f)))(root).GetEnumerator().MoveNext();
      return s.ToString();
    }

    public void am_RenameFolder(Controller controller, int key, string name)
    {
      // Works only on the tree cached by am_FetchAllFolders; with no cached tree, or no folder
      // with that ID, nothing happens.
      var root = controller.Session["Folders"] as AB_HierarchyNode<AB_FoldersFavoritesEntity>;
      if (root != null)
      {
        var folder = root.Traverse(o => o.Entity.FolderID == key).FirstOrDefault();
        if (folder != null)
        {
          // The cached entity is renamed in place before the update is sent, so the session tree
          // shows the new name whatever the service returns.
          folder.Entity.FolderName = name;
          var args = AB_UpdateInputArgs.am_CreateGenericUpdateInputArgs(folder.Entity) as AB_UpdateInputArgs<AB_FoldersFavoritesEntity>;
          var ret = _fvm.am_UpdateFoldersFavsService(args);
        }
      }
    }

    public void am_DeleteFolder(Controller controller, int key)
    {
      // Finds the folder in the cached tree and sends a permanent delete for its entity. The
      // cached tree itself is not changed, so the folder stays in it until am_FetchAllFolders runs
      // again.
      var root = controller.Session["Folders"] as AB_HierarchyNode<AB_FoldersFavoritesEntity>;
      if (root != null)
      {
        var folder = root.Traverse(o => o.Entity.FolderID == key).FirstOrDefault();
        if (folder != null)
        {
          var args = AB_PermDeleteInputArgs.am_CreateGenericPermDeleteInputArgs(folder.Entity) as AB_PermDeleteInputArgs<AB_FoldersFavoritesEntity>;
          var ret = _fvm.am_PermDeleteFoldersFavsEntityService(args);
        }
      }
    }

    public IEnumerable<AB_FoldersFavoritesEntity> am_LoadFolder(bool isFavorite, Controller controller, int key)
    {
      // Returns the RECORD rows filed under folder key for the user or *PUBLIC, or null on a null
      // or "ER" result.
      var entity = new AB_FoldersFavoritesEntity
        {
          SystemNumber = AB_DataPropertyController.ap_SystemNumber,
          FolderType = "RECORD",
          ParentFolderID = key
        };
      if (isFavorite)
        entity.UserName = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper();
      else
        entity.UserName = "*PUBLIC";
      var query = entity.am_BuildDefaultQuery();

      var selectArgs = new AB_SelectInputArgs<AB_FoldersFavoritesEntity>("FWFLV01_LOAD", AB_SearchMethods.ExecuteQuery, entity, query, int.MaxValue, true);
      var retArgs = _fvm.am_SelectFoldersFavsService(selectArgs);
      if (retArgs == null || retArgs.ap_ReturnCode == "ER")
        return null;

      return retArgs.ap_RecordSet;
    }

    public void am_AddFolder(bool isFavorite, int? pid, string name)
    {
      // Creates a folder under pid, or under the root (0) when pid is null, owned by the user or
      // by *PUBLIC.
      var record = new AB_FoldersFavoritesEntity
        {
          FolderName = name,
          ParentFolderID = pid.GetValueOrDefault(0),
          FolderType = "FOLDER",
          SystemNumber = AB_DataPropertyController.ap_SystemNumber
        };
      if (isFavorite)
        record.UserName = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper();
      else
        record.UserName = "*PUBLIC";
      var ret = _fvm.am_InsertFoldersFavsService(new AB_InsertInputArgs<AB_FoldersFavoritesEntity>(record));
    }

    public void am_AddFolderFavoritesRecord(bool isFavorite, int? pid, int moduleNumber, int appNumber, AB_BusinessObjectEntityBase boeb)
    {
      // Files a business-object record under folder pid. The module is fetched by application and
      // module number through the view model, the title is built as for a lookup search, and Image
      // and DetailType are copied from the module.
      var moduleEntity = _fvm.am_GetModuleEntity(appNumber, moduleNumber);
      var folderEntity = new AB_FoldersFavoritesEntity
        {
          ParentFolderID = pid.GetValueOrDefault(0),
          UserName = isFavorite ? AB_DataPropertyController.ap_UserIdentityStore.ap_UserName.ToUpper() : "*PUBLIC",
          SystemNumber = AB_DataPropertyController.ap_SystemNumber,
          ModuleNumber = moduleEntity.ModuleNumber,
          ApplicationNumber = moduleEntity.ApplicationNumber,
          FileObjectName = boeb.ap_UniqueName,
          FileObjectKey = boeb.ap_UniqueKey,
          Title = boeb.am_GetTitle(AB_BusinessObjectEntityBase.am_ConvertRecordModeToTitleMode(AB_RecordMode.LookupSearch), moduleEntity.ModuleName),
          FolderType = "RECORD",
          Image = moduleEntity.Image,
          DetailType = AB_MvcApplication.am_GetModuleDetailType(moduleEntity.ModuleNumber)
        };
      var ret = _fvm.am_InsertFoldersFavsService(new AB_InsertInputArgs<AB_FoldersFavoritesEntity>(folderEntity));
    }

    public int? am_FetchRecordCount(int moduleNumber, AB_BusinessObjectEntityBase searchEntity = null,
      AB_BusinessObjectEntityBase expBarEntity = null, string viewToUse = null)
    {
      var moduleEntity = am_GetModuleByModuleNumber(moduleNumber);
      // An unknown module number gives null.
      if (moduleEntity == null) return null;
      return am_FetchRecordCount(moduleEntity, searchEntity, expBarEntity, viewToUse);
    }

    public int? am_FetchRecordCount(AB_ModuleEntity moduleEntity, AB_BusinessObjectEntityBase searchEntity = null, 
      AB_BusinessObjectEntityBase expBarEntity = null, string viewToUse = null)
    {
      // Counts matching rows without fetching them: the query is built with ap_Count set and a
      // page size of 0, and the result's ap_RecordCount is returned. With no view given, the
      // module's default view is used, or an empty name when there is none.
      var viewModel = AB_NORSAVANExtensions.am_CreateViewModel(moduleEntity);
      var entity = AB_NORSAVANExtensions.am_CreateDataEntity(moduleEntity);
      if (viewToUse == null)
      {
        var viewOpt = am_GetDefaultViewForModuleNumber(moduleEntity.ModuleNumber);
        viewToUse = viewOpt == null ? "" : viewOpt.ViewName;
      }

      // Returns null when no view model or data entity can be created for the module.
      if (viewModel == null || entity == null)
        return null;

      var searchMethod = AB_SearchMethods.ExecuteQuery;
      // Without an explorer-bar entity, the parent or surrogate keys of searchEntity are copied
      // into the new entity's foreign keys, so the count is restricted by those keys. Otherwise
      // expBarEntity is used as the filter as it is.
      if (expBarEntity == null)
      {
        var parentKeyGetter = new AB_ParentKeyGetter();
        var keyValues = parentKeyGetter.am_GetParentKeys(searchEntity, AB_DataShouldBePassed.ParentOrSurrogateKey);
        var foreignKeySetter = new AB_ForeignKeySetter(entity.GetType());
        foreignKeySetter.am_SetParentKeys(keyValues, entity);
      }
      else
      {
        entity = expBarEntity;
      }
      var selectArgs = AB_SelectInputArgs.am_CreateGenericSelectInputArgs(viewToUse, searchMethod, entity, 0);
      // The query is the input entity's default query, so any key values set above become its
      // filter.
      selectArgs.ap_Query = selectArgs.ap_InputEntity.am_BuildDefaultQuery();
      selectArgs.ap_Query.ap_Count = true;
      var retArg = viewModel.am_Select(selectArgs);

      return retArg.ap_RecordCount;
    }


    public AttachDocumentReturnArgs AttachDocumentToRecord(string filePath, int systemNumber, int moduleNumber, string attachmentKey, string title, string attachmentType = null)
    {
      // Makes the attachment upload synchronous for the caller: a dedicated foreground thread
      // hosts the work and is joined. Inside it, an AutoResetEvent blocks until the completion
      // callback has filled result. IsError is set for an exception, a missing insert result or a
      // non-OK insert return code, and IsCancelled is set for a cancelled job.
      var result = new AttachDocumentReturnArgs();
      ThreadStart callOut = delegate()
      {
        var jobHost = new JobHost();
        jobHost.DoWork(() =>
        {
          // Every branch of the completion callback calls Set, and WaitOne has no timeout, so this
          // thread, and the caller through Join, wait until that callback has run.
          var doneEvent = new AutoResetEvent(false);
          ap_ViewModel.AttachDocumentToRecord(filePath, moduleNumber, attachmentKey, title, (sender, e) =>
          {
            if (e.Error != null)
            {
              result.Error = e.Error;
              result.IsError = true;
              doneEvent.Set();
              return;
            }
            if (e.Cancelled)
            {
              result.IsCancelled = true;
              doneEvent.Set();
              return;
            }

            var worker = sender as System.ComponentModel.BackgroundWorker;
            var finalArgs = e.Result as AB_FileAttachmentWorkerArgs;
            result.AttachmentEntity = finalArgs.AttachmentEntity;
            result.InsertReturnArgs = finalArgs.InsertReturnArgs;
            if (finalArgs.InsertReturnArgs == null)
            {
              result.IsError = true;
            }
            else
            {
              if (finalArgs.InsertReturnArgs.ap_ReturnCode != AB_ReturnCodes.OK.ToString())
              {
                result.IsError = true;
              }
            }

            doneEvent.Set();
          }, (sender, e) =>
          {
          }, null, null, attachmentType, systemNumber);
          doneEvent.WaitOne();
          doneEvent.Dispose();
        });
      };

      var t = new Thread(callOut);
      t.IsBackground = false;
      t.Start();
      t.Join();
      return result;
    }
    #endregion

    /// <summary>
    /// Outcome of AttachDocumentToRecord. Error is set only together with IsError, but IsError can
    /// also be true with Error null when the insert returned no result or a non-OK code.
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
    /// Fetches Accelerator versions for UI check
    /// </summary>
    /// <returns></returns>
    public List<AB_AcceleratorVersion> am_FetchAcceleratorVersions()
    {
      // Builds four rows. The client version comes from the company information config when that
      // exists and from the data property controller otherwise. The services, database and data
      // versions come from the service, each flagged when out of sync with the client. When the
      // service returns nothing, those three rows read "Unreachable" and are flagged.
      var versionArgs = new AB_AcceleratorVersionInputArgs
      {
        ap_ClientType = "MVC"
      };
      var versionReturn = _fvm.am_FetchAcceleratorVersion(versionArgs);
      string appVersion;
      if (AB_DataPropertyController.ap_CompanyInformationConfigExists) {
          appVersion = AB_DataPropertyController.ap_CompanyInformation.ap_AcceleratorVersion;
      }
      else {
          appVersion = AB_DataPropertyController.ap_AcceleratorVersion;
      }
      var result = new List<AB_AcceleratorVersion>();
      result.Clear();
      result.Add(new AB_AcceleratorVersion { ap_Name="Client", ap_Version = appVersion });
      if (versionReturn != null)
      {
        result.Add(new AB_AcceleratorVersion { ap_Name = "Services", ap_Version = versionReturn.ap_ServiceVersion, ap_OutOfSync = _VersionsOutofSync(appVersion, versionReturn.ap_ServiceVersion) });
        result.Add(new AB_AcceleratorVersion { ap_Name = "Database", ap_Version = versionReturn.ap_DatabaseVersion, ap_OutOfSync = _VersionsOutofSync(appVersion, versionReturn.ap_DatabaseVersion) });
        result.Add(new AB_AcceleratorVersion { ap_Name = "Data", ap_Version = versionReturn.ap_AcceleratorDataVersion, ap_OutOfSync = _VersionsOutofSync(appVersion, versionReturn.ap_AcceleratorDataVersion) });
      }
      else
      {
        result.Add(new AB_AcceleratorVersion { ap_Name = "Services", ap_Version = "Unreachable", ap_OutOfSync = true });
        result.Add(new AB_AcceleratorVersion { ap_Name = "Database", ap_Version = "Unreachable", ap_OutOfSync = true });
        result.Add(new AB_AcceleratorVersion { ap_Name = "Data", ap_Version = "Unreachable", ap_OutOfSync = true });
      }
      return result;
    }

    private bool _VersionsOutofSync(string localVersion, string remoteVersion)
    {
      var localTokens = localVersion.Split(new char[] { '.' });
      var remoteTokens = remoteVersion.Split(new char[] { '.' });
      if (localTokens.Length != remoteTokens.Length || localTokens.Length != 4)
        return true;

      if (localTokens[0] != remoteTokens[0] || localTokens[1] != remoteTokens[1])
        return true;

      return localTokens[2] != remoteTokens[2];
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        // Releases the wrapped view model, which the service-backed lookups here go through, so
        // the helper should not be used after disposal.
        _fvm.Dispose();
      }
    }
  }
}
