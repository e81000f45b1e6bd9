/*
 * Provides application-wide services for the WPF layer. Most members are instance methods backed
 * by per-instance caches, alongside a few static screen, mouse and DPI helpers. Boolean settings
 * come from configuration and command-line arguments, and some are read lazily into nullable
 * fields on first access. XAML dictionaries are merged into the running application once, and only
 * after an application object exists. am_CreateImageSource resolves image names through a
 * name-to-URI cache, existing files, configured image paths and this assembly's image folder. It
 * checks resource presence per DLL and falls back to a shared default image.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.WPF.Base.DataPresentation;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Holds mutable per-instance state: the image URI cache, the resource-key cache, merge flags,
    /// lazily read settings and the culture registry. Callers must use the same instance to benefit
    /// from those caches. The desktop DPI is the only static cache.
    /// </summary>
    public class AB_SystemPropertyMethods
    {

        /// <summary>
        /// Looks up the interface record for the ID and takes the first row. It then opens a
        /// browser in multiple-return search mode, seeded with searchEntity, and passes
        /// initialSelectedEntities straight to the dialog. Returns null after a message when no row
        /// is found; otherwise it returns whatever the dialog returns.
        /// </summary>
        public ObservableCollection<AB_BusinessObjectEntityBase> am_OpenMultipleReturnSearchAndSelectDialog(string dropDownSBInterfaceID, AB_BusinessObjectEntityBase searchEntity, IEnumerable<AB_BusinessObjectEntityBase> initialSelectedEntities = null)
        {
            var getSBI = new AB_FrameworkViewModel().am_SelectStandardBaseInterface(new AB_SelectSbInterfaceInputArgs(dropDownSBInterfaceID, string.Empty, (AB_ModuleEntity)null));
            AB_StandardBaseInterfaceEntity sbi = null;
            // Each of these leaves sbi null: a null result, a null record set or an empty record
            // set. All three take the same message path. When there are several rows, only the
            // first is used.
            if (getSBI != null && getSBI.ap_RecordSet != null && getSBI.ap_RecordSet.Count > 0) sbi = getSBI.ap_RecordSet.First();
            if (sbi == null)
            {
                MessageBox.Show(Properties.DescriptionResource.SearchAndSelectCannotBeDisplayedSBNotFound);
                return null;
            }
            var MainBrowser = new AB_Browser(IsSearchAndSelect: true, IsMultipleReturnSearchAndSelect: true) { ap_SearchAndSelectInitialSearchEntity = searchEntity, ap_SearchAndSelectSbInterfaceComponent = dropDownSBInterfaceID };
            var sbCheck = AB_FrameworkViewModel.am_GetModuleEntity(sbi.ModuleNumber);
            // A missing module only shows a message. Execution continues, and the null module is
            // passed to the dialog call.
            if (sbCheck == null) MessageBox.Show(Properties.DescriptionResource.CannotFindModuleForSearchAndSelect);
            var returnEntities = MainBrowser.am_ShowMultipleReturnSearchAndSelectDialog(sbCheck, initialSelectedEntities);
            return returnEntities;
        }


        /// <summary>
        /// Single-return counterpart of the method above, with the same lookup, message and early
        /// null return. The browser is built without the multiple-return flag and returns one
        /// entity.
        /// </summary>
        public AB_BusinessObjectEntityBase am_OpenSearchAndSelectDialog(string dropDownSBInterfaceID, AB_BusinessObjectEntityBase searchEntity)
        {
            var getSBI = new AB_FrameworkViewModel().am_SelectStandardBaseInterface(new AB_SelectSbInterfaceInputArgs(dropDownSBInterfaceID, string.Empty, (AB_ModuleEntity)null));
            AB_StandardBaseInterfaceEntity sbi = null;
            if (getSBI != null && getSBI.ap_RecordSet != null && getSBI.ap_RecordSet.Count > 0) sbi = getSBI.ap_RecordSet.First();
            if (sbi == null)
            {
                MessageBox.Show(Properties.DescriptionResource.SearchAndSelectCannotBeDisplayedSBNotFound);
                return null;
            }
            var MainBrowser = new AB_Browser(IsSearchAndSelect: true) { ap_SearchAndSelectInitialSearchEntity = searchEntity, ap_SearchAndSelectSbInterfaceComponent = dropDownSBInterfaceID };
            var sbCheck = AB_FrameworkViewModel.am_GetModuleEntity(sbi.ModuleNumber);
            if (sbCheck == null) MessageBox.Show(Properties.DescriptionResource.CannotFindModuleForSearchAndSelect);
            AB_BusinessObjectEntityBase returnEntity = MainBrowser.am_ShowSearchAndSelectDialog(sbCheck);
            // The browser is disposed only when the controller flag is on. returnEntity has
            // already been read from the dialog by then.
            if (AB_DataPropertyController.ap_DisposeSearchAndSelectDialogsAutomatically) MainBrowser.Dispose();
            return returnEntity;
        }

        private string _SplashWindowMessage;

        /// <summary>
        /// Setting the message stores it even when no splash window is open. When one exists, the
        /// message is forwarded to it immediately; the getter only returns the stored value.
        /// </summary>
        public string ap_SplashWindowMessage
        {
            get
            {
                return _SplashWindowMessage;
            }
            set
            {
                _SplashWindowMessage = value;
                if (AB_SplashWindow.ap_CurrentSplashWindow != null)
                {
                    AB_SplashWindow.ap_CurrentSplashWindow.am_SetSplashMessage(_SplashWindowMessage);
                }
            }
        }

        /// <summary>
        /// Returns defaultValue for a missing, blank or unparsable setting. bool.TryParse accepts
        /// only true or false, ignoring case and surrounding whitespace, so a value such as 1 or
        /// yes falls back to the default.
        /// </summary>
        public bool am_TrySetValueFromAppConfig(string key, bool defaultValue)
        {
            string configValue = AB_DataPropertyController.am_GetConfigurationValue(key);
            if (string.IsNullOrWhiteSpace(configValue))
            {
                return defaultValue;
            }

            bool returnValue;
            if (bool.TryParse(configValue, out returnValue))
            {
                return returnValue;
            }
            else return defaultValue;
        }

        /// <summary>
        /// Per-DLL list of compiled resource keys, filled by _doesResourceExistInAssembly. It is
        /// keyed by the DLL file name, and each list is loaded at most once per instance.
        /// </summary>
        private Dictionary<string, List<string>> _availableResources = new Dictionary<string, List<string>>();

        /// <summary>
        /// The two command-bar flags are auto-properties with no lazy getter, so these reads are
        /// their only link to configuration. Ribbons defaults to false and theme defaults to true
        /// when the key is absent or invalid.
        /// </summary>
        public AB_SystemPropertyMethods()
        {
            // Appconfig values need to be read in the constructor
            ap_ShowSwitchToRibbonsCmdBar = am_TrySetValueFromAppConfig("CommandBar.ShowSwitchToRibbons", false);
            ap_ShowSwitchThemeCmdBar = am_TrySetValueFromAppConfig("CommandBar.ShowSwitchTheme", true);
        }

        /// <summary>
        /// Starts true and is never read from configuration; only the setter changes it.
        /// </summary>
        private bool _LoadAllModuleDataAtOnce = true;

        public bool ap_LoadAllModuleDataAtOnce
        {
            get { return _LoadAllModuleDataAtOnce; }
            set { _LoadAllModuleDataAtOnce = value; }
        }

        public bool ap_ShowSwitchToRibbonsCmdBar
        {
            get;
            set;
        }

        public bool ap_ShowSwitchThemeCmdBar
        {
            get;
            set;
        }


        /// <summary>
        /// Null means the command-line arguments have not been scanned yet.
        /// </summary>
        private bool? _SingleModuleModeActive;

        /// <summary>
        /// Scans the arguments once for /1MOD, ignoring case, and caches the answer. Null arguments
        /// give false. Arguments assigned after the first read are ignored, and with no setter the
        /// cached value cannot be reset.
        /// </summary>
        public bool ap_SingleModuleModeActive
        {
            get
            {
                if (_SingleModuleModeActive.HasValue) return _SingleModuleModeActive.Value;
                else
                {
                    if(this.ap_CommandLineStartUpArgs != null)
                    {
                        foreach (var item in ap_CommandLineStartUpArgs)
                        {
	                        // ToUpper uses the current culture, so /1mod, /1Mod and similar
	                        // spellings all match.
	                        if(item.ToUpper() == "/1MOD")
                            {
                                _SingleModuleModeActive = true;
                                return true;
                            }
                        }
                    }

                    _SingleModuleModeActive = false;
                    return false;
                }
            }
        }


        /// <summary>
        /// Null means the configuration key has not been read and no value has been assigned.
        /// </summary>
        private bool? _HideNavigatorForSingleModule;

        /// <summary>
        /// Reads the configuration key on first access only, and a missing or unparsable value
        /// becomes false. Assigning the property before the first read skips the configuration read
        /// entirely.
        /// </summary>
        public bool ap_HideNavigatorForSingleModule
        {
            get
            {
                if (!_HideNavigatorForSingleModule.HasValue)
                {
                    string singleModuleModeValue = AB_DataPropertyController.am_GetConfigurationValue("System.HideNavigatorForSingleModule");

                    bool returnValue;
                    if (bool.TryParse(singleModuleModeValue, out returnValue))
                    {
                        _HideNavigatorForSingleModule = returnValue;
                    }
                    else _HideNavigatorForSingleModule = false;
                }

                return _HideNavigatorForSingleModule.Value;
            }
            set
            {
                _HideNavigatorForSingleModule = value;
            }
        }

        /// <summary>
        /// Finds an argument equal to ArgName, ignoring case, and returns the argument after it
        /// unless that one starts with a slash. For arguments /X abc and ArgName /x the result is
        /// abc. For /X /Y the match is skipped and the search continues, giving null if no later
        /// match qualifies; a match in last position also gives null.
        /// </summary>
        public string am_GetCommandLineArgParameterValue(string ArgName)
        {
            if(this.ap_CommandLineStartUpArgs != null)
            {
                for (int i = 0; i < ap_CommandLineStartUpArgs.Length; i++)
                {
                    if(ap_CommandLineStartUpArgs[i].ToUpper() == ArgName.ToUpper())
                    {
                        if(i + 1 < ap_CommandLineStartUpArgs.Length && !ap_CommandLineStartUpArgs[i+1].StartsWith("/"))
                        {
                            return ap_CommandLineStartUpArgs[i + 1];
                        }
                    }
                }
            }

            return null;
        }


        private bool? _AllowNegativeNumberEntryByDefault;

        /// <summary>
        /// Same lazy pattern as ap_HideNavigatorForSingleModule. The key is read on first access,
        /// missing or unparsable text means false, and an assigned value replaces configuration.
        /// </summary>
        public bool ap_AllowNegativeNumberEntryByDefault
        {
            get
            {
                if (!_AllowNegativeNumberEntryByDefault.HasValue)
                {
                    string nonNegativeValue = AB_DataPropertyController.am_GetConfigurationValue("Control.AllowNegativeInputByDefault");

                    bool returnValue;
                    if (bool.TryParse(nonNegativeValue, out returnValue))
                    {
                        _AllowNegativeNumberEntryByDefault = returnValue;
                    }
                    else _AllowNegativeNumberEntryByDefault = false;
                }

                return _AllowNegativeNumberEntryByDefault.Value;
            }
            set
            {
                _AllowNegativeNumberEntryByDefault = value;
            }
        }


        /// <summary>
        /// Read by ap_SingleModuleModeActive and am_GetCommandLineArgParameterValue. It must be
        /// assigned before the first single-module check, because that check caches its result.
        /// </summary>
        public string[] ap_CommandLineStartUpArgs
        {
            get;
            set;
        }


        public bool ap_ForceApplicationToUseAeroTheme { get; set; }

        /// <summary>
        /// Signature for ae_SystemExiting handlers. Each gets the main browser and a
        /// CancelEventArgs whose Cancel the caller of am_SignalSystemClosing can inspect afterward.
        /// </summary>
        public delegate void ad_SystemExiting(AB_Browser MainBrowser, CancelEventArgs e);

        /// <summary>
        /// Relative component URIs that am_MergeSupportingResourcesIntoApplicationResources merges
        /// in this order, each loaded with UriKind.Relative. Where two dictionaries define the same
        /// key, the one merged later takes precedence in WPF's merged-dictionary lookup.
        /// </summary>
        internal List<string> ap_ResourceUrisToMergeUponAppStartup = new List<string> {
            "OBMERA.Core.WPF.Base;component/AB_ExplorerResources.xaml", 
            "OBMERA.Core.WPF.Base;component/AB_DropDownResources.xaml", 
            "OBMERA.Core.WPF.Base;component/AB_MenuResources.xaml", 
            "OBMERA.Core.WPF.Base;component/AB_ToolBarResources.xaml", 
            "OBMERA.Core.WPF.Base;component/AB_NavigatorResources.xaml", 
            "OBMERA.Core.WPF.Base;component/AB_SubBrowserResources.xaml", 
            "OBMERA.Core.WPF.Base;component/AB_DetailerResources.xaml",
            "OBMERA.Core.WPF.Base;component/AB_QuickAddResources.xaml",
            "OBMERA.Core.WPF.Base;component/TaskPanes/AB_TaskPaneResources.xaml", 
            "OBMERA.Core.WPF.Base;component/AB_InputControlResources.xaml", 
            "OBMERA.Core.WPF.Base;component/AB_InputControlResourcesForWPF.xaml",
            "OBMERA.Core.WPF.Base;component/DataPresentation/AB_DataPresentationResources.xaml",
            "OBMERA.Core.WPF.Base;component/DataPresentation/DashboardBase/AB_DashboardBaseResources.xaml",
            "OBMERA.Core.WPF.Base;component/DataPresentation/Dashboard/AB_DashboardResources.xaml",
            "OBMERA.Core.WPF.Base;component/WizardBase/AB_WizardResources.xaml",
            "OBMERA.Core.WPF.Base;component/AB_RibbonResources.xaml",
            "OBMERA.Core.WPF.Base;component/AB_ProgressIndicatorResources.xaml",
            "OBMERA.Core.WPF.Base;component/AB_NumericUpDownResources.xaml",
            "OBMERA.Core.WPF.Base;component/AB_TimePickerControlResources.xaml",
            "/OBMERA.Core.WPF.Base;component/DataPresentation/AB_TreeListView.xaml",
            "OBMERA.Core.WPF.Base;component/AB_DateTimePickerResources.xaml",
            "OBMERA.Core.WPF.Base;component/AB_ChangePasswordDialogResources.xaml",
        };

        /// <summary>
        /// Resource strings handed to AB_StyleHelper by am_ReconcileBaseStyleInheritance. The URI
        /// merge at startup does not use this list.
        /// </summary>
        internal List<string> ap_MergedResourceDictionaries = new List<string> {
            Properties.Resources.AB_ExplorerResources, 
            Properties.Resources.AB_DropDownResources,
            Properties.Resources.AB_MenuResources, 
            Properties.Resources.AB_ToolBarResources,
            Properties.Resources.AB_NavigatorResources,
            Properties.Resources.AB_SubBrowserResources, 
            Properties.Resources.AB_DetailerResources,
            Properties.Resources.AB_QuickAddResources,
            Properties.Resources.AB_TaskPaneResources, 
            Properties.Resources.AB_InputControlResources,
            Properties.Resources.AB_InputControlResourcesForWPF,
            Properties.Resources.AB_DataPresentationResources,
            Properties.Resources.AB_WizardResources,
            Properties.Resources.AB_RibbonResources,
        };

        AB_StyleHelper _StyleHelper;

        /// <summary>
        /// Creates the style helper on the first call, so repeated calls share one helper instance.
        /// </summary>
        public void am_ReconcileBaseStyleInheritance()
        {
            if (_StyleHelper == null) _StyleHelper = new AB_StyleHelper();

            _StyleHelper.am_ReconcileControlStyles(this.ap_MergedResourceDictionaries);
        }

        /// <summary>
        /// Directory of the executing assembly, cut at the last backslash: a location of
        /// C:\App\Lib.dll yields C:\App. It is recomputed on every read, and
        /// _doesResourceExistInAssembly uses it to locate DLLs to load.
        /// </summary>
        public string ap_CurrentApplicationPath
        {
            get
            {
                string exPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                exPath = exPath.Substring(0, exPath.LastIndexOf('\\'));

                return exPath;
            }
        }

        /// <summary>
        /// Merge guards for this instance. Each is set only after its merge runs, and the merge
        /// methods return early while no application object exists, so the flag stays false and a
        /// later call can still merge.
        /// </summary>
        bool defaultSkinMerged = false;

        bool _ResourcesMerged = false;

        /// <summary>
        /// Merges every startup URI once. A URI that fails to load is reported and skipped inside
        /// am_MergeResourceFromUriString, so the flag still becomes true and the failed dictionary
        /// is not retried.
        /// </summary>
        public void am_MergeSupportingResourcesIntoApplicationResources()
        {
            if (_ResourcesMerged || AB_Application.Current == null) return;
            foreach (string uri in ap_ResourceUrisToMergeUponAppStartup)
            {
                am_MergeResourceFromUriString(uri);
            }
            _ResourcesMerged = true;
        }

        /// <summary>
        /// Merges the default skin dictionary once per instance, with the same early return when no
        /// application exists.
        /// </summary>
        public void am_MergeDefaultSkinForDesignMode()
        {
            if (defaultSkinMerged || AB_Application.Current == null) return;
            am_MergeResourceFromUriString(AB_AcceleratorSkin.DefaultSkinUriPath);
            defaultSkinMerged = true;
        }

        /// <summary>
        /// Instance wrapper over the static module lookup on AB_FrameworkViewModel.
        /// </summary>
        public AB_ModuleEntity am_GetModuleEntity(int ModuleNumber)
        {
            return AB_FrameworkViewModel.am_GetModuleEntity(ModuleNumber);
        }

        /// <summary>
        /// Runs only when no application object exists. It marks the app as hosted and creates an
        /// application so the merges below pass their AB_Application.Current check. Explicit
        /// shutdown mode keeps closing windows from ending that application. If an application
        /// already exists, nothing happens, including the merges.
        /// </summary>
        public void am_SetAppResourcesForHostedApp()
        {
            if (AB_Application.Current == null)
            {
                AB_Application.ap_IsHostedApp = true;
                AB_Application AcceleratorBOApp = new AB_Application();
                AcceleratorBOApp.ShutdownMode = ShutdownMode.OnExplicitShutdown;
                this.am_MergeSupportingResourcesIntoApplicationResources();
                this.am_MergeDefaultSkinForDesignMode();
            }
        }

        /// <summary>
        /// New and Open map to their AllAppControls record modes, and the other listed modes map by
        /// name. Any unlisted value falls back to Uninitialized.
        /// </summary>
        public AB_RecordMode am_ConvertDetailModeToRecordMode(AB_DetailModes DetailMode)
        {
            switch (DetailMode)
            {
                case AB_DetailModes.Uninitialized:
                    return AB_RecordMode.Uninitialized;
                case AB_DetailModes.New:
                    return AB_RecordMode.NewAllAppControls;
                case AB_DetailModes.Open:
                    return AB_RecordMode.OpenAllAppControls;
                case AB_DetailModes.Display:
                    return AB_RecordMode.Display;
                case AB_DetailModes.Preview:
                    return AB_RecordMode.Preview;
                default:
                    return AB_RecordMode.Uninitialized;
            }
        }

        /// <summary>
        /// Loads a compiled dictionary from a relative URI and appends it to the application's
        /// merged dictionaries. On failure it breaks into an attached debugger, or otherwise
        /// reports the URI and exception text. Either way the exception is not rethrown and nothing
        /// is added.
        /// </summary>
        public void am_MergeResourceFromUriString(string Uri)
        {
            try
            {
                Application.Current.Resources.MergedDictionaries.Add(Application.LoadComponent(new System.Uri(Uri, UriKind.Relative)) as ResourceDictionary);
            }
            catch (Exception ex)
            {
                if (System.Diagnostics.Debugger.IsAttached) System.Diagnostics.Debugger.Break();
                else AB_DataPropertyController.am_ReportError(this.GetType().FullName, "am_MergeResourceFromUriString", "Error Merging resource from uri: " + Uri + "\n Exception Details:  " + ex.ToString());
            }
        }

        /// <summary>
        /// This and the string overload below have no exception handling, and both dereference
        /// Application.Current, so an application must already exist.
        /// </summary>
        public void am_MergeResource(Uri RecourceDictionaryUri)
        {
            Application.Current.Resources.MergedDictionaries.Add(am_LoadResourceDictionary(RecourceDictionaryUri));
        }

        /// <summary>
        /// Parses XAML text by encoding it as UTF-8 into a memory stream for XamlReader. The cast
        /// throws if the root element is not a ResourceDictionary.
        /// </summary>
        public ResourceDictionary am_LoadResourceDictionary(string ResourceDictionary)
        {
            ResourceDictionary TemplateResourceToMerge = null;
            System.IO.MemoryStream memstrm = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(ResourceDictionary));

            TemplateResourceToMerge = (ResourceDictionary)System.Windows.Markup.XamlReader.Load((System.IO.Stream)memstrm);
            return TemplateResourceToMerge;
        }

        /// <summary>
        /// Uses as, so a component that is not a ResourceDictionary yields null instead of
        /// throwing.
        /// </summary>
        public ResourceDictionary am_LoadResourceDictionary(Uri ResourceDictionaryUri)
        {
            return Application.LoadComponent(ResourceDictionaryUri) as ResourceDictionary;
        }

        public void am_MergeResource(string RecourceDictionaryToMerge)
        {
            Application.Current.Resources.MergedDictionaries.Add(am_LoadResourceDictionary(RecourceDictionaryToMerge));
        }

        /// <summary>
        /// Raises the cursor request as a routed event from sender, so it travels to ancestors that
        /// handle it. A null sender is ignored.
        /// </summary>
        public void am_SetBrowserMouseCursor(System.Windows.UIElement sender, Cursor CursorToShow)
        {
            if (sender != null)
            {
                sender.RaiseEvent(new AB_SetMouseCursorRoutedEventArgs(CursorToShow, sender));
            }
        }

        /// <summary>
        /// Raises the caller-built event args from sender; a null sender is ignored.
        /// </summary>
        public void am_SubmitMessagesToParentWindow(System.Windows.UIElement sender, AB_SubmitMessagesEventArgs args)
        {
            if (sender != null)
            {
                sender.RaiseEvent(args);
            }
        }

        /// <summary>
        /// Creates an instance with the parameterless constructor and copies each public readable
        /// and writable property. Values are assigned as they are, so reference-typed properties
        /// end up shared by source and copy. A property whose get or set throws is skipped,
        /// including indexers that need arguments. A null source, or a type without a usable
        /// parameterless constructor, returns null.
        /// </summary>
        public object am_CreateDeepCopyOfObject(object objectToCopy)
        {
            try
            {
                object returnObj = Activator.CreateInstance(objectToCopy.GetType());
                foreach (var prop in objectToCopy.GetType().GetProperties())
                {
                    if (prop.CanWrite && prop.CanRead)
                    {
                        try
                        {
                            prop.SetValue(returnObj, prop.GetValue(objectToCopy, null), null);
                        }
                        catch
                        {
                            // do nothing for error here - most likely, the type of the object is an immutable class
                        }
                        
                    }
                }

                return returnObj;
            }
            catch
            {
                return null;
            }
            
        }

        /// <summary>
        /// Invokes every subscriber synchronously with the same CancelEventArgs, so the caller can
        /// read Cancel afterward. With no subscribers nothing happens.
        /// </summary>
        internal void am_SignalSystemClosing(AB_Browser MainBrowser, CancelEventArgs e)
        {
            if (ae_SystemExiting != null) ae_SystemExiting.Invoke(MainBrowser, e);
        }

        /// <summary>
        /// Builds an assembly display name and always prefixes WPF. to the module's assembly name.
        /// The component-name methods instead skip that prefix when WPF. is already present. A null
        /// ModuleEntity returns null after breaking into an attached debugger.
        /// </summary>
        public string am_GetAssemblyName(AB_ModuleEntity ModuleEntity)
        {
            try
            {
                string GeneratedAssemblyName = "WPF."
                        + ModuleEntity.AssemblyName
                        + ", Version=" + ModuleEntity.AssemblyVersion
                        + ", Culture=" + ModuleEntity.Culture
                        + ", PublicKeyToken=" + ModuleEntity.PublicKeyToken;
                return GeneratedAssemblyName;
            }
            catch
            {
                if (System.Diagnostics.Debugger.IsAttached) System.Diagnostics.Debugger.Break();
                return null;
            }
        }

        public event ad_SystemExiting ae_SystemExiting;

        /// <summary>
        /// Uses the naming form selected by ap_UseNonCrypticComponentNames.
        /// </summary>
        public string am_GetComponentFullName(AB_ModuleEntity ModuleEntity, string ComponentName, string ValueToPrependToComponentName)
        {
            return am_GetComponentFullName(ModuleEntity, ComponentName, ValueToPrependToComponentName, false);
        }

        /// <summary>
        /// reverse picks the form opposite to the controller flag. With the flag true and reverse
        /// true, the form that prepends valueToPrependToComponentName is built.
        /// </summary>
        public string am_GetComponentFullName(AB_ModuleEntity ModuleEntity, string ComponentName, string ValueToPrependToComponentName, bool reverse)
        {
            string componentFullName;

            if (!reverse)
            {
                if (AB_DataPropertyController.ap_UseNonCrypticComponentNames)
                {
                    componentFullName = this.am_GetNonCrypticComponentName(ModuleEntity, ComponentName, ValueToPrependToComponentName);
                }
                else
                {
                    componentFullName = this.am_GetCrypticComponentName(ModuleEntity, ComponentName, ValueToPrependToComponentName);
                }
            }
            else
            {
                if (!AB_DataPropertyController.ap_UseNonCrypticComponentNames)
                {
                    componentFullName = this.am_GetNonCrypticComponentName(ModuleEntity, ComponentName, ValueToPrependToComponentName);
                }
                else
                {
                    componentFullName = this.am_GetCrypticComponentName(ModuleEntity, ComponentName, ValueToPrependToComponentName);
                }
            }

            return componentFullName;
        }

        /// <summary>
        /// Builds the format Namespace.Component, Assembly, Version, Culture, PublicKeyToken. WPF.
        /// is prefixed to the namespace and assembly name unless they already contain WPF.
        /// anywhere, and valueToPrependToComponentName is ignored. For namespace Sales, component
        /// Order and assembly SalesLib, this gives type WPF.Sales.Order in assembly WPF.SalesLib.
        /// </summary>
        public string am_GetNonCrypticComponentName(AB_ModuleEntity moduleEntity, string componentName, string valueToPrependToComponentName)
        {
            string nmSpace = string.Format(moduleEntity.Namespace.Contains("WPF.") ? "{0}.{1}" : "WPF.{0}.{1}", moduleEntity.Namespace, componentName);
            string assyName = (moduleEntity.AssemblyName.Contains("WPF.") ? moduleEntity.AssemblyName : string.Format("WPF.{0}", moduleEntity.AssemblyName));
            string fullComponentName = string.Format("{0}, {1}, Version={2}, Culture={3}, PublicKeyToken={4}",
                                                                  nmSpace,
                                                                  assyName,
                                                                  moduleEntity.AssemblyVersion,
                                                                  moduleEntity.Culture,
                                                                  moduleEntity.PublicKeyToken);
            return fullComponentName;
        }

        /// <summary>
        /// Same format as am_GetNonCrypticComponentName, except valueToPrependToComponentName goes
        /// directly before the component name. With value X, namespace Sales and component Order,
        /// the type part becomes WPF.Sales.XOrder; a null value concatenates as empty.
        /// </summary>
        public string am_GetCrypticComponentName(AB_ModuleEntity moduleEntity, string componentName, string valueToPrependToComponentName)
        {
            string nmSpace = string.Format(moduleEntity.Namespace.Contains("WPF.") ? "{0}.{1}" : "WPF.{0}.{1}", moduleEntity.Namespace,
                                                              (valueToPrependToComponentName + componentName));
            string assyName = (moduleEntity.AssemblyName.Contains("WPF.") ? moduleEntity.AssemblyName : string.Format("WPF.{0}", moduleEntity.AssemblyName));
            string fullComponentName = string.Format("{0}, {1}, Version={2}, Culture={3}, PublicKeyToken={4}",
                                                                  nmSpace,
                                                                  assyName,
                                                                  moduleEntity.AssemblyVersion,
                                                                  moduleEntity.Culture,
                                                                  moduleEntity.PublicKeyToken);
            return fullComponentName;
        }

        /// <summary>
        /// Maps each assembly's full name to the culture first enrolled for it.
        /// </summary>
        internal Dictionary<string, System.Globalization.CultureInfo> ap_CultureInfoDic = new Dictionary<string, System.Globalization.CultureInfo>();

        /// <summary>
        /// The first culture enrolled for an assembly is kept. Later calls from any type in that
        /// assembly are ignored.
        /// </summary>
        public void am_EnrollResourceCultureInfo(Type senderType, System.Globalization.CultureInfo ResourceCultureInfo)
        {
            if (!ap_CultureInfoDic.ContainsKey(senderType.Assembly.FullName))
            {
                ap_CultureInfoDic.Add(senderType.Assembly.FullName, ResourceCultureInfo);
            }
        }

        public ResourceDictionary am_CreateResourceDictionaryFromString(string Resource)
        {
            ResourceDictionary returnResource = null;
            System.IO.MemoryStream memstrm = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(Resource));
            returnResource = (ResourceDictionary)System.Windows.Markup.XamlReader.Load((System.IO.Stream)memstrm);
            return returnResource;
        }

        /// <summary>
        /// Component path of this assembly's image folder. Its leading slash and semicolon are
        /// required by the DLL-name slicing in _doesResourceExistInAssembly.
        /// </summary>
        private string _BaseImagePath = "/OBMERA.Core.WPF.Base;component/images/";
        /// <summary>
        /// Maps image file names, extension included, to URIs. A null URI marks a name already
        /// resolved to the default image, so later lookups skip the search.
        /// </summary>
        private Dictionary<string, System.Uri> _ImageUris = new Dictionary<string, Uri>();
        /// <summary>
        /// Shared default image, built once by _returnDefaultImage.
        /// </summary>
        private System.Windows.Media.Imaging.BitmapImage _DefaultImage;

        /// <summary>
        /// With the URI flag, the bitmap keeps the URI and DelayCreation defers decoding until
        /// first use. Otherwise it reads the resource stream with OnLoad caching, which decodes
        /// during EndInit so the stream can be disposed when the using block ends.
        /// </summary>
        private System.Windows.Media.Imaging.BitmapImage _GetImageSourceFromUri(Uri ImageUri, bool UseUriToCreateImageSource)
        {
            var toReturn = new System.Windows.Media.Imaging.BitmapImage();
            if (UseUriToCreateImageSource)
            {
                toReturn.BeginInit();
                toReturn.CreateOptions = System.Windows.Media.Imaging.BitmapCreateOptions.DelayCreation | System.Windows.Media.Imaging.BitmapCreateOptions.IgnoreColorProfile;
                toReturn.UriSource = ImageUri;
                toReturn.EndInit();
            }
            else
            {
                var streamResourceInfo = System.Windows.Application.GetResourceStream(ImageUri);
                using (streamResourceInfo.Stream)
                {
                    toReturn.BeginInit();
                    toReturn.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                    toReturn.StreamSource = streamResourceInfo.Stream;
                    toReturn.EndInit();
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Call this method to add additional imageFileNames to the same Uri - NOTE: extensions will be added automatically
        /// </summary>
        /// <param name="existingImageFileNameToCopyUri">The image filename currently endorsed in the system to copy - NOTE: Extension will be added automatically</param>
        /// <param name="imageFileNamesToAdd">The new image keys to add</param>
        public void am_AddImageUriToCache(string existingImageFileNameToCopyUri, List<string> imageFileNamesToAdd)
        {
            // make sure extension is added before the image name is trimmed
            if (!existingImageFileNameToCopyUri.Contains(AB_DataPropertyController.ap_ImageExtension)) existingImageFileNameToCopyUri = existingImageFileNameToCopyUri.Trim() + AB_DataPropertyController.ap_ImageExtension;

            // Only names already cached can be aliased; an unknown name does nothing. If that name
            // maps to null, the new names map to null as well and resolve to the default image.
            if (_ImageUris != null && _ImageUris.ContainsKey(existingImageFileNameToCopyUri))
            {
                am_AddImageUriToCache(_ImageUris[existingImageFileNameToCopyUri], imageFileNamesToAdd);
            }
        }

        /// <summary>
        /// Call this method to add additional imageFileNames to the Uri of your choosing
        /// </summary>
        /// <param name="imageUri">The URI to use to add the keys to</param>
        /// <param name="imageFileNamesToAdd">The new image keys to add</param>
        public void am_AddImageUriToCache(Uri imageUri, List<string> imageFileNamesToAdd)
        {
            // Each new name is trimmed and given the extension unless it already contains it
            // anywhere. Names already cached keep their URI, so the first mapping wins; a null
            // list does nothing.
            if (imageFileNamesToAdd != null)
            {
                foreach (string imageFileName in imageFileNamesToAdd)
                {
                    string fileName = imageFileName;
                    if (!fileName.Contains(AB_DataPropertyController.ap_ImageExtension)) fileName = fileName.Trim() + AB_DataPropertyController.ap_ImageExtension;

                    if (_ImageUris != null && !_ImageUris.ContainsKey(fileName))
                    {
                        _ImageUris.Add(fileName, imageUri);
                    }
                }
            }
        }

        /// <summary>
        /// Creates an ImageSource based on the image name passed to the method
        /// </summary>
        /// <param name="ImageFileName"></param>
        /// <returns></returns>
        public System.Windows.Media.ImageSource am_CreateImageSource(string ImageFileName, bool returnNull = false, bool UseUriToCreateImageSource = false)
        {
            // A null or empty name returns null regardless of returnNull.
            if (string.IsNullOrEmpty(ImageFileName)) return null;
            // A name containing the extension anywhere is used untrimmed; other names are trimmed
            // before the extension is appended.
            if (!ImageFileName.Contains(AB_DataPropertyController.ap_ImageExtension)) ImageFileName = ImageFileName.Trim() + AB_DataPropertyController.ap_ImageExtension;
            System.Windows.Media.Imaging.BitmapImage image = null;

            // On a cache hit the stored URI is reused without checking that the resource still
            // exists.
            if (_ImageUris.ContainsKey(ImageFileName))
            {
                Uri relativeUri = _ImageUris[ImageFileName];

                if (relativeUri == null) return returnNull ? null : _DefaultImage;

                // Absolute URIs come from existing file paths. An absolute URI that is not a file
                // leaves image null, and null is returned.
                if (relativeUri.IsAbsoluteUri)
                {
                    if (relativeUri.IsFile)
                    {
                        image = new System.Windows.Media.Imaging.BitmapImage(relativeUri);
                    }
                }
                else
                {
                    image = _GetImageSourceFromUri(relativeUri, UseUriToCreateImageSource);
                }
                return image;
            }
            else
            {
                #region try absolute uri
                // A name with a backslash that names an existing file is loaded directly and
                // cached as an absolute file URI. Any failure falls through to the resource
                // searches below.
                try
                {
                    // if this has a backslash in it, and the file exists - use this as the image source
                    if (ImageFileName.Contains('\\') && System.IO.File.Exists(ImageFileName))
                    {
                        try
                        {
                            System.Uri absoluteUri = new System.Uri(ImageFileName);
                            image = new System.Windows.Media.Imaging.BitmapImage(absoluteUri);
                            _ImageUris.Add(ImageFileName, absoluteUri);
                            return image;
                        }
                        catch
                        {
                            // do nothing
                        }
                    }
                }
                catch
                {

                }
                #endregion

                #region try to grab each possible path from data access layer
                // try to determine an image to return
                foreach (AB_ImagePath path in AB_DataPropertyController.ap_ImagePaths)
                {
                    // Each configured path must be in the /Assembly;component/ form, because
                    // _doesResourceExistInAssembly takes the DLL name from the text before its
                    // last semicolon. Paths are tried in order, and the first one whose assembly
                    // lists the resource and loads is cached and returned.
                    Uri relativeUri = new System.Uri(path.ap_Path + ImageFileName, UriKind.RelativeOrAbsolute);

                    // this is a workaround to ensure the designer does not blow up - do not break out here, or nothing will ever get cached
                    if (!_doesResourceExistInAssembly(relativeUri, path.ap_Path))
                    {
                        continue;
                    }
                    try
                    {
                        image = _GetImageSourceFromUri(relativeUri, UseUriToCreateImageSource);
                        _ImageUris.Add(ImageFileName, relativeUri);
                        return image;
                    }
                    catch
                    {
							// do nothing
                    }
                }
                #endregion

                #region try to grab the image from the base image path in this assembly
                try
                {
                    // Last search location, this assembly's images folder. Absence or any failure
                    // gives null or the default image, depending on returnNull.
                    Uri relativeUri = new System.Uri(_BaseImagePath + ImageFileName, UriKind.RelativeOrAbsolute);
                    if (!_doesResourceExistInAssembly(relativeUri, _BaseImagePath))
                    {
                        // With returnNull the name is not cached, so the next call searches again.
                        // Without it, _returnDefaultImage caches a null entry for the name.
                        return returnNull ? null : this._returnDefaultImage(ImageFileName);
                    }

                    image = _GetImageSourceFromUri(relativeUri, UseUriToCreateImageSource);
                    _ImageUris.Add(ImageFileName, relativeUri);
                    return image;
                }
                catch
                {
                    return returnNull ? null : this._returnDefaultImage(ImageFileName);
                }
                #endregion
            }
        }

        #region Check the resources available in the executing assembly

        /// <summary>
        /// Reports whether the assembly named by componentToSearchURI has a compiled resource whose
        /// key appears in potentialUri. The DLL name is the text after the first character up to
        /// the last semicolon, loaded from the application directory. For example,
        /// /OBMERA.Core.WPF.Base;component/images/ gives OBMERA.Core.WPF.Base.dll.
        /// </summary>
        private bool _doesResourceExistInAssembly(Uri potentialUri, string componentToSearchURI)
        {
            #region Replace spaces with proper segment uri character
            potentialUri = new System.Uri(potentialUri.ToString().Replace(" ", "%20"), UriKind.RelativeOrAbsolute);
            #endregion

            #region Get the supporting .Net DLL
            string componentToSearch = componentToSearchURI.Substring(1, componentToSearchURI.LastIndexOf(';') - 1);
            componentToSearch += ".dll";
            #endregion

            #region Get the list of available resources
            // Each DLL's key list is built once per instance. A DLL that fails to load is reported
            // and returns false without caching, so it is retried on the next call.
            if (!_availableResources.ContainsKey(componentToSearch))
            {
                System.Reflection.Assembly assy;

                try
                {
                    assy = System.Reflection.Assembly.LoadFrom(string.Format(@"{0}\{1}", this.ap_CurrentApplicationPath, componentToSearch));
                }
                catch (Exception ex)
                {
                    AB_DataPropertyController.am_ReportError("AB_SystemPropertyMethods", "_doesResourceExistInAssembly", ex.Message + " " + ex.StackTrace);
                    return false;
                }


                // WPF compiles XAML and resource files into the assembly's .g resource set, whose
                // keys are resource paths inside the assembly.
                var rm = new System.Resources.ResourceManager(assy.GetName().Name + ".g", assy);
                // tryParents lets lookup fall back from the current culture to the neutral
                // resources.
                System.Resources.ResourceSet resourceSet = rm.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, createIfNotExists: true, tryParents: true);

                // cache
                _availableResources.Add(componentToSearch, new List<string>());

                foreach (System.Collections.DictionaryEntry resource in resourceSet)
                {
                    _availableResources[componentToSearch].Add(resource.Key.ToString());
                }
            }
            #endregion

            #region Search for the resource in the resource list available for the present assembly
            string uriString = potentialUri.ToString().ToUpper();

            // Both sides are upper-cased and matched by substring containment. So the key
            // images/save.png matches /OBMERA.Core.WPF.Base;component/images/Save.png.
            var resourceKey = (from potentialResource in _availableResources[componentToSearch]
                               where uriString.Contains(potentialResource.ToUpper())
                               select potentialResource).FirstOrDefault();

            if (resourceKey != null)
            {
                // will exist, logically, because when the ResourceSet object was built, this relative path was valid
                return true;
            }
            else return false;
            #endregion
        }
        #endregion

        /// <summary>
        /// Builds the shared default image once, trying Default.png under each configured image
        /// path in order and then in this assembly's image folder. It then records imageFileName
        /// with a null URI, so later lookups of that name return the default immediately. Callers
        /// must pass a name not yet cached, since Add throws on a duplicate key.
        /// </summary>
        private System.Windows.Media.Imaging.BitmapImage _returnDefaultImage(string imageFileName)
        {
            if (_DefaultImage == null)
            {
                System.Windows.Media.Imaging.BitmapImage image;

                Uri defaultImageUri = null;
                foreach (AB_ImagePath path in AB_DataPropertyController.ap_ImagePaths)
                {
                    try
                    {
                        defaultImageUri = new System.Uri(path.ap_Path + "Default.png", UriKind.RelativeOrAbsolute);

                        // A path whose assembly lacks Default.png is skipped. A load failure
                        // resets _DefaultImage and moves on to the next path.
                        if (!_doesResourceExistInAssembly(defaultImageUri, path.ap_Path))
                        {
                            continue;
                        }
                        // create the image location for future references
                        image = new System.Windows.Media.Imaging.BitmapImage();
                        image.BeginInit();

                        defaultImageUri = new System.Uri(path.ap_Path + "Default.png", UriKind.RelativeOrAbsolute);

                        var streamResourceInfo = System.Windows.Application.GetResourceStream(defaultImageUri);
                        image.StreamSource = streamResourceInfo.Stream;

                        image.EndInit();
                        // store for future use
                        _DefaultImage = image;
                        break;
                    }
                    catch
                    {
                        _DefaultImage = null;
                    }
                }

                // This fallback has no exception handling. If this assembly's Default.png cannot
                // be read either, the exception reaches the caller.
                if (_DefaultImage == null)
                {
                    defaultImageUri = new System.Uri(_BaseImagePath + "Default.png", UriKind.RelativeOrAbsolute);

                    image = new System.Windows.Media.Imaging.BitmapImage();
                    image.BeginInit();
                    var streamResourceInfo = System.Windows.Application.GetResourceStream(defaultImageUri);
                    image.StreamSource = streamResourceInfo.Stream;
                    image.EndInit();
                    _DefaultImage = image;
                }
            }

            _ImageUris.Add(imageFileName, null);
            return _DefaultImage;

        }

        /// <summary>
        /// Climbs one parent at a time through _GetParentObject and returns the nearest ancestor of
        /// type T. The start element itself is never returned, and null comes back when the chain
        /// ends without a match.
        /// </summary>
        public T am_TryFindParent<T>(DependencyObject ChildObject) where T : System.Windows.DependencyObject
        {
            DependencyObject parentObject = this._GetParentObject(ChildObject);
            if (parentObject == null) return null;
            if (parentObject is T)
            {
                return parentObject as T;
            }
            return this.am_TryFindParent<T>(parentObject);
        }

        /// <summary>
        /// Content elements use ContentOperations and then their logical parent. Framework elements
        /// try their logical parent first, and anything else, or a framework element without one,
        /// falls back to the visual parent. This lets the walk cross from document content into the
        /// visual tree.
        /// </summary>
        private DependencyObject _GetParentObject(DependencyObject child)
        {
            if (child == null) return null;

            //handle content elements separately
            ContentElement contentElement = child as ContentElement;
            if (contentElement != null)
            {
                DependencyObject parent = System.Windows.ContentOperations.GetParent(contentElement);
                if (parent != null) return parent;

                FrameworkContentElement fce = contentElement as FrameworkContentElement;
                return fce != null ? fce.Parent : null;
            }

            //also try searching for parent in framework elements (such as DockPanel, etc)
            FrameworkElement frameworkElement = child as FrameworkElement;
            if (frameworkElement != null)
            {
                DependencyObject parent = frameworkElement.Parent;
                if (parent != null) return parent;
            }

            //if it's not a ContentElement/FrameworkElement, rely on VisualTreeHelper
            return System.Windows.Media.VisualTreeHelper.GetParent(child);
        }

        /// <summary>
        /// Converts the window's position and size from device-independent units to device pixels
        /// with the presentation source's transform. It uses identity when the window has no source
        /// yet. At 144 DPI the scale is 1.5, so Left 100 and Width 800 become 150 and 1200.
        /// </summary>
        public static System.Windows.Forms.Screen am_GetCurrentScreen(Window window)
        {
            //the window's position is in device-independent units, the screens' bounds in pixels
            PresentationSource source = PresentationSource.FromVisual(window);
            System.Windows.Media.Matrix toDevice = source == null ? System.Windows.Media.Matrix.Identity : source.CompositionTarget.TransformToDevice;
            return am_GetCurrentScreen(window.Left * toDevice.M11, window.Top * toDevice.M22, window.Width * toDevice.M11, window.Height * toDevice.M22);
        }

        /// <summary>
        /// Picks the screen whose bounds contain the rectangle's center, truncated to whole pixels.
        /// Continuing the example, the center x is 150 + 600 = 750. Returns null when the center
        /// lies on no screen.
        /// </summary>
        public static System.Windows.Forms.Screen am_GetCurrentScreen(double left, double top, double width, double height)
        {
            System.Drawing.Point centerPoint = new System.Drawing.Point((int)(left + (width / 2)), (int)(top + (height / 2)));
            return System.Windows.Forms.Screen.AllScreens.FirstOrDefault(s => s.Bounds.Contains(centerPoint));
        }

        /// <summary>
        /// For use to pass in a url to a system url component providing it is an actual image URL
        /// </summary>
        /// <param name="imageURL">an existing URL for an image</param>
        /// <returns></returns>
        public static System.Windows.Media.Imaging.BitmapImage am_GetImageFromURL(System.Uri imageURL)
        {
            // Downloads the whole response synchronously into memory, then decodes with OnLoad
            // caching. The bitmap therefore holds its pixels before the memory and response
            // streams are disposed. Network errors propagate to the caller.
            System.Windows.Media.Imaging.BitmapImage bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
            
            System.Net.WebRequest webRequest = System.Net.WebRequest.Create(imageURL);
            using (System.Net.WebResponse response = webRequest.GetResponse())
            using (System.IO.Stream stream = response.GetResponseStream())
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                stream.CopyTo(ms);
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                bitmapImage.StreamSource = ms;
                bitmapImage.EndInit();
            }

            return bitmapImage;
        }

        /// <summary>
        /// Returns the cursor position in physical screen pixels as reported by GetCursorPos, with
        /// no DPI scaling.
        /// </summary>
        public static System.Windows.Point am_GetRawMousePosition()
        {
            var point = new Win32Api.Win32Point();
            Win32Api.GetCursorPos(ref point);
            return new System.Windows.Point(point.X, point.Y);
        }

        // This is sensitive to DPI - see other methods
        public static System.Windows.Point am_GetAdjustedMousePosition()
        {
            var point = new Win32Api.Win32Point();
            Win32Api.GetCursorPos(ref point);
            // Both coordinates are divided by the desktop DPI ratio, so a raw x of 300 at 144 DPI
            // becomes 200.
            return new System.Windows.Point(am_ConvertScreenPixelsToWPFPixels(point.X), am_ConvertScreenPixelsToWPFPixels(point.Y));
        }

        /// <summary>
        /// Zero means the DPI has not been read yet. The value is shared by all instances and read
        /// once.
        /// </summary>
        private static int _dpi = 0;

        public static int ap_DesktopDPI
        {
            get
            {
                if (_dpi == 0)
                {
                    // Reads horizontal pixels per inch from the screen device context, obtained
                    // with a null window handle, and releases the context afterward. The same
                    // value is used for both axes.
                    var hWnd = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
                    var hDC = new System.Runtime.InteropServices.HandleRef(null, Win32Api.GetDC(hWnd));
                    _dpi = Win32Api.GetDeviceCaps(hDC, Win32Api.LOGPIXELSX);
                    Win32Api.ReleaseDC(hWnd, hDC);
                }

                return _dpi;
            }
        }

        /// <summary>
        /// Computes pixels times 96 divided by the DPI. 150 pixels at 144 DPI gives 100
        /// device-independent units, and at 96 DPI the value is unchanged.
        /// </summary>
        public static double am_ConvertScreenPixelsToWPFPixels(int pixels)
        {
            return (pixels * 96d) / AB_SystemPropertyMethods.ap_DesktopDPI;
        }
    }
}
