/*
 * Hosts the module-management screen: it wires a module view model and field maps into the base
 * content window, then reacts to base-class hooks. When a module is selected, it shows one
 * sub-browser pane matching the module's explorer component and hides the other three. In list
 * mode, it makes only a fixed set of grid columns editable. On commit in the two sub-browser
 * views, it turns each changed property into its own view-model request. It also runs REMOVE
 * itself, with a confirmation and one remove request per entity, and it sets a module's image name
 * from a picked PNG file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using OBMERA.Core.WPF.Base;
using NORSAVAN.ModuleMDataMaps;
using NORSAVAN.ModuleMViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.AcceleratorShared.Properties;
using NORSAVAN.ModuleMBusinessProcess;

using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.WPF.Controls;
using Microsoft.Win32;

namespace WPF.ModuleM
{
    public partial class ModuleMExpContent_RFWMDY01 : AB_ContentWindowBase
    {
        /// <summary>
        /// Runs once per type, before any instance exists, so the resource culture is enrolled
        /// before the first window is built.
        /// </summary>
        static ModuleMExpContent_RFWMDY01()
        { RG_StaticInit(); }

        public ModuleMExpContent_RFWMDY01(AB_VisualComponentInitializationArgs InitializationArgs)
            : base(InitializationArgs)
        {
        }
        private static void RG_StaticInit()
        {
            // Registers this window type with the culture of the module's resource set, so
            // localized resources for it resolve through the system controller.
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ModuleMExpContent_RFWMDY01), WPF.ModuleM.Properties.Resources.Culture);
        }
        /// <summary>
        /// Typed reference to the same object stored in ap_ViewModel; _RemoveEntity uses it for
        /// synchronous requests.
        /// </summary>
        private ModuleMViewModel _ViewModel;
        /// <summary>
        /// Set on every search by am_BeforeSearchStarted; am_CommitModifiedEntity reads it to
        /// decide whether edits become per-property requests.
        /// </summary>
        private bool _isSubBrowserView = false;

        private void RG_SetParentProperties()
        {

            // Loads the XAML before FindResource looks up the view model by key; the as-cast
            // leaves null if the resource is not a ModuleMViewModel.
            this.InitializeComponent();

            this.ap_DataMaps = new ModuleMMaps().ap_FieldMaps;
            this.ap_MainDetailType = typeof(ModuleMDetail);
            this._ViewModel = FindResource("ModuleMViewModel") as ModuleMViewModel;
            this.ap_ViewModel = this._ViewModel;

        }
        protected override void am_SetParentProperties()
        {

            // Shared setup runs first, then the quick-add type is set, so the base class sees the
            // detail type, maps and view model together.
            this.RG_SetParentProperties();
            this.ap_QuickAddType = typeof(ModuleMQuickAdd);
        }
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();

        }
        #region am_BeforeProcessCommand()
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {

            // REMOVE is fully handled here and marked handled; PROPERTIES and any other command
            // leave the event unhandled.
            switch (Command.ap_CommandID)
            {
                case "REMOVE":
                    _HandleRemove(Command, e);
                    e.Handled = true;
                    break;
                case "PROPERTIES":
                    break;
            }
        }


        #endregion am_BeforeProcessCommand()

        protected override void am_AfterSelectionChanged(AB_BusinessObjectEntityBase changedEntity)
        {
            base.am_AfterSelectionChanged(changedEntity);
            // A null or non-module selection hides the four content panes but leaves
            // EXPLORER_VIEW_REFERENCE as it was.
            AB_ModuleEntity ModuleEntity = changedEntity as AB_ModuleEntity;
            if (ModuleEntity == null)
            {
                this.am_SetSubBrowserVisibleState("EVENTS", false);
                this.am_SetSubBrowserVisibleState("NEWS", false);
                this.am_SetSubBrowserVisibleState("NEWSLETTER", false);
                this.am_SetSubBrowserVisibleState("MEDIALIBRARY", false);
                return;
            }
            // Only a default command of exactly "SEARCH" shows the explorer view reference pane;
            // every other value hides it.
            switch (ModuleEntity.DefaultCommandID)
            {
                case "SEARCH":
                    this.am_SetSubBrowserVisibleState("EXPLORER_VIEW_REFERENCE", true);
                    break;
                default:
                    this.am_SetSubBrowserVisibleState("EXPLORER_VIEW_REFERENCE", false);
                    break;
            }
            // A module with no explorer component hides all four content panes and stops here.
            if (string.IsNullOrEmpty(ModuleEntity.ExplorerComponent))
            {
                this.am_SetSubBrowserVisibleState("EVENTS", false);
                this.am_SetSubBrowserVisibleState("NEWS", false);
                this.am_SetSubBrowserVisibleState("NEWSLETTER", false);
                this.am_SetSubBrowserVisibleState("MEDIALIBRARY", false);
                return;
            }
            // Upper-casing makes the match ignore case, so "ab_NewsExplorer" selects NEWS. Each
            // known component shows exactly one pane, and an unknown one hides all four.
            switch (ModuleEntity.ExplorerComponent.ToUpper())
            {
                case "AB_NEWSEXPLORER":
                    this.am_SetSubBrowserVisibleState("NEWS", true);
                    this.am_SetSubBrowserVisibleState("NEWSLETTER", false);
                    this.am_SetSubBrowserVisibleState("EVENTS", false);
                    this.am_SetSubBrowserVisibleState("MEDIALIBRARY", false);
                    break;
                case "AB_NEWSLETTEREXPLORER":
                    this.am_SetSubBrowserVisibleState("NEWSLETTER", true);
                    this.am_SetSubBrowserVisibleState("NEWS", false);
                    this.am_SetSubBrowserVisibleState("EVENTS", false);
                    this.am_SetSubBrowserVisibleState("MEDIALIBRARY", false);
                    break;
                case "AB_EVENTSEXPLORER":
                    this.am_SetSubBrowserVisibleState("EVENTS", true);
                    this.am_SetSubBrowserVisibleState("NEWS", false);
                    this.am_SetSubBrowserVisibleState("NEWSLETTER", false);
                    this.am_SetSubBrowserVisibleState("MEDIALIBRARY", false);
                    break;
                case "AB_MEDIALIBRARYEXPLORER":
                    this.am_SetSubBrowserVisibleState("EVENTS", false);
                    this.am_SetSubBrowserVisibleState("NEWS", false);
                    this.am_SetSubBrowserVisibleState("NEWSLETTER", false);
                    this.am_SetSubBrowserVisibleState("MEDIALIBRARY",true);
                    break;
                default:
                    this.am_SetSubBrowserVisibleState("EVENTS", false);
                    this.am_SetSubBrowserVisibleState("NEWS", false);
                    this.am_SetSubBrowserVisibleState("NEWSLETTER", false);
                    this.am_SetSubBrowserVisibleState("MEDIALIBRARY", false);
                    break;
            }
        }

        protected override void am_BeforeSearchStarted(AB_SelectInputArgs InputArgs, AB_ModuleExplorerViewEntity ViewEntity, List<AB_KeyValueHolder> ParentKeys)
        {
            base.am_BeforeSearchStarted(InputArgs, ViewEntity, ParentKeys);
            // Only views FWMDV01AP and FWMDV01SY count as sub-browser views. Any other view clears
            // the flag, so its edits go straight to the base commit.
            _isSubBrowserView = InputArgs.ap_View == "FWMDV01AP" || InputArgs.ap_View == "FWMDV01SY";
            // Forces list mode on every search; am_OnColumnGenerated and
            // am_MainDetailTypeHolder_AB_RecordIo act only in this mode.
            ap_DataPresenter.ap_DataGridMode = AB_DataGridMode.List;
        }

        protected override DataGridColumn am_OnColumnGenerated(DataGridColumn AutoGeneratedColumn, AB_IPropertyMetadata PropertyMetadata)
        {

            if (this.ap_DataPresenter.ap_DataGridMode == AB_DataGridMode.List)
            {
                // Image and DefaultCommandID columns are left as generated; every other column is
                // cast to a bound column so its property name can be read.
                if (AutoGeneratedColumn.SortMemberPath != "Image" && AutoGeneratedColumn.SortMemberPath != "DefaultCommandID")
                {

                    AB_DataGridBoundColumn BoundColumn = AutoGeneratedColumn as AB_DataGridBoundColumn;
                    // Just these five module properties stay editable in the list (navigator
                    // visibility, display sequence, description, Windows and web enablement); all
                    // others are forced read-only.
                    if (BoundColumn.ap_PropertyMetaData.ap_PropertyName == AB_ModuleEntity.ShowInNavigatorForAppProperty.ap_PropertyName ||
                        BoundColumn.ap_PropertyMetaData.ap_PropertyName == AB_ModuleEntity.DisplaySequenceProperty.ap_PropertyName ||
                        BoundColumn.ap_PropertyMetaData.ap_PropertyName == AB_ModuleEntity.ModuleDescriptionProperty.ap_PropertyName ||
                        BoundColumn.ap_PropertyMetaData.ap_PropertyName == AB_ModuleEntity.EnableForWindowsProperty.ap_PropertyName ||
                        BoundColumn.ap_PropertyMetaData.ap_PropertyName == AB_ModuleEntity.EnableForWebProperty.ap_PropertyName)
                    {
                        BoundColumn.IsReadOnly = false;
                    }
                    else
                    {
                        BoundColumn.IsReadOnly = true;
                    }
                }
            }
            // The base class still post-processes the column after the read-only flag is set.
            return base.am_OnColumnGenerated(AutoGeneratedColumn, PropertyMetadata);


        }
        #region am_IsEntityReadyForDbCommit()
        protected override bool am_IsEntityReadyForDbCommit(AB_BusinessObjectEntityBase Boeb, PropertyChangedEventArgs e)
        {
            // Reports every entity as ready, whatever property changed, so the commit path below
            // is never blocked here.
            return true;
        }
        #endregion am_IsEntityReadyForDbCommit()

        #region am_CommitModifiedEntity()
        protected override void am_CommitModifiedEntity(AB_BusinessObjectEntityBase EntityToUpdateOrInsert, int UserStateOperationID)
         {
             AB_ModuleEntity Entity = EntityToUpdateOrInsert as AB_ModuleEntity;
             string SetCommandName = string.Empty;
             // Outside the sub-browser views, no per-property requests are sent and only the base
             // commit runs.
             if (_isSubBrowserView)
             {
                 // Navigator visibility and display sequence are exclusive: if both changed, only
                 // the enable/disable request is built in this chain. The Windows and web checks
                 // below are independent of that choice.
                 if (Entity.ap_ChangedProperties.ContainsKey(AB_ModuleEntity.ShowInNavigatorForAppProperty.ap_PropertyName))
                 {
                     // True sends EnableModule_FWSM, false sends DisableModule_FWSM.
                     if (Entity.ShowInNavigatorForApp)
                     {
                         SetCommandName = "EnableModule_FWSM";
                     }
                     else
                     {
                         SetCommandName = "DisableModule_FWSM";
                     }

                     // Module and application numbers are passed as 0 here, unlike _RemoveEntity,
                     // which passes the window's own module numbers.
                     AB_ProcessRequestInputArgs<AB_ModuleEntity> ReqInp = new AB_ProcessRequestInputArgs<AB_ModuleEntity>(SetCommandName, Entity, false, false, ModuleNumber: 0, ApplicationNumber: 0);
                     // The asynchronous request's result is not inspected here; changes are
                     // accepted right after it starts.
                     ap_ViewModel.am_ProcessRequestAsync(ReqInp);
                     Entity.am_AcceptChanges();
                 }
                 else if (Entity.ap_ChangedProperties.ContainsKey(AB_ModuleEntity.DisplaySequenceProperty.ap_PropertyName))
                 {
                     SetCommandName = "UPDATE_SEQUENCE";

                     AB_ProcessRequestInputArgs<AB_ModuleEntity> ReqInp = new AB_ProcessRequestInputArgs<AB_ModuleEntity>(SetCommandName, Entity, false, false, ModuleNumber: 0, ApplicationNumber: 0);
                     ap_ViewModel.am_ProcessRequestAsync(ReqInp);
                     Entity.am_AcceptChanges();
                 }
                 
                 if (Entity.ap_ChangedProperties.ContainsKey(AB_ModuleEntity.EnableForWindowsProperty.ap_PropertyName))
                 {
                     // EnableForWindows is nullable: null counts as disabled, so only an explicit
                     // true sends EnableforWindows_FWSM.
                     if (Entity.EnableForWindows != null && (bool)Entity.EnableForWindows)
                     {
                         SetCommandName = "EnableforWindows_FWSM";
                     }
                     else
                     {
                         SetCommandName = "DisableforWindows_FWSM";
                     }

                     AB_ProcessRequestInputArgs<AB_ModuleEntity> ReqInp = new AB_ProcessRequestInputArgs<AB_ModuleEntity>(SetCommandName, Entity, false, false, ModuleNumber: 0, ApplicationNumber: 0);
                     ap_ViewModel.am_ProcessRequestAsync(ReqInp);
                     Entity.am_AcceptChanges();
                 }
                 
                 if (Entity.ap_ChangedProperties.ContainsKey(AB_ModuleEntity.EnableForWebProperty.ap_PropertyName))
                 {
                     // Same rule as for Windows: null or false sends DisableforWeb_FWSM.
                     if (Entity.EnableForWeb != null && (bool)Entity.EnableForWeb)
                     {
                         SetCommandName = "EnableforWeb_FWSM";
                     }
                     else
                     {
                         SetCommandName = "DisableforWeb_FWSM";
                     }

                     AB_ProcessRequestInputArgs<AB_ModuleEntity> ReqInp = new AB_ProcessRequestInputArgs<AB_ModuleEntity>(SetCommandName, Entity, false, false, ModuleNumber: 0, ApplicationNumber: 0);
                     ap_ViewModel.am_ProcessRequestAsync(ReqInp);
                     Entity.am_AcceptChanges();
                 }
             }

             // Runs after any per-property requests, in every view.
             base.am_CommitModifiedEntity(EntityToUpdateOrInsert, UserStateOperationID);
        }
        #endregion am_CommitModifiedEntity()

        #region am_AfterProcessCommand()
        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {

            switch (Command.ap_CommandID)
            {
                case "REMOVE":
                    break;
            }

        }
        #endregion am_AfterProcessCommand()


        #region HandleRemove()
        /// <summary>
        /// Does nothing when there is no main detail type or no selected entity. The caller has
        /// already marked the event handled, so no other remove path runs in that case.
        /// </summary>
        private void _HandleRemove(AB_Command Command, RoutedEventArgs e)
        {

            bool RemoveFailed = false;
            bool RemoveSucceeded = false;
            if (this.ap_MainDetailType != null)
            {
                if (this.ap_SelectedEntity != null)
                {
                    //How many records are currently selected
                    if (this.ap_NumSelected > 1)
                    {

                        //Ask the user "are you sure?"
                        if (MessageBox.Show(String.Format(MessageResource.REMOVERECORDS, ap_NumSelected),
                            DescriptionResource.PERFORMREMOVE,
                            MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {

                            //The user is sure, remove each item
                            foreach (AB_BusinessObjectEntityBase boeb in this.ap_DataPresenter.ap_SelectedItems)
                            {
                                if (this._RemoveEntity(boeb) == false)
                                {
                                    RemoveFailed = true;
                                }
                                else
                                {
                                    RemoveSucceeded = true;
                                }
                            }

                        }
                        else
                        {
                            // Declining the confirmation returns before any removal or list
                            // refresh.
                            return;//exit
                        }

                    }
                    else //There is one item selected
                    {
                        //Ask the user "are you sure?"
                        AB_BusinessObjectEntityBase boeb = this.ap_DataPresenter.ap_SelectedItem as AB_BusinessObjectEntityBase;
                        // With zero or one selected, the single selected item's title is shown in
                        // the prompt. RemoveSucceeded stays false in this branch, so only
                        // RemoveFailed decides the refresh.
                        if (MessageBox.Show(String.Format(MessageResource.REMOVERECORD, boeb.ap_Title),
                            DescriptionResource.PERFORMREMOVE,
                            MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            //The user is sure, remove item
                            if (this._RemoveEntity(boeb) == false)
                            {
                                RemoveFailed = true;
                            }
                        }
                        else
                        {
                            return;//exit
                        }

                    }

                    // Refreshes when nothing failed or at least one removal worked. For example,
                    // with 3 selected, 1 failure and 2 successes, it refreshes; a single failed
                    // removal does not.
                    if (RemoveFailed == false || RemoveSucceeded)
                    {
                        this.am_RefreshList();
                    }
                }
            }
        }

        private bool _RemoveEntity(AB_BusinessObjectEntityBase EntityToRemove)
        {
            AB_ModuleEntity entity= EntityToRemove as AB_ModuleEntity;
            // Removal is synchronous, unlike the commit requests, so its return code can decide
            // success. The module and application numbers come from this window's module, not from
            // the removed entity.
            AB_ProcessRequestReturnArgs Ret = (this._ViewModel as AB_ViewModel).am_ProcessRequest(
                new AB_ProcessRequestInputArgs<AB_ModuleEntity>("REMOVE_FWSM", entity, false, false,ModuleNumber: ap_ModuleEntity.ModuleNumber, ApplicationNumber: ap_ModuleEntity.ApplicationNumber)
                );

            // Any return code other than "OK" is a failure. Each returned message goes to the
            // browser's message console, with the flag set to true, and the method returns false.
            if (Ret.ap_ReturnCode != "OK")
            {
                //Add all the errors to the message console.
                foreach (AB_Message m in Ret.ap_Messages)
                {
                    ap_InitializationArgs.ap_Browser.ap_MessageConsole.am_AddMessage(m.Text, true);
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion HandleRemove()

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The chosen file is handled in dlg_FileOk when the user confirms; the dialog's return
            // value is not used.
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.FileOk += new System.ComponentModel.CancelEventHandler(dlg_FileOk);
            // Limits the picker to .png files.
            dlg.Filter = "Images (*.png)|*.png;";
            dlg.ShowDialog();
        }

        void dlg_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                OpenFileDialog OpenFileDialog = sender as OpenFileDialog;
                AB_ModuleEntity ModuleEntity = this.ap_SelectedEntity as AB_ModuleEntity;
                // Strips every ".png" occurrence in the full path, then keeps the text after the
                // last backslash. For example, C:\icons\home.png becomes C:\icons\home; the last
                // backslash is at index 8, so Substring(9) gives "home". With no backslash, the
                // index is -1 + 1 = 0 and the whole string is kept.
                ModuleEntity.Image = OpenFileDialog.FileName.Replace(".png", "");
                int locationOfSlash = ModuleEntity.Image.LastIndexOf('\\') + 1;
                ModuleEntity.Image = ModuleEntity.Image.Substring(locationOfSlash);
            }
            catch (Exception)
            {
                // Any exception here, including one from a selection that is not a module entity,
                // shows the invalid-image message instead of updating Image.
                MessageBox.Show(NORSAVAN.AcceleratorShared.Properties.MessageResource.INVALIDIMAGE,
                        NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        protected override void am_MainDetailTypeHolder_AB_RecordIo(AB_DetailIoType IoType, AB_BusinessObjectEntityBase ChangedEntity, AB_DetailBase Sender, object[] AdditionalParms)
        {
            // The base record handling runs first; the editable-grid setup below is extra, for
            // list mode only.
            base.am_MainDetailTypeHolder_AB_RecordIo(IoType, ChangedEntity, Sender, AdditionalParms);

            if (this.ap_DataPresenter.ap_DataGridMode == AB_DataGridMode.List)
            {
                // Describes the current multi-record state for the view model: location and role
                // from the window's initialization, the selected records and the current view.
                AB_VisualModelMultipleRecordInitArgs MultipleInitArgs = new AB_VisualModelMultipleRecordInitArgs
                {
                    ap_ComponentLocation = this.ap_InitializationArgs.ap_ComponentLocation,
                    ap_ComponentRole = this.ap_InitializationArgs.ap_ComponentRole,
                    ap_Records = ap_SelectedItems,
                    ap_View = ap_currentView
                };

                // Command bars are attached only when a command bar host exists.
                if (this.ap_CommandBarHost != null)
                {
                    MultipleInitArgs.ap_CommandBars = this.ap_CommandBarHost.ap_CurrentCommandBars;
                }

                // The editable-grid visual model is set up only when a selection list exists.
                if (MultipleInitArgs.ap_Records != null)
                {
                    (this.ap_ViewModel as AB_IVisualStateManager).am_CallSetUpVisualModelForEditableGrid(MultipleInitArgs);
                }
            }
        }
    }

}
