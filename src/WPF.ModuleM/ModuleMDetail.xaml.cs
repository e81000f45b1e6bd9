/*
 * Code-behind for a WPF detail form that edits a module entity, built on AB_DetailBase, which
 * calls the overrides here as the record is set up, loaded and saved. When a record loads,
 * am_OnDataLoaded writes status hints and hooks property-changed handlers. Changing the command
 * combo box rebuilds the explorer-attributes area: fixed fields are bound per attributes type,
 * panels are shown or hidden, and a labelled text box is generated for each remaining public
 * property, using its DisplayAttribute. Edit handlers do nothing until OnContentRendered sets
 * _ContentRendered; after that they keep the entity's changed-property list and the save buttons
 * in step. Save commands are checked before processing, and a write for a website-pages module
 * goes to a quick-add helper instead of the base I/O.
 */
namespace WPF.ModuleM
{
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.Base.ModuleExtensions;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.WPF.Base;
    using OBMERA.Core.WPF.Base.DataPresentation;
    using OBMERA.Core.WPF.Base.DataPresentation.HtmlEditor;
    using NORSAVAN.AcceleratorShared.Properties;
    using NORSAVAN.ModuleMViewModel;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Media;
    using WPF.ApplicationM;
    using WPF.PropCodeValue;
    using WPF.StaticWebContent;
    using WPF.SystemM;
    using WPF.UserGroups;

    public partial class ModuleMDetail : AB_DetailBase
    {
        /// <summary>
        /// Captured from the input parameter of a *_WEBSITEPAGES_MODULE command in
        /// am_BeforeProcessCommand. On write, am_SignalRecordIo copies its system, application and
        /// parent module numbers onto the saved entity.
        /// </summary>
        private AB_ModuleEntity _WebsitePagesModuleEntity;

        /// <summary>
        /// Stays false until OnContentRendered runs. Every edit handler returns at once while it is
        /// false, so values that bindings push in during load are not counted as user edits.
        /// </summary>
        private bool _ContentRendered;
        /// <summary>
        /// True only while am_Save runs the base save, so
        /// ModuleExtensionFieldDropdown_ae_ValueChanged ignores value changes raised by the save
        /// itself.
        /// </summary>
        private bool _IsSaving;
        /// <summary>
        /// Toggled by btnHideModuleDetails_Click. Unlike the two visibility properties below, its
        /// setter raises a notification even when the value does not change.
        /// </summary>
        private bool _HideModuleDetails;
        public bool HideModuleDetails
        {
            get
            {
                return _HideModuleDetails;
            }
            set
            {
                _HideModuleDetails = value;
                am_NotifyPropertyChanged("HideModuleDetails");
            }
        }

        /// <summary>
        /// Has no setter or backing field, so the code raises its notification by name after a load
        /// and after the explorer selection is rebuilt. It is false when the current entity is not
        /// an AB_ModuleEntity.
        /// </summary>
        public bool IsStaticWebContentModule
        {
            get
            {
                AB_ModuleEntity entity = ap_CurrentEntity as AB_ModuleEntity;
                if (entity == null)
                {
                    return false;
                }
                return entity.ap_HasStaticWebContent;
            }
        }

        /// <summary>
        /// Pass-through to the view model flag. am_BeforeProcessCommand sets it for website-pages
        /// commands, and am_CreateSubBrowsers reads it to choose the sub-browser load ID.
        /// </summary>
        public bool IsWebsitePagesModule
        {
            get
            {
                return _ViewModel.IsWebsitePagesModule;
            }
            set
            {
                _ViewModel.IsWebsitePagesModule = value;
            }
        }

        private bool _areWindowsOnlyPropertiesVisible;

        /// <summary>
        /// Notifies only on a real change. ModuleMDetail_PropertyChanged reacts to that
        /// notification, so setting the same value twice does not rerun the visibility pass.
        /// </summary>
        public bool AreWindowsOnlyPropertiesVisible
        {
            get { return _areWindowsOnlyPropertiesVisible; }
            set
            {
                if (_areWindowsOnlyPropertiesVisible != value)
                {
                    _areWindowsOnlyPropertiesVisible = value;
                    am_NotifyPropertyChanged("AreWindowsOnlyPropertiesVisible");
                }
            }
        }

        private bool _areWebOnlyPropertiesVisible;

        /// <summary>
        /// Same pattern as the Windows flag. Its notification also drives the visibility of the two
        /// carousel tabs in ModuleMDetail_PropertyChanged.
        /// </summary>
        public bool AreWebOnlyPropertiesVisible
        {
            get { return _areWebOnlyPropertiesVisible; }
            set
            {
                if (_areWebOnlyPropertiesVisible != value)
                {
                    _areWebOnlyPropertiesVisible = value;
                    am_NotifyPropertyChanged("AreWebOnlyPropertiesVisible");
                }
            }
        }

        /// <summary>
        /// Resolved from the "ModuleMViewModel" resource in RG_SetParentProperties. The as-cast
        /// leaves it null if that resource has another type.
        /// </summary>
        private ModuleMViewModel _ViewModel;

        /// <summary>
        /// The entity that currently has ap_CurrentEntity_PropertyChanged attached. It is kept so
        /// that am_OnDataLoaded can detach the handler from the previous record before attaching it
        /// to the new one.
        /// </summary>
        private INotifyPropertyChanged _SubscribedEntity;

        /// <summary>
        /// Static constructor for the class.
        /// </summary>
        static ModuleMDetail()
        {
            // Runs once per type, before the first instance is built, so the resource culture is
            // enrolled before any form reads its resources.
            RG_StaticInit();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleMDetail"/> class.
        /// </summary>
        /// <param name="detailInitArgs">Detail initialization arguments.</param>
        public ModuleMDetail(AB_DetailInitializationArgs detailInitArgs)
            : base(detailInitArgs)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleMDetail" /> class.
        /// </summary>
        public ModuleMDetail()
        {
        }

        /// <summary>
        /// Statics the initialize reusable Properties.
        /// </summary>
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ModuleMDetail), Properties.Resources.Culture);
        }

        /// <summary>
        /// Sets all reusable Properties.
        /// </summary>
        private void RG_SetParentProperties()
        {
            // InitializeComponent must come first, because the lines after it read named elements
            // that the XAML creates. Those fields are null until it runs.
            InitializeComponent();
            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            // Default sub-browser load ID. am_CreateSubBrowsers replaces it with the
            // "_WEBSITEPAGES" variant for website-pages modules.
            ap_SubBrowserLoadID = "FFWMDD01";
            ap_EntityType = typeof(AB_ModuleEntity);
            _ViewModel = FindResource("ModuleMViewModel") as ModuleMViewModel;
            ap_ViewModel = _ViewModel;
        }

        /// <summary>
        /// The form-specific setup runs before base.am_SetParentProperties, so the tab control,
        /// layout root, entity type and view model are already set when the base implementation
        /// runs.
        /// </summary>
        protected override void am_SetParentProperties()    // Called by AB_DetailBase.AB_DetailBase
        {
            RG_SetParentProperties();
            base.am_SetParentProperties();

            //Include all Tabs below to set DataContext of entity
            ap_AdditionalTabItemsToSetDataContextOn.Add(DetailFieldsTab);
            ap_AdditionalTabItemsToSetDataContextOn.Add(ModuleExtensionFieldsDefaultTab);
            ap_AdditionalTabItemsToSetDataContextOn.Add(ModuleExtensionFieldsExtraHeadMarkupTab);
            ap_AdditionalTabItemsToSetDataContextOn.Add(ModuleExtensionFieldsHTMLBodyContentTab);
            ap_AdditionalTabItemsToSetDataContextOn.Add(ModuleExtensionFieldsCarouselMarkupTab);
            ap_AdditionalTabItemsToSetDataContextOn.Add(ModuleExtensionFieldsSlideCarouselMarkupTab);

            ap_FetchRecordForPreview = true;            
        }

        protected override void am_OnInitialized()      // Called by AB_DetailBase.OnInitialized
        {
            base.am_OnInitialized();

            Field_ModuleNumber.ap_FieldTextBox.IsTabStop = false;

            // PathText is bound to the view model, not to the entity that the registered tabs get
            // as their data context.
            PathText.DataContext = ap_ViewModel;
        }

        #region AB_DetailBase Overrides

        /// <summary>
        /// Resets the three hint labels, then writes "must be based" hints only for new or view
        /// records. It applies the static web content property model and finally moves the change
        /// subscriptions onto the newly loaded entity.
        /// </summary>
        protected override void am_OnDataLoaded()       // Called by AB_DetailBase.ap_CurrentEntity_set
        {
            base.am_OnDataLoaded();

            if (ap_IsPreviewDetail)
            {
                cbDefaultCommandID.IsEnabled = false;
            }

            AB_ModuleEntity entity = ap_CurrentEntity as AB_ModuleEntity;
            if (entity != null)
            {
                // Each label is reset to a single space so that a hint left by the previous record
                // does not remain.
                ExplorerComponentMessage.Text = " ";
                ExplorerComponentBarMessage.Text = " ";
                ExplorerComponentWindowMessage.Text = " ";
                if (entity.ExplorerBarComponent != null)
                {
                    // Only when the combo box shows a "Custom" choice or nothing is its text
                    // replaced with the entity's type description. The hint naming the entity's
                    // own explorer component appears only in new or view mode.
                    if (cbDefaultCommandID.Text.Contains("Custom") || string.IsNullOrWhiteSpace(cbDefaultCommandID.Text))
                    {
                        if (entity.ap_RecordMode == AB_RecordMode.IsNew || entity.ap_RecordMode == AB_RecordMode.IsView)
                        {
                            ExplorerComponentMessage.Text = "* " + entity.ExplorerComponent + " " + MessageResource.MUSTBEBASEDMESSAGE;
                        }
                        cbDefaultCommandID.Text = entity.ExplorerComponentTypeDesc;
                    }

                }
                // For SEARCH modules both the explorer bar and content window hints are set. This
                // matches the SEARCH branch of cbDefaultCommandID_SelectionChanged.
                if (entity.DefaultCommandID != null && entity.DefaultCommandID == "SEARCH")
                {
                    // Search Explorer
                    if (entity.ap_RecordMode == AB_RecordMode.IsNew || entity.ap_RecordMode == AB_RecordMode.IsView)
                    {
                        ExplorerComponentBarMessage.Text = "* AB_ExplorerBarBase " + MessageResource.MUSTBEBASEDMESSAGE;
                        ExplorerComponentWindowMessage.Text = "* AB_ContentWindowBase " + MessageResource.MUSTBEBASEDMESSAGE;
                    }
                }   

                if (entity.ap_StaticWebContent != null)
                {
                    // Sets the read-only, visibility and required-style flags on the static web
                    // content before the form shows it. Records without static content skip this
                    // step.
                    _InitializeStaticWebContentsPropertyModel(entity.ap_StaticWebContent, entity.ap_RecordMode);
                }

                am_NotifyPropertyChanged("IsStaticWebContentModule");

            }

            // The handler is detached from the previous entity first. Without this step, every
            // reload would leave an older record still calling into this form.
            if (_SubscribedEntity != null)
            {
                _SubscribedEntity.PropertyChanged -= ap_CurrentEntity_PropertyChanged;
            }
            _SubscribedEntity = ap_CurrentEntity;
            ap_CurrentEntity.PropertyChanged += ap_CurrentEntity_PropertyChanged;
            // Removing the handler before adding it keeps exactly one subscription, however many
            // times data loads. Removing a handler that is not attached does nothing.
            this.PropertyChanged -= ModuleMDetail_PropertyChanged;
            this.PropertyChanged += ModuleMDetail_PropertyChanged;
        }

        /// <summary>
        /// The Windows flag sets five panels, and the wrapper visibility is recomputed only if at
        /// least one panel actually changed. The web flag also sets the two carousel tabs, and the
        /// wrapper is recomputed only when both the panels and the tabs changed. For example, if
        /// the panels change but the tabs already match, the wrapper is left as it was.
        /// </summary>
        private void ModuleMDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "AreWindowsOnlyPropertiesVisible")
            {
                bool hasChanged = _setElementsVisibility(AreWindowsOnlyPropertiesVisible ? Visibility.Visible : Visibility.Collapsed,
                    spModuleExplorerBaseAttributesForWindows, spPDFExplorerAttributesForWindows,
                    spWebExplorerAttributesForWindows, spStaticWebContentAttributesForWindows, spModuleExplorerAutoGeneratedForWindows);
                if (hasChanged)
                {
                    _updateModuleExtensionsWrapperVisibility();
                }
            }
            else if (e.PropertyName == "AreWebOnlyPropertiesVisible")
            {
                bool hasChanged = _setElementsVisibility(AreWebOnlyPropertiesVisible ? Visibility.Visible : Visibility.Collapsed,
                    spModuleExplorerBaseAttributesForWeb, spPDFExplorerAttributesForWeb,
                    spWebExplorerAttributesForWeb, spStaticWebContentAttributesForWeb, spModuleExplorerAutoGeneratedForWeb);
                if (hasChanged)
                {
                    bool hasEntityChanged = _SetTabsVisibility(AreWebOnlyPropertiesVisible, new AB_ITabItem[] {ModuleExtensionFieldsCarouselMarkupTab,ModuleExtensionFieldsSlideCarouselMarkupTab});
                    if (hasEntityChanged) 
                    { 
                        _updateModuleExtensionsWrapperVisibility();
                    }
                }
            }
        }

        /// <summary>
        /// Reacts only to replacement of ap_StaticWebContent, for example by bLoadVersion_Click
        /// assigning a stored version. The property model is then reapplied to the new object; all
        /// other property names are ignored.
        /// </summary>
        private void ap_CurrentEntity_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            AB_ModuleEntity modEnt = ap_CurrentEntity as AB_ModuleEntity;
            if (e.PropertyName == AB_ModuleEntity.ap_StaticWebContentProperty.ap_PropertyName)
            {
                if (modEnt.ap_StaticWebContent != null)
                {
                    _InitializeStaticWebContentsPropertyModel(modEnt.ap_StaticWebContent, modEnt.ap_RecordMode);
                }
            }
        }

        #endregion AB_DetailBase Overrides

        /// <summary>
        /// PopulateSubBrowsers.
        /// </summary>
        protected override void am_CreateSubBrowsers()      // Called by AB_DetailBase.AB_DetailBase
        {
            // Override base class load ID for WEBSITEPAGES Modules
            if (IsWebsitePagesModule)
            {
                ap_SubBrowserLoadID = "FFWMDD01_WEBSITEPAGES";
            }

            // The load ID is switched before the base call, so the base call already sees the
            // website-pages value.
            base.am_CreateSubBrowsers();
        }

        #region AB_DetailBase Overrides

        /// <summary>
        /// Called by Framework to allow form to load data secondary table data
        /// when the detail is being loaded.
        /// </summary>
        protected override void am_LoadSubBrowsers()
        {
            base.am_LoadSubBrowsers();
            // The base loads the sub-browsers first; their visibility is then set from the current
            // entity.
            _SetSubBrowserVisibility(ap_CurrentEntity as AB_ModuleEntity);
        }

        /// <summary>
        /// SEARCH shows the explorer view reference and the search grid, and any other command
        /// hides them. The explorer component then selects at most one of NEWS, NEWSLETTER and
        /// EVENTS. A null entity or null command hides all of these.
        /// </summary>
        private void _SetSubBrowserVisibility(AB_ModuleEntity ent)
        {
            if (ent != null && ent.DefaultCommandID != null)
            {
                if (ent.DefaultCommandID == "SEARCH")
                {
                    am_SetSubBrowserVisibleState("EXPLORER_VIEW_REFERENCE", true);
                    SearchGrid.Visibility = Visibility.Visible;
                }
                else
                {
                    am_SetSubBrowserVisibleState("EXPLORER_VIEW_REFERENCE", false);
                    SearchGrid.Visibility = Visibility.Collapsed;
                }
                // The value is upper-cased, so the comparison ignores case. For example,
                // "AB_NewsExplorer", as set by the combo handler, becomes "AB_NEWSEXPLORER" and
                // shows only NEWS.
                switch (ent.ExplorerComponent.ToUpper())
                {
                    case "AB_NEWSEXPLORER":
                        am_SetSubBrowserVisibleState("NEWS", true);
                        am_SetSubBrowserVisibleState("NEWSLETTER", false);
                        am_SetSubBrowserVisibleState("EVENTS", false);
                        break;
                    case "AB_NEWSLETTEREXPLORER":
                        am_SetSubBrowserVisibleState("NEWSLETTER", true);
                        am_SetSubBrowserVisibleState("NEWS", false);
                        am_SetSubBrowserVisibleState("EVENTS", false);
                        break;
                    case "AB_EVENTSEXPLORER":
                        am_SetSubBrowserVisibleState("EVENTS", true);
                        am_SetSubBrowserVisibleState("NEWS", false);
                        am_SetSubBrowserVisibleState("NEWSLETTER", false);
                        break;

                    default:
                        am_SetSubBrowserVisibleState("EVENTS", false);
                        am_SetSubBrowserVisibleState("NEWS", false);
                        am_SetSubBrowserVisibleState("NEWSLETTER", false);
                        break;
                }
            }
            else
            {
                am_SetSubBrowserVisibleState("EXPLORER_VIEW_REFERENCE", false);
                SearchGrid.Visibility = Visibility.Collapsed;
                am_SetSubBrowserVisibleState("EVENTS", false);
                am_SetSubBrowserVisibleState("NEWS", false);
                am_SetSubBrowserVisibleState("NEWSLETTER", false);
            }

        }

        /// <summary>
        /// Processes the command request from the base detail . Base.DefaultButtonActions is the event handler for the Sub Detail Toolstrip    .
        /// </summary>
        /// <param name="Command">The command.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)      // called by AB_DetailBase.Events Class
        {
            // Website-pages commands set the view model flag and are rewritten to their plain form
            // before the base processes them. Saves require a platform and flush the editors
            // first. REMOVE is marked handled at this point.
            switch (Command.ap_CommandID)
            {
                // Website Page Module Buttons
                case "NEW_WEBSITEPAGES_MODULE":
                case "COPY_WEBSITEPAGES_MODULE":
                case "OPEN_WEBSITEPAGES_MODULE":
                case "DISPLAY_WEBSITEPAGES_MODULE":
                    // Set IsWebsitePagesModule switch and remove WEBSITEPAGES from command
                    _ViewModel.IsWebsitePagesModule = true;
                    // For example, "COPY_WEBSITEPAGES_MODULE" becomes "COPY", so the base sees an
                    // ordinary command.
                    Command.ap_CommandID = Command.ap_CommandID.Replace("_WEBSITEPAGES_MODULE", "");

                    // The captured entity is replaced only when a parameter is given; otherwise
                    // any earlier value stays in place.
                    if (Command.ap_InputParam != null)
                    {
                        _WebsitePagesModuleEntity = Command.ap_InputParam as AB_ModuleEntity;
                    }
                    break;

                case "SAVE":
                case "SAVE AND NEW":
                case "SAVE AND CLOSE":
                    // ap_Value is compared with true, so a null value counts as unchecked. If
                    // neither platform is checked, an error message is shown, the routed event is
                    // marked handled, and the entity is left untouched.
                    if ((cbEnableForWeb.ap_Value != true) && (cbEnableForWindows.ap_Value != true))
                    {
                        ap_MessageConsole.am_AddMessage(MessageResource.MODULENOTSETERROR, true);
                        e.Handled = true;
                        break;
                    }

                    AB_ModuleEntity moduleEntity = ap_CurrentEntity as AB_ModuleEntity;
                    // Set on each save that passes the platform check.
                    moduleEntity.InsertModuleExplorers = true;

                    // The carousel editors are asked for a content update on each save. The static
                    // web content editors are asked only when the module has static content.
                    Field_MVCCarouselSlideMarkup.RequestContentUpdate();
                    Field_MVCSlideCarouselSlideMarkup.RequestContentUpdate();

                    if (moduleEntity.ap_StaticWebContent != null)
                    {
                        Field_FWWC_ExtraHeadMarkup.RequestContentUpdate();
                        Field_FWWC_HTMLBodyContent.RequestContentUpdate();
                    }

                    // This runs after the editors have updated their content, so the stored
                    // attribute changes include that content.
                    moduleEntity.am_StoreChangesToExplorerComponentAttributes();
                    break;

                // REMOVE is marked handled here for every record.
                case "REMOVE":
                    e.Handled = true;
                    break;
            }
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)    // called by AB_DetailBase.Events Class
        {
        }

        #endregion AB_DetailBase Overrides

        /// <summary>
        /// AB_DetailBase_Loaded call back. Called By Framework when this Detail is loaded.
        /// </summary>
        /// <param name="sender">source of event caller</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void AB_DetailBase_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Handles the Click event of the Button Button. User is changing the module image
        /// </summary>
        /// <param name="sender">caller</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Set up the Open File Dialog and invoke it
            OpenFileDialog dlg = new OpenFileDialog();
            // The file name is processed in the FileOk handler, and the ShowDialog result is not
            // used. The filter lists only .png files.
            dlg.FileOk += new System.ComponentModel.CancelEventHandler(this.dlg_FileOk);
            dlg.Filter = "Images (*.png)|*.png;";
            dlg.ShowDialog(this);
        }

        #region OpenFileDialog Event Handler

        /// <summary>
        /// Handles the file name selected event of the Open File Dialog.
        /// This is called by the File Dialog Class
        /// </summary>
        /// <param name="sender">Invoking Dialog</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void dlg_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                OpenFileDialog dlg = sender as OpenFileDialog;
                AB_ModuleEntity moduleEntity = ap_CurrentEntity as AB_ModuleEntity;
                // For example, "C:\img\logo.png" becomes "C:\img\logo"; the index after the last
                // backslash then leaves "logo". With no backslash, LastIndexOf gives -1 + 1 = 0
                // and the whole name is kept. Replace removes every ".png" in the path, not only
                // the last one.
                moduleEntity.Image = dlg.FileName.Replace(".png", "");
                int lastIndex = moduleEntity.Image.LastIndexOf('\\') + 1;
                moduleEntity.Image = moduleEntity.Image.Substring(lastIndex);
            }
            catch (Exception)
            {
                // Any exception shows the invalid-image message. e.Cancel is not set, so the
                // dialog still closes.
                System.Windows.MessageBox.Show(MessageResource.INVALIDIMAGE, DescriptionResource.ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Main rebuild of the explorer area. Item1 of the selected tuple is the label text matched
        /// below, and Item2 is the command ID. After the selection block, the attribute panels are
        /// rebuilt for any selection.
        /// </summary>
        private void cbDefaultCommandID_SelectionChanged(object sender, SelectionChangedEventArgs e)        //Called when the ComboBox cbDefaultCommandID selection is changed.
        {
            AB_ModuleEntity mEnt = ap_CurrentEntity as AB_ModuleEntity;
            if (mEnt == null) { return; }

            // The cast expects each item to be a Tuple<string, string>. A null selection skips
            // only the block below; the assembly-extension and attribute rebuild still run.
            var item = (Tuple<string, string>)cbDefaultCommandID.SelectedItem;
            if (item != null)
            {
                //the content window explorer
                mEnt.ModuleExplorerCommandID = item.Item2;
                // The explorer component is derived from the label only for new records; existing
                // records keep theirs. For example, "PDF Explorer" sets "AB_PDFExplorer". Labels
                // not listed leave the component unchanged.
                if (mEnt.ap_RecordMode == AB_RecordMode.IsNew)
                {
                    switch (item.Item1)
                    {
                        case "Custom Explorer":
                            mEnt.ExplorerComponent = "AB_CustomExplorer";
                            break;
                        case "Search Explorer":
                            mEnt.ExplorerComponent = "AB_ModuleExplorerBase";
                            break;
                        case "PDF Explorer":
                            mEnt.ExplorerComponent = "AB_PDFExplorer";
                            break;
                        case "Drabevik Explorer":
                            mEnt.ExplorerComponent = "AB_DrabeVikExplorer";
                            break;
                        case "Property Table Explorer":
                            mEnt.ExplorerComponent = "AB_PropertyTableExplorer";
                            break;
                        case "News Explorer":
                            mEnt.ExplorerComponent = "AB_NewsExplorer";
                            break;
                        case "Newsletter Explorer":
                            mEnt.ExplorerComponent = "AB_NewsletterExplorer";
                            break;
                        case "Events Explorer":
                            mEnt.ExplorerComponent = "AB_EventsExplorer";
                            break;
                        case "Media Library":
                            mEnt.ExplorerComponent = "AB_MediaLibraryExplorer";
                            break;
                        case "Web Explorer":
                            mEnt.ExplorerComponent = "AB_WebPageExplorer";
                            break;
                        case "Static Web Content":
                            mEnt.ExplorerComponent = "AB_StaticWebContent";
                            break;
                        case "Website Pages Explorer":
                            mEnt.ExplorerComponent = "AB_WebsitePagesExplorer";
                            break;
                        case "Users Explorer":
                            mEnt.ExplorerComponent = "AB_USERSEXPLORER";
                            break;
                        default:
                            break;
                    }
                }

                // The custom hint names AB_ModuleExplorerBase, whereas am_OnDataLoaded names the
                // entity's own explorer component.
                if (mEnt.ap_RecordMode == AB_RecordMode.IsNew || mEnt.ap_RecordMode == AB_RecordMode.IsView)
                {
                    if (item.Item1.Contains("Custom"))
                    {
                        ExplorerComponentMessage.Text = "* AB_ModuleExplorerBase " + MessageResource.MUSTBEBASEDMESSAGE;
                    }
                    else
                    {
                        ExplorerComponentMessage.Text = " ";
                    }
                }
                // SEARCH shows the view reference and the search grid. Any other command hides
                // both, and the bar and window hint labels are left as they were.
                switch (item.Item2)
                {
                    case "SEARCH":

                        // Search Explorer
                        am_SetSubBrowserVisibleState("EXPLORER_VIEW_REFERENCE", true);
                        if (mEnt.ap_RecordMode == AB_RecordMode.IsNew || mEnt.ap_RecordMode == AB_RecordMode.IsView)
                        {
                            ExplorerComponentBarMessage.Text = "* AB_ExplorerBarBase " + MessageResource.MUSTBEBASEDMESSAGE;
                            ExplorerComponentWindowMessage.Text = "* AB_ContentWindowBase " + MessageResource.MUSTBEBASEDMESSAGE;
                        }
                        SearchGrid.Visibility = Visibility.Visible;
                        break;
                    default:
                        am_SetSubBrowserVisibleState("EXPLORER_VIEW_REFERENCE", false);
                        SearchGrid.Visibility = Visibility.Collapsed;
                        break;
                }
            }

            // Remove, display and copy modes are read-only. The flag is reused for the HTML
            // editors, the custom fields and every generated text box.
            bool isReadOnly = mEnt.ap_RecordMode == AB_RecordMode.IsRemove ||
                              mEnt.ap_RecordMode == AB_RecordMode.IsDisplay ||
                              mEnt.ap_RecordMode == AB_RecordMode.IsCopy;

            // Assembly extensions are fetched by module number with type "MODULE" only while the
            // entity has none; later selections reuse the stored record set.
            if (mEnt.AssemblyExtensions == null)
            {
                AB_SelectAssemblyExtensionReturnArgs selectReturnArgs =
                    ap_FrameworkViewModel.am_SelectAssemblyExtensions(new AB_SelectAssemblyExtensionInputArgs(mEnt.ModuleNumber, "MODULE", null));
                mEnt.AssemblyExtensions = selectReturnArgs.ap_RecordSet;
            }

            // The runtime type of these attributes decides which field groups are shown below.
            // When it is null the panels are not touched, and only the read-only pass over the
            // text boxes runs.
            AB_ModuleExplorerBaseAttribues explorerComponentAttributes = mEnt.ap_ExplorerComponentAttributes;
            if (explorerComponentAttributes != null)
            {
                // Collects every public property of the runtime attributes type. The removals
                // below drop the properties that have fixed fields, so the remaining ones are
                // generated as text boxes. Removing a name that the type lacks returns false and
                // changes nothing.
                var propList = new ExtPropList(explorerComponentAttributes);

                // Remove Custom Explorer Properties
                propList.Remove("MVCCustomModuleURL");
                propList.Remove("SiteMapImageName");
                propList.Remove("MVCCarouselSlideMarkup");
                propList.Remove("MVCSliderCarouselSlideMarkup");

                propList.Remove("Url");
                propList.Remove("Target");

                // Remove Custom Properties
                propList.Remove("Controller");
                propList.Remove("Method");

                // Remove Custom Explorer for static web content properties
                propList.Remove("WebContentID");
                propList.Remove("UserGroupID");
                propList.Remove("UserType");

                propList.Remove("SystemNumber");
                propList.Remove("ApplicationNumber");
                // Each group is hidden first and shown only when the type matches. Switching to
                // another attributes type therefore never leaves the previous group visible.
                _hideElements(spModuleExplorerBaseAttributesForWeb, spModuleExplorerBaseAttributesForWindows);
                if (explorerComponentAttributes != null)
                {
                    _BindPropertyToField(tbMVCCustomModuleURL, System.Windows.Controls.TextBox.TextProperty, explorerComponentAttributes,
                        "MVCCustomModuleURL");
                    _BindPropertyToField(tbSiteMapImageName, System.Windows.Controls.TextBox.TextProperty, explorerComponentAttributes,
                        "SiteMapImageName");

                    // The HTML editors are bound two-way explicitly. The text boxes use the
                    // default mode, which for TextBox.Text is two-way.
                    _BindPropertyToField(Field_MVCCarouselSlideMarkup, AB_HtmlEditor.ap_ValueProperty, explorerComponentAttributes,
                        "MVCCarouselSlideMarkup", bindingMode: BindingMode.TwoWay);
                    _BindPropertyToField(Field_MVCSlideCarouselSlideMarkup, AB_HtmlEditor.ap_ValueProperty, explorerComponentAttributes,
                        "MVCSliderCarouselSlideMarkup", bindingMode: BindingMode.TwoWay);
                    Field_MVCCarouselSlideMarkup.IsReadOnly = isReadOnly;
                    Field_MVCSlideCarouselSlideMarkup.IsReadOnly = isReadOnly;

                    _showElements(spModuleExplorerBaseAttributesForWindows, spModuleExplorerBaseAttributesForWeb);
                }
                _hideElements(spWebExplorerURL, spWebExplorerTarget, spWebExplorerAttributesForWindows, spWebExplorerAttributesForWeb);

                if (explorerComponentAttributes is AB_WebPageExplorerAttributes)
                {
                    _BindPropertyToField(tbWebExplorerURL, System.Windows.Controls.TextBox.TextProperty, explorerComponentAttributes,
                        "Url");
                    _BindPropertyToField(tbWebExplorerTarget, System.Windows.Controls.TextBox.TextProperty, explorerComponentAttributes,
                        "Target");
                    _showElements(spWebExplorerURL, spWebExplorerTarget);
                }

                _hideElements(spPDFExplorerURL, spPDFExplorerTarget, spPDFExplorerAttributesForWindows, spPDFExplorerAttributesForWeb);
                if (explorerComponentAttributes is AB_PDFExplorerAttributes)
                {
                    _BindPropertyToField(tbPDFExplorerURL, System.Windows.Controls.TextBox.TextProperty, explorerComponentAttributes,
                        "Url");
                    _BindPropertyToField(tbPDFExplorerTarget, System.Windows.Controls.TextBox.TextProperty, explorerComponentAttributes,
                        "Target");
                    _showElements(spPDFExplorerURL, spPDFExplorerTarget);
                }

                _hideElements(spWebsitePagesSystemNumber, spWebsitePagesApplicationNumber, spWebsitePagesExplorerAttributesForWindows, spWebsitePagesExplorerAttributesForWeb);
                if (explorerComponentAttributes is AB_WebsitePagesExplorerAttributes)
                {
                    // The application dropdown is bound to both SystemNumber and ApplicationNumber
                    // from the same attributes object as the system dropdown.
                    _BindPropertyToField(ddWebsitePagesSystemNumber, SystemMDropDown.SystemNumberProperty, explorerComponentAttributes,
                        "SystemNumber");
                    _BindPropertyToField(ddWebsitePagesApplicationNumber, ApplicationMDropDownSysFilter.SystemNumberProperty, explorerComponentAttributes,
                        "SystemNumber");
                    _BindPropertyToField(ddWebsitePagesApplicationNumber, ApplicationMDropDownSysFilter.ApplicationNumberProperty, explorerComponentAttributes,
                        "ApplicationNumber");
                    _showElements(spWebsitePagesSystemNumber, spWebsitePagesApplicationNumber);
                }

                _hideElements(ddUserGroups, ddUserTypes);
                // The users grid gets the attributes through DataContext, not through the
                // per-field bindings used for the other groups.
                AB_UsersExplorerAttributes userAttributes = explorerComponentAttributes as AB_UsersExplorerAttributes;
                if (userAttributes != null)
                {
                    gridUsersExplorerAttributes.DataContext = userAttributes;
                    _showElements(ddUserGroups, ddUserTypes);
                }

                // Controller and method are removed from the generated list and shown here. Only
                // their read-only state is set in this code.
                _hideElements(spCustomExplorerMVCControllerName, spCustomExplorerMVCMethodName);
                if (explorerComponentAttributes is AB_CustomExplorerAttributes)
                {
                    Field_MVCControllerName.IsReadOnly = isReadOnly;
                    Field_MVCMethodName.IsReadOnly = isReadOnly;
                    _showElements(spCustomExplorerMVCControllerName, spCustomExplorerMVCMethodName);
                }

                _hideElements(spStaticWebContentAttributesForWindows, spStaticWebContentAttributesForWeb, tbWebContentID, spStaticWebContentFields, wpStaticWebContentPublishedFields);
                _HideTabs(ModuleExtensionFieldsHTMLBodyContentTab, ModuleExtensionFieldsExtraHeadMarkupTab);
                if (explorerComponentAttributes is AB_StaticWebContentAttributes)
                {

                    // WebContentID is made read-only with a transparent background the first time
                    // through, and the check stops this from being applied again.
                    if (tbWebContentID.IsReadOnly == false)
                    {
                        tbWebContentID.IsReadOnly = true;
                        tbWebContentID.Background = Brushes.Transparent;
                    }
                    // The content ID is hidden for new records, and the version picker appears
                    // only in view mode.
                    spWebContentID.Visibility = (mEnt.ap_RecordMode == AB_RecordMode.IsNew) ? Visibility.Collapsed : Visibility.Visible;
                    dpFWWCVersions.Visibility = (mEnt.ap_RecordMode == AB_RecordMode.IsView) ? Visibility.Visible : Visibility.Collapsed;
                    _showElements(tbWebContentID, spStaticWebContentFields, wpStaticWebContentPublishedFields);
                    _ShowTabs(ModuleExtensionFieldsHTMLBodyContentTab, ModuleExtensionFieldsExtraHeadMarkupTab);
                    Field_FWWC_HTMLBodyContent.IsReadOnly = isReadOnly;
                    Field_FWWC_ExtraHeadMarkup.IsReadOnly = isReadOnly;
                }

                // All three generated containers are cleared and hidden before regeneration.
                // Repeated selections therefore do not duplicate fields, and only the containers
                // that receive a field become visible again.
                spModuleExplorerAutoGeneratedForBoth.Children.Clear();
                spModuleExplorerAutoGeneratedForWeb.Children.Clear();
                spModuleExplorerAutoGeneratedForWindows.Children.Clear();
                _hideElements(spModuleExplorerAutoGeneratedForBoth, spModuleExplorerAutoGeneratedForWeb, spModuleExplorerAutoGeneratedForWindows);

                if (propList.Collection.Count > 0)
                {
                    foreach (var property in propList.Collection)
                    {
                        // The DisplayAttribute group decides the container: "WPF" goes to the
                        // Windows panel, "WEB" to the web panel, and any other value, including
                        // null, to the shared panel.
                        StackPanel autoGeneratedPropertiesContainer =
                            property.GroupName == "WPF" ? spModuleExplorerAutoGeneratedForWindows :
                            property.GroupName == "WEB" ? spModuleExplorerAutoGeneratedForWeb :
                            spModuleExplorerAutoGeneratedForBoth;
                        autoGeneratedPropertiesContainer.Visibility = Visibility.Visible;
                        // Element names come from the property name. For example, property "Title"
                        // yields spTitle, labTitle and tbTitle.
                        StackPanel sp = new StackPanel
                        {
                            Margin = new Thickness(0, 0, 0, 5),
                            Name = $"sp{property.PropertyName}",
                            Orientation = Orientation.Vertical,
                            Width = 575,
                        };
                        Label label = new Label
                        {
                            Name = $"lab{property.PropertyName}",
                            Padding = new Thickness(0D),
                            Content = property.DisplayName
                        };
                        TextBox textBox = new TextBox
                        {
                            Name = $"tb{property.PropertyName}",
                            HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                            IsReadOnly = isReadOnly
                        };
                        if (!String.IsNullOrWhiteSpace(property.Description))
                        {
                            textBox.ToolTip = new ToolTip() { Content = property.Description };
                        }
                        // Each generated box reports edits through
                        // ModuleExtensionField_TextChanged. Its binding uses the PropertyChanged
                        // trigger, so each keystroke is written to the attributes object.
                        textBox.TextChanged += ModuleExtensionField_TextChanged;
                        _BindPropertyToField(textBox, TextBox.TextProperty, explorerComponentAttributes, property.PropertyName);
                        sp.Children.Add(label);
                        sp.Children.Add(textBox);
                        autoGeneratedPropertiesContainer.Children.Add(sp);
                    }
                }
                // The wrappers are recomputed after all group panels have been set.
                _updateModuleExtensionsWrapperVisibility();
            }

            // Applies to every TextBox under the wrapper, including those in nested panels:
            // read-only ones get a transparent background, editable ones white. This also runs
            // when there are no attributes.
            _PerformActionOnAllChildControlsOfType<TextBox>(spModuleExtensionsWrapper, (tb) =>
            {
                tb.IsReadOnly = isReadOnly;
                tb.Background = isReadOnly ? Brushes.Transparent : Brushes.White;
            });

            // Raises the notifications by name, so bindings on ExplorerComponent and
            // IsStaticWebContentModule re-read after the rebuild.
            am_NotifyPropertyChanged(nameof(AB_ModuleEntity.ExplorerComponent));
            am_NotifyPropertyChanged("IsStaticWebContentModule");
        }

        /// <summary>
        /// Returns true if any element differs from the target, and only then sets them all. For
        /// example, hiding three elements of which two are already collapsed returns true and sets
        /// all three. An empty array returns false.
        /// </summary>
        private bool _setElementsVisibility(Visibility visibility, params UIElement[] elements)
        {
            bool hasChanged = elements.Any(e => e.Visibility != visibility);
            if (hasChanged)
            {
                elements.ForEach(e => e.Visibility = visibility);
            }
            return hasChanged;
        }

        /// <summary>
        /// Same rule as _setElementsVisibility, applied to tabs: true is mapped to Visible and
        /// false to Collapsed.
        /// </summary>
        private bool _SetTabsVisibility(bool isVisible, params AB_ITabItem[] tabs)
        {
            var visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
            bool hasChanged = tabs.Any(e => e.Visibility != visibility);
            if (hasChanged)
            {
                tabs.ForEach(e => e.Visibility = visibility);
            }
            return hasChanged;
        }

        /// <summary>
        /// Returns whether anything changed. _HideTabs and _ShowTabs discard their result.
        /// </summary>
        private bool _hideElements(params UIElement[] elements)
        {
            return _setElementsVisibility(Visibility.Collapsed, elements);
        }

        private void _HideTabs(params AB_ITabItem[] tabs)
        {
            _SetTabsVisibility(false, tabs);
        }

        private bool _showElements(params UIElement[] elements)
        {
            return _setElementsVisibility(Visibility.Visible, elements);
        }

        private void _ShowTabs(params AB_ITabItem[] tabs)
        {
            _SetTabsVisibility(true, tabs);
        }

        private void Field_ExplorerComponent_LostFocus(object sender, RoutedEventArgs e)
        {
            // A value of only whitespace counts as empty and is replaced with the base component
            // name.
            if (string.IsNullOrWhiteSpace(Field_ExplorerComponent.ap_Value))
            {
                Field_ExplorerComponent.ap_Value = "AB_ModuleExplorerBase"; //We will never want it to be empty. If they want nothing - it is called _ExplorerBase
            }
        }

        private void Field_ExplorerBarComponent_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Field_ExplorerBarComponent.ap_Value))
            {
                Field_ExplorerBarComponent.ap_Value = "AB_ExplorerBarBase";
            }
        }

        private void Field_ExplorerContentWindowComponent_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Field_ExplorerContentWindowComponent.ap_Value))
            {
                Field_ExplorerContentWindowComponent.ap_Value = "AB_ContentWindowBase";
            }
        }

        private void AB_ForWindowsCheckbox_ae_ValueChanged(object sender, EventArgs e)
        {
            var checkbox = sender as AB_CheckBoxWithLabel;
            if (checkbox == null)
            {
                return;
            }

            // A null checkbox value counts as unchecked. The property setter then raises a
            // notification only if the value actually changed.
            AreWindowsOnlyPropertiesVisible = checkbox.ap_Value == true ? true : false;
        }

        private void AB_ForWebCheckbox_ae_ValueChanged(object sender, EventArgs e)
        {
            var checkbox = sender as AB_CheckBoxWithLabel;
            if (checkbox == null)
            {
                return;
            }

            AreWebOnlyPropertiesVisible = checkbox.ap_Value == true ? true : false;
        }

        /// <summary>
        /// The container is visible if any direct child is Visible. Hidden children count as not
        /// visible, and a container with no children collapses.
        /// </summary>
        private void _updateContainerVisibility(Panel container)
        {
            bool atLeastOneVisible = false;
            foreach (var item in container.Children)
            {
                if (((UIElement)item).Visibility == Visibility.Visible)
                {
                    atLeastOneVisible = true;
                    break;
                }
            }
            container.Visibility = atLeastOneVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Recomputes each attributes grid and then the wrapper from its children.
        /// </summary>
        private void _updateModuleExtensionsWrapperVisibility()
        {
            _updateContainerVisibility(gridModuleExplorerAutoGenerated);
            _updateContainerVisibility(gridModuleExplorerBaseAttributes);
            _updateContainerVisibility(gridPDFExplorerAttributes);
            _updateContainerVisibility(gridWebPageExplorerAttributes);
            _updateContainerVisibility(gridWebsitePagesExplorerAttributes);
            _updateContainerVisibility(gridStaticWebContentAttributes);
            _updateContainerVisibility(gridWebPageExplorerAttributes);
            _updateContainerVisibility(gridUsersExplorerAttributes);
            _updateContainerVisibility(gridCustomExplorerAttributes);
            _updateContainerVisibility(spModuleExtensionsWrapper);

            var moduleEntity = ap_CurrentEntity as AB_ModuleEntity;
            // The details panel is shown for static web content even when the wrapper is
            // collapsed. For every other attributes type it follows the wrapper.
            if (moduleEntity.ap_ExplorerComponentAttributes is AB_StaticWebContentAttributes)
            {
                dpModuleExtensionDetails.Visibility = Visibility.Visible;
            }
            else
            {
                dpModuleExtensionDetails.Visibility = spModuleExtensionsWrapper.Visibility;
            }
        }

        /// <summary>
        /// Acts only after render and in view mode, and only for checkboxes and HTML editors. Other
        /// sender types are ignored.
        /// </summary>
        private void StaticWebContentField_ae_ValueChanged(object sender, EventArgs e)
        {
            if (_ContentRendered == false) return;

            AB_ModuleEntity mEnt = ap_CurrentEntity as AB_ModuleEntity;
            var modState = (mEnt != null) ? mEnt.ap_RecordMode : default(AB_RecordMode);

            if (sender != null)
            {
                if (sender is AB_CheckBoxWithLabel || sender is AB_HtmlEditor)
                {
                    if (modState == AB_RecordMode.IsView)
                    {
                        // The published flag, head markup and body editors mark
                        // ap_StaticWebContent as changed. Any other checkbox or HTML editor marks
                        // ap_ExplorerComponentAttributes.
                        if (sender == Field_FWWC_IsPublished || sender == Field_FWWC_ExtraHeadMarkup || sender == Field_FWWC_HTMLBodyContent)
                        {
                            _CalculateModuleModifiedState(mEnt, nameof(AB_ModuleEntity.ap_StaticWebContent));
                        }
                        else
                        {
                            _CalculateModuleModifiedState(mEnt, nameof(AB_ModuleEntity.ap_ExplorerComponentAttributes));
                        }

                    }
                }
            }
        }

        /// <summary>
        /// An editor's save request calls am_Save directly, but only after first render.
        /// </summary>
        private void StaticWebContentField_ae_SaveRequested(object sender, EventArgs e)
        {
            if (_ContentRendered == false) return;

            am_Save();
        }

        private void StaticWebContentField_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_ContentRendered == false) return;

            AB_ModuleEntity mEnt = ap_CurrentEntity as AB_ModuleEntity;

            // Acts only in view mode and only when the change list is not empty.
            if ((mEnt != null ? mEnt.ap_RecordMode : default(AB_RecordMode)) == AB_RecordMode.IsView && e.Changes.Count > 0)
            {
                _CalculateModuleModifiedState(mEnt, nameof(AB_ModuleEntity.ap_StaticWebContent));
            }
        }

        private void ModuleExtensionField_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_ContentRendered == false) return;

            AB_ModuleEntity mEnt = ap_CurrentEntity as AB_ModuleEntity;

            if ((mEnt != null ? mEnt.ap_RecordMode : default(AB_RecordMode)) == AB_RecordMode.IsView && e.Changes.Count > 0)
            {
                _CalculateModuleModifiedState(mEnt, nameof(AB_ModuleEntity.ap_ExplorerComponentAttributes));
            }
        }

        /// <summary>
        /// Unlike the text handlers, a dropdown selection recomputes the modified state in any
        /// record mode.
        /// </summary>
        private void ModuleExtensionFieldDropdown_ae_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_ContentRendered == false) return;

            AB_ModuleEntity mEnt = ap_CurrentEntity as AB_ModuleEntity;
            _CalculateModuleModifiedState(mEnt, nameof(AB_ModuleEntity.ap_ExplorerComponentAttributes));
        }

        /// <summary>
        /// Same as the selection handler, but also skips changes raised while am_Save is running.
        /// </summary>
        private void ModuleExtensionFieldDropdown_ae_ValueChanged(object sender, EventArgs e)
        {
            if (_ContentRendered == false) return;

            if (_IsSaving) return;

            AB_ModuleEntity mEnt = ap_CurrentEntity as AB_ModuleEntity;
            _CalculateModuleModifiedState(mEnt, nameof(AB_ModuleEntity.ap_ExplorerComponentAttributes));
        }        

        /// <summary>
        /// After first render the flag is set, and the entity's current values are accepted as the
        /// baseline. Save commands are then disabled unless a record change has already been
        /// recorded.
        /// </summary>
        protected override void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);
            _ContentRendered = true;
            if (ap_CurrentEntity != null)
            {
                ap_CurrentEntity.am_AcceptChanges();              
            }

            if (!ap_RecordChanged)
            {
                am_SetSaveCommandsEnabledState(false, ap_SaveCommandsToManage);
            }
        }

        /// <summary>
        /// Keeps the named key in ap_ChangedProperties in step with the real state, and sets the
        /// save buttons to match. For example, an edit adds the key and raises ap_IsModified;
        /// reverting it with nothing else changed removes the key again.
        /// </summary>
        private void _CalculateModuleModifiedState(AB_ModuleEntity entity, string changedProperty)
        {
            var isModified = _CheckIfModuleEntityIsModified(entity, changedProperty);
            // A key is removed or added only when its presence disagrees with isModified, so
            // repeated edits do not re-record the same key.
            if (isModified == false && entity.ap_ChangedProperties != null && entity.ap_ChangedProperties.ContainsKey(changedProperty))
            {
                entity.ap_ChangedProperties.Remove(changedProperty);
                entity.am_RecordAllChangedProperties();
            }
            else if (isModified == true && entity.ap_ChangedProperties != null && !entity.ap_ChangedProperties.ContainsKey(changedProperty))
            {
                entity.ap_ChangedProperties.Add(changedProperty, changedProperty);
                entity.am_RecordAllChangedProperties();
                _EnableModifiedStateForEntity(entity);
            }
            am_SetSaveCommandsEnabledState(isModified, ap_SaveCommandsToManage);
        }

        /// <summary>
        /// A null entity counts as unmodified. Otherwise the entity's flag, then the static content
        /// flag, then an attribute comparison can each report a change.
        /// </summary>
        private bool _CheckIfModuleEntityIsModified(AB_ModuleEntity entity, string changedProperty)
        {
            if (entity == null) return false;

            if (entity.ap_IsModified)
            {
                // ap_IsModified alone is not trusted when the only two changed keys are
                // "ap_IsModified" and this property. In that case the deeper checks decide, so a
                // reverted edit can be detected. For example, keys {ap_IsModified, Title} return
                // true at once.
                if (entity.ap_ChangedProperties == null || entity.ap_ChangedProperties.Count != 2 || !entity.ap_ChangedProperties.ContainsKey("ap_IsModified") || !entity.ap_ChangedProperties.ContainsKey(changedProperty))
                {
                    return true;
                }

            }
            if (entity.ap_StaticWebContent != null && entity.ap_StaticWebContent.ap_IsModified)
            {
                return true;
            }

            // Used when neither modified flag decides the result.
            return entity.am_ExplorerComponentAttributesHaveBeenModified();
        }

        /// <summary>
        /// Runs only when the flag is not already set, and writes it by name through the entity
        /// indexer.
        /// </summary>
        private void _EnableModifiedStateForEntity(AB_ModuleEntity entity)
        {
            if (!entity.ap_IsModified)
            {
                entity["ap_IsModified"] = null;   //Triggers binding to reevaluate
                entity["ap_IsModified"] = true;
            }
        }

        /// <summary>
        /// View and New modes are editable, with title and body styled as required; New also hides
        /// the version and publish-change fields. Remove, Copy and Display are read-only, and any
        /// other mode is editable.
        /// </summary>
        private void _InitializeStaticWebContentsPropertyModel(AB_StaticWebContentEntity staticWebContent, AB_RecordMode recordMode)
        {
            bool isReadOnly;

            switch (recordMode)
            {
                case AB_RecordMode.IsView:
                    isReadOnly = false;
                    staticWebContent.am_GetPropertyModelObject(AB_StaticWebContentEntity.PageTitleProperty).ap_DisplayRequiredStyle = true;
                    staticWebContent.am_GetPropertyModelObject(AB_StaticWebContentEntity.HTMLBodyContentProperty).ap_DisplayRequiredStyle = true;
                    break;
                case AB_RecordMode.IsNew:
                    isReadOnly = false;
                    staticWebContent.am_GetPropertyModelObject(AB_StaticWebContentEntity.VersionProperty).ap_IsVisible = false;
                    staticWebContent.am_GetPropertyModelObject(AB_StaticWebContentEntity.IsPublishedChangeDateProperty).ap_IsVisible = false;
                    staticWebContent.am_GetPropertyModelObject(AB_StaticWebContentEntity.IsPublishedChangeUserProperty).ap_IsVisible = false;
                    staticWebContent.am_GetPropertyModelObject(AB_StaticWebContentEntity.PageTitleProperty).ap_DisplayRequiredStyle = true;
                    staticWebContent.am_GetPropertyModelObject(AB_StaticWebContentEntity.HTMLBodyContentProperty).ap_DisplayRequiredStyle = true;
                    break;
                case AB_RecordMode.IsRemove:
                case AB_RecordMode.IsCopy:      // must be read only due to relation models
                case AB_RecordMode.IsDisplay:
                    isReadOnly = true;
                    break;
                default:
                    isReadOnly = false;
                    break;
            }
            // The version and publish-change fields are read-only in every mode, whatever the mode
            // gave.
            staticWebContent.am_GetPropertyModelObject(AB_StaticWebContentEntity.VersionProperty).ap_IsReadOnly = true;
            staticWebContent.am_GetPropertyModelObject(AB_StaticWebContentEntity.IsPublishedChangeDateProperty).ap_IsReadOnly = true;
            staticWebContent.am_GetPropertyModelObject(AB_StaticWebContentEntity.IsPublishedChangeUserProperty).ap_IsReadOnly = true;

            staticWebContent.am_GetPropertyModelObject(AB_StaticWebContentEntity.PageTitleProperty).ap_IsReadOnly = isReadOnly;
            staticWebContent.am_GetPropertyModelObject(AB_StaticWebContentEntity.MetaDescriptionProperty).ap_IsReadOnly = isReadOnly;
            staticWebContent.am_GetPropertyModelObject(AB_StaticWebContentEntity.MetaKeywordsProperty).ap_IsReadOnly = isReadOnly;
            staticWebContent.am_GetPropertyModelObject(AB_StaticWebContentEntity.ExtraHeadMarkupProperty).ap_IsReadOnly = isReadOnly;
            staticWebContent.am_GetPropertyModelObject(AB_StaticWebContentEntity.HTMLBodyContentProperty).ap_IsReadOnly = isReadOnly;
            staticWebContent.am_GetPropertyModelObject(AB_StaticWebContentEntity.IsPublishedProperty).ap_IsReadOnly = isReadOnly;
        }

        /// <summary>
        /// The binding path is the property name, and the explicit Source means the binding does
        /// not depend on DataContext. SetBinding replaces any earlier binding on that target
        /// property, so each rebuild rebinds to the current attributes object.
        /// </summary>
        private void _BindPropertyToField(FrameworkElement bindTarget, DependencyProperty bindProperty, object source, string property, UpdateSourceTrigger updateTrigger = UpdateSourceTrigger.PropertyChanged, BindingMode bindingMode = BindingMode.Default)
        {
            Binding binding = new Binding(property)
            {
                Source = source,
                UpdateSourceTrigger = updateTrigger,
                Mode = bindingMode
            };
            bindTarget.SetBinding(bindProperty, binding);
        }
        /// <summary>
        /// Walks only the Children of Panels; elements inside non-Panel containers such as a Border
        /// are not reached. A nested panel is searched before the panel itself is tested against T.
        /// </summary>
        private void _PerformActionOnAllChildControlsOfType<T>(Panel element, Action<T> action,
            bool immediateChildrenOnly = false) where T : UIElement
        {
            foreach (UIElement child in element.Children)
            {
                if (!immediateChildrenOnly && child is Panel)
                {
                    _PerformActionOnAllChildControlsOfType<T>(child as Panel, action, immediateChildrenOnly);
                }
                if (child is T)
                {
                    action((child as T));
                }
            }
        }

        private void ddFWWCVersions_ae_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var ddl = sender as StaticWebContentDropDown;
            // The load button is enabled only while the dropdown has a selected entity.
            bLoadVersion.IsEnabled = ddl != null && ddl.ap_CurrentSelectedEntity != null;
        }

        private void bLoadVersion_Click(object sender, RoutedEventArgs e)
        {
            var selectedVersion = ddFWWCVersions.ap_CurrentSelectedEntity as AB_StaticWebContentEntity;
            if (selectedVersion == null) return;
            AB_ModuleEntity module = ap_CurrentEntity as AB_ModuleEntity;
            if(module!= null && module.ap_StaticWebContent != null)
            {
                // Assigned only when the module already has static content. The PropertyChanged
                // handler for this property then reapplies the property model to the loaded
                // version.
                module.ap_StaticWebContent = selectedVersion;
            }
        }

        /// <summary>
        /// ▼ is shown while the details are hidden and ▲ while they are visible.
        /// </summary>
        private void btnHideModuleDetails_Click(object sender, RoutedEventArgs e)
        {
            HideModuleDetails = !HideModuleDetails;
            if (HideModuleDetails)
            {
                btnHideModuleDetails.Content = "▼";
            }
            else
            {
                btnHideModuleDetails.Content = "▲";
            }
        }

        #endregion OpenFileDialog Event Handler

        /// <summary>
        /// Parent-defined method called when a record I/O takes place for this
        /// form/screen. This is the last chance for the parent-defined code to do 
        /// something before control is returned to framework for return back to an
        /// outside caller.
        /// </summary>
        /// <param name="IoType">Type of I/O taking place (read, write, remove, revert, etc.).</param>
        /// <param name="ChangedEntity">The record to be saved.</param>
        /// <param name="AdditionalParms">Optional list of additional I/O operation related parameters.</param>
        protected override void am_SignalRecordIo(AB_DetailIoType IoType, AB_BusinessObjectEntityBase ChangedEntity, object[] AdditionalParms)
        {
            // A write for a website-pages module is intercepted only when a source entity was
            // captured and the saved entity has a non-zero module number. Every other I/O goes to
            // the base.
            if (IoType == AB_DetailIoType.Write)
            {
                if (_ViewModel.IsWebsitePagesModule && _WebsitePagesModuleEntity != null)
                {
                    AB_ModuleEntity entity = ChangedEntity as AB_ModuleEntity;
                    if (entity != null && entity.ModuleNumber != 0)
                    {
                        // System, application and parent numbers are copied from the captured
                        // entity before the module is added through the quick-add helper.
                        ModuleMQuickAdd moduleQuickAdd = new ModuleMQuickAdd(ap_ModuleEntity, typeof(ModuleMDetail));
                        entity.SystemNumber = _WebsitePagesModuleEntity.SystemNumber;
                        entity.ApplicationNumber = _WebsitePagesModuleEntity.ApplicationNumber;
                        entity.ParentModuleNumber = _WebsitePagesModuleEntity.ParentModuleNumber;

                        moduleQuickAdd.AddModuleToSystemApplicationModule(entity);
                        // Changes are accepted after linking, and the method returns without
                        // calling the base for this write.
                        entity.am_AcceptChanges();
                        return;
                    }
                }
            }

            // Call the method in the base class to process the request
            base.am_SignalRecordIo(IoType, ChangedEntity, AdditionalParms);

        }
        /// <summary>
        /// _IsSaving brackets the base save, so the dropdown value-change handler ignores changes
        /// made during it.
        /// </summary>
        protected override string am_Save()
        {
            _IsSaving = true;
            var ret = base.am_Save();
            _IsSaving = false;
            return ret;
        }
        /// <summary>
        /// Holds a snapshot of a property's DisplayAttribute and DataTypeAttribute values,
        /// including inherited attributes. Without a DisplayAttribute, the name, group and order
        /// stay null: the generated label is empty, the field goes to the shared panel, and it
        /// sorts last.
        /// </summary>
        private class ExtProp
        {
            PropertyInfo _propertyInfo;
            public string PropertyName { get; private set; }
            public Type PropertyType { get; private set; }
            public string DisplayName { get; private set; }
            public string Description { get; private set; }
            public string Prompt { get; private set; }
            public string GroupName { get; private set; }
            public int? Order { get; private set; }
            public string ShortName { get; private set; }
            public DataType DataType { get; private set; }
            public ExtProp(PropertyInfo pi)
            {
                _propertyInfo = pi;
                PropertyName = pi.Name;
                this.PropertyType = pi.PropertyType;
                var attrs = pi.GetCustomAttributes(true);
                DisplayAttribute displayAttribute = attrs.FirstOrDefault(at => at is DisplayAttribute) as DisplayAttribute;
                if (displayAttribute != null)
                {
                    DisplayName = displayAttribute.GetName();
                    Description = displayAttribute.GetDescription();
                    Prompt = displayAttribute.GetPrompt();
                    GroupName = displayAttribute.GetGroupName();
                    Order = displayAttribute.GetOrder();
                    ShortName = displayAttribute.GetShortName();
                }
                DataTypeAttribute dataTypeAttribute = attrs.FirstOrDefault(at => at is DataTypeAttribute) as DataTypeAttribute;
                if (dataTypeAttribute != null)
                {
                    DataType = dataTypeAttribute.DataType;
                }
            }
        }
        /// <summary>
        /// Lists the properties to generate for an attributes object, in display order, and
        /// supports removing entries by name.
        /// </summary>
        private class ExtPropList
        {
            public List<ExtProp> Collection { get; private set; }
            public AB_ModuleExplorerBaseAttribues ExtensionAttributes { get; private set; }
            public ExtPropList(AB_ModuleExplorerBaseAttribues attributes)
            {
                ExtensionAttributes = attributes;
                // Properties with an Order come first, in ascending order, followed by those
                // without one in reflection order. For example, orders {null, 2, 1} sort as 1, 2,
                // null.
                Collection = attributes.GetType().GetProperties().Select(pi => new ExtProp(pi))
                    .OrderByDescending(p => p.Order.HasValue).ThenBy(p => p.Order).ToList();
            }
            /// <summary>
            /// Removes the first entry with the given name and returns false when there is none.
            /// </summary>
            public bool Remove(string propertyName)
            {
                var prop = Collection.FirstOrDefault(p => p.PropertyName == propertyName);
                return prop != null && Collection.Remove(prop);
            }
        }
    }

}
