/*
 * Loads a tree of option tabs through a "GetDialog" business-process request, tracks which option
 * entities the user edits, and saves the edited options in batches of five through "SaveDialog".
 * Loading runs on a BackgroundWorker: GetOptionDialog accepts changes on every loaded tab, group
 * and option and hooks option_PropertyChanged to each option. The completed handler then assigns
 * OptionTabCollection, whose setter starts a fresh, empty ModifiedEntities. Later edits add
 * options to or remove them from ModifiedEntities, and that collection's count drives
 * OptionTabCollectionIsModified. Saving and reset-to-defaults copy the current tabs into a list
 * and run SaveOptionDialog on a worker, then raise SaveOptionsDialogCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;


using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using System.Collections;
using System.Xaml;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace NORSAVAN.OptionTabViewModel
{
    /// <summary>
    /// View model over AB_OptionTabEntity records. The inherited am_ProcessRequest carries every
    /// server call, selected by a request name string such as "GetDialog", "GetAllOptions" or
    /// "SaveDialog".
    /// </summary>
    public class OptionTabViewModel : AB_ViewModel<AB_OptionTabEntity>
    {



        #region Dependency Properties


        /// <summary>
        /// Defaults to false. _SetOptionTabModifiedState sets it to true exactly while
        /// ModifiedEntities holds at least one option.
        /// </summary>
        public static readonly DependencyProperty OptionTabCollectionIsModifiedProperty =
            DependencyProperty.Register("OptionTabCollectionIsModified", typeof(bool), typeof(OptionTabViewModel),
                new PropertyMetadata(false));

        public bool OptionTabCollectionIsModified
        {
            get { return (bool)GetValue(OptionTabCollectionIsModifiedProperty); }
            set { SetValue(OptionTabCollectionIsModifiedProperty, value); }
        }


        /// <summary>
        /// Holds the loaded tab tree. It starts as null until a load completes.
        /// </summary>
        public static readonly DependencyProperty OptionTabCollectionProperty =
            DependencyProperty.Register("OptionTabCollection", typeof(ObservableCollection<AB_OptionTabEntity>), typeof(OptionTabViewModel),
                new PropertyMetadata(null));

        public ObservableCollection<AB_OptionTabEntity> OptionTabCollection
        {
            get { return (ObservableCollection<AB_OptionTabEntity>)GetValue(OptionTabCollectionProperty); }
            set
            {
                SetValue(OptionTabCollectionProperty, value);
                // Only assignment through this CLR property resets ModifiedEntities. WPF bindings
                // and direct SetValue calls write the dependency property and skip this setter.
                // The reset goes through the ModifiedEntities setter, which recomputes the flag to
                // false for the new, empty collection.
                ModifiedEntities = new ObservableCollection<AB_OptionEntity>();
            }
        }


        #endregion

        #region Additional Class Properties
        #region Parent Property Initialization
        /// <summary>
        /// Fills the inherited ap_ properties with the remote proxy type name, the in-process
        /// business-process type and the service file name.
        /// </summary>
        void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.OptionTabViewModel.ServiceProxy.OptionTabBPServiceContractClient";
            ap_DirectBPType = typeof(NORSAVAN.OptionTabBusinessProcess.OptionTabBP);

            ap_RemoteBPServiceName = "OptionTabBP.svc";
        }

        /// <summary>
        /// Called by the base class. It adds the service override key after the shared settings are
        /// in place.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }


        #endregion
        #region OBJECT Initialization
        /// <summary>
        /// No extra setup runs once the business-process object exists.
        /// </summary>
        protected override void am_OnBPObjectInitialized()
        {
        }




        #endregion
        #region Visual Model handling
        #region List Area handling
        /// <summary>
        /// Every selection state returns at once, so the list area gets no view-model changes here.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_OptionTabEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NoSelection:
                    return;
                case AB_SelectionState.SingleSelection:
                    return;
                case AB_SelectionState.MultipleSelection:
                    return;
            }
        }
        #endregion

        #region Detail Area handling
        /// <summary>
        /// Every record mode returns without touching the detail area.
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_OptionTabEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.New:
                    return;
                case AB_RecordMode.Duplicate:
                    return;
                case AB_RecordMode.Edit:
                    return;
                case AB_RecordMode.View:
                    return;
            }
        }

        #endregion
        #endregion


        #region PropertyChanged Handling
        /// <summary>
        /// Edits to the current tab entity need no reaction. Edits to option entities are handled
        /// in option_PropertyChanged instead.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_OptionTabEntity CurrentEntity)
        {


        }
        #endregion


        #region ASync Calls
        #region GetOptionDialog
        /// <summary>
        /// Receives either the load result or an error result. It is never handed null.
        /// </summary>
        public delegate void GetOptionsDialogCompletedDelagate(AB_ProcessRequestReturnArgs<AB_OptionTabEntity> ReturnArgs);
        public event GetOptionsDialogCompletedDelagate GetOptionsDialogCompleted;

        /// <summary>
        /// Packs the three arguments into an entity because RunWorkerAsync takes a single object.
        /// DialogWorker_DoWork unpacks it on the worker thread.
        /// </summary>
        public void GetOptionDialogAsync(string ReferenceType, int? ReferenceKey, int? UserID)
        {
            BackgroundWorker DialogWorker = new BackgroundWorker();
            DialogWorker.DoWork += new DoWorkEventHandler(DialogWorker_DoWork);
            DialogWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DialogWorker_RunWorkerCompleted);

            AB_OptionTabEntity InputEntity = new AB_OptionTabEntity
            {
                ReferenceType = ReferenceType,
                ReferenceKey = ReferenceKey,
                UserID = UserID
            };

            DialogWorker.RunWorkerAsync(InputEntity);
        }


        /// <summary>
        /// Runs on the worker thread, so the accept-changes pass and the handler hookup in
        /// GetOptionDialog also happen there.
        /// </summary>
        void DialogWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            AB_OptionTabEntity InputEntity = e.Argument as AB_OptionTabEntity;

            AB_ProcessRequestReturnArgs<AB_OptionTabEntity> ReturnArgs = GetOptionDialog(
                    InputEntity.ReferenceType,
                    InputEntity.ReferenceKey,
                    InputEntity.UserID);

            e.Result = ReturnArgs;
        }


        void DialogWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // LoadResult is null when the worker threw or when the result is not of the expected
            // type. A non-OK return code still yields a non-null LoadResult.
            AB_ProcessRequestReturnArgs<AB_OptionTabEntity> LoadResult = e.Error == null ? e.Result as AB_ProcessRequestReturnArgs<AB_OptionTabEntity> : null;
            if (GetOptionsDialogCompleted != null)
            {
                // Subscribers always get an args object. If the worker threw, it carries the
                // exception message. If the result was merely missing, it carries an empty message
                // array.
                GetOptionsDialogCompleted(LoadResult ?? AB_ProcessRequestReturnArgs<AB_OptionTabEntity>.am_CreateErrorReturnArgs(e.Error == null ? new AB_Message[0] : new[] { new AB_Message(e.Error.Message) }));
            }
            // This runs after the event, so subscribers still see the previous
            // OptionTabCollection. If ap_OutputRecords is not an ObservableCollection, the cast
            // yields null and the collection becomes null.
            if (LoadResult != null)
            {
                OptionTabCollection = LoadResult.ap_OutputRecords as ObservableCollection<AB_OptionTabEntity>;
            }
        }


        #endregion


        #region Synchronous Calls



        /// <summary>
        /// Sends the same input fields as GetOptionDialog under the "GetAllOptions" request name.
        /// It returns the raw result with no accept-changes pass and no change tracking hooked up.
        /// </summary>
        public AB_ProcessRequestReturnArgs<AB_OptionTabEntity> GetAllOptions(string ReferenceType, int? ReferenceKey, int? UserID)
        {
            AB_OptionTabEntity InputEntity = new AB_OptionTabEntity
            {
                ReferenceType = ReferenceType,
                ReferenceKey = ReferenceKey,
                UserID = UserID
            };

            AB_ProcessRequestInputArgs<AB_OptionTabEntity> InputArgs = new AB_ProcessRequestInputArgs<AB_OptionTabEntity>(
                        "GetAllOptions",
                        InputEntity);

            return am_ProcessRequest(InputArgs) as AB_ProcessRequestReturnArgs<AB_OptionTabEntity>;
        }



        /// <summary>
        /// Fetches the tab tree and prepares it for change tracking, but only when the result is
        /// non-null and its code is "OK". Other results are returned untouched.
        /// </summary>
        public AB_ProcessRequestReturnArgs<AB_OptionTabEntity> GetOptionDialog(string ReferenceType, int? ReferenceKey, int? UserID)
        {
            AB_OptionTabEntity InputEntity = new AB_OptionTabEntity
            {
                ReferenceType = ReferenceType,
                ReferenceKey = ReferenceKey,
                UserID = UserID
            };

            AB_ProcessRequestInputArgs<AB_OptionTabEntity> InputArgs = new AB_ProcessRequestInputArgs<AB_OptionTabEntity>(
                        "GetDialog",
                        InputEntity);

            var ReturnResult = am_ProcessRequest(InputArgs);
            // Two levels are walked: each tab's own options, then each group in
            // OptionGroupCollection and that group's options. Options nested deeper get no
            // handler.
            if (ReturnResult != null && ReturnResult.ap_ReturnCode == "OK")
            {
                foreach (AB_OptionTabEntity singleTab in ReturnResult.ap_OutputRecords)
                {
                    // Changes are accepted before handlers are attached, so any notifications
                    // raised by accepting them never reach option_PropertyChanged.
                    singleTab.am_AcceptChanges();
                    if (singleTab.ap_OptionCollection != null)
                    {
                        foreach (AB_OptionEntity option in singleTab.ap_OptionCollection)
                        {
                            option.am_AcceptChanges();
                            option.PropertyChanged += new PropertyChangedEventHandler(option_PropertyChanged);
                        }
                    }

                    if (singleTab.OptionGroupCollection != null)
                    {
                        foreach (AB_OptionTabEntity optionGroup in singleTab.OptionGroupCollection)
                        {
                            optionGroup.am_AcceptChanges();
                            if (optionGroup.ap_OptionCollection != null)
                            {
                                foreach (AB_OptionEntity option in optionGroup.ap_OptionCollection)
                                {
                                    option.am_AcceptChanges();
                                    option.PropertyChanged += new PropertyChangedEventHandler(option_PropertyChanged);
                                }
                            }
                        }
                    }
                }
            }
                
            // Returned whatever the return code, so callers must check ap_ReturnCode themselves.
            return ReturnResult as AB_ProcessRequestReturnArgs<AB_OptionTabEntity>;
        }



        /// <summary>
        /// Holds the options currently reported as modified. option_PropertyChanged reads and
        /// changes it, so it must be set before any tracked option raises PropertyChanged.
        /// </summary>
        public ObservableCollection<AB_OptionEntity> ModifiedEntities
        {
            get { return (ObservableCollection<AB_OptionEntity>)GetValue(ModifiedEntitiesProperty); }
            set
            {
                SetValue(ModifiedEntitiesProperty, value);
                _SetOptionTabModifiedState();
            }
        }

        public static readonly DependencyProperty ModifiedEntitiesProperty =
            DependencyProperty.Register("ModifiedEntities", typeof(ObservableCollection<AB_OptionEntity>), typeof(OptionTabViewModel),
            new PropertyMetadata(null));

        /// <summary>
        /// Maps the count to the flag. For example, a count of 3 sets true and a count of 0 sets
        /// false.
        /// </summary>
        private void _SetOptionTabModifiedState()
        {
            if (ModifiedEntities.Count > 0)
            {
                OptionTabCollectionIsModified = true;
            }
            else
            {

                OptionTabCollectionIsModified = false;


            }

        }

        /// <summary>
        /// Keeps ModifiedEntities in step with each option's ap_IsModified on every property
        /// change. Contains guards against duplicates. For example, editing an option adds it and
        /// the count goes to 1, so the flag becomes true. If the option later reports ap_IsModified
        /// false, it is removed and the count returns to 0.
        /// </summary>
        void option_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            AB_OptionEntity option = sender as AB_OptionEntity;

            if (option.ap_IsModified)
            {
                if (!ModifiedEntities.Contains(option))
                {
                    ModifiedEntities.Add(option);
                }
            }
            else if (ModifiedEntities.Contains(option)){
                ModifiedEntities.Remove(option);
            }

            // The flag is recomputed here because adding to or removing from the collection does
            // not go through the ModifiedEntities setter.
            _SetOptionTabModifiedState();
        }

        public delegate void SaveOptionsDialogCompletedDelagate(AB_ProcessRequestReturnArgs<AB_OptionTabEntity> ReturnArgs);
        public event SaveOptionsDialogCompletedDelagate SaveOptionsDialogCompleted;

        /// <summary>
        /// Copies the tab references into a new List so the worker iterates its own list rather
        /// than the bound collection. The entities themselves are shared, not copied.
        /// </summary>
        public void SaveOptionDialogAsync()
        {
            ObservableCollection<AB_OptionTabEntity> SourceCollection = OptionTabCollection;
            List<AB_OptionTabEntity> SourceList = new List<AB_OptionTabEntity>();
            foreach (AB_OptionTabEntity item in SourceCollection)
            {
                SourceList.Add(item);
            }

            BackgroundWorker DialogWorker = new BackgroundWorker();
            DialogWorker.DoWork += new DoWorkEventHandler(DialogWorker_DoWork_Save);
            DialogWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DialogWorker_RunWorkerCompleted_Save);
            DialogWorker.RunWorkerAsync(SourceList);
        }


        /// <summary>
        /// Runs SaveOptionDialog on the worker thread and passes its result to
        /// DialogWorker_RunWorkerCompleted_Save.
        /// </summary>
        void DialogWorker_DoWork_Save(object sender, DoWorkEventArgs e)
        {
            List<AB_OptionTabEntity> InputList = e.Argument as List<AB_OptionTabEntity>; ;

            AB_ProcessRequestReturnArgs<AB_OptionTabEntity> ReturnArgs = SaveOptionDialog(InputList);

            e.Result = ReturnArgs;
        }


        /// <summary>
        /// Both save and reset-to-defaults finish here. ModifiedEntities and
        /// OptionTabCollectionIsModified are left as they are.
        /// </summary>
        void DialogWorker_RunWorkerCompleted_Save(object sender, RunWorkerCompletedEventArgs e)
        {
            if (SaveOptionsDialogCompleted != null)
            {
                // If the worker threw, subscribers get error args carrying the exception message.
                // Otherwise they get the worker's result cast to the typed args.
                SaveOptionsDialogCompleted(e.Error == null ? e.Result as AB_ProcessRequestReturnArgs<AB_OptionTabEntity> : AB_ProcessRequestReturnArgs<AB_OptionTabEntity>.am_CreateErrorReturnArgs(new[] { new AB_Message(e.Error.Message) }));
            }
        }



        /// <summary>
        /// Sends every changed option in batches of at most maxRec through "SaveDialog". For
        /// example, 12 changed options flush at idx 4, 9 and 11, giving three requests of 5, 5 and
        /// 2 options. With no changed options, no request is sent and the result is "OK" with no
        /// messages.
        /// </summary>
        public AB_ProcessRequestReturnArgs<AB_OptionTabEntity> SaveOptionDialog(List<AB_OptionTabEntity> InputList)
        {

            List<AB_Message> SaveMessages = new List<AB_Message>();
            string strReturnCode = "OK";

            AB_OptionTabEntity InputEntity = new AB_OptionTabEntity();

            ObservableCollection<AB_OptionEntity> changedOptions = _GetChangedOptions(InputList);

            int i = 0;
            int maxRec = 5;
            InputEntity.ap_OptionCollection = new ObservableCollection<AB_OptionEntity>();


            for (int idx = 0; idx < changedOptions.Count; idx++)
            {
                AB_OptionEntity option = changedOptions[idx];

                InputEntity.ap_OptionCollection.Add(option);
                i += 1;

                // The second test flushes the final, partial batch. Without it, the last one to
                // four options would never be sent.
                if (i >= maxRec || idx == (changedOptions.Count - 1))
                {
                    AB_ProcessRequestInputArgs<AB_OptionTabEntity> InputArgs = new AB_ProcessRequestInputArgs<AB_OptionTabEntity>(
                               "SaveDialog",
                               InputEntity);

                    AB_ProcessRequestReturnArgs ResultArgs = am_ProcessRequest(InputArgs);

                    // A failing batch does not stop the later ones. Messages from all failed
                    // batches are collected, and the last non-OK code wins.
                    if (ResultArgs.ap_ReturnCode != "OK")
                    {
                        strReturnCode = ResultArgs.ap_ReturnCode;
                        SaveMessages.AddRange(ResultArgs.ap_Messages);
                    }
                    
                    // Starting a new collection, rather than clearing the old one, means the next
                    // batch never resends options from the batch just sent.
                    i = 0;
                    InputEntity.ap_OptionCollection = new ObservableCollection<AB_OptionEntity>();
                }
            }

            InputEntity.ap_OptionCollection = changedOptions;
            // The result carries only the combined code and messages. Its output records and
            // return-argument dictionary are empty.
            AB_ProcessRequestReturnArgs<AB_OptionTabEntity> returnArgs = new AB_ProcessRequestReturnArgs<AB_OptionTabEntity>(strReturnCode, SaveMessages, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_OptionTabEntity>());
            return returnArgs;
        }

        /// <summary>
        /// Collects options whose ap_IsModified is true from each tab's ChildEntities. Direct
        /// option children are checked, and so are the options of any child tab that has a non-null
        /// ap_OptionCollection. Only that one level of nested tabs is searched.
        /// </summary>
        private ObservableCollection<AB_OptionEntity> _GetChangedOptions(List<AB_OptionTabEntity> InputList)
        {
            ObservableCollection<AB_OptionEntity> returnValue = new ObservableCollection<AB_OptionEntity>();
            foreach (AB_OptionTabEntity option in InputList)
            {
                foreach (AB_BusinessObjectEntityBase child in option.ChildEntities)
                {
                    if (child is AB_OptionEntity)
                    {
                        AB_OptionEntity childEntity = child as AB_OptionEntity;
                        if (childEntity.ap_IsModified)
                        {
                            returnValue.Add(childEntity);
                        }
                    }
                    else if (child is AB_OptionTabEntity && (child as AB_OptionTabEntity).ap_OptionCollection != null)
                    {
                        foreach (AB_OptionEntity item in (child as AB_OptionTabEntity).ap_OptionCollection)
                        {
                            if (item.ap_IsModified)
                            {
                                returnValue.Add(item);
                            }
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Resets option values synchronously on the calling thread, then saves them through the
        /// same worker handlers as SaveOptionDialogAsync. Completion is therefore reported through
        /// SaveOptionsDialogCompleted.
        /// </summary>
        public void ResetToDefaultDialogAsync()
        {
            ObservableCollection<AB_OptionTabEntity> SourceCollection = OptionTabCollection;
            List<AB_OptionTabEntity> SourceList = new List<AB_OptionTabEntity>();
            foreach (AB_OptionTabEntity item in SourceCollection)
            {
                SourceList.Add(item);
            }

            // This must run before the save is queued. SaveOptionDialog sends only options whose
            // ap_IsModified is true when it runs.
            _RestoreDefaultValues(SourceList);

            BackgroundWorker DialogWorker = new BackgroundWorker();
            DialogWorker.DoWork += new DoWorkEventHandler(DialogWorker_DoWork_Save);
            DialogWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DialogWorker_RunWorkerCompleted_Save);
            DialogWorker.RunWorkerAsync(SourceList);
        }


        /// <summary>
        /// Calls am_SetDefaultValue on every option whose ap_IsDefault is not true. It walks the
        /// same two levels as _GetChangedOptions: direct option children of ChildEntities, and the
        /// options of child tabs.
        /// </summary>
        private void _RestoreDefaultValues(List<AB_OptionTabEntity> InputList)
        {
            ObservableCollection<AB_OptionEntity> returnValue = new ObservableCollection<AB_OptionEntity>();
            foreach (AB_OptionTabEntity option in InputList)
            {
                foreach (AB_BusinessObjectEntityBase child in option.ChildEntities)
                {
                    if (child is AB_OptionEntity)
                    {
                        AB_OptionEntity childEntity = child as AB_OptionEntity;
                        if (childEntity.ap_IsDefault != true)
                        {
                            childEntity.am_SetDefaultValue();
                        }
                    }
                    else if (child is AB_OptionTabEntity && (child as AB_OptionTabEntity).ap_OptionCollection != null)
                    {
                        foreach (AB_OptionEntity item in (child as AB_OptionTabEntity).ap_OptionCollection)
                        {
                            if (item.ap_IsDefault != true)
                            {
                                item.am_SetDefaultValue();
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
