/*
 * Drives a WPF window that moves system and property-code data from a source to a destination
 * database through AB_DataHandler. The source is either a database connection or an XML file.
 * Connection parameters live on AB_DataController and are persisted in Settings. Edits to the
 * connections set change flags and re-run _ValidateParamsAfterModification, which controls
 * IsAvailable. Tab changes and buttons start background tasks that reload systems or property
 * codes only when those flags mark the data stale. Loaded entities get OnSelectionChangedInEntity
 * attached so a checkbox change cascades downward, and transfers and saves run off the UI thread,
 * returning UI changes through Dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.ImportExportUtility.BP;
using OBMERA.ImportExportUtility.WPF.Properties;
using NORSAVAN.PropCodeTableDataEntity;
using Microsoft.Win32;

namespace OBMERA.ImportExportUtility.WPF
{
    /// <summary>
    /// Interaction logic for AB_ImportExportUtilityMainWindow.xaml
    /// </summary>
    public partial class AB_ImportExportUtilityMainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Carries out every database and file operation for the window. It is created in the
        /// constructor, and its completion and status events are wired before any operation can
        /// start.
        /// </summary>
        private readonly AB_DataHandler _dataHandler;
        /// <summary>
        /// Set only at the end of the constructor, so mainTabControl_SelectionChanged ignores tab
        /// selections raised while InitializeComponent builds the window.
        /// </summary>
        private bool _loaded;
        private bool _SelectAllSystems;

        /// <summary>
        /// Select all toggle
        /// </summary>
        public bool ap_SelectAllSystems
        {
            get { return _SelectAllSystems; }
            set
            {
                // Acts only on a real change. Each IsSelected assignment below raises that
                // entity's own PropertyChanged, and where OnSelectionChangedInEntity is attached
                // the value cascades further to its applications and their modules.
                if (_SelectAllSystems != value)
                {
                    _SelectAllSystems = value;
                    _notify("ap_SelectAllSystems");
                    if (ap_SystemEntities != null)
                        foreach (var systemEntity in ap_SystemEntities)
                        {
                            systemEntity.IsSelected = _SelectAllSystems;
                        }
                }
            }
        }

        private bool _SelectAllPropCodes;

        /// <summary>
        /// Slect all toggle
        /// </summary>
        public bool ap_SelectAllPropCodes
        {
            get { return _SelectAllPropCodes; }
            set
            {
                // Same pattern as ap_SelectAllSystems. Each PropCodeTableEntity set here passes
                // the value on to its PropertyCodeTableChildren once _AsyncRefreshPropCodes has
                // attached OnSelectionChangedInEntity to it.
                if (_SelectAllPropCodes != value)
                {
                    _SelectAllPropCodes = value;
                    _notify("ap_SelectAllPropCodes");
                    if (ap_PropertyCodes != null)
                        foreach (var propCodeTableEntity in ap_PropertyCodes)
                        {
                            propCodeTableEntity.IsSelected = _SelectAllPropCodes;
                        }
                }
            }
        }

        private string _SourceImagePath;

        /// <summary>
        /// Unlike IsAvailable, this and the label and path setters below notify on every
        /// assignment, even when the value is unchanged.
        /// </summary>
        public string SourceImagePath
        {
            get { return _SourceImagePath; }
            set
            {
                _SourceImagePath = value;
                _notify("SourceImagePath");
            }
        }

        private string _DestinationImagePath;

        public string DestinationImagePath
        {
            get { return _DestinationImagePath; }
            set
            {
                _DestinationImagePath = value;
                _notify("DestinationImagePath");
            }
        }

        private string _SourceLabel;

        /// <summary>
        /// Set from inside the system refresh task by _UpdateSourceAndDestinationLabels, so its
        /// notification is raised from a background thread.
        /// </summary>
        public string SourceLabel
        {
            get { return _SourceLabel; }
            set
            {
                _SourceLabel = value;
                _notify("SourceLabel");
            }
        }

        private string _DestinationLabel;

        public string DestinationLabel
        {
            get { return _DestinationLabel; }
            set
            {
                _DestinationLabel = value;
                _notify("DestinationLabel");
            }
        }

        private string _XMLFilePath;

        /// <summary>
        /// Written by the browse and load buttons and by the text box handler. It is read by
        /// _isConnectionInfoValid and _GetExportEntitiesFromXML, and saved as ap_LastXMLFilePath on
        /// close.
        /// </summary>
        public string XMLFilePath
        {
            get { return _XMLFilePath; }
            set
            {
                _XMLFilePath = value;
                _notify("XMLFilePath");
            }
        }

        private bool _XMLExportChosen;

        /// <summary>
        /// Decides whether export systems come from the XML file or the source database, and which
        /// check _isConnectionInfoValid applies to the source side. Only
        /// cbServerType_SelectionChanged assigns it.
        /// </summary>
        public bool XMLExportChosen
        {
            get { return _XMLExportChosen; }
            set
            {
                _XMLExportChosen = value;
                _notify("XMLExportChosen");
            }
        }

        /// <summary>
        /// Gets the export server connect params.
        /// </summary>
        public AB_ConnectionParms ap_ExportConnectionParms
        {
            // Reads straight through to AB_DataController, so connectionParms_PropertyChanged
            // compares senders against whatever object the controller currently holds.
            get { return AB_DataController.ap_ExportConnectionParms; }
        }

        /// <summary>
        /// Gets the import server connect params.
        /// </summary>
        public AB_ConnectionParms ap_ImportConnectionParms
        {
            get { return AB_DataController.ap_ImportConnectionParms; }
        }

        /// <summary>
        /// Gets or sets the ap_ system entities.
        /// </summary>
        /// <value>
        /// The ap_ system entities.
        /// </value>
        public ObservableCollection<AB_SystemEntity> ap_SystemEntities { get; set; }

        /// <summary>
        /// Filled only by _GetExportEntitiesFromXML. Its records' ap_SystemEntity objects are the
        /// same ones placed in ap_SystemEntities, so checking a system in the view also selects the
        /// flat record used for a file transfer and for the version check.
        /// </summary>
        public ObservableCollection<AB_FlatAcceleratorSystem> ap_FlatSystemEntitiesLoadedFromFile { get; set; }

        /// <summary>
        /// Starts as an empty collection so _AsyncRefreshPropCodes can call Clear on it before the
        /// first load.
        /// </summary>
        private ObservableCollection<PropCodeTableEntity> _ap_PropertyCodes = new ObservableCollection<PropCodeTableEntity>();

        public ObservableCollection<PropCodeTableEntity> ap_PropertyCodes
        {
            get { return _ap_PropertyCodes; }
            set
            {
                _ap_PropertyCodes = value;
                _notify("ap_PropertyCodes");
            }
        }

        private ObservableCollection<PropCodeTableEntity> _ap_DestinationPropertyCodes = new ObservableCollection<PropCodeTableEntity>();

        public ObservableCollection<PropCodeTableEntity> ap_DestinationPropertyCodes
        {
            get { return _ap_DestinationPropertyCodes; }
            set
            {
                _ap_DestinationPropertyCodes = value;
                _notify("ap_DestinationPropertyCodes");
            }
        }

        /// <summary>
        /// The refresh task replaces this list with a freshly loaded collection, and
        /// _AsyncSystemRefresh clears the old one on the UI thread first so stale rows disappear
        /// while loading.
        /// </summary>
        private ObservableCollection<AB_SystemEntity> _SystemsAtDestination = new ObservableCollection<AB_SystemEntity>();

        public ObservableCollection<AB_SystemEntity> SystemsAtDestination
        {
            get { return _SystemsAtDestination; }
            set
            {
                _SystemsAtDestination = value;
                _notify("SystemsAtDestination");
            }
        }

        private ObservableCollection<AB_SystemEntity> _SystemsToExport = new ObservableCollection<AB_SystemEntity>();

        public ObservableCollection<AB_SystemEntity> SystemsToExport
        {
            get { return _SystemsToExport; }
            set
            {
                _SystemsToExport = value;
                _notify("SystemsToExport");
            }
        }

        /// <summary>
        /// Need to avoid looking up the destination systems a second time if we already did
        /// the loading of the params has changed bool will be set to true on connection info tab selection changed event
        /// set to false at the end of tree view creation
        /// Note: this flag will only apply if no systems were previously selected - once the system info tab is selected it will
        /// keep lookup if the params have been changed
        /// </summary>
        private bool _ImportParamsChanged = true;
        /// <summary>
        /// Both system change flags start true, so the first visit to the system tab loads both
        /// sides. A loader clears its flag only after a successful load.
        /// </summary>
        private bool _ExportParamsChanged = true;
        /// <summary>
        /// Prop-code counterparts of the flags above. Connection edits set them, and
        /// _AsyncRefreshPropCodes and _selectPropCodeTablesAtDestination clear them after a load.
        /// </summary>
        private bool _CanRefreshExportPropCodes = true;
        private bool _CanRefreshImportPropCodes = true;

        /// <summary>
        /// Chooses the transfer path in _transferSystemsAsyncCall: true after an XML load and false
        /// after a database load.
        /// </summary>
        private bool _systemsLoadedFromFile = false;

        /// <summary>
        /// Kept so that a new refresh is not started while the previous one is still running.
        /// </summary>
        private Task _SystemsRefreshTask;
        private Task _PropCodeRefreshTask;

        public AB_ImportExportUtilityMainWindow()
        {
            //Settings are persisted so load the last used params if available
            AB_DataController.ap_ExportConnectionParms = Settings.Default.ap_ExportConnectionParms;
            AB_DataController.ap_ImportConnectionParms = Settings.Default.ap_ImportConnectionParms;
            // If either saved set is missing, both are replaced with fresh parameters, so a
            // surviving set is discarded as well.
            if (AB_DataController.ap_ExportConnectionParms == null || AB_DataController.ap_ImportConnectionParms == null)
            {
                AB_DataController.ap_ExportConnectionParms = new AB_ConnectionParms();
                AB_DataController.ap_ImportConnectionParms = new AB_ConnectionParms();
            }

            // The named controls exist only after InitializeComponent, so data contexts and
            // password boxes are set after it.
            InitializeComponent();
            tvTablesToTransfer.ItemsSource = AB_DataController.ap_TableGroups;
            gExportInfo.DataContext = AB_DataController.ap_ExportConnectionParms;
            gImportInfo.DataContext = AB_DataController.ap_ImportConnectionParms;

            //Set last used credentials
            tPassExport.Password = AB_DataController.ap_ExportConnectionParms.Password;
            // PasswordBox.Password cannot be bound, so the saved password is copied in here and
            // copied back by pass_LostFocus.
            tPassImport.Password = AB_DataController.ap_ImportConnectionParms.Password;

            //Set the view based on previous usage
            if (Settings.Default.ap_ExportTypeIsXML)
            {
                // Restores the last export choice. XML takes precedence over the saved server
                // type, and the last file path is restored only when one was saved.
                XMLe.IsSelected = true;
                if (!string.IsNullOrEmpty(Settings.Default.ap_LastXMLFilePath))
                    XMLFilePath = Settings.Default.ap_LastXMLFilePath;
            }
            else if (AB_DataController.ap_ExportConnectionParms.DataBaseType == ServerType.SQLServer)
            {
                MSSQLe.IsSelected = true;
            }
            if (AB_DataController.ap_ImportConnectionParms.DataBaseType == ServerType.SQLServer)
            {
                MSSQLi.IsSelected = true;
            }

            // Closing the window persists both parameter sets, the XML choice and the XML path to
            // Settings.
            Closed += OnClosed;

            _dataHandler = new AB_DataHandler();
            _dataHandler.ae_OperationCompleted += DataHandlerAeOperationCompleted;
            _dataHandler.ae_StatusUpdated += DataHandlerAeStatusUpdated;

            // From here on, any edit to either parameter set resets the data access layers and
            // marks that side stale.
            AB_DataController.ap_ExportConnectionParms.PropertyChanged += connectionParms_PropertyChanged;
            AB_DataController.ap_ImportConnectionParms.PropertyChanged += connectionParms_PropertyChanged;

            // _loaded is set before the first validation. This makes tab handling active and lets
            // IsAvailable reflect whether the restored parameters are already complete.
            _loaded = true;
            _ValidateParamsAfterModification();
        }

        /// <summary>
        /// Handles the AeOperationCompleted event of the _dataHandler control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DataHandlerAeOperationCompleted(object sender, EventArgs e)
        {
            // bTransfer_Click disables the window and relies on this event to enable it again.
            IsAvailable = true;
        }

        /// <summary>
        /// Called when [closed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnClosed(object sender, EventArgs eventArgs)
        {
            // Saves the live parameter objects, including the passwords copied in by
            // pass_LostFocus.
            Settings.Default.ap_ExportConnectionParms = AB_DataController.ap_ExportConnectionParms;
            Settings.Default.ap_ImportConnectionParms = AB_DataController.ap_ImportConnectionParms;
            Settings.Default.ap_ExportTypeIsXML = XMLExportChosen;
            Settings.Default.ap_LastXMLFilePath = XMLFilePath;
            Settings.Default.Save();
        }

        /// <summary>
        /// Monitor changes to the connection params so we can drop any previously used dal for new connection
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="propertyChangedEventArgs">The <see cref="PropertyChangedEventArgs" /> instance containing the event data.</param>
        private void connectionParms_PropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Any property change on either set drops the data access layers the handler holds, so
            // the next call works with the new values.
            _dataHandler.am_ResetDALs();
            // A reference comparison tells which side changed. That side's systems and property
            // codes are then reloaded on the next tab visit or refresh.
            if (sender == ap_ExportConnectionParms)
            {
                _ExportParamsChanged = true;
                _CanRefreshExportPropCodes = true;
            }
            else if (sender == ap_ImportConnectionParms)
            {
                _ImportParamsChanged = true;
                _CanRefreshImportPropCodes = true;
            }
            _ValidateParamsAfterModification();
        }

        /// <summary>
        /// Event hanlder for xml location textbox change
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void tXMLFilePath_TextChanged(object sender, RoutedEventArgs e)
        {
            // Editing the path by hand marks the export side stale, just like a connection edit,
            // but does not reset the data access layers.
            XMLFilePath = (sender as TextBox).Text;
            _ExportParamsChanged = true;
            _CanRefreshExportPropCodes = true;
            _ValidateParamsAfterModification();
        }

        /// <summary>
        /// Method called after any modifications to the connection params
        /// </summary>
        private void _ValidateParamsAfterModification()
        {
            // After each edit, IsAvailable follows _isConnectionInfoValid, so incomplete
            // parameters keep the window's actions disabled.
            if (_isConnectionInfoValid())
                IsAvailable = true;
            else
                IsAvailable = false;
        }

        /// <summary>
        /// Handles the AeStatusUpdated event of the _dataHandler control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AB_StatusUpdatedEventArgs"/> instance containing the event data.</param>
        private void DataHandlerAeStatusUpdated(object sender, AB_StatusUpdatedEventArgs e)
        {
            // Status events can be raised from the background work this window starts, so the text
            // update is queued to the UI thread with BeginInvoke instead of running inline.
            Dispatcher.BeginInvoke(new Action(() => { tStatus.Text = e.ap_Message; }));
        }

        /// <summary>
        /// Shows the error.
        /// </summary>
        private void _showError(List<AB_Message> messages)
        {
            // With no messages, a generic text is shown. Otherwise each message's Text goes on its
            // own line of a single box.
            if (messages == null || messages.Count == 0)
            {
                MessageBox.Show("An error has occured");
                return;
            }
            var message = new StringBuilder();
            foreach (AB_Message messageText in messages)
            {
                message.AppendLine(messageText.Text);
            }
            MessageBox.Show(message.ToString());
        }

        /// <summary>
        /// Event handler for the 'Next' Button on Connection Info Tab. Will select the system tab and look up systems
        /// </summary>
        private void bProceedToSystemSelection_Click(object sender, RoutedEventArgs e)
        {
            // Forcing marks both sides stale, so the Next button reloads source and destination
            // systems whenever no refresh is running.
            _AsyncSystemRefresh(true);
        }

        private void _AsyncSystemRefresh(bool forceRefresh = false)
        {
            // && binds tighter than ||. When no task has ever been created, a refresh always
            // starts. Otherwise the previous task must have completed, faulted or been cancelled,
            // and forceRefresh or a change flag must be set.
            if (_SystemsRefreshTask == null || (_SystemsRefreshTask.IsCompleted || _SystemsRefreshTask.IsCanceled || _SystemsRefreshTask.IsFaulted) &&
                (forceRefresh || _ExportParamsChanged || _ImportParamsChanged))
            {
                if (forceRefresh)
                {
                    _ExportParamsChanged = true;
                    _ImportParamsChanged = true;
                }
                // The task is created here but started only after the UI thread shows the wait
                // cursor, disables the window and clears the lists flagged for reload.
                _SystemsRefreshTask = new Task(() =>
                    {
                        ObservableCollection<AB_SystemEntity> exportRecordSet = null;
                        ObservableCollection<AB_SystemEntity> importRecordSet = null;

                        // Labels are set at the start of the task, before the loads, so they show
                        // the current source choice even if a load then fails.
                        _UpdateSourceAndDestinationLabels();

                        // When both sides are stale, the new lists are published only if both
                        // loads succeed. If either fails, both flags return to true so the next
                        // refresh reloads both sides, including the one that did load.
                        if (_ExportParamsChanged && _ImportParamsChanged)
                        {
                            if (XMLExportChosen)
                                exportRecordSet = _GetExportEntitiesFromXML();
                            else
                                exportRecordSet = _SelectExportRecords();
                            importRecordSet = _SelectDestinationRecords();

                            if (exportRecordSet != null && importRecordSet != null)
                            {
                                SystemsToExport = exportRecordSet;
                                SystemsAtDestination = importRecordSet;
                            }
                            else
                            {
                                _ExportParamsChanged = true;
                                _ImportParamsChanged = true;
                            }
                        }
                        else if (_ExportParamsChanged)
                        {
                            // Only the source side changed, so the destination list is left as it
                            // is.
                            if (XMLExportChosen)
                                exportRecordSet = _GetExportEntitiesFromXML();
                            else
                                exportRecordSet = _SelectExportRecords();
                            if (exportRecordSet != null)
                                SystemsToExport = exportRecordSet;
                        }
                        else if (_ImportParamsChanged)
                        {
                            // Only the destination changed; the source list and ap_SystemEntities
                            // keep their current contents.
                            importRecordSet = _SelectDestinationRecords();
                            if (importRecordSet != null)
                                SystemsAtDestination = importRecordSet;
                        }

                        // Restoring the cursor and availability must happen on the UI thread. It
                        // is marshalled with Dispatcher.Invoke at the end of the task whether or
                        // not the loads succeeded.
                        Dispatcher.Invoke(new Action(() =>
                                 {
                                     Cursor = Cursors.Arrow;
                                     IsAvailable = true;
                                 }
                            ));
                    }
                    );
                Cursor = Cursors.Wait;
                IsAvailable = false;
                // The flags are read here, before the task runs, so only the lists that are about
                // to be reloaded are emptied.
                if (_ExportParamsChanged)
                {
                    if (SystemsToExport != null)
                        SystemsToExport.Clear();
                    else SystemsToExport = new ObservableCollection<AB_SystemEntity>();
                }
                if (_ImportParamsChanged)
                {
                    if (SystemsAtDestination != null)
                        SystemsAtDestination.Clear();
                    else
                        SystemsAtDestination = new ObservableCollection<AB_SystemEntity>();
                }
                _SystemsRefreshTask.Start();
            }
        }

        private ObservableCollection<AB_SystemEntity> _SelectExportRecords()
        {
            AB_SelectReturnArgs<AB_SystemEntity> selectReturnArgs = _dataHandler.am_SelectSystemsForSummary(true);
            // true asks the handler for the source side. Any return code other than OK shows the
            // handler's messages and returns null, leaving _ExportParamsChanged set so the load is
            // retried next time.
            if (selectReturnArgs.ap_ReturnCode != "OK")
            {
                _showError(selectReturnArgs.ap_Messages);
                return null;
            }

            // ap_SystemEntities is the list that the select-all toggle, transfer, version check
            // and save read, so it is switched to the database records here.
            ap_SystemEntities = selectReturnArgs.ap_RecordSet;
            foreach (AB_SystemEntity systemEntity in selectReturnArgs.ap_RecordSet)
            {
                // The handler is attached at all three levels. Example: ticking a system sets each
                // application's IsSelected, and that application's own event then ticks each of
                // its modules.
                systemEntity.PropertyChanged += OnSelectionChangedInEntity;
                foreach (AB_ApplicationEntity applicationEntity in systemEntity.Applications)
                {
                    applicationEntity.PropertyChanged += OnSelectionChangedInEntity;
                    foreach (AB_ModuleEntity moduleEntity in applicationEntity.Modules)
                    {
                        moduleEntity.PropertyChanged += OnSelectionChangedInEntity;
                    }
                }
            }
            // Marks that transfers must take the database path in _transferSystemsAsyncCall.
            _systemsLoadedFromFile = false;
            _ExportParamsChanged = false;

            return selectReturnArgs.ap_RecordSet;
        }

        private ObservableCollection<AB_SystemEntity> _SelectDestinationRecords()
        {
            // false selects the destination side. Unlike the source loader, this one leaves
            // ap_SystemEntities and the selection handlers untouched.
            AB_SelectReturnArgs<AB_SystemEntity> selectReturnArgs = _dataHandler.am_SelectSystemsForSummary(false);
            if (selectReturnArgs.ap_ReturnCode != "OK")
            {
                _showError(selectReturnArgs.ap_Messages);
                return null;
            }
            // Cleared only on success, so a failed destination load is retried on the next
            // refresh.
            _ImportParamsChanged = false;
            return selectReturnArgs.ap_RecordSet;
        }

        private ObservableCollection<AB_SystemEntity> _GetExportEntitiesFromXML()
        {
            // An empty path returns null without a message, and the refresh treats that as a
            // failed source load.
            if (String.IsNullOrEmpty(XMLFilePath)) return null;
            try
            {
                ObservableCollection<AB_FlatAcceleratorSystem> flatSystemEntityCollection;
                // The whole file is read into flat records, each carrying an ap_SystemEntity and
                // the ap_LicensingEntity used by the version check.
                AB_Serializer.am_DeserializeNetDataContract(XMLFilePath, out flatSystemEntityCollection);
                ap_SystemEntities = new ObservableCollection<AB_SystemEntity>();
                foreach (AB_FlatAcceleratorSystem flatAcceleratorSystem in flatSystemEntityCollection)
                {
                    // The data handler builds the system's summary from its flat record, and the
                    // system then starts unchecked whatever state it was saved with.
                    _dataHandler.am_CreateSystemSummaryObject(flatAcceleratorSystem.ap_SystemEntity, flatAcceleratorSystem);
                    flatAcceleratorSystem.ap_SystemEntity.IsSelected = false;
                    ap_SystemEntities.Add(flatAcceleratorSystem.ap_SystemEntity);

                    flatAcceleratorSystem.ap_SystemEntity.PropertyChanged += OnSelectionChangedInEntity;
                    foreach (AB_ApplicationEntity applicationEntity in flatAcceleratorSystem.ap_SystemEntity.Applications)
                    {
                        applicationEntity.PropertyChanged += OnSelectionChangedInEntity;
                        foreach (AB_ModuleEntity moduleEntity in applicationEntity.Modules)
                        {
                            moduleEntity.PropertyChanged += OnSelectionChangedInEntity;
                        }
                    }
                }
                // The flat list is kept alongside ap_SystemEntities because file transfers and the
                // version check read the flat records, filtered by their system's IsSelected.
                ap_FlatSystemEntitiesLoadedFromFile = flatSystemEntityCollection;
                _systemsLoadedFromFile = true;
                _ExportParamsChanged = false;
                return ap_SystemEntities;
            }
            catch (Exception e)
            {
                // Any failure to read or rebuild the file is shown as its exception message. Null
                // is then returned, so _ExportParamsChanged stays set.
                MessageBox.Show(e.Message);
            }
            return null;
        }

        private void OnSelectionChangedInEntity(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only IsSelected changes cascade; other notifications from the same entities are
            // ignored.
            if (propertyChangedEventArgs.PropertyName != "IsSelected")
                return;
            if (sender is AB_SystemEntity)
            {
                foreach (AB_ApplicationEntity applicationEntity in (sender as AB_SystemEntity).Applications)
                {
                    applicationEntity.IsSelected = (sender as AB_SystemEntity).IsSelected;
                }
            }
            else if (sender is AB_ApplicationEntity)
            {
                foreach (AB_ModuleEntity moduleEntity in (sender as AB_ApplicationEntity).Modules)
                {
                    moduleEntity.IsSelected = (sender as AB_ApplicationEntity).IsSelected;
                }
            }
            else if (sender is PropCodeTableEntity)
            {
                // Property-code children are set through the string indexer rather than a typed
                // property.
                foreach (var child in (sender as PropCodeTableEntity).PropertyCodeTableChildren)
                {
                    child["IsSelected"] = (sender as PropCodeTableEntity).IsSelected;
                }
            }
        }

        /// <summary>
        /// Checks the versions and show message.
        /// </summary>
        /// <returns>if problem with versions, transfer cannot be initiated</returns>
        private bool _checkVersionsAndShowMessage()
        {
            // Null leaves the source version to the data handler; only the XML path below can
            // supply a license.
            AB_LicensingEntity sourceDBLicense = null;
            if (XMLExportChosen)
            {
                //When exporting from XML the version check will always fail since no DB at source - but if we have at least
                // one of the selected entities from XML with a matching version with destination, we can proceed with the transfer
                if (ap_FlatSystemEntitiesLoadedFromFile.Any())
                {
                    // The first record in the file is the reference regardless of its selection.
                    // It is passed on only when every selected system numbered 90000000 or more
                    // has the same FullVersion. Example: selected accelerator systems at 3.1 and
                    // 3.1 with a first record at 3.1 pass it, but if one is 3.2 the license stays
                    // null.
                    var firstLicense = ap_FlatSystemEntitiesLoadedFromFile[0].ap_LicensingEntity;
                    if (ap_FlatSystemEntitiesLoadedFromFile.Where(
                                 system =>
                                 system.ap_SystemEntity.SystemNumber >= 90000000 && system.ap_SystemEntity.IsSelected).All(
                                     system => system.ap_LicensingEntity.FullVersion == firstLicense.FullVersion))
                        sourceDBLicense = firstLicense;
                }
            }
            // Item1 is the comparison result, Item2 the source license and Item3 the destination
            // license quoted in the messages.
            Tuple<AB_VersionComparisonResult, AB_LicensingEntity, AB_LicensingEntity> resultData = _dataHandler.am_CheckVersions(sourceDBLicense);
            var message = string.Empty;
            switch (resultData.Item1)
            {
                case AB_VersionComparisonResult.VersionMismatch:
                    message =
                        string.Format(
                            "The Accelerator Systems selected require a database version that does not match the version of your destination database. Accelerator Systems cannot be transfered unless the database versions of your source and destination databases are identical. Consider using the database upgrade scripts provided by the Accelerator installation to update your database.{0}Source Database Version: {1}{0}Destination Database Version: {2}",
                            Environment.NewLine, resultData.Item2.FullVersion, resultData.Item3.FullVersion);
                    break;
                case AB_VersionComparisonResult.NoVersionColAtDestination:
                    message =
                        string.Format(
                            "No version data found at destination. Data connot be transferred for Accelerator Systems. Database needs to be upgraded using database upgrade scripts.{0}Source Database Version: {1}",
                            Environment.NewLine, resultData.Item2.FullVersion);
                    break;
                case AB_VersionComparisonResult.NoVersionColtSource:
                    message =
                        string.Format(
                            "No version data found at source. Data connot be transferred for Accelerator Systems. Database needs to be upgraded using database upgrade scripts.{0}Destination Database Version: {1}",
                            Environment.NewLine, resultData.Item3.FullVersion);
                    break;
                // A match, or a master database as source, produces no message, so the transfer
                // goes ahead unchanged.
                case AB_VersionComparisonResult.Match:
                case AB_VersionComparisonResult.MasterDBAsSource:
                    break;
                // A result value not listed above throws rather than passing silently.
                default:
                    throw new ArgumentOutOfRangeException();
            }
            // The return value means a problem was reported: true after the error box, false
            // otherwise.
            if (!string.IsNullOrWhiteSpace(message))
            {
                MessageBox.Show(message, "Database Version Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Handles the Click event of the bTransferSystem control.
        /// Called when the user clicks on the "Copy >>" button
        /// Initiate transfer of systems
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void bTransferSystem_Click(object sender, RoutedEventArgs e)
        {
            //Check if at least one system exists and is checked
            if (ap_SystemEntities == null || !ap_SystemEntities.Any(entity => entity.IsSelected))
                return;
            //Check if at least one of the systems is an accelerator system for confirmation
            if (ap_SystemEntities.Any(entity => entity.SystemNumber >= 90000000 && entity.IsSelected))
            {
                //Check for version of database and processed accordingly
                Cursor = Cursors.Wait;
                // On a version problem, accelerator systems are unchecked and the remaining
                // checked systems still transfer.
                if (_checkVersionsAndShowMessage())
                {
                    //Deselect all accelerator systems (number >= 90000000) - they do not get transfered
                    ap_SystemEntities.Where(entity => entity.SystemNumber >= 90000000)
                                     .ToList()
                                     .ForEach(entity => entity.IsSelected = false);
                    // Every system is already unchecked at this point, so turning the toggle off
                    // only resets its checkbox.
                    if (!ap_SystemEntities.Any(entity => entity.IsSelected) && ap_SelectAllSystems)
                        ap_SelectAllSystems = false;
                }
                Cursor = Cursors.Arrow;
            }
            //Call the data handler for transfer if at least one system is selected
            if (!ap_SystemEntities.Any(entity => entity.IsSelected))
                return;

            // The transfer runs on a thread-pool thread through the delegate's BeginInvoke. Its
            // callback re-enables the window, then reloads the destination systems on the UI
            // thread so the copied systems appear.
            IsAvailable = false;
            new Action(_transferSystemsAsyncCall).BeginInvoke(new AsyncCallback(o =>
                {
                    IsAvailable = true;
                    Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                                           new Action(() => { SystemsAtDestination = _SelectDestinationRecords(); }));
                }), null);
        }

        /// <summary>
        /// Transfer system async call.
        /// </summary>
        private void _transferSystemsAsyncCall()
        {
            // The timing covers only the transfer call and is logged at DBug level.
            HiPerfTimer hiPerfTimer = new HiPerfTimer();
            hiPerfTimer.Start();
            // The flag set by the last load decides the source. Live entities are used after a
            // database load, and the flat records from the file after an XML load.
            if (!_systemsLoadedFromFile)
                _dataHandler.am_TransferSystemCollection(ap_SystemEntities.Where(entity => entity.IsSelected).am_ToObservable());
            else
                _dataHandler.am_TransferSystemCollectionFromFile(ap_FlatSystemEntitiesLoadedFromFile.Where(system => system.ap_SystemEntity.IsSelected).am_ToObservable());
            hiPerfTimer.Stop();
            AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.DBug, MethodBase.GetCurrentMethod().Name,
                                                    string.Format("System transfered in {0} seconds", hiPerfTimer.Duration));
        }

        /// <summary>
        /// Handles the Click event of the bSaveSystem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void bSaveSystem_Click(object sender, RoutedEventArgs e)
        {
            //Check if at least one system exists and is checked
            if (ap_SystemEntities == null || !ap_SystemEntities.Any(entity => entity.IsSelected))
            {
                MessageBox.Show("Please select the items you wish to save.", "Save to XML", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // The default file name is the prefix followed by today's date in yyyyMMdd form.
            var dlg = new SaveFileDialog { FileName = String.Format("OBMERASystemData{0}", DateTime.Now.ToString("yyyyMMdd")), Filter = "XML File (*.xml)|*.xml|All Files (*.*)|*.*" };

            // Show save file dialog box
            bool? result = dlg.ShowDialog();

            // Process save file dialog box results
            if (result == true)
            {
                // _SaveXMLToPath only builds the delegate; StartNew runs it as a background task
                // so the click handler returns at once.
                Task.Factory.StartNew(_SaveXMLToPath(dlg.FileName));
            }
        }

        private Action _SaveXMLToPath(string path)
        {
            return new Action(() =>
                {
                    // The task cannot touch the window directly, so disabling it and showing the
                    // wait cursor go through Dispatcher.Invoke before the slow work starts.
                    Dispatcher.Invoke(new Action(() =>
                        {
                            IsAvailable = false;
                            Cursor = Cursors.Wait;
                        }));
                    // Only checked systems are fetched in full by the data handler and written by
                    // am_SerializeNetDataContract. _GetExportEntitiesFromXML reads such files back
                    // with am_DeserializeNetDataContract.
                    var systemsToSave = ap_SystemEntities.Where(entity => entity.IsSelected).am_ToObservable();
                    var flatSystems = _dataHandler.am_SelectSystemsCollections(systemsToSave);
                    try
                    {
                        AB_Serializer.am_SerializeNetDataContract(path, flatSystems);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                    // The window is re-enabled whether or not the write succeeded, because the
                    // catch only reports the error.
                    Dispatcher.Invoke(new Action(() =>
                        {
                            IsAvailable = true;
                            Cursor = Cursors.Arrow;
                        }));
                });
        }

        /// <summary>
        /// Handles the Click event of the bLoadSystem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void bLoadSystem_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new OpenFileDialog { Multiselect = false, Filter = "Accelerator System Backup (*.xml)|*.xml|All Files (*.*)|*.*" };

            // Show open file dialog box
            bool? result = dlg.ShowDialog();

            // Process open file dialog box results
            if (result != true)
                return;

            // Loading a file switches the source selector to XML, then requests a non-forced
            // refresh. That refresh runs only if no refresh is active and a change flag is set.
            XMLFilePath = dlg.FileName;
            cbServerTypeExport.SelectedValue = XMLe;
            _AsyncSystemRefresh();
        }

        private void bXMLFileBrowser_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new OpenFileDialog { Multiselect = false, Filter = "Accelerator System Backup (*.xml)|*.xml|All Files (*.*)|*.*" };

            // Show open file dialog box
            bool? result = dlg.ShowDialog();

            // Process open file dialog box results
            if (result != true)
                return;

            // Only the path is stored here; reloading happens later, through a tab change or the
            // reset button.
            XMLFilePath = dlg.FileName;
        }

        /// <summary>
        /// Counts the server type selection events that cbServerType_SelectionChanged skips.
        /// </summary>
        private int _firstTime = 0;

        private bool _isAvailable;

        /// <summary>
        /// Event handler when server type selection changed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="SelectionChangedEventArgs" /> instance containing the event data.</param>
        private void cbServerType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The first two selection events are skipped without touching the parameters or the
            // XML choice.
            if (_firstTime < 2)
            {
                _firstTime++;
                return;
            }
            if (sender == cbServerTypeExport)
            {
                // Any export choice other than MSSQLe, including XML, sets the export DataBaseType
                // to IBMI.
                XMLExportChosen = cbServerTypeExport.SelectedItem == XMLe;
                AB_DataController.ap_ExportConnectionParms.DataBaseType = cbServerTypeExport.SelectedItem == MSSQLe
                                                                              ? ServerType.SQLServer
                                                                              : ServerType.IBMI;
                // Only the export side revalidates here, because the XML choice changes what
                // _isConnectionInfoValid checks for the source.
                _ValidateParamsAfterModification();
            }
            else
                AB_DataController.ap_ImportConnectionParms.DataBaseType = cbServerTypeImport.SelectedItem == MSSQLi
                                                                              ? ServerType.SQLServer
                                                                              : ServerType.IBMI;
        }

        /// <summary>
        /// Event handler for focus change of password box
        /// To make sure it changes the bounded property
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void pass_LostFocus(object sender, RoutedEventArgs e)
        {
            // The PasswordBox value reaches the matching parameter set only when focus leaves that
            // box.
            if (sender == tPassExport)
            {
                AB_DataController.ap_ExportConnectionParms.Password = tPassExport.Password;
            }
            if (sender == tPassImport)
            {
                AB_DataController.ap_ImportConnectionParms.Password = tPassImport.Password;
            }
        }

        private void testConnection_Click(object sender, RoutedEventArgs e)
        {
            // The export test button checks the Source role, and any other sender checks the
            // Target role. Success only shows a message and changes no state.
            AB_SelectReturnArgs<AB_SystemEntity> selectReturnArgs = _dataHandler.am_TestConnection(sender == bTestExport
                                                                                                       ? AB_DatabaseRole.Source
                                                                                                       : AB_DatabaseRole.Target);
            if (selectReturnArgs.ap_ReturnCode != "OK")
            {
                _showError(selectReturnArgs.ap_Messages);
                return;
            }
            MessageBox.Show("Connected Successfully");
        }

        #region NotifyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private void _notify(string name)
        {
            // Raises PropertyChanged with the given name only when a handler is subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        public bool IsAvailable
        {
            get
            {
                return _isAvailable;
            }
            set
            {
                // Notifies only on an actual change. It is set false before each background
                // operation and true when that operation ends or the parameters validate.
                if (_isAvailable != value)
                {
                    _isAvailable = value;
                    _notify("IsAvailable");
                }
            }
        }
        #endregion

        private void bTransfer_Click(object sender, RoutedEventArgs e)
        {
            // The table transfer runs on its own thread. IsAvailable comes back through
            // DataHandlerAeOperationCompleted, not here.
            IsAvailable = false;
            new Thread(o =>
                {
                    _dataHandler.am_TransferTables();
                }).Start();
        }

        private void bShowPropCodes_Click(object sender, RoutedEventArgs e)
        {
            _AsyncRefreshPropCodes(true);
        }

        private void _AsyncRefreshPropCodes(bool forceRefresh = false)
        {
            // Here the parentheses make a running task always block a new one. Once the previous
            // task has finished, forceRefresh or a prop-code change flag is needed to start
            // another.
            if (_PropCodeRefreshTask == null || ((_PropCodeRefreshTask.IsCanceled || _PropCodeRefreshTask.IsCompleted || _PropCodeRefreshTask.IsFaulted) &&
               (forceRefresh || _CanRefreshExportPropCodes || _CanRefreshImportPropCodes)))
            {
                if (forceRefresh)
                {
                    _CanRefreshExportPropCodes = true;
                    _CanRefreshImportPropCodes = true;
                }
                _PropCodeRefreshTask = new Task(() =>
                    {
                        if (_CanRefreshExportPropCodes)
                        {
                            // true selects the source side's property codes;
                            // _selectPropCodeTablesAtDestination passes false for the destination.
                            var records = _dataHandler.am_SelectPropertyCodes(true, null);
                            ap_PropertyCodes = records;
                            foreach (var entity in ap_PropertyCodes)
                            {
                                // Each source code gets the cascade handler, so checking it checks
                                // all of its children.
                                entity.PropertyChanged += OnSelectionChangedInEntity;
                            }
                            _CanRefreshExportPropCodes = false;
                        }
                        if (_CanRefreshImportPropCodes)
                        {
                            _selectPropCodeTablesAtDestination();
                        }
                        Dispatcher.Invoke(new Action(() =>
                            {
                                Cursor = Cursors.Arrow;
                                IsAvailable = true;
                            })
                            );
                    });
                Cursor = Cursors.Wait;
                IsAvailable = false;
                // Lists are emptied on the UI thread before the task replaces them, and only for
                // the sides flagged for reload.
                if (_CanRefreshExportPropCodes)
                    ap_PropertyCodes.Clear();
                if (_CanRefreshImportPropCodes)
                    ap_DestinationPropertyCodes.Clear();
                _PropCodeRefreshTask.Start();
            }
        }

        private void bTransferPropCodes_Click(object sender, RoutedEventArgs e)
        {
            //Check if at least one prop code exists and is checked
            if (ap_PropertyCodes == null || !ap_PropertyCodes.Any(entity => entity.IsSelected))
                return;

            IsAvailable = false;

            new Action(() =>
                {
                    // Only checked property codes are sent. Afterwards the destination list is
                    // reloaded on the UI thread so the copied codes show up.
                    _dataHandler.am_TransferPropCodeCollection(ap_PropertyCodes.Where(entity => entity.IsSelected).am_ToObservable());
                }).BeginInvoke(new AsyncCallback(o =>
                {
                    IsAvailable = true;
                    Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                                           new Action(_selectPropCodeTablesAtDestination));
                }), null);

        }

        private void _selectPropCodeTablesAtDestination()
        {
            // Runs inside the prop-code refresh task and, after a prop-code transfer, on the UI
            // thread. In both cases it replaces the destination list and clears the import flag.
            var records = _dataHandler.am_SelectPropertyCodes(false, null);
            ap_DestinationPropertyCodes = records;
            _CanRefreshImportPropCodes = false;
        }

        private bool _isConnectionInfoValid()
        {
            // Valid means the source is usable and the import parameters are complete. The source
            // is usable when XML is chosen with a non-empty path, or otherwise when the export
            // parameters are complete. Example: XML chosen with a path but an incomplete import
            // set gives false.
            var returnValue = (XMLExportChosen ? !string.IsNullOrEmpty(XMLFilePath) : ap_ExportConnectionParms.ap_IsComplete);
            returnValue &= ap_ImportConnectionParms.ap_IsComplete;
            return returnValue;
        }

        /// <summary>
        /// Monitor tab change from the main tab control
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="SelectionChangedEventArgs" /> instance containing the event data.</param>
        private void mainTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!_loaded)
                return;
            // SelectionChanged bubbles up from child selectors such as the combo boxes, so only
            // events carrying a TabItem are handled.
            if (!(e.AddedItems[0] is TabItem))
                return;
            if (_isConnectionInfoValid())
            {
                ((e.AddedItems[0] as TabItem).Content as FrameworkElement).IsEnabled = true;
                // A system refresh starts when the system tab is picked, or when another tab is
                // picked while the system tab and exportImportTabItem are both selected. The
                // prop-code tab follows the same rule.
                if (e.AddedItems[0] == systemTab || (systemTab.IsSelected && exportImportTabItem.IsSelected))
                    _AsyncSystemRefresh();
                else if (e.AddedItems[0] == propCodeTab || (propCodeTab.IsSelected && exportImportTabItem.IsSelected))
                {
                    _AsyncRefreshPropCodes();
                }
            }
            else if (e.AddedItems[0] != connectionInfoTab && e.AddedItems[0] != systemTab && e.AddedItems[0] != propCodeTab)
            {
                ((e.AddedItems[0] as TabItem).Content as FrameworkElement).IsEnabled = false;
                // The content of any other tab is disabled. The warning is queued with BeginInvoke
                // so it opens after the tab switch finishes.
                Dispatcher.BeginInvoke(new Action(() => MessageBox.Show("Please Complete All Connection Information Fields",
                                                                        "Connection Information Incomplete", MessageBoxButton.OK,
                                                                        MessageBoxImage.Error)));
            }
        }

        /// <summary>
        /// Updates the source and destination labels.
        /// </summary>
        private void _UpdateSourceAndDestinationLabels()
        {
            // A file source shows the path and the XML icon only when XML is chosen and a path is
            // set. Otherwise the export Collection and the database icon are shown.
            if (XMLExportChosen && !string.IsNullOrEmpty(XMLFilePath))
            {
                SourceLabel = XMLFilePath;
                SourceImagePath = "pack://application:,,,/OBMERA.ImportExportUtility.WPF;component/Images/XMLIcon.png";
            }
            else
            {
                SourceLabel = ap_ExportConnectionParms.Collection;
                SourceImagePath = "pack://application:,,,/OBMERA.ImportExportUtility.WPF;component/Images/DBIcon.png";
            }
            // The destination is always the import connection, labelled by its Collection.
            DestinationLabel = ap_ImportConnectionParms.Collection;
            DestinationImagePath = "pack://application:,,,/OBMERA.ImportExportUtility.WPF;component/Images/DBIcon.png";
        }

        private void bResetSource_Click(object sender, RoutedEventArgs e)
        {
            // Reset forces a reload of both sides, but only when the connection info is complete.
            if (_isConnectionInfoValid())
            {
                _AsyncSystemRefresh(true);
            }
        }

        private void AdvanceButton_Click(object sender, RoutedEventArgs e)
        {
            // The advance buttons move the main tab control to index 1 or 2; any other sender
            // leaves the selection as it is.
            if (sender == bExportAdvance)
            {
                mainTabControl.SelectedIndex = 1;
            }
            else if (sender == bTransferAdvance)
            {
                mainTabControl.SelectedIndex = 2;
            }
        }
    }
}
