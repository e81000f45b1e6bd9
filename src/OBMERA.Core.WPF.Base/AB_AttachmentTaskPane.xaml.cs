/*
 * Shows attachments in four expandable groups (system, application, module and record) and lets
 * the user open, remove, refresh and upload them. Events for a changed module or record update the
 * current module and business object, and then reload only the group levels that depend on them.
 * Each level is fetched on its own BackgroundWorker. On the UI thread, the completion handler
 * drops stale record results, wraps the entities and passes them to a per-level update method,
 * which filters them, sorts them by URL and fills that group's collection. Uploads run through the
 * view model, whose progress and completion callbacks update a placeholder row and then replace it
 * with the stored entity.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using Button = System.Windows.Controls.Button;
using MessageBox = System.Windows.MessageBox;

namespace OBMERA.Core.WPF.Base
{
    // taskpane to catch multiple events signals that might change current object, using interface AB_ITaskPaneCurrentModuleListener
    public partial class AB_AttachmentTaskPane : AB_TaskPanePresenter, AB_ITaskPaneCurrentModuleListener
    {
        /// <summary>
        /// The four group objects are created once in the constructor and bound as the DataContext
        /// of their heading and expander controls. Later updates change their properties and
        /// collections in place, so replacing one of these objects would disconnect it from its
        /// controls.
        /// </summary>
        public AB_AttachmentGroup SystemGroup;
        public AB_AttachmentGroup ApplicationGroup;
        public AB_AttachmentGroup ModuleGroup;
        public AB_AttachmentGroup RecordGroup;
        /// <summary>
        /// Makes am_LoadInitialTaskPaneData load everything once only. It is set even when the
        /// attachment service is unavailable and nothing was fetched.
        /// </summary>
        private bool _HasLoaded;


        /// <summary>
        /// Every call to the attachment service in this pane goes through this view model: the
        /// availability check, fetching, URL formatting, opening, removing and attaching.
        /// </summary>
        private AB_FrameworkViewModel _FrameworkViewModel = new AB_FrameworkViewModel();

        /// <summary>
        /// The current module and record are used both to build each worker's request and to decide
        /// whether a returned record result is still current. The record is reset to null whenever
        /// the module changes, so a record is never kept across modules.
        /// </summary>
        private AB_ModuleEntity _CurrentModuleEntity = null;
        private AB_BusinessObjectEntityBase _CurrentBusinessObjectEntity = null;
        /// <summary>
        /// Written by group_PropertyChanged each time a group's ap_IsExpanded changes, with one
        /// entry per level.
        /// </summary>
        private Dictionary<AB_AttachmentGroup.GroupLevel, Boolean> _currentGroupExpansionStatus = new Dictionary<AB_AttachmentGroup.GroupLevel, bool>();

        /// <summary>
        /// Headings longer than this are cut. For example, a 45-character name becomes its first 40
        /// characters plus "...", 43 characters in all.
        /// </summary>
        protected readonly int GroupHeadingMaxLength = 40;

        /// <summary>
        /// These are static, so every instance of the pane shares the same dictionaries.
        /// </summary>
        public static Dictionary<string, BitmapImage> ImageForMediaType = new Dictionary<string, BitmapImage>();
        public static Dictionary<string, BitmapImage> ImageForExtension = new Dictionary<string, BitmapImage>();

        public event EventHandler<AB_SelectedModuleChangedEventArgs> ae_SelectedModuleHasChanged;
        /// <summary>
        /// The null check lets the event be raised with no subscribers. The constructor subscribes
        /// the pane's own handler, so calling this method also updates the pane itself.
        /// </summary>
        public virtual void am_OnSelectedModuleChanged(AB_SelectedModuleChangedEventArgs e)
        {
            if (ae_SelectedModuleHasChanged != null) ae_SelectedModuleHasChanged(this, e);
        }

        public event EventHandler<AB_SelectedRecordChangedEventArgs> ae_SelectedRecordHasChanged;
        /// <summary>
        /// Same pattern as am_OnSelectedModuleChanged. The pane's own am_SelectedRecordHasChanged
        /// handler is among the subscribers.
        /// </summary>
        public virtual void am_OnSelectedRecordChanged(AB_SelectedRecordChangedEventArgs e)
        {
            if (ae_SelectedRecordHasChanged != null) ae_SelectedRecordHasChanged(this, e);
        }

        /// <summary>
        /// Acts only when the event carries a module different from the current one. The record is
        /// reset to null and only the application and module levels are reloaded. With the record
        /// null, _LoadAttachments also clears and hides the record group. If the new module is
        /// null, the application and module groups are cleared, and their workers return nothing.
        /// </summary>
        protected void am_SelectedModuleHasChanged(Object sender, AB_SelectedModuleChangedEventArgs e)
        {
            if (e.ap_ModuleEntity != _CurrentModuleEntity)
            {
                _CurrentModuleEntity = e.ap_ModuleEntity;
                _CurrentBusinessObjectEntity = null;
                _LoadAttachments(new List<AB_AttachmentGroup.GroupLevel> {
                    AB_AttachmentGroup.GroupLevel.APPLICATION,
                    AB_AttachmentGroup.GroupLevel.MODULE
                });

            }
        }

        /// <summary>
        /// If the module differs, it is adopted and the record reset first, so the record
        /// comparison below always runs against the new module's state. This handler only ever
        /// reloads the record level; the application and module groups are reloaded by
        /// am_SelectedModuleHasChanged.
        /// </summary>
        protected void am_SelectedRecordHasChanged(Object sender, AB_SelectedRecordChangedEventArgs e)
        {
            if (e.ap_ModuleEntity != _CurrentModuleEntity)
            {
                _CurrentModuleEntity = e.ap_ModuleEntity;
                _CurrentBusinessObjectEntity = null;
            }
            if (e.ap_BusinessObjectEntity != _CurrentBusinessObjectEntity)
            {
                _CurrentBusinessObjectEntity = e.ap_BusinessObjectEntity;
                _LoadAttachments(new List<AB_AttachmentGroup.GroupLevel> { AB_AttachmentGroup.GroupLevel.RECORD });
            }
        }

        /// <summary>
        /// The event subscriptions come before InitializeComponent. The groups must be built after
        /// it, because the heading and expander fields are assigned by InitializeComponent. Each
        /// group starts expanded but collapsed in visibility, and its update method makes it
        /// visible after its first successful load.
        /// </summary>
        public AB_AttachmentTaskPane()
        {
            this.Loaded += AB_AttachmentTaskPane_Loaded;
            ae_SelectedModuleHasChanged += am_SelectedModuleHasChanged;
            ae_SelectedRecordHasChanged += am_SelectedRecordHasChanged;

            InitializeComponent();

            SystemGroup = new AB_AttachmentGroup("System", AB_AttachmentGroup.GroupLevel.SYSTEM, null)
                { ap_IsExpanded = true, ap_Visiblility = Visibility.Collapsed };
            SystemGroup.PropertyChanged += group_PropertyChanged;
            SystemHeading.DataContext = SystemGroup;
            SystemExpander.DataContext = SystemGroup;

            ApplicationGroup = new AB_AttachmentGroup("Application", AB_AttachmentGroup.GroupLevel.APPLICATION, null)
                { ap_IsExpanded = true, ap_Visiblility = Visibility.Collapsed };
            ApplicationGroup.PropertyChanged += group_PropertyChanged;
            ApplicationHeading.DataContext = ApplicationGroup;
            ApplicationExpander.DataContext = ApplicationGroup;

            ModuleGroup = new AB_AttachmentGroup("Module", AB_AttachmentGroup.GroupLevel.MODULE, null)
                { ap_IsExpanded = true, ap_Visiblility = Visibility.Collapsed };
            ModuleGroup.PropertyChanged += group_PropertyChanged;
            ModuleHeading.DataContext = ModuleGroup;
            ModuleExpander.DataContext = ModuleGroup;

            RecordGroup = new AB_AttachmentGroup("Record", AB_AttachmentGroup.GroupLevel.RECORD, null) 
                { ap_IsExpanded = true, ap_Visiblility = Visibility.Collapsed };
            RecordGroup.PropertyChanged += group_PropertyChanged;
            RecordHeading.DataContext = RecordGroup;
            RecordExpander.DataContext = RecordGroup;

            // Subscribes to a static controller event, which Dispose removes again. Assigning
            // ap_AttachmentModel means the most recently constructed pane is the one the
            // controller holds.
            AB_SystemController.ap_SystemPropertyMethods.ae_SystemExiting += ap_SystemPropertyMethods_ae_SystemExiting;
            AB_SystemController.ap_AttachmentModel = this;
        }

        /// <summary>
        /// The subscription is removed only on the managed disposal path, after the base class has
        /// disposed.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            base.Dispose(Disposing);
            if (Disposing)
                AB_SystemController.ap_SystemPropertyMethods.ae_SystemExiting -= ap_SystemPropertyMethods_ae_SystemExiting;

        }

        /// <summary>
        /// The DataContext of the element actually clicked is an attachment row only when the click
        /// lands on an item. Clicks anywhere else open nothing but are still marked handled. The
        /// row is deselected before opening, as in BtnOpenItem_Click.
        /// </summary>
        private void _Handle_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var attachItem = ((FrameworkElement)e.OriginalSource).DataContext as AB_AttachmentEntityWithImage;
            if (attachItem != null)
            {
                attachItem.ap_IsSelected = false;
                _OpenAttachment(attachItem);
            }
            e.Handled = true;
        }

        private void ap_SystemPropertyMethods_ae_SystemExiting(AB_Browser MainBrowser, System.ComponentModel.CancelEventArgs e)
        {
            
        }

        /// <summary>
        /// Loaded can fire more than once, for example when the pane is re-added to the visual
        /// tree. The _HasLoaded check in am_LoadInitialTaskPaneData keeps this to a single full
        /// load.
        /// </summary>
        private void AB_AttachmentTaskPane_Loaded(object sender, RoutedEventArgs e)
        {
            am_LoadInitialTaskPaneData();
        }

        public override void am_LoadInitialTaskPaneData()
        {
            if (!_HasLoaded) _LoadAttachments();
            _HasLoaded = true;
        }

        /// <summary>
        /// A null list means a full reload. SYSTEM is always loaded, APPLICATION and MODULE only
        /// with a current module, and RECORD only with a record as well. For example, with a module
        /// set and no record, the list is SYSTEM, APPLICATION, MODULE. If the service is
        /// unavailable, the method returns and leaves the groups unchanged.
        /// </summary>
        private void _LoadAttachments(List<AB_AttachmentGroup.GroupLevel> groupLevels = null)
        {
            if (!_FrameworkViewModel.ap_IsAttachmentServiceAvailable) return;

            if (groupLevels == null) 
            {
                groupLevels = new List<AB_AttachmentGroup.GroupLevel> { AB_AttachmentGroup.GroupLevel.SYSTEM };
                if (_CurrentModuleEntity != null)
                {
                    groupLevels.Add(AB_AttachmentGroup.GroupLevel.APPLICATION);
                    groupLevels.Add(AB_AttachmentGroup.GroupLevel.MODULE);

                    if (_CurrentBusinessObjectEntity != null)
                    {
                        groupLevels.Add(AB_AttachmentGroup.GroupLevel.RECORD);
                    }
                }
            }

            // Each level gets its own worker. The workers run at the same time and may complete in
            // any order, and each completion updates only its own level.
            foreach (var g in groupLevels)
            {
                // clear the applicable group(s)
                if (_CurrentModuleEntity != null)
                {
                    if (_CurrentBusinessObjectEntity == null)
                        _am_LocateAttachmentGroupForLevel(AB_AttachmentGroup.GroupLevel.RECORD).am_ClearAndHide();
                }
                else
                {
                    _am_LocateAttachmentGroupForLevel(AB_AttachmentGroup.GroupLevel.MODULE).am_ClearAndHide();
                    _am_LocateAttachmentGroupForLevel(AB_AttachmentGroup.GroupLevel.APPLICATION).am_ClearAndHide();
                }

                // A new worker is created per request and is not kept or cancelled. A superseded
                // request still completes, and it is filtered out later in
                // loadAttachmentsWorker_RunWorkerCompleted.
                var loadAttachmentsWorker = new BackgroundWorker();
                loadAttachmentsWorker.DoWork += loadAttachmentsWorker_DoWork;
                loadAttachmentsWorker.RunWorkerCompleted += loadAttachmentsWorker_RunWorkerCompleted;
                // The arguments capture the module numbers and attachment key as they are when the
                // request starts. The completion handler compares them with the current state to
                // detect record results that are out of date.
                loadAttachmentsWorker.RunWorkerAsync(
                    new AB_LoadAttachmentsArgs
                    {
                        ap_GroupLevel = g,
                        ap_ApplicationNumber = _CurrentModuleEntity != null ? (Nullable<int>)_CurrentModuleEntity.ApplicationNumber : null,
                        ap_ModuleNumber = _CurrentModuleEntity != null ? (Nullable<int>)_CurrentModuleEntity.ModuleNumber : null,
                        ap_AttachmentKey = _CurrentModuleEntity != null && _CurrentBusinessObjectEntity != null ? _CurrentBusinessObjectEntity.ap_AttachmentKey : ""
                    }
                );
            }

        }

        /// <summary>
        /// Carries a request into the worker and its result back out. The same object is returned
        /// as the worker's Result.
        /// </summary>
        protected class AB_LoadAttachmentsArgs
        {
            public AB_AttachmentGroup.GroupLevel ap_GroupLevel { get; set; }
            public Nullable<int> ap_ApplicationNumber { get; set; }
            public Nullable<int> ap_ModuleNumber { get; set; }
            public String ap_AttachmentKey { get; set; }
            public AB_SelectReturnArgs ap_RetArgs { get; set; }
        }

        /// <summary>
        /// Runs on a worker thread. It picks the service call for the level and skips the call when
        /// the number or key it needs is missing, which leaves ret null. An exception is shown in a
        /// message box and also leaves ret null. The completion handler treats a null result as
        /// failure.
        /// </summary>
        private void loadAttachmentsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            AB_LoadAttachmentsArgs args = e.Argument as AB_LoadAttachmentsArgs;
            AB_SelectReturnArgs<AB_AttachmentEntity> ret = null;

            try
            {
                switch (args.ap_GroupLevel)
                {
                    case AB_AttachmentGroup.GroupLevel.SYSTEM:
                        ret = _FrameworkViewModel.GetDocumentsForSystem();
                        break;
                    case AB_AttachmentGroup.GroupLevel.APPLICATION:
                        if (args.ap_ApplicationNumber != null)
                            ret = _FrameworkViewModel.GetDocumentsForApplication((int)args.ap_ApplicationNumber);
                        break;
                    case AB_AttachmentGroup.GroupLevel.MODULE:
                        if (args.ap_ModuleNumber != null)
                            ret = _FrameworkViewModel.GetDocumentsForModule((int)args.ap_ModuleNumber);
                        break;
                    case AB_AttachmentGroup.GroupLevel.RECORD:
                        if (args.ap_ModuleNumber != null && !String.IsNullOrWhiteSpace(args.ap_AttachmentKey))
                            ret = _FrameworkViewModel.GetDocumentsForRecord((int)args.ap_ModuleNumber, args.ap_AttachmentKey);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Attachment Service failure: " + ex.Message);
            }
            
            args.ap_RetArgs = ret;
            e.Result = args;
        }

        /// <summary>
        /// Runs on the thread that started the worker, the UI thread here, so the groups can be
        /// updated directly. Only record results are checked for staleness. For example, if record
        /// A is requested, record B is then selected, and A's result arrives afterwards, A's key no
        /// longer matches the current one and the result is dropped.
        /// </summary>
        private void loadAttachmentsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            AB_LoadAttachmentsArgs args = e.Result as AB_LoadAttachmentsArgs;
            if (args.ap_GroupLevel == AB_AttachmentGroup.GroupLevel.RECORD
                && (args.ap_ModuleNumber != (_CurrentModuleEntity != null ? (Nullable<int>)_CurrentModuleEntity.ModuleNumber : null)
                    || args.ap_AttachmentKey != (_CurrentModuleEntity != null && _CurrentBusinessObjectEntity != null ? _CurrentBusinessObjectEntity.ap_AttachmentKey : "")))
                return;
            // A null result, null output, or any return code other than "OK" clears and hides the
            // group for that level.
            if (args.ap_RetArgs == null || args.ap_RetArgs.ap_OutputRecords == null || args.ap_RetArgs.ap_ReturnCode != "OK")
            {
                _am_LocateAttachmentGroupForLevel(args.ap_GroupLevel).am_ClearAndHide();
                return;
            }
            // Each service entity is wrapped in the display type that the group's collection
            // holds.
            ObservableCollection<AB_AttachmentEntityWithImage> framework_returned_records =
                new ObservableCollection<AB_AttachmentEntityWithImage>();
            foreach (AB_AttachmentEntity i in args.ap_RetArgs.ap_OutputRecords)
            {
                AB_AttachmentEntityWithImage newRec = AB_AttachmentEntityWithImage.am_Wrap(i);
                framework_returned_records.Add(newRec);
            }
            _UpdateAttachmentGroup(framework_returned_records, args.ap_GroupLevel);
        }

        /// <summary>
        /// Routes the wrapped results to the update method for that level. A level with no case is
        /// ignored.
        /// </summary>
        private void _UpdateAttachmentGroup(ObservableCollection<AB_AttachmentEntityWithImage> Results, AB_AttachmentGroup.GroupLevel groupLevel)
        {
            switch (groupLevel)
            {
                case AB_AttachmentGroup.GroupLevel.SYSTEM:
                    am_UpdateSystemGroup(Results);
                    break;
                case AB_AttachmentGroup.GroupLevel.APPLICATION:
                    am_UpdateApplicationGroup(Results);
                    break;
                case AB_AttachmentGroup.GroupLevel.MODULE:
                    am_UpdateModuleGroup(Results);
                    break;
                case AB_AttachmentGroup.GroupLevel.RECORD:
                    am_UpdateRecordGroup(Results);
                    break;
            }
        }

        /// <summary>
        /// Clears the collection first. If the record has been deselected while the fetch ran, the
        /// group is hidden instead. Otherwise the title is truncated to GroupHeadingMaxLength and
        /// the group's upload URL is built from the module number and the escaped, trimmed key.
        /// </summary>
        protected void am_UpdateRecordGroup(ObservableCollection<AB_AttachmentEntityWithImage> Results)
        {
            AB_AttachmentGroup group = _am_LocateAttachmentGroupForLevel(AB_AttachmentGroup.GroupLevel.RECORD);

            group.ap_AttachmentEntities.Clear();
            if (_CurrentBusinessObjectEntity == null)
            {
                group.am_ClearAndHide();
                return;
            }

            group.ap_Visiblility = System.Windows.Visibility.Visible;
            var recTitle = _CurrentBusinessObjectEntity.am_GetTitle(AB_TitleMode.INSTANCE, _CurrentModuleEntity.ModuleName);
            if (recTitle.Length > GroupHeadingMaxLength) recTitle = recTitle.Substring(0, GroupHeadingMaxLength) + "...";

            // this is a bit of a hack, don't like it
            String attachment_key = null;
            // Reads ap_AttachmentKey from the runtime type through reflection. If the property is
            // missing, or its value is null or blank, ap_UniqueKey is used as the key instead.
            System.Reflection.PropertyInfo propInfo = _CurrentBusinessObjectEntity.GetType().GetProperty("ap_AttachmentKey");
            if (propInfo != null)
            {
                attachment_key = propInfo.GetValue(_CurrentBusinessObjectEntity, null) as String;
            }
            if (String.IsNullOrWhiteSpace(attachment_key))
            {
                attachment_key = _CurrentBusinessObjectEntity.ap_UniqueKey;
            }

            group.ap_Title = String.Format(Properties.DescriptionResource.AttachmentGroupName, recTitle);
            group.ap_GroupURL = _FrameworkViewModel.FormatAttachmentLinkSourceURLForRecord(_CurrentModuleEntity.ModuleNumber, Uri.EscapeDataString(attachment_key.Trim()));
            am_SetGroupExpansionStatus(group);
            group.ap_ImagePath = _CurrentModuleEntity.Image;

            // Keeps only results from the current module whose trimmed FileObjectKey equals the
            // trimmed key, sorted by AttachmentURL. Keys that differ only in leading or trailing
            // spaces therefore still match.
            foreach (AB_AttachmentEntityWithImage r in Results.OrderBy(ae => ae.AttachmentURL))
            {
                if (r.ModuleNumber == _CurrentModuleEntity.ModuleNumber && r.FileObjectKey.Trim().Equals(attachment_key.Trim()))
                    group.ap_AttachmentEntities.Add(r);
            }
        }

        /// <summary>
        /// Same sequence as the record update, but the title and URL come from the module, and the
        /// results are filtered by module number alone.
        /// </summary>
        protected void am_UpdateModuleGroup(ObservableCollection<AB_AttachmentEntityWithImage> Results)
        {
            AB_AttachmentGroup group = _am_LocateAttachmentGroupForLevel(AB_AttachmentGroup.GroupLevel.MODULE);

            group.ap_AttachmentEntities.Clear();
            if (_CurrentModuleEntity == null)
            {
                group.am_ClearAndHide();
                return;
            }
            group.ap_Visiblility = System.Windows.Visibility.Visible;
            var modName = _CurrentModuleEntity.ModuleName;
            if (modName.Length > GroupHeadingMaxLength) modName = modName.Substring(0, GroupHeadingMaxLength) + "...";
            group.ap_Title = String.Format(Properties.DescriptionResource.AttachmentGroupName, modName);
            group.ap_GroupURL = _FrameworkViewModel.FormatAttachmentLinkSourceURLForModule(_CurrentModuleEntity.ModuleNumber);
            am_SetGroupExpansionStatus(group);
            group.ap_ImagePath = _CurrentModuleEntity.Image;

            foreach (AB_AttachmentEntityWithImage r in Results.OrderBy(ae => ae.AttachmentURL))
            {
                if (r.ModuleNumber == _CurrentModuleEntity.ModuleNumber)
                    group.ap_AttachmentEntities.Add(r);
            }
        }

        /// <summary>
        /// Same sequence again, keyed on the application: its name, URL and number. Unlike the
        /// module and record groups, no image path is set here.
        /// </summary>
        protected void am_UpdateApplicationGroup(ObservableCollection<AB_AttachmentEntityWithImage> Results)
        {
            AB_AttachmentGroup group = _am_LocateAttachmentGroupForLevel(AB_AttachmentGroup.GroupLevel.APPLICATION);

            group.ap_AttachmentEntities.Clear();
            if (_CurrentModuleEntity == null) 
            {
                group.am_ClearAndHide();
                return;
            }
            group.ap_Visiblility = System.Windows.Visibility.Visible;
            var appName = _CurrentModuleEntity.ApplicationName;
            if (appName.Length > GroupHeadingMaxLength) appName = appName.Substring(0, GroupHeadingMaxLength) + "...";
            group.ap_Title = String.Format(Properties.DescriptionResource.AttachmentGroupName, appName);
            group.ap_GroupURL = _FrameworkViewModel.FormatAttachmentLinkSourceURLForApplication(_CurrentModuleEntity.ApplicationNumber);
            am_SetGroupExpansionStatus(group);

            foreach (AB_AttachmentEntityWithImage r in Results.OrderBy(ae => ae.AttachmentURL))
            {
                if (r.ApplicationNumber == _CurrentModuleEntity.ApplicationNumber)
                    group.ap_AttachmentEntities.Add(r);
            }
        }

        /// <summary>
        /// The system level does not depend on the selection, so there is no null check. The group
        /// is always made visible, and every result is added in AttachmentURL order without
        /// filtering.
        /// </summary>
        protected void am_UpdateSystemGroup(ObservableCollection<AB_AttachmentEntityWithImage> Results)
        {
            AB_AttachmentGroup group = _am_LocateAttachmentGroupForLevel(AB_AttachmentGroup.GroupLevel.SYSTEM);

            group.ap_Visiblility = System.Windows.Visibility.Visible;
            group.ap_Title = Properties.DescriptionResource.AttachmentSystemGroupName;
            group.ap_GroupURL = _FrameworkViewModel.FormatAttachmentLinkSourceURLForSystem();
            am_SetGroupExpansionStatus(group);

            group.ap_AttachmentEntities.Clear();
            foreach (AB_AttachmentEntityWithImage r in Results.OrderBy(ae => ae.AttachmentURL))
            {
                group.ap_AttachmentEntities.Add(r);
            }
        }


        /// <summary>
        /// Maps each level to its group field. A level with no case reaches the throw.
        /// </summary>
        private AB_AttachmentGroup _am_LocateAttachmentGroupForLevel(AB_AttachmentGroup.GroupLevel level)
        {
            switch (level)
            {
                case AB_AttachmentGroup.GroupLevel.SYSTEM:
                    return SystemGroup;
                case AB_AttachmentGroup.GroupLevel.APPLICATION:
                    return ApplicationGroup;
                case AB_AttachmentGroup.GroupLevel.MODULE:
                    return ModuleGroup;
                case AB_AttachmentGroup.GroupLevel.RECORD:
                    return RecordGroup;
            }
            throw new ApplicationException("Could not find " + level + " group in loaded taskpane attachment groups");
        }

        /// <summary>
        /// Returns the groups in a fixed order: system, application, module, record. The button
        /// handlers walk them in this order.
        /// </summary>
        private List<AB_AttachmentGroup> _am_GetAllGroups()
        {
            List<AB_AttachmentGroup> groups = new List<AB_AttachmentGroup>
            {
                _am_LocateAttachmentGroupForLevel(AB_AttachmentGroup.GroupLevel.SYSTEM),
                _am_LocateAttachmentGroupForLevel(AB_AttachmentGroup.GroupLevel.APPLICATION),
                _am_LocateAttachmentGroupForLevel(AB_AttachmentGroup.GroupLevel.MODULE),
                _am_LocateAttachmentGroupForLevel(AB_AttachmentGroup.GroupLevel.RECORD)
            };

            return groups;
        }

        /// <summary>
        /// This fires both when the user toggles an expander and when am_SetGroupExpansionStatus
        /// assigns ap_IsExpanded, so the dictionary follows every change.
        /// </summary>
        protected void group_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("ap_IsExpanded"))
            {
                AB_AttachmentGroup group = sender as AB_AttachmentGroup;
                _currentGroupExpansionStatus[group.ap_GroupLevel] = group.ap_IsExpanded;;
            }
        }

        /// <summary>
        /// The locate call returns the group object held for that level. When one is found, its own
        /// ap_IsExpanded is copied, so a reload keeps whatever expansion the user left. Otherwise
        /// the saved per-level state is used, defaulting to collapsed.
        /// </summary>
        protected void am_SetGroupExpansionStatus(AB_AttachmentGroup group)
        {
            AB_AttachmentGroup existingGroup = _am_LocateAttachmentGroupForLevel(group.ap_GroupLevel);
            if (existingGroup != null)
            {
                group.ap_IsExpanded = existingGroup.ap_IsExpanded;
                return;
            }
            Boolean status;
            if (_currentGroupExpansionStatus.TryGetValue(group.ap_GroupLevel, out status))
            {
                group.ap_IsExpanded = status;
            }
            else
            {
                group.ap_IsExpanded = false;
            }
        }

        /// <summary>
        /// Sets the pane's title, its icon file and its preferred size for top/bottom and
        /// left/right docking.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            ap_Title = Properties.DescriptionResource.Attachment;
            ap_ImageFileName = "VB_ATTACH.png";

            ap_PreferredHeightIfDockedToTopOrBottom = 200;
            ap_PreferredWidthIfDockedToLeftOrRight = 420;
        }

        /// <summary>
        /// Opens every selected row in every group, one shell open per row, in group order. Only
        /// the selection flag is changed during the loop, not the collection, so enumerating it
        /// with Where stays valid.
        /// </summary>
        private void BtnOpenItem_Click(object sender, RoutedEventArgs e)
        {
            foreach (AB_AttachmentGroup group in _am_GetAllGroups())
            {
                foreach (AB_AttachmentEntityWithImage i in group.ap_AttachmentEntities.Where(i => i.ap_IsSelected))
                {
                    i.ap_IsSelected = false; // this needs to be done or can end up with the row stuck in highlighted state when reloading
                    _OpenAttachment(i);
                }
            }
        }

        private void _OpenAttachment(AB_AttachmentEntityWithImage item)
        {
            _FrameworkViewModel.OpenDocumentUsingShell(item);
        }

        /// <summary>
        /// The selection is copied with ToList because successful removals change the collection
        /// inside the loop, which would break a live enumerator. Rows that are still uploading are
        /// skipped with a message. A null reply or a code other than "OK" shows the reply's
        /// messages joined by newlines and keeps the row. Only a successful removal takes the row
        /// out of the local collection.
        /// </summary>
        private void BtnRemoveEntry_Click(object sender, RoutedEventArgs e)
        {
            if (!_FrameworkViewModel.ap_IsAttachmentServiceAvailable) return;

            foreach (AB_AttachmentGroup group in _am_GetAllGroups())
            {
                List<AB_AttachmentEntityWithImage> att_ents = group.ap_AttachmentEntities.Where(i => i.ap_IsSelected).ToList();
                foreach (AB_AttachmentEntityWithImage i in att_ents)
                {
                    if (i.ap_IsUploading)
                    {
                        MessageBox.Show("Can't delete " + i.AttachmentTitle + " while it is uploading");
                        continue;
                    }
                    AB_PermDeleteReturnArgs ae = _FrameworkViewModel.RemoveDocument(AB_AttachmentEntityWithImage.am_UnWrap(i));
                    if (ae == null || !ae.ap_ReturnCode.Equals("OK"))
                    {
                        String details = ae == null ? "" : String.Join("\n", ae.ap_Messages.Select(m => m.Text));
                        MessageBox.Show("Error removing " + i.AttachmentTitle + "\n" + details);
                        continue;
                    }
                    group.ap_AttachmentEntities.Remove(i);
                }
            }
        }

        /// <summary>
        /// Runs the full reload each time, unlike the Loaded path, which the _HasLoaded check
        /// limits to once.
        /// </summary>
        private void BtnRefresh_Click(object sender, RoutedEventArgs e)
        {
            _LoadAttachments();
        }

        /// <summary>
        /// The button's DataContext must be an attachment group; any other context returns
        /// silently. The group's URL and title become the upload target and link title. A personal
        /// folder path that starts with a backslash, such as a UNC path, leaves the dialog's
        /// default directory in place.
        /// </summary>
        private void BtnAddAttachment_Click(object sender, RoutedEventArgs e)
        {
            if (!_FrameworkViewModel.ap_IsAttachmentServiceAvailable)
            {
                MessageBox.Show("Can't attach because Attachment Service isn't available.");
                return;
            }

            var obj = ((Button)sender).DataContext;
            if (!(obj is AB_AttachmentGroup)) return;
            AB_AttachmentGroup ag = obj as AB_AttachmentGroup;
            String attachmentUrl = ag.ap_GroupURL;
            String linkTitle = ag.ap_Title;

            var ofd = new OpenFileDialog();
            ofd.Filter = Properties.DescriptionResource.AttachmentFileOpenFilter;
            ofd.CheckFileExists = true;
            ofd.Multiselect = true;
            // this crashes on network shares
            var initialDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (!String.IsNullOrEmpty(initialDir) && !initialDir.StartsWith("\\"))
            {
                ofd.InitialDirectory = initialDir;
            }

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // For each file, a placeholder row is added at 0% so the upload shows at once, and
                // the group is flagged as uploading. The group and placeholder go to
                // AttachDocument, and the callbacks get them back as EventData and
                // AttachmentEntity.
                foreach (var fileName in ofd.FileNames)
                {
                    var fi = new FileInfo(fileName);
                    var newEntity = new AB_AttachmentEntityWithImage();

                    newEntity.ap_UploadProgress = 0;
                    newEntity.ap_IsUploading = true;
                    ag.ap_AttachmentEntities.Add(newEntity);
                    ag.ap_IsUploading = true;
                    _FrameworkViewModel.AttachDocument(fileName, attachmentUrl, linkTitle, UploadWorker_RunWorkerCompleted, UploadWorker_ProgressChanged, ag, newEntity, "Attachment");
                }
            }
        }

        /// <summary>
        /// Expects the worker's UserState to be the file attachment args. It copies the percentage
        /// and a localized message onto the placeholder row.
        /// </summary>
        private void UploadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            AB_FileAttachmentWorkerArgs args = e.UserState as AB_FileAttachmentWorkerArgs;
            var entity = args.AttachmentEntity as AB_AttachmentEntityWithImage;
            entity.ap_UploadProgress = e.ProgressPercentage;
            entity.ap_ProgressMessage = this.formatUploadProgressMessage(args);
        }

        /// <summary>
        /// Maps each progress type to a resource string. The error types append the detail message.
        /// BytesSent fills the format's two placeholders with the bytes sent and the total. A type
        /// with no case falls through to the "Unknown error" text.
        /// </summary>
        private String formatUploadProgressMessage(AB_FileAttachmentWorkerArgs args)
        {
            switch (args.ProgressType)
            {
                case AB_FileAttachmentWorkerArgs.ProgressMessageTypes.Started:
                    return Properties.DescriptionResource.AttachmentUploadProgressStarted;
                case AB_FileAttachmentWorkerArgs.ProgressMessageTypes.ErrorInvalidStorageURL:
                    return Properties.DescriptionResource.AttachmentUploadProgressErrorInvalidStorageURL
                        + args.ProgressMessage;
                case AB_FileAttachmentWorkerArgs.ProgressMessageTypes.ErrorCopy:
                    return Properties.DescriptionResource.AttachmentUploadProgressErrorCopy
                        + args.ProgressMessage;
                case AB_FileAttachmentWorkerArgs.ProgressMessageTypes.BytesSent:
                    return string.Format(Properties.DescriptionResource.AttachmentUploadProgressBytesSent,
                        args.BytesSent, args.TotalBytesToSend);
                case AB_FileAttachmentWorkerArgs.ProgressMessageTypes.UploadComplete:
                    return Properties.DescriptionResource.AttachmentUploadProgressUploadComplete;
                case AB_FileAttachmentWorkerArgs.ProgressMessageTypes.AttachmentComplete:
                    return Properties.DescriptionResource.AttachmentUploadProgressAttachmentComplete;
                case AB_FileAttachmentWorkerArgs.ProgressMessageTypes.AttachmentFailure:
                    return string.Format(Properties.DescriptionResource.AttachmentUploadProgressAttachmentFailed,
                        args.ProgressMessage);
            }
            return "Unknown error: " + args.ProgressType;
        }

        /// <summary>
        /// A worker error is shown and the method returns before the placeholder is touched.
        /// Otherwise the placeholder is marked done and the group's uploading flag is recomputed
        /// from the rows still uploading, before the placeholder is removed.
        /// </summary>
        private void UploadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("Failure: " + e.Error.ToString());
                return;
            }
            
            BackgroundWorker worker = sender as BackgroundWorker;
            AB_FileAttachmentWorkerArgs args = e.Result as AB_FileAttachmentWorkerArgs;
            var entity = args.AttachmentEntity as AB_AttachmentEntityWithImage;
            AB_AttachmentGroup ag = args.EventData as AB_AttachmentGroup;
            entity.ap_UploadProgress = 100;
            entity.ap_IsUploading = false;
            ag.ap_IsUploading = ag.ap_AttachmentEntities.Any(x => x.ap_IsUploading);
            ag.ap_AttachmentEntities.Remove(entity);

            AB_AttachmentEntityWithImage new_ret_val;
            // Cancellation, a missing insert result, or a code other than "OK" shows a message and
            // returns, so no row is left for that file.
            if (e.Cancelled)
            {
                String msg = Properties.DescriptionResource.AttachmentCancelled;
                MessageBox.Show(string.Format(msg, args.AttachmentEntity.AttachmentTitle));
                return;
            }
            else if (args.InsertReturnArgs == null)
            {
                String msg = Properties.DescriptionResource.AttachmentInsertError;
                MessageBox.Show(string.Format(msg, args.AttachmentEntity.AttachmentTitle, args.ProgressMessage));
                return;
            }
            else if (!args.InsertReturnArgs.ap_ReturnCode.Equals("OK"))
            {
                String msg = Properties.DescriptionResource.AttachmentInsertError;
                MessageBox.Show(string.Format(msg, args.AttachmentEntity.AttachmentTitle, String.Join("\n", args.InsertReturnArgs.ap_Messages.Select(m => m.Text))));
                return;
            }
            else
            {
                new_ret_val = AB_AttachmentEntityWithImage.am_Wrap(args.InsertReturnArgs.ap_OutputEntity as AB_AttachmentEntity);
            }
            // The stored entity goes at the top of the group, not in AttachmentURL order; the next
            // reload sorts it into place.
            ag.ap_AttachmentEntities.Insert(0, new_ret_val);
        }
    }
}
