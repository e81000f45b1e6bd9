/*
 * Connects a concrete business-entity type T to the visual-state pipeline. The provider calls the
 * explicit AB_IVisualStateManager methods with untyped entities. Those methods set the
 * DELETE/RESTORE/PERMDELETE command states where relevant, fill the init args, cast to T and
 * forward to empty virtual hooks that subclasses override. Two dependency properties carry the
 * default enabled and read-only state for the detail section. Once the direct-connected business
 * component exists, its async completion events are subscribed, but only if it implements the
 * typed controller for this T. The file also holds the argument carriers, the AB_Command data
 * container and the interface the provider drives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.NORSAVAN.ViewModel
{
    /// <summary>
    /// Defines the strongly-typed ViewModel.
    /// </summary>
    /// <typeparam name="T"> The strongly-typed class used as DataContext.</typeparam>
    public partial class AB_ViewModel<T> : AB_ViewModel, AB_IVisualStateManager where T : AB_BusinessObjectEntityBase
    {
        #region Constructor
        public AB_ViewModel() { }
        #endregion


        #region DetailDefaultIsEnabled

        /// <summary>
        /// This is the desired effective IsEnabled value to be applied on the Detail section of the Provider's Default Compponent (initially controlled by the Provider's Setup based on the presence or absence of certain role access right keys). Set this property (extensively) in a Detail override context to signal back to the Provider to make further customizations to the IsEnabled properties of the elements of the Detail command bar. 
        /// </summary>
        public bool ap_DetailDefaultIsEnabled
        {
            // Stored in the dependency property registered below, so it reads true until something
            // sets it and it can take part in WPF binding; the cast relies on the property being
            // registered as bool.
            get { return (bool)GetValue(ap_DetailDefaultIsEnabledProperty); }
            set { SetValue(ap_DetailDefaultIsEnabledProperty, value); }
        }

        // Using a DependencyProperty as the backing store for DetailDefaultIsEnabled.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_DetailDefaultIsEnabledProperty =
            DependencyProperty.Register("ap_DetailDefaultIsEnabled", typeof(bool), typeof(AB_ViewModel<T>), new PropertyMetadata(true));

        #endregion

        #region DetailDefaultIsReadOnly 

        /// <summary>
        /// This is the desired effective IsReadOnly value to be applied on the Detail section of the Provider's Default Compponent (initially controlled by the Provider's Setup based on the command invoked to start the Provider (i.e. Display or Open)). Set this property (extensively) in a Detail override context to signal back to the Provider to make further customizations to the IsReadOnly properties of the elements of the Detail command bar.
        /// </summary>
        public bool ap_DetailDefaultIsReadOnly
        {
            // Backed by a dependency property whose metadata default is false, so detail starts
            // editable unless set otherwise.
            get { return (bool)GetValue(ap_DetailDefaultIsReadOnlyProperty); }
            set { SetValue(ap_DetailDefaultIsReadOnlyProperty, value); }
        }

        // Using a DependencyProperty as the backing store for DetailDefaultIsReadOnly.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_DetailDefaultIsReadOnlyProperty =
            DependencyProperty.Register("ap_DetailDefaultIsReadOnly", typeof(bool), typeof(AB_ViewModel<T>), new PropertyMetadata(false));

        #endregion

        /// <summary>
        /// Records the closed generic argument as the entity type, so code working with the
        /// non-generic AB_ViewModel can learn which entity this view model handles.
        /// </summary>
        internal override void am_SetEntityType()
        {
            this.ap_EntityType = typeof(T);
        }

        /// <summary>
        /// Called after the setup of the Direct Connected business component is complete. Lets the developer subscribe to business component events.
        /// </summary>
        internal override void am_OnDirectConnectBpCreated()
        {
            // The base setup runs before any handlers are attached; the type test that follows
            // means a component that is not an AB_IViewModelController of this same T gets no
            // subscriptions at all.
            base.am_OnDirectConnectBpCreated();

            // on the ViewModel set up the code to handle async functions
            if (ap_BPObject is AB_IViewModelController<T>)
            {
                // Each of the nine async completion events is wired with +=, so every run of this
                // method on the same controller adds one more handler per event.
                AB_IViewModelController<T> modCtlr = (AB_IViewModelController<T>)ap_BPObject;
                modCtlr.ae_FetchAsyncCompleted += new EventHandler<AB_FetchCompletedEventArgs>(viewModCtlr_ae_FetchAsyncCompleted);
                modCtlr.ae_GetMessageAsyncCompleted += new EventHandler<AB_GetMessageCompletedEventArgs>(viewModCtlr_ae_GetMessageAsyncCompleted);
                modCtlr.ae_GetTitleAsyncCompleted += new EventHandler<AB_GetTitleCompletedEventArgs>(viewModCtlr_ae_GetTitleAsyncCompleted);
                modCtlr.ae_InsertAsyncCompleted += new EventHandler<AB_InsertCompletedEventArgs>(viewModCtlr_ae_InsertAsyncCompleted);
                modCtlr.ae_PermDeleteAsyncCompleted += new EventHandler<AB_PermDeleteCompletedEventArgs>(viewModCtlr_ae_PermDeleteAsyncCompleted);
                modCtlr.ae_SoftDeleteAsyncCompleted += new EventHandler<AB_SoftDeleteCompletedEventArgs>(viewModCtlr_ae_SoftDeleteAsyncCompleted);
                modCtlr.ae_ProcessRequestAsyncCompleted += new EventHandler<AB_ProcessRequestEventArgs>(viewModCtlr_ae_ProcessRequestAsyncCompleted);
                modCtlr.ae_SelectAsyncCompleted += new EventHandler<AB_SelectCompletedEventArgs>(viewModCtlr_ae_SelectAsyncCompleted);
                modCtlr.ae_UpdateAsyncCompleted += new EventHandler<AB_UpdateCompletedEventArgs>(viewModCtlr_ae_UpdateAsyncCompleted);
            }
        }

        /// <summary>
        /// Derives delete-related command states from the entity's delete-flag audit stamp. It
        /// returns with no change for a null entity or one without a DeletedFlag property. For each
        /// AB_DeleteFlag attribute that has a DeletedValue, it compares the entity's flag value to
        /// that value; with several such attributes, the states set by the last one remain.
        /// </summary>
        internal virtual void am_SetCommandStateForDeleteFlag(AB_BusinessObjectEntityBase CurrentDataContext)
        {
            if (CurrentDataContext == null) return;
            if (CurrentDataContext.ap_EntityInfo.ap_AuditStamps.ap_DeletedFlag == null) return;
            var deleteFlagAttributes = CurrentDataContext.ap_EntityInfo.ap_AttributesForProperties[CurrentDataContext.ap_EntityInfo.ap_AuditStamps.ap_DeletedFlag.Name];
            foreach (AB_DeleteFlag deleteFlag in deleteFlagAttributes.OfType<AB_DeleteFlag>().Select(attrib => attrib))
            {
                // Attributes that define no deleted value cannot decide the state and are skipped.
                if (deleteFlag.ap_DeletedValue == null) continue;
                {
                    // Reads the flag from the current entity each time, so the states follow the
                    // record as it is now.
                    var value = CurrentDataContext.ap_EntityInfo.ap_AuditStamps.ap_DeletedFlag.GetValue(CurrentDataContext, null);
                    // A live record: for example, with DeletedValue true and a flag value of
                    // false, DELETE gets (true,false,true) while RESTORE and PERMDELETE get
                    // (false,false,false).
                    if (value != null && !value.Equals(deleteFlag.ap_DeletedValue))
                    {
                        am_SetCommandState(new AB_CommandState("RESTORE", false, false, false));
                        am_SetCommandState(new AB_CommandState("PERMDELETE", false, false, false));
                        am_SetCommandState(new AB_CommandState("DELETE", true, false, true));
                    }
                    else
                    {
                        // Reached when the flag equals the deleted value and also when it is null,
                        // so a record whose flag is null is treated like a deleted one.
                        am_SetCommandState(new AB_CommandState("RESTORE", true, false, true));
                        am_SetCommandState(new AB_CommandState("PERMDELETE", true, false, true));
                        am_SetCommandState(new AB_CommandState("DELETE", false, false, false));
                    }
                }
            }
        }

        #region Call setting visual states

        /// <summary>
        /// Prepares rows for an editable grid. Rows loaded from the database become Update and all
        /// others NewRecord, and each row then accepts its changes so the grid starts with no
        /// pending edits.
        /// </summary>
        void AB_IVisualStateManager.am_CallSetUpVisualModelForEditableGrid(AB_VisualModelMultipleRecordInitArgs InputArgs)
        {
            // First accept the changesfor all records and set the Record Mode.
            foreach (AB_BusinessObjectEntityBase entity in InputArgs.ap_Records)
            {
                if (entity.ap_IsFromDB)
                    entity.ap_RecordMode = AB_RecordMode.Update;
                else
                    entity.ap_RecordMode = AB_RecordMode.NewRecord;
                // Accepting changes happens after the mode is set, so the mode assignment itself
                // does not count as a pending change.
                entity.am_AcceptChanges();
            }

            // Cast is lazy; a record that is not a T throws InvalidCastException when the
            // ObservableCollection constructor enumerates it on the next line.
            IEnumerable<T> items = InputArgs.ap_Records.Cast<T>();
            ObservableCollection<T> oc = new ObservableCollection<T>(items);
            am_SetUpVisualModelForEditableGrid(InputArgs, oc);
        }

        /// <summary>
        /// Delete-flag states are set before the content hook runs, so an override can still change
        /// them; a focused item that is not a T, or is null, reaches the hook as null.
        /// </summary>
        void AB_IVisualStateManager.am_CallSetUpVisualModelForSelection(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_BusinessObjectEntityBase FocusedItem)
        {
            am_SetCommandStateForDeleteFlag(FocusedItem);
            am_SetUpVisualModelForContent(InputArgs, CurrentSelectedItems, FocusedItem as T);
        }

        /// <summary>
        /// CurrentDataContext is dereferenced here before any null check, so callers must pass a
        /// non-null entity; the property models are copied into the args so the detail hook can
        /// adjust per-property state.
        /// </summary>
        void AB_IVisualStateManager.am_CallSetUpVisualModelForFetch(AB_VisualModelInitArgs InputArgs, AB_BusinessObjectEntityBase CurrentDataContext)
        {
            InputArgs.ap_PropertyModelDictionary = CurrentDataContext.ap_PropertyDataModels;
            am_SetCommandStateForDeleteFlag(CurrentDataContext);
            am_SetUpVisualModelForDetail(InputArgs, CurrentDataContext as T);
        }

        /// <summary>
        /// Gives the property-changed hook the same property model dictionary as the fetch path,
        /// taken from the entity that changed.
        /// </summary>
        void AB_IVisualStateManager.am_CallCurrentEntityPropertyChanged(AB_VisualModelInitArgs InitArgs, string PropertyName, AB_BusinessObjectEntityBase CurrentEntity)
        {
            InitArgs.ap_PropertyModelDictionary = CurrentEntity.ap_PropertyDataModels;
            am_OnCurrentEntityPropertyChanged(InitArgs, PropertyName, CurrentEntity as T);
        }

        /// <summary>
        /// Empty default hooks; a subclass overrides only the ones it needs, and each receives its
        /// entity already cast to T.
        /// </summary>
        public virtual void am_SetUpVisualModelForEditableGrid(AB_VisualModelMultipleRecordInitArgs InputArgs, ObservableCollection<T> RecordsToBeLoaded)
        {
        }

        protected virtual void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, T CurrentEntity)
        {
        }

        public virtual void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, T CurrentDataContext)
        {
        }

        public virtual void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, T FocusedItem)
        {
        }

        #endregion

        #region AB_IVisualStateManager Members

        void AB_IVisualStateManager.am_SignalNewDataContext(AB_BusinessObjectEntityBase NewDataContext)
        {
            // The event is raised only when it has subscribers, and the sender is this view model.
            if (ae_ProviderHasNewDataContext != null) ae_ProviderHasNewDataContext(this, new AB_ProviderDataContextChangedEventArgs(NewDataContext));
        }
        
        public event EventHandler<AB_ProviderDataContextChangedEventArgs> ae_ProviderHasNewDataContext;

        void AB_IVisualStateManager.am_SignalProviderDisposing()
        {
            // Lets listeners release their own resources when the provider goes away.
            if (ae_ProviderDisposing != null) ae_ProviderDisposing(this, new EventArgs());
        }
        
        public event EventHandler ae_ProviderDisposing;

        #endregion
    }

    /// <summary>
    /// Carries the context for one visual-model setup call. ap_PropertyModelDictionary has an
    /// internal setter and is filled by the explicit interface methods above, so outside code only
    /// reads it.
    /// </summary>
    public class AB_VisualModelInitArgs
    {
        public AB_Command ap_Command { get; set; }
        public List<AB_KeyValueHolder> ap_ParentKeys { get; set; }
        public IList ap_CommandBars { get; set; }
        public AB_ComponentRole ap_ComponentRole { get; set; }
        public AB_ComponentLocation ap_ComponentLocation { get; set; }
        public AB_RecordMode ap_Mode { get; set; }
        public Dictionary<string, AB_PropertyModel> ap_PropertyModelDictionary { get; internal set; }

        public AB_SelectionState ap_SelectionState { get; set; }

        public AB_ModuleExplorerViewEntity ap_CurrentView { get; set; }

        public bool ap_IsStateless { get; set; }

        /// <summary>
        /// Command, parent keys and current view are not set here and stay null until assigned.
        /// </summary>
        public AB_VisualModelInitArgs(AB_ComponentRole ComponentRole, AB_ComponentLocation ComponentLocation, AB_RecordMode Mode, IList CommandBars)
        {
            ap_Mode = Mode;
            ap_ComponentLocation = ComponentLocation;
            ap_ComponentRole = ComponentRole;
            ap_CommandBars = CommandBars;
        }
        /// <summary>
        /// Chains to the four-argument constructor and then adds the selection state.
        /// </summary>
        public AB_VisualModelInitArgs(AB_ComponentRole ComponentRole, AB_ComponentLocation ComponentLocation, AB_RecordMode Mode, IList CommandBars, AB_SelectionState SelectionState) : this(ComponentRole, ComponentLocation, Mode, CommandBars) { ap_SelectionState = SelectionState; }
    }

    /// <summary>
    /// Input for editable-grid setup; every entry in ap_Records must be an
    /// AB_BusinessObjectEntityBase for the mode loop and a T for the later cast.
    /// </summary>
    public class AB_VisualModelMultipleRecordInitArgs
    {
        public AB_ModuleExplorerViewEntity ap_View { get; set; }
        public IList ap_Records { get; set; }
        public IList ap_CommandBars { get; set; }
        public AB_ComponentRole ap_ComponentRole { get; set; }
        public AB_ComponentLocation ap_ComponentLocation { get; set; }

    }

    public class AB_ProviderDataContextChangedEventArgs : EventArgs
    {
        public AB_BusinessObjectEntityBase ap_NewDataContextEntity { get; set; }
        /// <summary>
        /// Construction is limited to this assembly, where am_SignalNewDataContext builds these
        /// args.
        /// </summary>
        internal AB_ProviderDataContextChangedEventArgs() { }
        internal AB_ProviderDataContextChangedEventArgs(AB_BusinessObjectEntityBase NewDataContextEntity)
        {
            ap_NewDataContextEntity = NewDataContextEntity;
        }
    }
    /// <summary>
    /// This class acts as the NORSAVAN MVVM's command which follows in all internal NORSAVAN MVVM processing. This class acts the data-container for input, output, and data during the command invocation. 
    /// </summary>
	public class AB_Command
	{
		/// <summary>
		/// Each of these static properties returns a new instance on every read, so a caller can
		/// set parameters on its copy without affecting any other caller.
		/// </summary>
		public static AB_Command DisplayWithoutFetchCommand
		{ get { return new AB_Command("DISPLAYWITHOUTFETCH", "Display Without Fetch"); } }

		public static AB_Command OpenWithoutFetchCommand
		{ get { return new AB_Command("OPENWITHOUTFETCH", "Open Without Fetch"); } }

        public static AB_Command OpenWithoutFetchModalCommand
        { get { return new AB_Command("OPENWITHOUTFETCH_MODAL", "Open Without Fetch Modal"); } }

		public static AB_Command NewCommand
		{ get { return new AB_Command("NEW", "New"); } }

		public static AB_Command DeleteComand
		{ get { return new AB_Command("DELETE", "Delete"); } }

		/// <summary>
		/// Shares the description "Delete" with DeleteComand, so only the ID tells the two commands
		/// apart.
		/// </summary>
		public static AB_Command PermDeleteComand
		{ get { return new AB_Command("PERMDELETE", "Delete"); } }

        public static AB_Command NewModalCommand
        { get { return new AB_Command("NEW_MODAL", "New"); } }

		public static AB_Command SaveCommand
		{ get { return new AB_Command("SAVE", "Save"); } }

		public static AB_Command DisplayCommand
		{ get { return new AB_Command("DISPLAY", "Read-only Open"); } }

		public static AB_Command OpenCommand
		{
			get
			{
				var retObj = new AB_Command("OPEN", "Open");
				return retObj;
			}
		}

        public static AB_Command OpenModalCommand
		{ get { return new AB_Command("OPEN_MODAL", "Open"); } }

		public static AB_Command RefreshCommand
		{ get { return new AB_Command("REFRESH", "Refresh"); } }


		/// <summary>
		/// The parent keys travel in ap_InputParam through the three-argument constructor, not in a
		/// dedicated property.
		/// </summary>
		public static AB_Command NewForCommand(List<AB_KeyValueHolder> ParentKeys)
		{
			return new AB_Command("NEWFOR", "New", ParentKeys);
		}


        public static AB_Command NewForModalCommand(List<AB_KeyValueHolder> ParentKeys)
        {
            return new AB_Command("NEWFOR_MODAL", "New", ParentKeys);
        }

        public static AB_Command DisplayModalCommand
        { get { return new AB_Command("DISPLAY_MODAL", "Read-only Open"); } }

        public AB_Command(string CommandID, string CommandDescription)
        {
            this.ap_CommandID = CommandID;
            this.ap_CommandDescription = CommandDescription;
        }

        public AB_Command(string CommandID)
        {
            this.ap_CommandID = CommandID;
        }

        /// <summary>
        /// ID and description are copied from the element's Command, and the element is also kept
        /// for the description fallback below; a null element throws on the first line.
        /// </summary>
        public AB_Command(AB_CommandBarElementEntity CommandBarElement)
        {
            this.ap_CommandID = CommandBarElement.Command.CommandID;
            this.ap_CommandDescription = CommandBarElement.Command.CommandDescription;
            ap_CommandBarElement = CommandBarElement;
        }

        public AB_Command(AB_CommandBarElementEntity CommandBarElement, object CommandParam) : this(CommandBarElement)
        {
            this.ap_InputParam = CommandParam;
        }

        /// <summary>
        /// Builds on the ID/description constructor and then attaches the input parameter.
        /// </summary>
        public AB_Command(string CommandID, string CommandDescription, object CommandParam) : this(CommandID, CommandDescription)
        {
            this.ap_InputParam = CommandParam;
        }

        public string ap_CommandID { get; set; }

        public object ap_InputParam { get; set; }

        public object ap_ReturnParam { get; set; }

        public object ap_MiscellaneousParam { get; set; }

        public int ap_NewDetailNum { get; set; }

        private string _CommandDescription;

        /// <summary>
        /// Returns the stored description when it is non-empty, otherwise the bound element's
        /// description, otherwise an empty string. For example, new AB_Command("SAVE") with no
        /// element yields "".
        /// </summary>
        public string ap_CommandDescription
        {
            get
            {
                if (string.IsNullOrEmpty(_CommandDescription))
                {
                    if (ap_CommandBarElement != null)
                        return ap_CommandBarElement.Command.CommandDescription;
                    else
                        return "";
                }
                else
                    return _CommandDescription;
            }
            set
            {
                _CommandDescription = value;
            }
        }

        public AB_CommandBarElementEntity ap_CommandBarElement { get; set; }
        public AB_ModuleExplorerViewEntity ap_View { get; set; }
    }

    /// <summary>
    /// Contract the provider uses to drive a view model: setup calls for selection, fetch and
    /// editable grid, before and after hooks around detail and content commands, and signals for a
    /// new data context, for disposal and for requested command-state changes.
    /// </summary>
    public interface AB_IVisualStateManager
    {
        void am_CallSetUpVisualModelForSelection(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_BusinessObjectEntityBase FocusedItem);

        void am_CallSetUpVisualModelForFetch(AB_VisualModelInitArgs InputArgs, AB_BusinessObjectEntityBase CurrentDataContext);

        void am_CallSetUpVisualModelForEditableGrid(AB_VisualModelMultipleRecordInitArgs InputArgs);

        void am_BeforeProcessCommandForDetail(AB_Command Command, RoutedEventArgs e);

        void am_AfterProcessCommandForDetail(AB_Command Command, RoutedEventArgs e);

        void am_BeforeProcessCommandForContent(AB_Command Command, RoutedEventArgs e);

        void am_AfterProcessCommandForContent(AB_Command Command, RoutedEventArgs e);

        void am_SignalNewDataContext(AB_BusinessObjectEntityBase NewDataContext);
        event EventHandler<AB_ProviderDataContextChangedEventArgs> ae_ProviderHasNewDataContext;

        void am_SignalProviderDisposing();
        event EventHandler ae_ProviderDisposing;

        void am_CallCurrentEntityPropertyChanged(AB_VisualModelInitArgs InitArgs, string PropertyName, AB_BusinessObjectEntityBase CurrentEntity);

        event EventHandler<AB_ChangeCommandStateRequestEventArgs> ae_RequestCommandStateChange;
    }
}
