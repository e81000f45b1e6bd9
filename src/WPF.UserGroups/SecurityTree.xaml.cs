/*
 * Loads one user group's authorization tree of systems, applications, modules, commands and
 * command groups, and writes checkbox changes back as FrameworkAuthEntity records. am_LoadRecords
 * starts an asynchronous load through the auth view model. When the load completes, the tree is
 * bound and each loaded node is hooked so that an IsChecked edit cascades to its children, marks
 * the control dirty and raises ae_SaveRequiredChanged. am_Save walks the top-level nodes
 * recursively and decides for each node whether to insert, update or delete a record, matching
 * nodes to records in the view model's FrameworkAuthEntities list by AuthorizationID. Any failed
 * call throws, stops the walk and is reported to the parent window's message console; a successful
 * save reloads the tree.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.FrameworkAuthDataEntity;
using NORSAVAN.FrameworkAuthViewModel;
using NORSAVAN.SystemMViewModel;
using NORSAVAN.ApplicationMViewModel;
using NORSAVAN.ModuleMViewModel;
using NORSAVAN.CommandViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using System.Runtime.CompilerServices;

namespace WPF.UserGroups.Security
{
    /// <summary>
    /// Interaction logic for SecurityTree.xaml
    /// </summary>
    public partial class SecurityTree : UserControl, INotifyPropertyChanged
    {
        private List<FrameworkAuthEntity> _frameworkAuthEntitiesCollection;
        /// <summary>
        /// Collects every record passed to DeleteRecord during a save; Save starts each run with a
        /// new list and clears it again once deletions have happened.
        /// </summary>
        private List<FrameworkAuthEntity> _faEntitiesToDelete = new List<FrameworkAuthEntity>();

        private List<AB_SystemEntity> _systems;
        private readonly AB_ILogger logger = AB_LoggerFactory.am_GetLogger();

        private List<SecurityTreeEntity> nodesToSave = new List<SecurityTreeEntity>();

        /// <summary>
        /// Set by node_PropertyChanged on any IsChecked change; Save returns at once while it is
        /// false and clears it only after the whole walk has succeeded.
        /// </summary>
        private bool IsDirty;


        // ViewModels
        private FrameworkAuthViewModel _FrameworkAuthVM = null;
        /// <summary>
        /// Creates the auth view model on first access and subscribes both completion handlers at
        /// that point only, so all callers share one instance and each handler fires once per
        /// completion. UpdateRecord reads the backing field directly; it is already set by then
        /// because Save reaches it through this getter first.
        /// </summary>
        private FrameworkAuthViewModel ap_FrameworkAuthVM
        {
            get
            {
                if (_FrameworkAuthVM == null)
                {
                    _FrameworkAuthVM = new FrameworkAuthViewModel();
                    _FrameworkAuthVM.SaveSecurityTreeViewCompleted += _FrameworkAuthVM_SaveSecurityTreeViewCompleted;
                    _FrameworkAuthVM.LoadRecordsForUserGroupCompleted += _FrameworkAuthVM_LoadRecordsForUserGroupCompleted;
                }
                return _FrameworkAuthVM;
            }
        }

        private SystemMViewModel _SystemMVM = null;
        /// <summary>
        /// Same create-on-first-access pattern via ??, repeated for the application, module and
        /// command view models below.
        /// </summary>
        private SystemMViewModel ap_SystemMVM
        {
            get
            {
                return _SystemMVM ?? (_SystemMVM = new SystemMViewModel());
            }
        }

        private ApplicationMViewModel _ApplicationMVM = null;
        private ApplicationMViewModel ap_ApplicationMVM
        {
            get
            {
                return _ApplicationMVM ?? (_ApplicationMVM = new ApplicationMViewModel());
            }
        }

        private ModuleMViewModel _ModuleMVM = null;
        private ModuleMViewModel ap_ModuleMVM
        {
            get
            {
                return _ModuleMVM ?? (_ModuleMVM = new ModuleMViewModel());
            }
        }

        private CommandViewModel _CommandVM = null;
        private CommandViewModel ap_CommandVM
        {
            get
            {
                return _CommandVM ?? (_CommandVM = new CommandViewModel());
            }
        }

        // events
        public event EventHandler<AB_TreeListViewSaveRequiredChangedEventArgs> ae_SaveRequiredChanged = null;

        // Dependency Properties
        public static readonly DependencyProperty IsRunningInTestModeProperty = DependencyProperty.Register("IsRunningInTestMode", typeof(bool), typeof(SecurityTree), new UIPropertyMetadata(false));

        /// <summary>
        /// Read once in UserControl_Loaded; defaults to false.
        /// </summary>
        public bool IsRunningInTestMode
        {
            get { return (bool)GetValue(IsRunningInTestModeProperty); }
            set { SetValue(IsRunningInTestModeProperty, value); }
        }

        public static readonly DependencyProperty UserGroupIDProperty = DependencyProperty.Register("UserGroupID", typeof(int), typeof(SecurityTree), new UIPropertyMetadata(0));

        /// <summary>
        /// Set by am_LoadRecords, stamped as GroupID on every inserted record, and reused by Save
        /// when it reloads; defaults to 0.
        /// </summary>
        public int UserGroupID
        {
            get { return (int)GetValue(UserGroupIDProperty); }
            set { SetValue(UserGroupIDProperty, value); }
        }

        public static readonly DependencyProperty IsLoadingProperty = DependencyProperty.Register("IsLoading", typeof(bool), typeof(SecurityTree), new UIPropertyMetadata(false));

        /// <summary>
        /// True from the moment am_LoadRecords requests data until the load completion handler
        /// runs; UserControl_Loaded gives the Loader element this control as its DataContext.
        /// </summary>
        public bool IsLoading
        {
            get { return (bool)GetValue(IsLoadingProperty); }
            set { SetValue(IsLoadingProperty, value); }
        }

        /// <summary>
        /// Cleared at the start of every Save and set when SaveEntity inserts a new System record.
        /// </summary>
        private bool newSystem;


        public SecurityTree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// In test mode, configures the data controller's connection parameters and shows the save
        /// button; in every case it binds the Loader to this control and colours the spinner.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // THIS IS USED FOR TESTING AND SHOULD NEVER BE SET TRUE
            if (IsRunningInTestMode)
            {
                AB_DataPropertyController.ap_SetConnectionParmsDynamically = true;
                AB_DataPropertyController.am_SetAcceleratorDALAddress("http://services.example/AcceleratorDal/");
                AB_DataPropertyController.ap_Username = "admin";
                AB_DataPropertyController.ap_PassWord = "YOUR_PASSWORD";
                AB_DataPropertyController.am_AcceleratorDalConnectionType(AB_ConnectionType.Service);
                AB_DataPropertyController.am_SetSystemDALAddress("http://services.example/SystemDal/");
                AB_DataPropertyController.am_SystemDalConnectionType(AB_ConnectionType.Service);

                bSave.Visibility = Visibility.Visible;
            }

            Loader.DataContext = this;
            SpinnerWithLabel.ap_Spinner.ap_Color = Brushes.Black;
        }

        /// <summary>
        /// Stores the window used for error messages, disables both command-group buttons until a
        /// node is selected again, and starts the load for the group under the current system
        /// number. It then empties the tree and shows loading until the completion handler binds
        /// the results.
        /// </summary>
        public void am_LoadRecords(int groupId, AB_Window window = null)
        {
            ap_ParentWindow = window;

            if (bEnable != null && bDisable != null)
            {
                bEnable.IsEnabled = false;
                bDisable.IsEnabled = false;
            }
            UserGroupID = groupId;
            ap_FrameworkAuthVM.LoadRecordsForUserGroupAsync(UserGroupID, AB_DataPropertyController.ap_SystemNumber);
            treeListView.ItemsSource = null;
            IsLoading = true;
        }

        protected AB_Window ap_ParentWindow { get; set; }

        /// <summary>
        /// Binds and hooks the returned nodes even when the load failed, so a partial tree may
        /// still appear. On failure, the message texts are joined with "; " for the log, and the
        /// full messages go to the parent window's console when one was given.
        /// </summary>
        private void _FrameworkAuthVM_LoadRecordsForUserGroupCompleted(LoadSecurityTreeViewReturnArgs returnArgs)
        {
            IsLoading = false;
            treeListView.ItemsSource = ap_FrameworkAuthVM.SecurityTreeEntities;
            _SetPropertyChanged(ap_FrameworkAuthVM.SecurityTreeEntities);
            if (!returnArgs.ap_IsSuccess)
            {
                var msg = string.Join("; ", returnArgs.ap_Messages.Select(m => m.Text));
                logger.am_WriteLog(GetType().Name, AB_LogLevel.Error, "LoadRecordsForUserGroup", msg);
                if (ap_ParentWindow != null)
                {
                    ap_ParentWindow.ap_MessageConsole.am_AddMessages(returnArgs.ap_Messages, true);
                }
            }
        }

        /// <summary>
        /// Hooks node_PropertyChanged depth-first, but descends only into nodes whose
        /// ChildrenLoaded is true, so children that are not yet loaded are not hooked here.
        /// </summary>
        private void _SetPropertyChanged(IEnumerable<SecurityTreeEntity> entities)
        {
            foreach (var entity in entities)
            {
                entity.PropertyChanged += node_PropertyChanged;
                if (entity.ChildrenLoaded)
                {
                    _SetPropertyChanged(entity.Children);
                }
            }
        }

        private void _FrameworkAuthVM_SaveSecurityTreeViewCompleted(SaveSecurityTreeViewReturnArgs returnArgs)
        {
        }

        /// <summary>
        /// Returns true without any server call when nothing is dirty. Otherwise each top-level
        /// node goes through SaveEntity. On success it reloads the tree for the same group and
        /// window and queues a CLEAR_ORPHANS request. On any exception it returns false before
        /// reaching the reload.
        /// </summary>
        private bool Save()
        {
            newSystem = false;
            if (!IsDirty)
            {
                return true;
            }

            _faEntitiesToDelete = new List<FrameworkAuthEntity>();
            try
            {
                // Inserts, updates and deletes are sent one at a time as the walk proceeds, so a
                // failure partway leaves the earlier calls already applied.
                foreach (var ent in ap_FrameworkAuthVM.SecurityTreeEntities)
                {
                    SaveEntity(ent);
                }
            }
            catch (Exception ex)
            {
                // the changes stay pending (IsDirty) and are not reloaded over
                if (ap_ParentWindow != null)
                {
                    ap_ParentWindow.ap_MessageConsole.am_AddMessage(ex.Message, true);
                }
                return false;
            }

            // Any deletion empties the whole cached record list rather than removing only the
            // deleted items; the reload is started just after.
            if (_faEntitiesToDelete.Count > 0)
            {
                ap_FrameworkAuthVM.FrameworkAuthEntities.Clear();
                _faEntitiesToDelete.Clear();
            }
            IsDirty = false;
            am_LoadRecords(UserGroupID, ap_ParentWindow);

            // Started asynchronously after the reload request, and its result is not examined
            // here.
            ap_FrameworkAuthVM.am_ProcessRequestAsync(AB_ProcessRequestInputArgs.am_CreateGenericProcessInputRequestArgs("CLEAR_ORPHANS", null, false, false, 0, 0, typeof(FrameworkAuthEntity)));

            //Log  Save Completed
            logger.am_WriteLog("Unknown", AB_LogLevel.Info, "Save Completed", "Save");
            return true;
        }

        private static void ResetEntities(IEnumerable<SecurityTreeEntity> entities)
        {
            foreach (var ent in entities)
            {
                ent.OriginalIsChecked = ent.IsChecked.GetValueOrDefault();
                ResetEntities(ent.Children);
            }
        }

        /// <summary>
        /// Chooses an action by ObjectType and recurses into children. Application, Module, Command
        /// and Command Group nodes read entity.Parent, so they must have a parent. Exceptions are
        /// logged with the full exception text and rethrown, so Save's catch stops the whole walk.
        /// </summary>
        private void SaveEntity(SecurityTreeEntity entity)
        {
            try
            {
                // The '*ALL' System record itself is not saved, only its children
                if (entity.ObjectType == "System")
                {
                    // A changed System node that is unchecked loses its record and the record's
                    // whole subtree; a checked one updates its existing record or inserts a new
                    // one.
                    if (entity.ObjectKey != "*ALL" && entity.IsChanged)
                    {
                        var faEntity = ap_FrameworkAuthVM.FrameworkAuthEntities.FirstOrDefault(o => o.AuthorizationID == entity.Id);
                        if (entity.IsChecked != true)
                        {
                            if (faEntity != null)
                            {
                                DeleteAllRecords(entity, faEntity);
                            }
                        }
                        else
                        {
                            if (faEntity != null)
                            {
                                UpdateRecord(entity, faEntity);
                            }
                            else
                            {
                                InsertRecord(entity);
                                newSystem = true;
                            }
                        }
                    }

                    // Children are visited only for the *ALL node or checked systems; an unchecked
                    // system's descendants were already removed through DeleteAllRecords.
                    if (entity.ObjectKey == "*ALL" || entity.IsChecked == true)
                    {
                        foreach (var ch in entity.Children)
                        {
                            SaveEntity(ch);
                        }
                    }
                }
                else if (entity.ObjectType == "Application")
                {
                    // A node counts as needing a write when it changed itself, or when its parent
                    // changed and the two now differ. Example: parent changed and is now checked,
                    // child unchecked, so the child is written.
                    if (entity.IsChanged || (entity.Parent.IsChanged && entity.Parent.IsChecked != entity.IsChecked))
                    {
                        // When the node's IncludeExclude matches its "*ALL Applications" parent,
                        // its own record adds nothing and is deleted instead of being saved.
                        if (entity.Parent.IncludeExclude == entity.IncludeExclude && entity.Parent.Name == "*ALL Applications")
                        {
                            DeleteRecord(entity);
                        }
                        else
                        {
                            SaveAppCommMod(entity);
                        }
                    }
                    else
                    {
                        // An unchanged node writes nothing itself, but its children are still
                        // visited.
                        entity.Children.ForEach(SaveEntity);
                    }
                }
                else if (entity.ObjectType == "Module")
                {
                    if (entity.IsChanged || (entity.Parent.IsChanged && entity.Parent.IsChecked != entity.IsChecked))
                    {
                        if (entity.Parent.IncludeExclude == entity.IncludeExclude && entity.Parent.Name == "*ALL Modules")
                        {
                            DeleteRecord(entity);
                        }
                        else
                        {
                            SaveAppCommMod(entity);
                        }
                    }
                    else
                    {
                        entity.Children.ForEach(SaveEntity);
                    }
                }
                else if (entity.ObjectType == "Command" && !entity.IsCommandInEnabledCommandGroup && !entity.IsExcludedBySystemLevel && !entity.IsExcludedByApplicationLevel)
                {
                    if (entity.IsChanged || (entity.Parent.IsChanged && entity.Parent.IsChecked != entity.IsChecked))
                    {
                        if (entity.Parent.IncludeExclude == entity.IncludeExclude && entity.Parent.Name == "*ALL Commands")
                        {
                            DeleteRecord(entity);
                        }
                        else
                        {
                            SaveAppCommMod(entity);
                        }
                    }
                    else
                    {
                        foreach (var ent in entity.Children)
                        {
                            SaveEntity(ent);
                        }
                    }
                }
                else if (entity.ObjectType == "Command Group" && (entity.IsChanged || (entity.Parent.IsChanged && entity.Parent.IsChecked != entity.IsChecked)))
                {
                    // If no longer Enabled then delete 

                    if (!entity.IsEnabledCommandGroup)
                    {
                        // A disabled group loses its record, if it has one; an enabled group is
                        // saved through the same path as other nodes.
                        DeleteRecord(entity);
                    }
                    else
                    {
                        SaveAppCommMod(entity);
                    }
                }
            }
            catch (Exception e)
            {
                logger.am_WriteLog("Unknown", AB_LogLevel.Error, "Error occurred while saving security tree: " + e.ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod());
                throw;
            }
        }

        /// <summary>
        /// Writes one application, module, command or command group node. A record is looked up
        /// only when Id &gt; 0, because 0 marks a node with no record (InsertRecord sets Id,
        /// DeleteChildren resets it). An existing record is updated, and its descendant records are
        /// deleted first when the node is *ALL or unchecked. A missing record is inserted only when
        /// the node differs from its checked parent, or for *ALL Command nodes directly under a
        /// checked System.
        /// </summary>
        private void SaveAppCommMod(SecurityTreeEntity entity)
        {
            // If node is All Node
            if (entity.ObjectKey == "*ALL")
            {
                var faEntity = entity.Id > 0
                    ? ap_FrameworkAuthVM.FrameworkAuthEntities.FirstOrDefault(o => o.AuthorizationID == entity.Id)
                    : null;
                if (faEntity != null)
                {
                    DeleteChildren(entity, true);
                    UpdateRecord(entity, faEntity);
                }
                else
                {
                    if (entity.ObjectType == "Command" && entity.Parent.ObjectType == "System")
                    {
                        if (entity.Parent.IsChecked == true)
                        {
                            InsertRecord(entity);
                        }
                    }
                    else if (entity.Parent.IsChecked == true && (entity.IsChecked != entity.Parent.IsChecked))
                    {
                        InsertRecord(entity);
                    }
                }
                // Children of an *ALL node are always visited, whatever happened to its own
                // record.
                entity.Children.ForEach(SaveEntity);
            }
            else
            {
                // Example: a module is unchecked under a checked application and has no record, so
                // an Exclude record is inserted; if the application is also unchecked, nothing is
                // written.
                if (entity.IsChecked != true)
                {
                    var faEntity = entity.Id > 0
                        ? ap_FrameworkAuthVM.FrameworkAuthEntities.FirstOrDefault(o => o.AuthorizationID == entity.Id)
                        : null;
                    if (faEntity != null)
                    {
                        DeleteChildren(entity, true);
                        UpdateRecord(entity, faEntity);
                    }
                    else if (entity.Parent.IsChecked != entity.IsChecked)
                    {
                        InsertRecord(entity);
                    }
                }
                else
                {
                    var faEntity = entity.Id > 0
                        ? ap_FrameworkAuthVM.FrameworkAuthEntities.FirstOrDefault(o => o.AuthorizationID == entity.Id)
                        : null;
                    if (faEntity != null)
                    {
                        UpdateRecord(entity, faEntity);
                    }
                    else
                    {
                        if (entity.Parent.IsChecked != entity.IsChecked)
                        {
                            InsertRecord(entity);
                        }
                    }
                    // Only checked non-*ALL nodes recurse here; an unchecked one has no child walk
                    // in this method.
                    entity.Children.ForEach(SaveEntity);
                }
            }
        }

        /// <summary>
        /// Deletes, for each top-level node that has a record, that record together with all its
        /// descendants, straight through the view model without touching IsDirty.
        /// </summary>
        public void am_DeleteAllRecords()
        {
            foreach (var entity in ap_FrameworkAuthVM.SecurityTreeEntities)
            {
                var faEntity = ap_FrameworkAuthVM.FrameworkAuthEntities.FirstOrDefault(o => o.AuthorizationID == entity.Id);
                if (faEntity != null)
                {
                    DeleteAllRecords(entity, faEntity);
                }
            }
        }

        /// <summary>
        /// Deletes depth-first: descendants first, then the record itself. When no matching tree
        /// node exists (entity is null), it walks records by ParentAuthorizationID instead.
        /// </summary>
        private void DeleteAllRecords(SecurityTreeEntity entity, FrameworkAuthEntity faEntity)
        {
            if (entity == null)
            {
                DeleteChildren(faEntity, true);
            }
            else
            {
                DeleteChildren(entity, true);
            }
            DeleteRecord(faEntity);
        }

        /// <summary>
        /// Finds the records whose ParentAuthorizationID equals the node's Id. ToArray takes a
        /// snapshot so the query is not re-run while deletions proceed. Each child record is
        /// matched to its tree node by AuthorizationID for the recursive delete. All direct child
        /// nodes then get Id 0, so later lookups treat them as having no record and InsertRecord
        /// can recreate them.
        /// </summary>
        private void DeleteChildren(SecurityTreeEntity parent, bool traverse)
        {
            var children = ap_FrameworkAuthVM.FrameworkAuthEntities.Where(o => o.ParentAuthorizationID == parent.Id).ToArray();
            for (int i = 0; i < children.Length; i++)
            {
                var faEntity = children[i];
                if (traverse)
                {
                    DeleteAllRecords(parent.Children.FirstOrDefault(o => o.Id == faEntity.AuthorizationID), faEntity);
                }
                else
                {
                    DeleteRecord(faEntity);
                }
            }
            parent.Children.ForEach(o => o.Id = 0);
        }

        /// <summary>
        /// Record-only variant, used once no tree node matches; it recurses through
        /// ParentAuthorizationID links alone.
        /// </summary>
        private void DeleteChildren(FrameworkAuthEntity parent, bool traverse)
        {
            foreach (var child in ap_FrameworkAuthVM.FrameworkAuthEntities.Where(o => o.ParentAuthorizationID == parent.AuthorizationID).ToArray())
            {
                if (traverse)
                {
                    DeleteAllRecords(null, child);
                }
                else
                {
                    DeleteRecord(child);
                }
            }
        }

        /// <summary>
        /// Permanently deletes one record through the view model. The record is added to
        /// _faEntitiesToDelete before the return code is checked. Any code other than "OK" throws
        /// with each message followed by "|||". Example: messages A and B give "Error deleting
        /// record - Messages: A|||B|||".
        /// </summary>
        private void DeleteRecord(FrameworkAuthEntity faEntity)
        {
            var entInput = new AB_PermDeleteInputArgs<FrameworkAuthEntity>(faEntity);
            var cRet = ap_FrameworkAuthVM.am_Delete(entInput);
            _faEntitiesToDelete.Add(faEntity);
            logger.am_WriteLog("Unknown", AB_LogLevel.Debug, "Delete return code " + cRet.ap_ReturnCode, System.Reflection.MethodBase.GetCurrentMethod());
            if (cRet.ap_ReturnCode != "OK")
            {
                var sb = new StringBuilder();
                sb.Append("Error deleting record - Messages: ");
                foreach (var message in cRet.ap_Messages)
                {
                    sb.Append(message.Text).Append("|||");
                }
                throw new Exception(sb.ToString());
            }
        }

        /// <summary>
        /// Does nothing when no cached record carries the node's Id, for example a node whose Id is
        /// 0.
        /// </summary>
        private void DeleteRecord(SecurityTreeEntity entity)
        {
            var faEntity = ap_FrameworkAuthVM.FrameworkAuthEntities.FirstOrDefault(o => o.AuthorizationID == entity.Id);
            if (faEntity != null)
            {
                DeleteRecord(faEntity);
            }
        }

        /// <summary>
        /// Sets IncludeExclude from the checkbox, where a null state counts as unchecked and gives
        /// "Exclude". It then updates the record synchronously and throws on any return code other
        /// than "OK".
        /// </summary>
        private void UpdateRecord(SecurityTreeEntity node, FrameworkAuthEntity faEntity)
        {
            faEntity.IncludeExclude = node.IsChecked.GetValueOrDefault() ? "Include" : "Exclude";

            var ent = new AB_UpdateInputArgs<FrameworkAuthEntity>(faEntity);
            var cRet = _FrameworkAuthVM.am_Update(ent);
            logger.am_WriteLog("Unknown", AB_LogLevel.Debug, "Update return code " + cRet.ap_ReturnCode, System.Reflection.MethodBase.GetCurrentMethod());
            if (cRet.ap_ReturnCode != "OK")
            {
                var sb = new StringBuilder();
                sb.Append("Error updating record - Messages: ");
                foreach (var message in cRet.ap_Messages)
                {
                    sb.Append(message.Text).Append("|||");
                }
                throw new Exception(sb.ToString());
            }
        }

        /// <summary>
        /// Requires node.Parent to be set. An ancestor with Id 0 is inserted first, recursively, so
        /// ParentAuthorizationID always points to a real record. Example: a command under a new
        /// module under application 12 inserts the module with parent 12, receives its id, then
        /// inserts the command under that id.
        /// </summary>
        private void InsertRecord(SecurityTreeEntity node)
        {
            Console.WriteLine("Save Record: " + node.ObjectType + " - " + node.ObjectKey + " = " + node.IncludeExclude);

            if (node.Parent.Id == 0)
            {
                // Record has not been inserted yet
                InsertRecord(node.Parent);
            }

            var faEntity = new FrameworkAuthEntity
            {
                ParentAuthorizationID = node.Parent.Id,
                GroupID = UserGroupID,
                Level = node.Level,
                ObjectType = node.ObjectType,
                FrameworkObjectKey = node.ObjectKey,
                IncludeExclude = node.IsChecked.GetValueOrDefault() ? "Include" : "Exclude",
                DeleteFlag = "A"
            };
            faEntity.ap_RecordMode = AB_RecordMode.NEW;

            var ent = new AB_InsertInputArgs<FrameworkAuthEntity>(faEntity);
            var cRet = (AB_InsertReturnArgs<FrameworkAuthEntity>)ap_FrameworkAuthVM.am_Insert(ent);
            // The returned entity is used before the return code is checked. A null
            // AuthorizationID gives Id 0. Adding it to the cached list lets later lookups in the
            // same save find it.
            var insEntity = cRet.ap_OutputEntity as FrameworkAuthEntity;
            if (insEntity != null)
            {
                node.Id = insEntity.AuthorizationID ?? 0;
                ap_FrameworkAuthVM.FrameworkAuthEntities.Add(insEntity);
            }
            logger.am_WriteLog("Unknown", AB_LogLevel.Debug, "Insert return code " + cRet.ap_ReturnCode, System.Reflection.MethodBase.GetCurrentMethod());
            if (cRet.ap_ReturnCode != "OK")
            {
                var sb = new StringBuilder();
                sb.Append("Error inserting record - Messages: ");
                foreach (var message in cRet.ap_Messages)
                {
                    sb.Append(message.Text).Append("|||");
                }
                throw new Exception(sb.ToString());
            }
        }

        /// <summary>
        /// Returns true when there was nothing to save or every write succeeded, and false after an
        /// error was shown.
        /// </summary>
        public bool am_Save()
        {
            return Save();
        }

        /// <summary>
        /// Reacts only to IsChecked: it pushes the new state down to the children, marks the
        /// control dirty, and raises ae_SaveRequiredChanged with true on every change.
        /// </summary>
        void node_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var entity = sender as SecurityTreeEntity;
            if (entity == null)
            {
                return;
            }

            if (e.PropertyName == "IsChecked")
            {
                entity.SetChildrenIsChecked(entity.IsChecked);
                IsDirty = true;
                if (ae_SaveRequiredChanged != null)
                {
                    ae_SaveRequiredChanged(this, new AB_TreeListViewSaveRequiredChangedEventArgs(IsDirty));
                }
            }
        }

        /// <summary>
        /// This button is made visible only in test mode; it saves and then shows the message box
        /// whatever Save returned.
        /// </summary>
        private void bSave_Click(object sender, RoutedEventArgs e)
        {
            Save();
            MessageBox.Show("Saved");
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name when no name is passed.
        /// </summary>
        private void NotifyPropChanged([CallerMemberName] string name = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Implements INotifyPropertyChanged; NotifyPropChanged is the only code shown that raises
        /// it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        // TEMPORARY BUTTONS
        private void bEnable_OnClick(object sender, RoutedEventArgs e)
        {
            // Acts only when the parent is changeable. The group copies its parent's check state,
            // is marked enabled, passes that to its commands, and the buttons are refreshed.
            var entity = treeListView.SelectedItem as SecurityTreeEntity;
            if (entity != null)
            {
                if (entity.Parent.IsChangeable)
                {
                    entity.IsChecked = entity.Parent.IsChecked;
                    entity.IsEnabledCommandGroup = true;
                    entity.SetCommandsInCommandGroup(true);
                    _SetCommandState();
                }
            }
        }

        private void bDisable_OnClick(object sender, RoutedEventArgs e)
        {
            // Unlike enabling, there is no IsChangeable check here, so any selected node can be
            // disabled.
            var entity = treeListView.SelectedItem as SecurityTreeEntity;
            if (entity != null)
            {
                entity.IsEnabledCommandGroup = false;
                entity.SetCommandsInCommandGroup(false);
                _SetCommandState();
            }
        }

        private void TreeListView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            _SetCommandState();
        }

        /// <summary>
        /// Both buttons start disabled, then at most one is enabled, and only for a Command Group
        /// whose parent is changeable: Disable when the group is enabled, Enable when it is not.
        /// With no selected node, the buttons are left unchanged.
        /// </summary>
        private void _SetCommandState()
        {
            var entity = treeListView.SelectedItem as SecurityTreeEntity;
            if (entity != null && bEnable != null && bDisable != null)
            {
                bEnable.IsEnabled = false;
                bDisable.IsEnabled = false;
                if (entity.ObjectType == "Command Group")
                {
                    if (entity.Parent != null && entity.Parent.IsChangeable)
                    {
                        if (entity.IsEnabledCommandGroup)
                        {
                            bDisable.IsEnabled = true;
                        }
                        else
                        {
                            bEnable.IsEnabled = true;
                        }
                    }
                }
            }
        }
    }
}
