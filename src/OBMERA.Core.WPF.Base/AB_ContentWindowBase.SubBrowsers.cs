/*
 * Sets up the data presenter's styles and tree level settings, builds the sub browser and preview
 * tabs, loads child records for the selected item, and fills the row and header context menus. Sub
 * browsers are built in two steps: _CreateSubBrowsers sets ap_SubBrowsersLoaded and sends an
 * asynchronous interface request, and _FrameworkViewModel_AB_SelectSbInterfaceCompleted later
 * builds the tabs from the returned records and calls _tryLoadPreview. That call goes back into
 * am_LoadSubBrowserData, which then passes parent keys to every sub browser. Preview reloads all
 * go through the shared ap_PreviewDetailInstance, and most steps expose virtual hooks for derived
 * windows.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.SharedResources;
using OBMERA.Core.WPF.Base.DataPresentation;
using OBMERA.Core.WPF.Base.DataPresentation.TreeListView;
using OBMERA.Core.WPF.Base.Properties;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.WPF.LogonBase;
using Dragablz;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Drawing;
using System.Windows.Controls.Primitives;
using OBMERA.Core.NORSAVAN.ShellIcons;
using GridControlUtils = OBMERA.Core.WPF.Controls;
using System.Windows.Annotations;
using System.Windows.Controls.Ribbon;
using OBMERA.Core.WPF.Drabevik;
using System.Windows.Threading;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Content window containing a <see cref="AB_DataPresenterBase"/> and a sub browsers.
    /// </summary>
    public partial class AB_ContentWindowBase : Control, IDisposable, AB_IContentWindow
    {

        /// <summary>
        /// Makes sure a style is applied to the data presenter. When the collection is empty it
        /// adds one default holder, then moves the chosen style to index 0 and applies it.
        /// </summary>
        private void _SetupDataPresentationStyles()
        {
            // Skipped at design time, so the designer never touches resources or the presenter.
            if (AB_DataPropertyController.ap_IsDesignMode) return;

            if (this.ap_DataPresentationStyles.Count == 0)
            {
                try
                {
                    // TryFindResource returns null when the key is not found, so this default
                    // holder can carry a null style.
                    var x = new AB_StyleHolder()
                    {
                        ap_IsDefault = true,
                        ap_Style = this.TryFindResource("AB_DataGridDefaultStyle") as Style
                    };

                    this.ap_DataPresentationStyles.Add(x);
                }
                catch (Exception ex)
                {
                    _Logger.am_WriteLog(ap_ModuleEntity.ModuleName, AB_LogLevel.Error, "AB_ContentWindowBase._SetupDataPresentationStyles", ex.ToString());
                }
            }

            // The first holder flagged as default wins, else the first holder. For example, [A,
            // B(default), C(default)] picks B.
            var firstDefault = ap_DataPresentationStyles.FirstOrDefault(o => o.ap_IsDefault) ?? ap_DataPresentationStyles[0];

            if (firstDefault != null)
            {
                // Removing and re-inserting keeps index 0 as the applied style. In the example the
                // list becomes [B, A, C].
                ap_DataPresentationStyles.Remove(firstDefault);
                ap_DataPresentationStyles.Insert(0, firstDefault);
                _SetStyleAndControlVisibility(firstDefault.ap_Style);
            }
        }

        /// <summary>
        /// Writes each module detail's module entity, image, detail type and level into the tree
        /// list views' level settings. A level that already has a setting is updated; a missing one
        /// gets a new setting.
        /// </summary>
        private void _SetUpDataPresenterForMultiModule()
        {
            if (ap_DataPresenter == null) return;
            
            // When neither presenter field is set, this list stays empty and the loops below do
            // nothing, so ap_ModuleEntity is not set on any module detail.
            var dataPresenterTreeViews = new List<AB_TreeListView>();

            // Get TreeView from DataPresenter
            if (_DataPresenter != null)
            {
                dataPresenterTreeViews.Add(_DataPresenter.ap_TreeList);
            }

            // Get TreeViews from DataPresenterBase
            else if (_DataPresenterBase != null)
            {
                // A presenter base can hold several containers; only those that are tree list
                // views get level settings.
                dataPresenterTreeViews = _DataPresenterBase.ap_DataContainers.OfType<AB_TreeListView>().ToList();
            }

            foreach (var modDetail in ap_ModuleDetails)
            {
                foreach (var tlv in dataPresenterTreeViews)
                {
                    try
                    {
                        // The module entity is fetched again for each tree list view and written
                        // back onto the module detail each time.
                        var moduleEntity = AB_FrameworkViewModel.am_GetModuleEntity(modDetail.ap_ModuleNumber);

                        modDetail.ap_ModuleEntity = moduleEntity;

                        // Builds the small-image name from the image's file name, without folder
                        // or extension, plus a configured suffix. For example, "C:\img\Order.png"
                        // with suffix "_16" gives "Order_16".
                        var pixelLocation = Path.GetFileNameWithoutExtension(moduleEntity.Image) +
                                            AB_DataPropertyController.am_GetConfigurationValue("System.16PixelImageSuffix");

                        // Level settings are matched on relationship level only; the first match
                        // is updated.
                        var ls = tlv.ap_LevelSettings.FirstOrDefault(o => o.ap_Level == modDetail.ap_RelationshipLevel);

                        if (ls != null)
                        {
                            ls.ap_DetailType = modDetail.ap_DetailType;
                            ls.ap_ModuleEntity = moduleEntity;
                            // Falls back to the full module image when no suffixed image can be
                            // created. ap_DataTransform is left as it was on an existing setting;
                            // only new settings take modDetail.ap_TreeTransform.
                            ls.ap_ImageSource = AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(pixelLocation, true, false) ?? AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(moduleEntity.Image, false, false);
                        }
                        else
                        {
                            ls = new AB_TreeListViewLevelSetting()
                            {
                                ap_ImageSource = AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(pixelLocation, true, false) ?? AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(moduleEntity.Image, false, false),
                                ap_Level = modDetail.ap_RelationshipLevel,
                                ap_ModuleEntity = moduleEntity,
                                ap_DetailType = modDetail.ap_DetailType,
                                ap_DataTransform = modDetail.ap_TreeTransform
                            };

                            tlv.ap_LevelSettings.Add(ls);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure is logged for that detail and tree pair only, and the loops
                        // carry on with the next pair.
                        _Logger.am_WriteLog(ap_ModuleEntity.ModuleName, AB_LogLevel.Error, "AB_ContentWindowBase._SetUpDataPresenterForMultiModule()", ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Gets the collection of styles for the <see cref="AB_DataPresenterBase"/> instance of this window.
        /// </summary>
        public Collection<AB_StyleHolder> ap_DataPresentationStyles
        {
            // Created on first access, so callers never see null.
            get { return _DataPresentationStyles ?? (_DataPresentationStyles = new Collection<AB_StyleHolder>()); }
        }

        public ObservableCollection<AB_IDataContainer> ap_DataContainers
        {
            // Created on first access like the styles collection.
            get { return _DataContainers ?? (_DataContainers = new ObservableCollection<AB_IDataContainer>()); }
        }


        /// <summary>
        /// Method to set the style and control visibility.
        /// </summary>
        private void _SetStyleAndControlVisibility(Style s)
        {
            // ap_DataPresenter is not null-checked here, so callers must run this only once a
            // presenter exists.
            ap_DataPresenter.am_SetDataPresentationStyle(s);
        }
        
        /// <summary>
        /// Sets the sub browser content.
        /// </summary>
        /// <param name="subBrowserModuleNumber">The module number of the sub browser whos content is to be modified.</param>
        /// <param name="message">The message that will replace the browsers content.</param>
        /// <param name="showMessage">True if the message is to be shown false if the orginal sub browser is to be displayed.</param>
        public void am_SetSubBrowserContentMessage(int subBrowserModuleNumber, string message, bool showMessage)
        {
            // Swaps the content of the matching tabs between a message TextBlock and the stored
            // sub browser. The stored content is kept in _SubBrowserContentDictionary under the
            // module number.
            if (ap_SubBrowserTabItems == null) return;

            foreach (AB_ITabItem tab in ap_SubBrowserTabItems)
            {
                var subBrowserTabItem = tab as AB_ISubBrowserTabItem;
                if (subBrowserTabItem == null) continue;

                if (subBrowserTabItem.ap_SubBrowserModule == null) continue;

                if (subBrowserTabItem.ap_SubBrowserModule.ModuleNumber != subBrowserModuleNumber) continue;

                if (showMessage)
                {
                    // Content is stored only while it is still a sub browser. A second "show
                    // message" call therefore does not overwrite the stored browser with the
                    // earlier TextBlock.
                    if (subBrowserTabItem.Content is AB_SubBrowser)
                    {
                        if (!_SubBrowserContentDictionary.ContainsKey(subBrowserModuleNumber))
                        {
                            _SubBrowserContentDictionary.Add(subBrowserModuleNumber, subBrowserTabItem.Content);
                        }
                        else
                        {
                            // A stored entry for the same module number is replaced rather than
                            // added twice, which would throw.
                            _SubBrowserContentDictionary[subBrowserModuleNumber] = subBrowserTabItem.Content;
                        }
                    }

                    var messageControl = new TextBlock
                    {
                        VerticalAlignment = VerticalAlignment.Center,
                        HorizontalAlignment = HorizontalAlignment.Center,
                        Text = string.IsNullOrWhiteSpace(message) ? DescriptionResource.NoContentAvailable : message
                    };

                    subBrowserTabItem.Content = messageControl;
                }
                else if (!(subBrowserTabItem.Content is AB_SubBrowser) && _SubBrowserContentDictionary.ContainsKey(subBrowserModuleNumber))
                {
                    // Restores content only when a sub browser was stored earlier and the tab does
                    // not already hold one. The dictionary entry is kept, so later show and hide
                    // calls reuse it.
                    subBrowserTabItem.Content = _SubBrowserContentDictionary[subBrowserModuleNumber];
                }
            }
        }

        /// <summary>
        /// Shows or collapses the tabs whose sub browser has the given reference extension. Only
        /// sub browsers with a blank ParentComponent start a match; tabs that are not sub browser
        /// tabs and tabs with a blank extension are left alone.
        /// </summary>
        protected void am_SetSubBrowserVisibleState(string referenceExtension, bool visible)
        {
            if (ap_SubBrowsers == null) return;

            // ToList takes a snapshot, so the loop does not depend on ap_SubBrowsers changing
            // while tabs are updated.
            var browsers = ap_SubBrowsers.Where(x => x.ap_SBInterfaceEntity != null && x.ap_SBInterfaceEntity.ReferenceExtension == referenceExtension).ToList();
            foreach (var browser in browsers)
            {
                if (string.IsNullOrWhiteSpace(browser.ap_SBInterfaceEntity.ParentComponent))
                {
                    foreach (var item in ap_SubBrowserTabItems)
                    {
                        var sbtab = item as AB_ISubBrowserTabItem;
                        if (sbtab != null)
                        {
                            if (!string.IsNullOrWhiteSpace(sbtab.ap_SubBrowser.ap_SBInterfaceEntity.ReferenceExtension))
                            {
                                if (sbtab.ap_SubBrowser.ap_SBInterfaceEntity.ReferenceExtension ==
                                    browser.ap_SBInterfaceEntity.ReferenceExtension)
                                {
                                    // Collapsed is used rather than Hidden, so a hidden tab also
                                    // gives up its header space.
                                    sbtab.Visibility = visible == false ? Visibility.Collapsed : Visibility.Visible;
                                }
                            }
                        }
                    }
                }
            }      
        }

        private void ap_SubBrowserTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Forwards to the virtual method so derived windows can change the preview reload
            // rule.
            am_SubBrowserTabControl_SelectionChanged(e);
        }

        /// <summary>
        /// Reloads the preview detail when the user moves from a non-preview tab to a preview tab.
        /// Moves between preview tabs need no reload, because they all show the same detail
        /// instance.
        /// </summary>
        protected virtual void am_SubBrowserTabControl_SelectionChanged(SelectionChangedEventArgs e)
        {
            if (ap_PreviewTabs == null) return;
            if (ap_SubBrowserTabControl == null) return;
            // Selection events that bubble up from selectors inside a tab's content reach here
            // too; only the tab control's own selection changes are handled.
            if (e.OriginalSource != ap_SubBrowserTabControl) return;

            // mark this event as handled so that it doesn't propogate to the parent
            // (althought it only does this when the source is the TabControl, which
            // I addressed with the if-statement above...)
            e.Handled = true;

            if (ap_PreviewDetailInstance == null) return;


            foreach (var item in e.AddedItems)
            {
                // Added items that are not preview tabs are ignored.
                if (!((IEnumerable<object>)ap_PreviewTabs).Contains(item)) continue;

                // For example, moving from a sub browser tab to the main fields tab reloads the
                // detail, but moving from main fields to audit does not. The first selection, with
                // nothing removed, does not reload either.
                if (e.RemovedItems.Cast<AB_ITabItem>().Any(ti2 => !ap_PreviewTabs.Contains(ti2)))
                {
                    ap_PreviewDetailInstance.am_LoadDetailForPreview(am_GetSelectedItem());
                    // Stops after one load, since every preview tab shares the detail being
                    // loaded.
                    break;
                }
            }
        }

        protected virtual void am_OnPreviewTabVisibleChanged(AB_ITabItem previewTab)
        {
            if (ap_PreviewDetailInstance == null) return;
            // A preview tab that has just become visible may be showing stale data, so the current
            // selection is loaded into the detail. previewTab must not be null.
            if (previewTab.IsVisible) ap_PreviewDetailInstance.am_LoadDetailForPreview(am_GetSelectedItem());
        }

        protected virtual void am_OnCreateSubBrowsers()
        {
            // The flag is set before the asynchronous request, so repeated calls to
            // _CreateSubBrowsers send only one request.
            ap_SubBrowsersLoaded = true;
            ap_SubBrowserLoadingTextBlockVisibility = Visibility.Visible;
            ap_NoRecordSelectedTextBlockVisibility = Visibility.Collapsed;

            // Requests the sub browser interface records for ap_SubBrowserLoadID, or for the
            // explorer entity's ContentWindowComponent when that ID is null or empty. The result
            // comes back in the selection-completed handler.
            _FrameworkViewModel.am_SelectStandardBaseInterfaceAsync(new AB_SelectSbInterfaceInputArgs(string.IsNullOrEmpty(ap_SubBrowserLoadID) ? ap_ModuleExplorerEntity.ContentWindowComponent : ap_SubBrowserLoadID, "", ap_ModuleEntity));
        }

        private void _CreateSubBrowsers()
        {
            // Only derived windows create sub browsers; an instance whose exact type is the base
            // class never sends the request.
            if (ap_SubBrowsersLoaded || GetType() == typeof(AB_ContentWindowBase)) return;

            am_OnCreateSubBrowsers();
        }

        /// <summary>
        /// Loads every sub browser's child records for the selected item, and the preview detail
        /// when a preview tab is selected. Before the sub browsers exist it only starts creating
        /// them and returns; the completion handler calls back in here through _tryLoadPreview.
        /// </summary>
        protected virtual void am_LoadSubBrowserData(AB_BusinessObjectEntityBase selectedItem)
        {
            if (!ap_SubBrowsersLoaded)
            {
                _CreateSubBrowsers();
                return;
            }

            ap_SubBrowserLoadingTextBlockVisibility = Visibility.Collapsed;
            ap_NoRecordSelectedTextBlockVisibility = Visibility.Collapsed;

            // The loading and no-record texts are hidden even when nothing is loaded because there
            // is no selection or the preview pane is hidden.
            if (selectedItem == null) return;
            if (!ap_PreviewPaneIsVisible) return;

            if (ap_PreviewTabs != null && ap_PreviewTabs.Any(x => x.IsSelected))
                if (ap_PreviewDetailInstance != null) ap_PreviewDetailInstance.am_LoadDetailForPreview(selectedItem);

            if (!ap_CreateDetailPreviewTab)
            {
                // Without a detail preview tab, sub browsers are keyed to the root entity of a
                // tree selection rather than to the child row clicked.
                var tle = am_GetOriginalSelectedItem() as AB_TreeListEntity;

                if (tle != null)
                {   // Traversal is done to get root/original selected parent object.
                    // Walks up parent links until there are none. For example, a line row under an
                    // order row under a customer row ends at the customer node.
                    for (; tle.ap_Parent != null; tle = tle.ap_Parent) { }

                    selectedItem = tle.ap_Entity;
                }
            }

            // The runtime type must equal the view model's entity type exactly; a subclass or
            // another module's entity in a multi-module tree loads nothing.
            if (ap_ViewModel.ap_EntityType != selectedItem.GetType()) return;

            // Two key lists are built: keys passed when a sub browser is set up, and parameters
            // passed every time one is needed. Each call also resets the entity's title mode.
            var parentKeys = am_GetParentKeysForSelectedItem(selectedItem, AB_DataShouldBePassed.OnInstantiation);
            var parentDynamicParameters =
                am_GetParentKeysForSelectedItem(selectedItem,
                    AB_DataShouldBePassed.OnEveryTimePassingParameterIsNeeded);

            if (ap_SubBrowsers != null)
            {
                foreach (var sb in ap_SubBrowsers)
                {
                    sb.ap_SubBrowserParentComponentLocation = ap_ContentWindowLocation;
                    sb.am_LoadChildRecords(parentKeys, parentDynamicParameters, false);

                    // Tabs are matched to sub browsers by unique id, and only tabs set to show a
                    // count refresh it.
                    var ti = ap_SubBrowserTabItems.FirstOrDefault(o => o is AB_ISubBrowserTabItem && ((AB_ISubBrowserTabItem)o).ap_UniqueId == sb.ap_UniqueId) as AB_ISubBrowserTabItem;
                    if (ti != null && ti.ap_ShowRecordCount) ti.am_GetRecordCount();
                }
            }
        }

        /// <summary>
        /// Builds the tab list after the interface request completes. The order is the main fields
        /// tab, the detail's extra preview tabs, the sub browsers by DisplaySequence, then the
        /// audit tab.
        /// </summary>
        private void _FrameworkViewModel_AB_SelectSbInterfaceCompleted(
      AB_SelectSbInterfaceReturnArgs retArgs)
        {
            if (!Dispatcher.CheckAccess())
            {
                // When called off the UI thread, it re-runs itself synchronously on the dispatcher
                // at Send priority and returns, so every control update below runs on the UI
                // thread.
                Dispatcher.Invoke(DispatcherPriority.Send,
                    new AB_FrameworkViewModel.ad_SbInterfaceDelegate(_FrameworkViewModel_AB_SelectSbInterfaceCompleted),
                    retArgs);
                return;
            }

            if (ap_SubBrowserTabControl != null)
                ap_SubBrowserTabControl.ae_SelectionChanged -= ap_SubBrowserTabControl_SelectionChanged;

            ap_SubBrowsers = new List<AB_SubBrowser>();
            ap_SBcollection = retArgs.ap_RecordSet;
            var tabList = new ObservableCollection<AB_ITabItem>();

            if (ap_MainDetailType != null)
            {
                var initArgs = new AB_DetailInitializationArgs(ap_ModuleEntity, true);

                if (ap_InitializationArgs.ap_Browser != null)
                {
                    initArgs.ap_MessageConsole = ap_InitializationArgs.ap_Browser.ap_MessageConsole;
                }
                ap_PreviewDetailInstance = Activator.CreateInstance(ap_MainDetailType, initArgs) as AB_DetailBase;
                // The preview detail is stored under its type name. Add throws if that name is
                // already in the dictionary.
                ap_PreviewDetails.Add(ap_MainDetailType.Name, ap_PreviewDetailInstance);

                if (ap_CreateDetailPreviewTab || ap_CreateAuditPreviewTab)
                {
                    // ap_PreviewTabs is created only when a detail or audit preview tab is wanted;
                    // every later add to it is guarded by the same flags.
                    ap_PreviewTabs = new List<AB_ITabItem>();
                }
            }

            // With several module details, each other detail type gets a null placeholder. The
            // ContainsKey check keeps the main detail's instance from being overwritten.
            if (ap_ModuleDetails.Count > 1)
            {
                foreach (AB_ModuleDetailDefinition modDetail in ap_ModuleDetails)
                {
                    Type detailType = modDetail.ap_DetailType;

                    if (!ap_PreviewDetails.ContainsKey(detailType.Name))
                    {
                        ap_PreviewDetails.Add(detailType.Name, null);
                    }
                }
            }

            if (ap_CreateDetailPreviewTab && ap_MainDetailType != null)
            {
                if (ap_PreviewDetailInstance != null)
                {
                    var mft = ap_PreviewDetailInstance.ap_MainFieldsTab;

                    if (mft != null)
                    {
                        ap_PreviewTabs.Add(mft);
                        tabList.Add(mft);
                    }
                }

                if (ap_PreviewDetailInstance != null)
                {
                    foreach (var tab in ap_PreviewDetailInstance.ap_TabsToAddToPreview)
                    {
                        ap_PreviewTabs.Add(tab);
                        tabList.Add(tab);
                    }
                }
            }

            if (ap_SBcollection != null)
            {
                var modules = AB_FrameworkViewModel.ap_SystemEntity.ModuleCollection;

                //look for sub brower info in module entity
                foreach (var sbe  in ap_SBcollection.OrderBy(o=>o.DisplaySequence))
                {
                    // Interface records whose module is not in the system's module collection get
                    // no tab.
                    if (!modules.Any(o => o.ModuleNumber == sbe.ModuleNumber)) continue;

                    // A record count is shown when the module number is listed; a 0 in the list
                    // turns counts on for every sub browser tab.
                    var showRecordCount = AB_DataPropertyController.ap_SubBrowserTabRecordCount.Contains(sbe.ModuleNumber) || AB_DataPropertyController.ap_SubBrowserTabRecordCount.Contains(0);
                    var sb = am_CreateSubBrowserTab(sbe, showRecordCount, ap_InitializationArgs);

                    ap_SubBrowsers.Add(sb.ap_SubBrowser);
                    // The sub browser's command events are forwarded to the window's virtual
                    // before/after hooks.
                    sb.ap_SubBrowser.ae_BeforeSubBrowserProcessCommand +=ap_SubBrowser_ae_BeforeSubBrowserProcessCommand;
                    sb.ap_SubBrowser.ae_AfterSubBrowserProcessCommand +=ap_SubBrowser_ae_AfterSubBrowserProcessCommand;
                    // The cast throws InvalidCastException if an override of
                    // am_CreateSubBrowserTab returns an item that does not implement AB_ITabItem.
                    tabList.Add((AB_ITabItem)sb);
                }
            }

            if (ap_CreateAuditPreviewTab && ap_MainDetailType != null)
            {
                if (ap_PreviewDetailInstance != null)
                {
                    var mft = ap_PreviewDetailInstance.ap_AuditFieldsTab;

                    if (mft != null)
                    {
                        ap_PreviewTabs.Add(mft);
                        tabList.Add(mft);
                    }
                }
            }

            // am_SubBrowsersCreated runs after this assignment and receives the same tabList
            // instance.
            ap_SubBrowserTabItems = tabList;
            am_SubBrowsersCreated(ap_SubBrowserTabItems);

            am_AddAdditonalSubBrowserTabs();

            // The default index must fall within the list. For example, with 3 tabs, index 2
            // selects the third tab and index 3 selects nothing.
            if (tabList != null && tabList.Count > 0 && ap_DefaultSubBrowserIndex <= tabList.Count-1) ap_SubBrowserTabControlSelectedItem = tabList[ap_DefaultSubBrowserIndex];

            if (ap_SubBrowserTabControl != null) ap_SubBrowserTabControl.ae_SelectionChanged +=ap_SubBrowserTabControl_SelectionChanged;

            if (ap_PreviewPaneIsVisible)
            {
                // When the pane is already visible, data is loaded for the current selection right
                // away.
                _tryLoadPreview();
            }
        }

        /// <summary>
        /// Creates a docking tab item when the tab control is a docking tab control, otherwise a
        /// plain one. The browser's message console is passed when init args name a browser, and
        /// null otherwise.
        /// </summary>
        protected virtual AB_ISubBrowserTabItem am_CreateSubBrowserTab(AB_StandardBaseInterfaceEntity sbe, bool showRecordCount,
            AB_VisualComponentInitializationArgs initArgs)
        {
            AB_ISubBrowserTabItem retVal;

            if (initArgs != null && initArgs.ap_Browser != null)
            {
                if (ap_SubBrowserTabControl is AB_DockingTabControl)
                {
                    retVal = new AB_DockingSubBrowserTabItem(sbe, initArgs.ap_Browser.ap_MessageConsole, true,
                        showRecordCount);
                }
                else
                {
                    retVal = new AB_SubBrowserTabItem(sbe, initArgs.ap_Browser.ap_MessageConsole, true, showRecordCount);
                }
            }
            else
            {
                if (ap_SubBrowserTabControl is AB_DockingTabControl)
                {
                    retVal = new AB_DockingSubBrowserTabItem(sbe, null, true, showRecordCount);
                }
                else
                {
                    retVal = new AB_SubBrowserTabItem(sbe, null, true, showRecordCount);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Inheritable method providing the ability to change the <see cref="AB_SubBrowserTabItem"/>
        /// instances to the sub browsers before they are assigned to the <see cref="ap_SubBrowserTabItems"/>
        /// property. You can change the sub browser tabs by adding or removing sub browser tabs from this collection
        /// or changing properties and using this method to react to these changes.
        /// </summary>
        /// <param name="subBrowserTabs"></param>
        public virtual void am_SubBrowsersCreated(ObservableCollection<AB_ITabItem> subBrowserTabs) { }
        
        /// <summary>
        /// Loads sub browser data for the selected item, or for the presenter's first item when
        /// nothing is selected. Any exception is logged rather than thrown.
        /// </summary>
        private void _tryLoadPreview()
        {
            try
            {
                var si = am_GetSelectedItem();

                // If something is not selected we need to load the preview window in case of search results with no chance to select a record. 
                // It covers the cases when search results are shown but switch back to maintenance window isn't neccessary
            
                if (si == null && ap_DataPresenter.ap_Items != null && ap_DataPresenter.ap_Items.Count > 0)
                    si = ap_DataPresenter.ap_Items[0] as AB_BusinessObjectEntityBase;

                am_LoadSubBrowserData(si);
            }
            catch(Exception e)
            {
                _Logger.am_WriteLog(ap_ModuleEntity.ModuleName, AB_LogLevel.Error, "AB_ContentWindowBase._tryLoadPreview", e.ToString());
            }
        }

        /// <summary>
        /// Method executed after the sub browsers are loaded..
        /// </summary>
        protected virtual void am_AddAdditonalSubBrowserTabs()
        {

        }

        private void ap_SubBrowser_ae_AfterSubBrowserProcessCommand(AB_SubBrowser sender, AB_Command command, RoutedEventArgs e)
        {
            // The sender is dropped; the hook gets only the command and event args.
            am_AfterSubBrowserCommandProcessed(command, e);
        }

        private void ap_SubBrowser_ae_BeforeSubBrowserProcessCommand(AB_SubBrowser sender, AB_Command command, RoutedEventArgs e)
        {
            am_BeforeSubBrowserCommandProcessed(command, e);
        }

        protected virtual List<AB_KeyValueHolder> am_GetParentKeysForSelectedItem(AB_BusinessObjectEntityBase selectedEntity, AB_DataShouldBePassed whenDataShouldBePassedFlags)
        {
            // Keys are read in SelectableForReport title mode; the entity's title mode is then set
            // to None, so it is left in None mode whatever the getter did.
            var parentKeys = _ParentKeyGetter.am_GetParentKeys(selectedEntity, whenDataShouldBePassedFlags, AB_TitleMode.SelectableForReport, ap_ModuleEntity.ModuleName);
            selectedEntity.ap_TitleMode = AB_TitleMode.None;
            return parentKeys;
        }

        private bool ap_PreviewCanBeShown { get; set; }

        public virtual void am_BeforeSubBrowserCommandProcessed(AB_Command command, RoutedEventArgs e) { }
        public virtual void am_AfterSubBrowserCommandProcessed(AB_Command command, RoutedEventArgs e) { }

        private void ap_ContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            // Copies IsEnabled and visibility onto each menu command from the command with the
            // same CommandID on the host's current command bars. Items with no match keep their
            // own state.
            foreach (AB_CommandBarElementEntity commandEntityHolder in ap_ContextMenu.Items)
            {
                AB_CommandEntity ace = _getCommandFromContentWindowCommandBarHost(commandEntityHolder.Command);

                if (null == ace) continue;

                commandEntityHolder.Command.IsEnabled = ace.IsEnabled;
                commandEntityHolder.Command.Visiblity = ace.Visiblity;
            }

            am_OnContextMenuOpened();
        }

        public virtual void am_OnContextMenuOpened()
        {
        }

        private AB_CommandEntity _getCommandFromContentWindowCommandBarHost(AB_CommandEntity command)
        {
            // Searches the bars in order and returns the first command with a matching CommandID.
            // It returns null when the host or its bars are null or nothing matches.
            if (ap_CommandBarHost != null && ap_CommandBarHost.ap_CurrentCommandBars != null)
            {
                foreach (AB_CommandBarEntity cbe in ap_CommandBarHost.ap_CurrentCommandBars)
                {
                    var m = cbe.CommandBarElements.FirstOrDefault(o => o.Command.CommandID == command.CommandID);

                    if (m != null) return m.Command;
                }
            }

            return null;
        }

        internal void am_LoadContextMenuItems(IEnumerable<AB_CommandBarEntity> commandBars)
        {
            // Runs once per window; later calls return because ap_ContextMenuLoaded stays true.
            if (ap_ContextMenuLoaded) return;

            string commandBarArea = "";

            // A module window outside search uses "MODULE", a sub-module uses "SUB-MODULE", and a
            // search window of another role uses "MODULE_SEARCH_SELECT". For example, a module
            // window in search falls through to the search area.
            if (ap_ContentWindowRole == AB_ComponentRole.Module && (!(ap_ContentWindowLocation == AB_ComponentLocation.Search)))
                commandBarArea = "MODULE";
            else if (ap_ContentWindowRole == AB_ComponentRole.SubModule) commandBarArea = "SUB-MODULE";
            else if (ap_ContentWindowLocation == AB_ComponentLocation.Search) commandBarArea = "MODULE_SEARCH_SELECT";

            var cBarElements = new ObservableCollection<AB_CommandBarElementEntity>();

            foreach (var bar in commandBars)
            {
                // Only popup bars for that area contribute, and their elements are appended in bar
                // order.
                if (bar.CommandBarLocation == commandBarArea && bar.CommandBarType == "POPUP")
                {
                    foreach (var element in bar.CommandBarElements)
                        cBarElements.Add(element);
                }
            }

            // Derived windows can add, remove or reorder elements before the collection is bound
            // to the menu.
            am_BeforeContextMenuCreated(cBarElements);

            ap_ContextMenu.ItemsSource = cBarElements;
            ap_ContextMenu.DisplayMemberPath = "CommandDescription";
            // The menu is handed to the data presenter, so ap_DataPresenter must exist by this
            // point.
            ap_DataPresenter.ap_ContextMenu = ap_ContextMenu;
            ap_ContextMenuLoaded = true;

            am_AfterContextMenuCreated();

            // When view settings are enabled, the column header gets its own menu with a single
            // hide-column command.
            if (AB_DataPropertyController.ap_EnableViewSettings)
            {
                var hContextMenu = new ObservableCollection<AB_CommandBarElementEntity>();

                var hideColumnElement = new AB_CommandBarElementEntity
                {
                    CommandID = "HIDECOLUMN",
                    CommandName = "Hide Column",
                    Commanddescription = "Hide Column",
                    ElementType = "COMMAND",
                    Command = new AB_CommandEntity
                    {
                        CommandID = "HIDECOLUMN",
                        CommandName = "Hide Column",
                        CommandDescription = "Hide Column",
                        Icon = "ColumnChooser_16_16_32",
                        CommandImage = "ColumnChooser_16_16_32"
                    }
                };

                hContextMenu.Add(hideColumnElement);

                ap_HeaderContextMenu.ItemsSource = hContextMenu;
                ap_HeaderContextMenu.DisplayMemberPath = "CommandDescription";
                ap_DataPresenter.ap_HeaderContextMenu = ap_HeaderContextMenu;
            }
        }

        public virtual void am_BeforeContextMenuCreated(ObservableCollection<AB_CommandBarElementEntity> commandBar)
        {
        }
        public virtual void am_AfterContextMenuCreated()
        {
        }

        private void _ContextMenu_Click(object sender, RoutedEventArgs e)
        {
            // Clicks from any menu item bubble here; the item's DataContext is the
            // AB_CommandBarElementEntity it was bound to through ItemsSource.
            var mi = (e.OriginalSource as MenuItem);

            if (mi != null)
            {
                var cbe = (mi.DataContext) as AB_CommandBarElementEntity;
                am_ProcessCommand(new AB_Command(cbe), e);
            }
        }

        private void _HeaderContextMenu_Click(object sender, RoutedEventArgs e)
        {
            var mi = (e.OriginalSource as MenuItem);

            if (mi != null)
            {
                var cbe = (mi.DataContext) as AB_CommandBarElementEntity;
                // Header menu clicks go down the same command path; the hide-column item arrives
                // with CommandID "HIDECOLUMN".
                am_ProcessCommand(new AB_Command(cbe), e);
            }
        }
    }
}
