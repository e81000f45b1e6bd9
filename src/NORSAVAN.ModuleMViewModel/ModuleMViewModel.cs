/*
 * Drives the detail form for module records: it decides which fields of an AB_ModuleEntity are
 * visible or read-only, fills in default component names, and exposes bindable flags for the path
 * text, sub panel, command combo and property table. am_SetUpVisualModelForDetail runs
 * checkPathVisibility first and then applies overrides for each record mode.
 * am_OnCurrentEntityPropertyChanged reruns checkPathVisibility whenever the command ID, explorer
 * component or default command changes. checkPathVisibility branches on the upper-cased
 * ExplorerComponent and writes both to the property-model dictionary in the init args and to the
 * entity itself. Two query helpers send named requests through am_ProcessRequest to fetch modules
 * or module numbers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace NORSAVAN.ModuleMViewModel
{
    /// <summary>
    /// GetValue, SetValue, am_FirePropertyChanged and am_ProcessRequest come from the base view
    /// model, which is typed on AB_ModuleEntity so every setup hook below receives module records.
    /// </summary>
    public class ModuleMViewModel : AB_ViewModel<AB_ModuleEntity>
    {
        #region Local variables
        /// <summary>
        /// The caller sets this before detail setup. When true, new records get web-only,
        /// navigator-visible defaults, and in every mode the EnableFor area and the EnableForQuery
        /// and ShowInNavigator fields are collapsed. Because it is a plain field, changing it
        /// raises no notification and only takes effect on the next setup pass.
        /// </summary>
        public bool IsWebsitePagesModule = false;
        #endregion

        #region Dependency properties

        /// <summary>
        /// Caption for the Path field, switched by checkPathVisibility between URL, XML and
        /// custom-parameter wording depending on the explorer component; the default is the empty
        /// string.
        /// </summary>
        public static readonly DependencyProperty PathLabelProperty = DependencyProperty.Register("PathLabel", typeof(string), typeof(ModuleMViewModel), new PropertyMetadata(""));

        /// <summary>
        /// Both property-table flags are reset to false in every checkPathVisibility pass with a
        /// non-null entity. Only the property table explorer case turns them back on, and Enabled
        /// needs New or Edit mode as well.
        /// </summary>
        public static readonly DependencyProperty IsPropertyTableVisibleProperty = DependencyProperty.Register("IsPropertyTableVisible", typeof(bool), typeof(ModuleMViewModel), new PropertyMetadata(false));

        public static readonly DependencyProperty IsPropertyTableEnabledProperty = DependencyProperty.Register("IsPropertyTableEnabled", typeof(bool), typeof(ModuleMViewModel), new PropertyMetadata(false));

        /// <summary>
        /// Nullable bool with default true; detail setup sets it false for New and Copy and true
        /// for Edit and View.
        /// </summary>
        public static readonly DependencyProperty SubPanelVisibilityProperty = DependencyProperty.Register("SubPanelVisibility", typeof(bool?), typeof(ModuleMViewModel),
                                new UIPropertyMetadata(true));

        /// <summary>
        /// Starts collapsed and is collapsed again on each detail setup pass; only New mode makes
        /// it Visible.
        /// </summary>
        public static readonly DependencyProperty CommandComboVisibilityProperty = DependencyProperty.Register("CommandComboVisibility", typeof(Visibility), typeof(ModuleMViewModel),
                                        new UIPropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Copied from the Path field's ap_IsVisible at the end of checkPathVisibility, so it
        /// follows whichever branch ran last.
        /// </summary>
        public static readonly DependencyProperty PathTextVisibilityProperty = DependencyProperty.Register("PathTextVisibility", typeof(Visibility), typeof(ModuleMViewModel),
                                        new UIPropertyMetadata(Visibility.Visible));

        /// <summary>
        /// Collapsed only when IsWebsitePagesModule is set during detail setup; this class never
        /// sets it to Visible, so otherwise it keeps its registered default.
        /// </summary>
        public static readonly DependencyProperty EnableForVisibilityProperty = DependencyProperty.Register("EnableForVisibility", typeof(Visibility), typeof(ModuleMViewModel), new PropertyMetadata(Visibility.Visible));

        #endregion

        #region Parent properties

        /// <summary>
        /// Holds the three business process connection settings: the remote client proxy type name,
        /// the in-process business process type and the service file name.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.ModuleMViewModel.ServiceProxy.ModuleMBPServiceContractClient";
            ap_DirectBPType = typeof(NORSAVAN.ModuleMBusinessProcess.ModuleMBP);
            ap_RemoteBPServiceName = "ModuleMBP.svc";
        }

        /// <summary>
        /// Called by the base view model to configure the business process link; the override key
        /// is set after the shared settings, so both are in place together.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        #endregion

        #region Public properties

        public String PathLabel
        {
            get
            {
                return (String)GetValue(PathLabelProperty);
            }
            set
            {
                SetValue(PathLabelProperty, value);
            }
        }

        public bool IsPropertyTableVisible
        {
            get
            {
                return (bool)GetValue(IsPropertyTableVisibleProperty);
            }
            set
            {
                SetValue(IsPropertyTableVisibleProperty, value);
            }
        }

        public bool IsPropertyTableEnabled
        {
            get
            {
                return (bool)GetValue(IsPropertyTableEnabledProperty);
            }
            set
            {
                SetValue(IsPropertyTableEnabledProperty, value);
            }
        }

        /// <summary>
        /// Unlike the dependency properties above, these two flags are plain fields and setting
        /// them notifies nothing. The Copy and View branches therefore call am_FirePropertyChanged
        /// by name right after each assignment.
        /// </summary>
        bool _IsCommandComboEnabled = true;
        public bool IsCommandComboEnabled
        {
            get { return _IsCommandComboEnabled; }
            set
            {
                _IsCommandComboEnabled = value;
            }
        }
        bool _IsImageSearchButtonEnabled = true;
        public bool IsImageSearchButtonEnabled
        {
            get { return _IsImageSearchButtonEnabled; }
            set
            {
                _IsImageSearchButtonEnabled = value;
            }
        }
        public bool? SubPanelVisibility
        {
            get
            {
                return (bool?)GetValue(SubPanelVisibilityProperty);
            }
            set
            {
                SetValue(SubPanelVisibilityProperty, value);
            }
        }

        public Visibility CommandComboVisibility
        {
            get
            {
                return (Visibility)GetValue(CommandComboVisibilityProperty);
            }
            set
            {
                SetValue(CommandComboVisibilityProperty, value);
            }
        }

        public Visibility PathTextVisibility
        {
            get
            {
                return (Visibility)GetValue(PathTextVisibilityProperty);
            }
            set
            {
                SetValue(PathTextVisibilityProperty, value);
            }
        }

        public Visibility EnableForVisibility
        {
            get
            {
                return (Visibility)GetValue(EnableForVisibilityProperty);
            }
            set
            {
                SetValue(EnableForVisibilityProperty, value);
            }
        }

        #endregion

        #region Visual Model Methods

        /// <summary>
        /// Order matters: checkPathVisibility runs first with fromPropertyChanged false, and the
        /// mode switch then overrides its results. For example, Copy and View make
        /// ExplorerBarComponent and ContentWindowComponent read-only again even when a SEARCH
        /// command had just made them editable. Only the code after checkPathVisibility is inside
        /// the try block with the empty catch, so an exception there, such as a key missing from
        /// ap_PropertyModelDictionary, stops setup at that point and keeps whatever was already
        /// applied.
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_ModuleEntity CurrentDataContext)
        {
            checkPathVisibility(InputArgs, CurrentDataContext, false);

            try
            {
                // The command ID field is always read-only in the detail form;
                // CommandComboVisibility is made Visible only in the New branch below.
                InputArgs.ap_PropertyModelDictionary["ModuleExplorerCommandID"].ap_IsReadOnly = true;

                CommandComboVisibility = Visibility.Collapsed;
                // The component type description is shown read-only here and hidden again in New
                // mode.
                InputArgs.ap_PropertyModelDictionary[AB_ModuleEntity.ExplorerComponentTypeDescProperty.ap_PropertyName].ap_IsVisible = true;
                InputArgs.ap_PropertyModelDictionary[AB_ModuleEntity.ExplorerComponentTypeDescProperty.ap_PropertyName].ap_IsReadOnly = true;

                #region By mode

                switch (InputArgs.ap_Mode)
                {
                    case AB_RecordMode.New:

                        // A new module gets an empty static web content child with the same record
                        // mode, so later code has an object to work with; an existing child is
                        // kept as it is.
                        if (CurrentDataContext.ap_StaticWebContent == null)
                        {
                            CurrentDataContext.ap_StaticWebContent = new AB_StaticWebContentEntity();
                            CurrentDataContext.ap_StaticWebContent.ap_RecordMode = CurrentDataContext.ap_RecordMode;
                        }

                        SubPanelVisibility = false;
                        CommandComboVisibility = Visibility.Visible;
                        InputArgs.ap_PropertyModelDictionary[AB_ModuleEntity.ExplorerComponentTypeDescProperty.ap_PropertyName].ap_IsVisible = false;

                        // Only the exact string SEARCH keeps the search defaults, and any other
                        // value, null included, is normalized. For example, a new record arriving
                        // with command ID null ends with DefaultCommandID and
                        // ModuleExplorerCommandID both USERCONTROL, and EnableForQuery false and
                        // locked.
                        string selectedCommandID = CurrentDataContext.ModuleExplorerCommandID;

                        if (selectedCommandID == "SEARCH")
                        {
                            CurrentDataContext.DefaultCommandID = "SEARCH";
                            CurrentDataContext.ModuleExplorerName = "Search";
                            CurrentDataContext.ModuleExplorerDescription = "Search";
                            CurrentDataContext.ExplorerComponent = "AB_ModuleExplorerBase";
                            CurrentDataContext.EnableForQuery = true;
                            InputArgs.ap_PropertyModelDictionary[AB_ModuleEntity.EnableForQueryProperty.ap_PropertyName].ap_IsReadOnly = false;
                        }
                        else
                        {
                            CurrentDataContext.DefaultCommandID = "USERCONTROL";
                            CurrentDataContext.ModuleExplorerCommandID = "USERCONTROL";
                            CurrentDataContext.ModuleExplorerName = "User Control";
                            CurrentDataContext.ModuleExplorerDescription = "User Control";
                            CurrentDataContext.ExplorerComponent = "AB_ModuleExplorerBase";
                            CurrentDataContext.EnableForQuery = false;

                            InputArgs.ap_PropertyModelDictionary[AB_ModuleEntity.EnableForQueryProperty.ap_PropertyName].ap_IsReadOnly = true;
                        }

                        // This runs after the command branch, so for website-page modules
                        // EnableForQuery ends false even when SEARCH had just set it true.
                        if (IsWebsitePagesModule)
                        {
                            CurrentDataContext.EnableForWeb = true;
                            CurrentDataContext.EnableForWindows = false;
                            CurrentDataContext.EnableForQuery = false;
                            CurrentDataContext.ShowInNavigator = true;
                        }

                        break;

                    case AB_RecordMode.Edit:

                        // Unlike New mode, no static web content child is created here;
                        // am_AcceptChanges is called only when one already exists.
                        SubPanelVisibility = true;
                        if (CurrentDataContext.ap_StaticWebContent != null)
                        {
                            CurrentDataContext.ap_StaticWebContent.am_AcceptChanges();
                        }

                        break;

                    case AB_RecordMode.Copy:

                        // Copy and View lock the combo, the image search button and the component
                        // fields in the same way; they differ only in SubPanelVisibility.
                        SubPanelVisibility = false;
                        IsCommandComboEnabled = false;
                        am_FirePropertyChanged("IsCommandComboEnabled");
                        IsImageSearchButtonEnabled = false;
                        am_FirePropertyChanged("IsImageSearchButtonEnabled");

                        InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsReadOnly = true;
                        InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsReadOnly = true;

                        break;

                    case AB_RecordMode.View:

                        SubPanelVisibility = true;
                        IsCommandComboEnabled = false;
                        am_FirePropertyChanged("IsCommandComboEnabled");
                        IsImageSearchButtonEnabled = false;
                        am_FirePropertyChanged("IsImageSearchButtonEnabled");

                        InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsReadOnly = true;
                        InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsReadOnly = true;

                        break;
                }

                #endregion

                // This runs after the switch for every mode, so website-page modules hide the
                // EnableFor area and the query and navigator fields even when viewed or edited.
                // The flag is also copied onto the entity.
                if (IsWebsitePagesModule)
                {
                    EnableForVisibility = Visibility.Collapsed;
                    CurrentDataContext.IsWebsitePagesModule = IsWebsitePagesModule;
                    InputArgs.ap_PropertyModelDictionary["EnableForQuery"].ap_Visibility = Visibility.Collapsed;
                    InputArgs.ap_PropertyModelDictionary["ShowInNavigator"].ap_Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// A change to any of these three properties reruns checkPathVisibility with
        /// fromPropertyChanged true, which keeps that pass from resetting DefaultCommandID to
        /// USERCONTROL on a new record. Every other property name is ignored, including
        /// ExplorerBarComponent, EnableForQuery and Path, which checkPathVisibility itself writes.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_ModuleEntity CurrentEntity)
        {
            if (PropertyName == AB_ModuleEntity.ModuleExplorerCommandIDProperty.ap_PropertyName)
            {
                checkPathVisibility(InputArgs, CurrentEntity, true);
                return;
            }

            if (PropertyName == AB_ModuleEntity.ExplorerComponentProperty.ap_PropertyName)
            {
                checkPathVisibility(InputArgs, CurrentEntity, true);
                return;
            }

            if (PropertyName == AB_ModuleEntity.DefaultCommandIDProperty.ap_PropertyName)
            {
                checkPathVisibility(InputArgs, CurrentEntity, true);
                return;
            }
        }

        #endregion

        /// <summary>
        /// Sends a GetModulesForApp request whose only input is a new module entity carrying the
        /// application number; the raw return args go back to the caller unread.
        /// </summary>
        public AB_ProcessRequestReturnArgs am_GetModulesForApplication(int _ApplicationNumber)
        {
            AB_ModuleEntity newModule = new AB_ModuleEntity() { ApplicationNumber = _ApplicationNumber };

            AB_ProcessRequestInputArgs<AB_ModuleEntity> inputArgs = new AB_ProcessRequestInputArgs<AB_ModuleEntity>("GetModulesForApp", newModule);
            return am_ProcessRequest(inputArgs);
        }


        /// <summary>
        /// Both numbers are passed as one pipe-separated string, so system 3 and app 12 become
        /// "3|12". Each entry in ap_ReturnInfo adds its ap_Key parsed as an int. A key that is not
        /// an integer makes int.Parse throw, and an empty ap_ReturnInfo gives an empty list.
        /// </summary>
        public List<int> GetModuleNumersForSystemAndApp(int systemNumber, int appNumber)
        {
            AB_ProcessRequestInputArgs<AB_ModuleEntity> inputArgs = new AB_ProcessRequestInputArgs<AB_ModuleEntity>("GetModuleNumersForSystemAndApp", null);
            inputArgs.ap_MiscellaneousInput = String.Format("{0}|{1}", systemNumber, appNumber);

            var retArgs = am_ProcessRequest(inputArgs);
            return retArgs.ap_ReturnInfo.Keys.Select(key => int.Parse(retArgs.ap_ReturnInfo[key].ap_Key)).ToList();
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_ModuleEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.All:
                    break;
                case AB_SelectionState.Single:
                    break;
                case AB_SelectionState.None:
                    break;
            }

            return;
        }

        /// <summary>
        /// Locks ShowInNavigator and EnableForQuery on each grid record. RecordsToBeLoaded takes
        /// priority; InputArgs.ap_Records is used only when RecordsToBeLoaded is null, and nothing
        /// is done when that list is empty.
        /// </summary>
        public override void am_SetUpVisualModelForEditableGrid(AB_VisualModelMultipleRecordInitArgs InputArgs, System.Collections.ObjectModel.ObservableCollection<AB_ModuleEntity> RecordsToBeLoaded)
        {
            if (RecordsToBeLoaded != null)
            {
                foreach (AB_ModuleEntity record in RecordsToBeLoaded)
                {
                    record.am_GetPropertyModelObject(AB_ModuleEntity.ShowInNavigatorProperty.ap_PropertyName).ap_IsReadOnly = true;
                    record.am_GetPropertyModelObject(AB_ModuleEntity.EnableForQueryProperty.ap_PropertyName).ap_IsReadOnly = true;
                }
            }
            else if (InputArgs.ap_Records.Count > 0)
            {
                foreach (AB_ModuleEntity record in InputArgs.ap_Records)
                {
                    record.am_GetPropertyModelObject(AB_ModuleEntity.ShowInNavigatorProperty.ap_PropertyName).ap_IsReadOnly = true;
                    record.am_GetPropertyModelObject(AB_ModuleEntity.EnableForQueryProperty.ap_PropertyName).ap_IsReadOnly = true;
                }
            }
        }

        public override void am_AfterProcessCommandForContent(AB_Command Command, RoutedEventArgs e)
        {
            base.am_AfterProcessCommandForContent(Command, e);
        }

        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
            return base.am_Delete(InputArgs);
        }

        /// <summary>
        /// Shared by detail setup and property-change handling. It first sets the component fields
        /// from the command ID: SEARCH makes ExplorerBarComponent, ContentWindowComponent and
        /// EnableForQuery visible and editable, while any other ID hides and locks them and clears
        /// EnableForQuery on the entity. The switch on ExplorerComponent below can then override
        /// those settings, and the final visibility of Path decides PathTextVisibility.
        /// </summary>
        private void checkPathVisibility(AB_VisualModelInitArgs InputArgs, AB_ModuleEntity CurrentEntity, bool fromPropertyChanged)
        {
            if (CurrentEntity == null)
                return;

            if (CurrentEntity.ModuleExplorerCommandID == "SEARCH")
            {
                InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsReadOnly = false;
                InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsReadOnly = false;

                InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsVisible = true;
                InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsVisible = true;

                InputArgs.ap_PropertyModelDictionary[AB_ModuleEntity.EnableForQueryProperty.ap_PropertyName].ap_IsReadOnly = false;
            }
            else
            {
                InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsReadOnly = true;
                InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsReadOnly = true;

                InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsVisible = false;
                InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsVisible = false;
                CurrentEntity.EnableForQuery = false;
                InputArgs.ap_PropertyModelDictionary[AB_ModuleEntity.EnableForQueryProperty.ap_PropertyName].ap_IsReadOnly = true;
            }

            // Reset on every pass, so moving away from the property table explorer hides the table
            // again; only that case turns the flags back on.
            IsPropertyTableVisible = false;
            IsPropertyTableEnabled = false;

            // With no explorer component the method stops here, so PathLabel and
            // PathTextVisibility keep their values from the previous pass.
            if (CurrentEntity == null || string.IsNullOrEmpty(CurrentEntity.ExplorerComponent))
                return;

            // Applies only during initial setup of a new module that has no name yet.
            // DefaultCommandID becomes USERCONTROL, which sends an unmatched component into the
            // custom-parameters branch of the default case. Property-change passes skip this step,
            // so a later change by the user is not overwritten.
            if (CurrentEntity.ap_RecordMode == AB_RecordMode.New && !fromPropertyChanged && string.IsNullOrEmpty(CurrentEntity.ModuleName))
            {
                CurrentEntity.DefaultCommandID = "USERCONTROL";
            }

            if (CurrentEntity.Path == "http://")
            {
                CurrentEntity.Path = " ";
            }

            // ToUpper makes the match case-insensitive, so ab_PdfExplorer selects the PDF case.
            // Cases with fixed component names write those names onto the entity and hide and lock
            // the matching fields, so they cannot be changed from the form.
            switch (CurrentEntity.ExplorerComponent.ToUpper())
            {
                case "AB_WEBPAGEEXPLORER":

                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ExplorerComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = true;
                    PathLabel = "Web Page URL";
                    // Path becomes editable only in New or Edit mode; in View or Copy this case
                    // leaves its read-only state unchanged.
                    if (CurrentEntity.ap_RecordMode == AB_RecordMode.New || CurrentEntity.ap_RecordMode == AB_RecordMode.Edit)
                    {
                        InputArgs.ap_PropertyModelDictionary["Path"].ap_IsReadOnly = false;
                        if (String.IsNullOrWhiteSpace(CurrentEntity.Path))
                            CurrentEntity.Path = "http://";
                        break;
                    }
                    break;

                case "AB_PDFEXPLORER":
                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ExplorerComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = true;
                    PathLabel = "PDF Page URL";
                    if (CurrentEntity.ap_RecordMode == AB_RecordMode.New || CurrentEntity.ap_RecordMode == AB_RecordMode.Edit)
                    {
                        InputArgs.ap_PropertyModelDictionary["Path"].ap_IsReadOnly = false;
                    }
                    break;
                case "AB_DRABEVIKEXPLORER":
                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ExplorerComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = true;
                    PathLabel = "XML Parameters";

                    if (CurrentEntity.ap_RecordMode == AB_RecordMode.New || CurrentEntity.ap_RecordMode == AB_RecordMode.Edit)
                    {
                        InputArgs.ap_PropertyModelDictionary["Path"].ap_IsReadOnly = false;
                    }

                    break;

                case "AB_PROPERTYTABLEEXPLORER":

                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ExplorerComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsVisible = false;

                    // These component names are fixed for the property table explorer. The table
                    // is shown in any mode, but IsPropertyTableEnabled is set only in New or Edit
                    // mode.
                    CurrentEntity.ExplorerBarComponent = "RFWPVEBS2";
                    CurrentEntity.ContentWindowComponent = "RFWPVY01";

                    IsPropertyTableVisible = true;

                    if (CurrentEntity.ap_RecordMode == AB_RecordMode.New || CurrentEntity.ap_RecordMode == AB_RecordMode.Edit)
                    {
                        IsPropertyTableEnabled = true;
                    }

                    break;

                case "AB_NEWSEXPLORER":

                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ExplorerComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsVisible = false;

                    CurrentEntity.ExplorerBarComponent = "NewsExpBarSearch";
                    CurrentEntity.ContentWindowComponent = "ListingExpContent";

                    break;

                case "AB_NEWSLETTEREXPLORER":

                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ExplorerComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsVisible = false;

                    CurrentEntity.ExplorerBarComponent = "NewsletterExpBarSearch";
                    CurrentEntity.ContentWindowComponent = "ListingExpContent";

                    break;

                case "AB_EVENTSEXPLORER":

                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ExplorerComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsVisible = false;

                    CurrentEntity.ExplorerBarComponent = "EventsExpBarSearch";
                    CurrentEntity.ContentWindowComponent = "ListingExpContent";
                    break;

                case "AB_MEDIALIBRARYEXPLORER":

                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ExplorerComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsVisible = false;

                    CurrentEntity.ExplorerBarComponent = "MediaLibraryExpBarSearch";
                    CurrentEntity.ContentWindowComponent = "AttachmentExpContent";

                    break;

                // Unlike the other fixed cases, static web content only hides Path and the
                // component fields and leaves their values and read-only state unchanged.
                case "AB_STATICWEBCONTENT":

                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = false;

                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsVisible = false;

                    break;

                case "AB_WEBSITEPAGESEXPLORER":

                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ExplorerComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsVisible = false;

                    CurrentEntity.ExplorerBarComponent = "RFWMDEBS2";
                    CurrentEntity.ContentWindowComponent = "RFWMDY02";
                    break;

                case "AB_USERSEXPLORER":

                    InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsVisible = false;
                    InputArgs.ap_PropertyModelDictionary["ExplorerComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsReadOnly = true;
                    InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsVisible = false;

                    CurrentEntity.ExplorerBarComponent = "RFWUSEBS2";
                    CurrentEntity.ContentWindowComponent = "RFWUSY02";

                    break;

                // Handles any component not named above. With a USERCONTROL default command, Path
                // is shown as custom parameters, and New or Edit mode unlocks both Path and
                // ExplorerComponent. Otherwise the explorer bar and content window fields are
                // shown and Path is hidden. ModuleExplorerExtension is hidden only in this case.
                default:

                    if (CurrentEntity.DefaultCommandID == "USERCONTROL")
                    {
                        InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsVisible = false;
                        InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsVisible = false;
                        InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = true;
                        // PathProperty is reached through the type, so this description applies to
                        // that property definition for every module, not just the current one.
                        AB_ModuleEntity.PathProperty.ap_Description = "Custom Parameters";
                        PathLabel = "Custom Parameters";
                        if (CurrentEntity.ap_RecordMode == AB_RecordMode.New || CurrentEntity.ap_RecordMode == AB_RecordMode.Edit)
                        {
                            InputArgs.ap_PropertyModelDictionary["Path"].ap_IsReadOnly = false;
                            InputArgs.ap_PropertyModelDictionary["ExplorerComponent"].ap_IsReadOnly = false;
                        }
                    }
                    else
                    {
                        InputArgs.ap_PropertyModelDictionary["ExplorerBarComponent"].ap_IsVisible = true;
                        InputArgs.ap_PropertyModelDictionary["ContentWindowComponent"].ap_IsVisible = true;
                        InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible = false;
                        InputArgs.ap_PropertyModelDictionary["ExplorerComponent"].ap_IsReadOnly = true;
                    }


                    InputArgs.ap_PropertyModelDictionary["ModuleExplorerExtension"].ap_IsVisible = false;



                    break;
            }

            // Derived from the Path model instead of being set in each case, so every branch above
            // only has to set Path's ap_IsVisible. For example, the PDF case shows Path and ends
            // Visible, while the news case hides it and ends Collapsed.
            this.PathTextVisibility = Visibility.Collapsed;
            if (InputArgs.ap_PropertyModelDictionary["Path"].ap_IsVisible)
                this.PathTextVisibility = Visibility.Visible;

            // Raises the view model's own change notification for PathLabel on every pass that
            // reaches this point, even when no branch assigned a new label.
            am_FirePropertyChanged("PathLabel");

        }



    }
}
