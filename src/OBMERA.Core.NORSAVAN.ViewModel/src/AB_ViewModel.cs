using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Description;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;
using System.ServiceModel.Configuration;
using System.Windows.Input;
using System.Collections.ObjectModel;

namespace OBMERA.Core.NORSAVAN.ViewModel
{
    public partial class AB_ViewModel : DependencyObject , IDisposable, INotifyPropertyChanged
    {
        private Type _BPType;
        private AB_SelectInputArgs _SelectInputArgs;
        private bool _AsyncCallInProgress;
        private int _MaxCount;
        private int _RecordsSoFar;
        private bool _SubBrowserSearchInProgress;
        private bool _SubSearchMoreRecords;
        private bool _SubSearchIsBackwards;
        private AB_SelectInputArgs _InitialSearchInputArgs;
        private int? _MaxNumberOfRecordsToGetFromServer;
        public AB_ModuleEntity ap_ModuleEntity { get; set; }

        #region Static Methods

        /// <summary>
        /// This method takes the type of the entity and returns an instance of an AB_VisualStateManager
        /// for that entity
        /// </summary>
        /// <param name="EntityType"></param>
        /// <returns></returns>
        public static AB_IVisualStateManager am_CreateGenericStateController(Type EntityType)
        {
            Type GenericType = typeof(AB_ViewModel<>).MakeGenericType(EntityType);
            return Activator.CreateInstance(GenericType) as AB_IVisualStateManager;
        }

        #endregion Static Methods

        #region Protected Methods

        protected void am_SetMultiplePropertyModelsState(bool IsVisible, bool IsEnabled, bool IsReadOnly, params AB_PropertyModel[] PropertyModels)
        {
            foreach (AB_PropertyModel VariablePropertyModel in PropertyModels)
            {
                VariablePropertyModel.ap_IsVisible = IsVisible;
                VariablePropertyModel.ap_IsEnabled = IsEnabled;
                VariablePropertyModel.ap_IsReadOnly = IsReadOnly;
            }
        }

        /// <summary>
        /// This method will raise an event to notify the viewmodel that 
        /// the state of the command object needs to be change.
        /// To the Command State State provided as a parameter
        /// </summary>
        /// <param name="State"></param>
        /// 
        public event EventHandler<AB_ChangeCommandStateRequestEventArgs> ae_RequestCommandStateChange;
        protected void am_SetCommandState(AB_CommandState State)
        {

            if (this.ae_RequestCommandStateChange != null)
            {
                this.ae_RequestCommandStateChange(this, new AB_ChangeCommandStateRequestEventArgs(State));
            }
        }

        /// <summary>
        /// This method will be called by each command to configure
        /// the appearance of the detail region or perform any activities
        /// relevant in a subclass.
        /// </summary>
        public virtual void am_BeforeProcessCommandForDetail(AB_Command Command , RoutedEventArgs e)
        {

        }

        /// <summary>
        /// This method will be called by the commands to configure the appearance
        /// of the detail form or carry out any other task after the command
        /// has been processed on the view model.
        /// </summary>
        public virtual void am_AfterProcessCommandForDetail(AB_Command Command, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// This method will be called by each command to configure
        /// the appearance of the content region or perform any activities
        /// relevant in a subclass.
        /// </summary>
        public virtual void am_BeforeProcessCommandForContent(AB_Command Command, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// This method will be called by the commands to configure the appearance
        /// of the content form or carry out any other task after the command
        /// has been processed on the view model.
        /// </summary>
        public virtual void am_AfterProcessCommandForContent(AB_Command Command, RoutedEventArgs e)
        {

        }

        #endregion Protected Methods

        #region Protected Properties

        /// <summary>
        /// Indicates whether this base class (AB_ViewModel) should
        /// handle the initialization of the BP object. By default 
        /// this is true.
        /// 
        /// If this value is false, the viewmodel subclasses will 
        /// have to handle various aspects of initialization, such
        /// as setting the BP Object, BPType and other relevant
        /// properties.
        /// </summary>
        protected bool ap_AllowBaseClassToManageBP
        {

            get
            {
                return _AllowBaseClassToManageBP;
            }

            set
            {
                _AllowBaseClassToManageBP = value;
            }
        }

        /// <summary>
        /// This is the type of entity that this viewmodel will work with
        /// </summary>
        public Type ap_EntityType { get; set; }

        /// <summary>
        /// This is the BPObject associated with the viewmodel
        /// </summary>
        protected object ap_BPObject { get; set; }

        /// <summary>
        ///  This is the full name of the type of BP that you would use
        /// to call the business process service.  we need this name in order to 
        /// create instances of our BP.  Do not include the Assembly name in this
        /// property
        /// </summary>
        protected string ap_RemoteBPTypeFullName { get; set; }

        /// <summary>
        /// This is the type of the BP as created by deriving from the
        /// ServiceClient class.  You will have to set this property if you
        /// want the AB_ViewModel base class to create the BP.  All you will
        /// have to do is set this property.
        /// </summary>
        protected Type ap_RemoteBPType { get; set; }

        /// <summary>
        /// This is the name that would be used to create the endpoint address
        /// </summary>
        protected string ap_RemoteBPServiceName { get; set; }

        /// <summary>
        /// This is the direct connect BPType
        /// </summary>
        protected Type ap_DirectBPType { get; set; }

        /// <summary>
        /// This indicates whether or not the BP is in fact a service.  
        /// ConnectionType System Metadata dictates the BP as well as DataAccess
        /// mechanism.  Or connection type could be set explicitly in the ViewModel, 
        /// which would override the default setting, if any, stored in the Data Controller classes.
        /// You can override it in the viewModel.
        /// </summary>
        protected virtual bool ap_BPIsService
        {
            get
            {
                if (ap_BpConnectionType == AB_ConnectionType.Service) return true;
                return false;
            }
        }

        protected virtual AB_ConnectionType ap_BpConnectionType
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(ap_BPServiceOverrideKey))
                    return AB_DataPropertyController.am_GetBPConnectionTypeByKey(ap_BPServiceOverrideKey);

                // else return the default
                return AB_DataPropertyController.ap_SystemBpConnectionType;
            }
        }
        protected virtual Binding ap_BpBinding
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(ap_BPServiceOverrideKey))
                    return AB_DataPropertyController.am_GetBPBindingByKey(ap_BPServiceOverrideKey);

                return AB_DataPropertyController.ap_SystemBpBinding;
            }
        }
        protected virtual string ap_BpServiceAddress
        {
            get
            {
                string bpAddress = "";
                if (!string.IsNullOrEmpty(this.ap_BPServiceOverrideKey) )
                {
                    bpAddress = AB_DataPropertyController.am_GetBPAddressByKey(this.ap_BPServiceOverrideKey);
                }

                if (string.IsNullOrEmpty(bpAddress))
                {
                    bpAddress = AB_DataPropertyController.ap_SystemBPAddress;
                }

                return bpAddress;
            }
        }

        /// <summary>
        /// This event is raised when the select method has completed executeing
        /// </summary>
        public event EventHandler<AB_InsertCompletedEventArgs> ae_InsertAsyncCompleted;
        public event EventHandler<AB_BatchInsertCompletedEventArgs> ae_BatchInsertAsyncCompleted;
        public event EventHandler<AB_FetchCompletedEventArgs> ae_FetchAsyncCompleted;
        public event EventHandler<AB_UpdateCompletedEventArgs> ae_UpdateAsyncCompleted;
        public event EventHandler<AB_BatchUpdateCompletedEventArgs> ae_BatchUpdateAsyncCompleted;
        public event EventHandler<AB_PermDeleteCompletedEventArgs> ae_DeleteAsyncCompleted;
        public event EventHandler<AB_BatchPermDeleteCompletedEventArgs> ae_BatchDeleteAsyncCompleted;
        public event EventHandler<AB_SoftDeleteCompletedEventArgs> ae_SoftDeleteAsyncCompleted;
        public event EventHandler<AB_BatchSoftDeleteCompletedEventArgs> ae_BatchSoftDeleteAsyncCompleted;
        public event EventHandler<AB_RestoreSoftDeleteCompletedEventArgs> ae_RestoreSoftDeleteAsyncCompleted;
        public event EventHandler<AB_BatchRestoreSoftDeleteCompletedEventArgs> ae_BatchRestoreSoftDeleteAsyncCompleted;
        public event EventHandler<AB_ProcessRequestEventArgs> ae_ProcessRequestAsyncCompleted;

        public delegate void ad_SelectColumnsAsyncCompleted(object Entities);
        public event ad_SelectColumnsAsyncCompleted ae_SelectColumnsAsyncCompleted;


        public delegate void ad_SelectCompletedDelegate(IList EntityRecords, AB_SelectReturnArgs SelectReturnArgs);
        public event ad_SelectCompletedDelegate ae_SelectAsyncCompleted;
        public delegate void ad_GetTitleCompletedDelegate(AB_GetTitleReturnArgs ReturnArgs);
        public event ad_GetTitleCompletedDelegate ae_GetTitleAsyncCompleted;

        #region GetOperationIdentifier
        /// <summary>
        /// This counter is used in operation identification
        /// </summary>
        private long _OperationIdentifier = 0;
        private string _GetOperationIdentifier()
        {
            _OperationIdentifier++;
            return _OperationIdentifier.ToString();
        }
        #endregion GetOperationIdentifier

        /// <summary>
        /// This method uses reflection to get the Result of the AsyncCompleted
        /// event in the passed argument.  If anything goes wrong it returns null.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private object _GetResultObject(AsyncCompletedEventArgs e)
        {

            try
            {
                // if this succeeds the value will be returned from GetValue
                return e.GetType().GetProperty("Result").GetValue(e, null);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// You can set this property to dynamically determine which 
        /// event handler should be wired up to the AsyncCompleted
        /// event of the BP.
        /// 
        /// This can be extremely useful if you call the view model from within 
        /// a UI Process and the UI Process interogates your command in 
        /// order to determine whether it should fire its own event or allow
        /// the viewmodel to handle the event.
        /// </summary>
        protected Type ap_SelectCompletedEventDelegate { get; set; }

        /// <summary>
        /// Key used to look up an overriding BP connection type, binding and address.
        /// </summary>
        public string ap_BPServiceOverrideKey { get; set; }
        #endregion Protected Properties

        #region Public Methods

        /// <summary>
        /// This method will perform a select operation synchronously
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public virtual AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {


            AB_SelectReturnArgs ReturnArgs = null;
            string MessageForUi = string.Empty;
            try
            {
                AB_Query TemporaryQuery = InputArgs.ap_Query;
                if (InputArgs.ap_Query != null)
                {
                    InputArgs.ap_Query = InputArgs.ap_Query.am_Copy();
                }

                // assign token and password
                this.am_TrySetUserPasswordToken(InputArgs);

                ReturnArgs = am_CallMethod("am_Select", new List<object>() { InputArgs }, true) as AB_SelectReturnArgs;
                
                InputArgs.ap_Query = TemporaryQuery;
            }

            catch (Exception ex)
            {
                // <start id = "ErrorHandling" />
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown" ,
                    AB_LogLevel.Critical, "am_Select", ex.ToString());

                MessageForUi = ex.Message;
                // <end id = "ErrorHandling" />
            }
            
            if (ReturnArgs == null)
            {
                // <start id = "LocalErrorHandling"/>
                ReturnArgs = new AB_SelectReturnArgs(0, "ER", false, false, "ER");
                ReturnArgs.ap_Messages = new List<AB_Message>() 
                {
                    new AB_Message(string.Format("Error Occurred while calling service. {0}", MessageForUi))
                };
                return ReturnArgs;
                // <end id ="LocalErrorHandling"/>
            }

            if (ReturnArgs == null)
            {
                ReturnArgs = new AB_SelectReturnArgs {ap_ReturnCode ="ER"};
            }

            // <start id ="PerformTimeZoneOffsets">
            if (ReturnArgs.ap_OutputRecords != null && ReturnArgs.ap_OutputRecords.Count > 0)
            {
                // perform time zone offsets and make sure that our abstract entities
                // as well as all their properties are ModifiedTrackingEnabled;
                // perform time zone offsetting
                AB_BaseHelperMethods.am_PerformTimeZoneOffset(ReturnArgs.ap_OutputRecords);
                AB_BaseHelperMethods.am_ResetEntityIsModifiedFlag(ReturnArgs.ap_OutputRecords);
            }
            // <end id ="PerformTimeZoneOffsets">
            return ReturnArgs;
        }

        private void _SelectAsyncBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = this.am_Select(e.Argument as AB_SelectInputArgs);
        }

        private void _SelectAsyncBackgroundWorker_WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.am_SelectAsyncCompleted(this, e);
        }

        /// <summary>
        /// This method takes a select input args object and calls the asynchronous
        /// method on the remote select method
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public virtual void am_SelectAsync(AB_SelectInputArgs InputArgs)
        {
            // <start id ="searchinprogress" />
            if (_AsyncCallInProgress && _SubSearch)
            // <end id ="searchinprogress" />
            {
                // <start id ="AlreadyInAsyncCall" />
                AB_DataPropertyController.am_ReportError("AB_ViewModel", "am_SelectAsync",
                    "Each Business Process instance can only support one Async Call at a time");
                return;
                // <end id ="AlreadyInAsyncCall" />
            }

            // <start id ="proceedwithsearch" />
            _InitialSearchInputArgs = AB_SelectInputArgs.am_CreateGenericSelectInputArgs(InputArgs.ap_View, InputArgs.ap_Method,
                    InputArgs.ap_InputEntity, InputArgs.ap_MaxCount, InputArgs.ap_Filter,InputArgs.ap_ModuleNumber,InputArgs.ap_ApplicationNumber);

            _InitialSearchInputArgs.ap_Category = InputArgs.ap_Category;
            _InitialSearchInputArgs.ap_MiscellaneousInput = InputArgs.ap_MiscellaneousInput;

            // <start id ="miscinput" />
            Dictionary<string,string> inputParams = InputArgs.ap_MiscellaneousInputParameters;
            if (inputParams != null)
                _InitialSearchInputArgs.ap_MiscellaneousInputParameters = 
                    new Dictionary<string,string>(inputParams);
            // <end id ="miscinput" />

            // <start id="CheckForNullQuery" />
            if (InputArgs.ap_Query == null)
            {
                InputArgs.ap_Query = InputArgs.ap_InputEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.AllPrimaryKeys);
            }
            // <end id="CheckForNullQuery" />


            _InitialSearchInputArgs.ap_Query = InputArgs.ap_Query.am_Copy();


            _AsyncCallInProgress = true;
            _SelectAsync(InputArgs);
            // <end id = "proceedwithsearch" />
        }

        /// <summary>
        /// This method will stop any async call in progress
        /// </summary>
        public virtual void am_StopASync()
        {
            if (_AsyncCallInProgress)
            {
                _AsyncSelectCancelled = true;
                _AsyncCallInProgress = false;
                _SubBrowserSearchInProgress = false;
            }
        }

        /// <summary>
        /// This is the method that actually invokes the select method
        /// 
        /// This method assumes that the SelectInputArgs param is not null and
        /// that its Role and Method properties are properly set.
        /// </summary>
        /// <param name="InputArgs"></param>
        private void _SelectAsync(AB_SelectInputArgs InputArgs)
        {
            // <start id ="SelectAsync Method Header" />
            try
            {

                if (InputArgs.ap_RecordsPerRequest.HasValue) this.ap_MaxNumRecordsToGetFromServer = InputArgs.ap_RecordsPerRequest.Value;



                _SelectInputArgs = InputArgs;
                if (_SubSearch == false && InputArgs.ap_MaxCount > ap_MaxNumRecordsToGetFromServer)
                {
                    // this is the initialization code

                    _RecordsSoFar = 0;
                    _MaxCount = InputArgs.ap_MaxCount;
                    InputArgs.ap_MaxCount = ap_MaxNumRecordsToGetFromServer;

                    _SubSearch = true;
                    _SubSearchJustStarted = true;

                    if (InputArgs.ap_Method == AB_SearchMethods.Backward
                        || InputArgs.ap_Method == AB_SearchMethods.First)
                        _SubSearchIsBackwards = true;
                    else
                        _SubSearchIsBackwards = false;
                }
                // <end id ="SelectAsync Method Header" />

                BackgroundWorker Bw = new BackgroundWorker();
                Bw.DoWork += new DoWorkEventHandler(_SelectAsyncBackgroundWorker_DoWork);
                Bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_SelectAsyncBackgroundWorker_WorkerCompleted);
                Bw.RunWorkerAsync(InputArgs);
            }
            // <start id ="SelectAsync inner exception handler" />
            catch (Exception)
            // <end id ="SelectAsync inner exception handler" />
            {
            }
        }

        /// <summary>
        /// This property determines how many records should be fetched at one time from
        /// the server.
        /// 
        /// This property can be set straigth, directly.  in which case the value will
        /// only last for the life of the instance of the BPM or VM, but if the value isn't
        /// set then it will return a value from the System Metadata stored in Accelerator.
        /// 
        /// </summary>
        public int ap_MaxNumRecordsToGetFromServer
        {
            get
            {
                if (this._MaxNumberOfRecordsToGetFromServer.HasValue) return this._MaxNumberOfRecordsToGetFromServer.Value;

                return AB_DataPropertyController.ap_MaxNumRecordsToGetFromServer;

            }
            set{ this._MaxNumberOfRecordsToGetFromServer = value; }
        }

        /// <summary>
        /// This method will be invoked when the asynchronous select call is completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void am_SelectAsyncCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // <start id="DetectEvent" />
            if (e.Error == null && e.Cancelled == false)
            {
                PropertyInfo EntityRecords = e.GetType().GetProperty("Result");
                AB_SelectReturnArgs SelectReturnArgs = EntityRecords.GetValue(e, null) as AB_SelectReturnArgs;

                // <end id="DetectEvent" />

                if (SelectReturnArgs == null)
                {
                    am_SignalSelectAsyncCompleted(new ObservableCollection<AB_BusinessObjectEntityBase>(), 
                        new AB_SelectReturnArgs(0,"ER",false,false,"MX"));

                    _SubSearch = false;
                    _AsyncSelectCancelled = false;
                    _AsyncCallInProgress = false;
                    return;
                }

                // <start id="EntityRecords"/>
                IList EntityList = SelectReturnArgs.ap_OutputRecords;
                // <end id="EntityRecords"/>

                // <start id="InSubSearch" />
                if (_SubSearch)
                {
                    // <end id="InSubSearch" />

                    // <start id="EntityListCount"/>
                    if (_SubSearchJustStarted)
                    {
                        // <end id="EntityListCount"/>

                        _SubSearchJustStarted = false;

                        if (_SubSearchIsBackwards)
                            _SubSearchMoreRecords = SelectReturnArgs.ap_MoreRecords;
                        else
                            _SubSearchPrevRecords = SelectReturnArgs.ap_PreviousRecord;
                    }

                    // <start id="SubSearchMoreRecords"/>
                    if (_SubSearchIsBackwards)
                        SelectReturnArgs.ap_MoreRecords = _SubSearchMoreRecords;
                    else
                        SelectReturnArgs.ap_PreviousRecord = _SubSearchPrevRecords;
                    // <end id="SubSearchMoreRecords"/>

                    // <start id="RecordsSoFar" />
                    _RecordsSoFar += SelectReturnArgs.ap_RecordCount;
                    // <end id="RecordsSoFar" />

                    // signal an appropriate event
                    // <start id="AdditionalCriteria" />
                    if (!_AsyncSelectCancelled && _RecordsSoFar < _MaxCount &&
                        ((!_SubSearchIsBackwards && SelectReturnArgs.ap_MoreRecords) ||
                        (_SubSearchIsBackwards && SelectReturnArgs.ap_PreviousRecord == true)))
                    // <end id="AdditionalCriteria" />
                    {
                        // <start id="PartialList"/>
                        SelectReturnArgs.ap_CompletionStatus = "LP";
                        // <end id="PartialList"/>
                    }
                    else
                        _SubSearch = false;

                    // <start id="SearchDirection"/>
                    SelectReturnArgs.ap_IsBackwardsSubSearchResult = _SubSearchIsBackwards;
                    // <end id="SearchDirection"/>

                    SelectReturnArgs.ap_RecordCount = _RecordsSoFar;
                }

                // <start id="SelectCompletionStatus" />
                if (SelectReturnArgs.ap_CompletionStatus != "LP")
                {
                    // <end id="SelectCompletionStatus" />

                    // <start id="SearchAndSelectSuccessfull" />
                    _AsyncSelectCancelled = false;
                    _SubBrowserSearchInProgress = false;
                    _AsyncCallInProgress = false;
                    _MaxNumberOfRecordsToGetFromServer = null;
                    am_SignalSelectAsyncCompleted(EntityList, SelectReturnArgs);
                    // <end id="SearchAndSelectSuccessfull" />

                }
                else if (SelectReturnArgs.ap_CompletionStatus == "LP")
                {
                    // <start id="PartialSelection"/>
                    am_SignalSelectAsyncCompleted(EntityList, SelectReturnArgs);

                    // <start id="AsyncSelectCancelled" />
                    if (_AsyncSelectCancelled)
                    {
                        _MaxNumberOfRecordsToGetFromServer = null;
                        _AsyncSelectCancelled = false;
                        _SubSearch = false;
                        _AsyncCallInProgress = false;
                        _SubBrowserSearchInProgress = false;
                    }
                    // <end id="AsyncSelectCancelled" />
                    else
                    {
                        // <end id="PartialSelection" />

                        // query the server for more records
                        // <start id="FindNumRecords" />
                        int NumRecords;
                        if (((_MaxCount - _RecordsSoFar) > ap_MaxNumRecordsToGetFromServer))
                            NumRecords = ap_MaxNumRecordsToGetFromServer;
                        else
                            NumRecords = (_MaxCount - _RecordsSoFar);
                        // <end id="FindNumRecords" />

                        // <start id="RecordsDirectoin" />
                        AB_BusinessObjectEntityBase RelevantRecord;
                        if (_SubSearchIsBackwards)
                            RelevantRecord = EntityList[0] as AB_BusinessObjectEntityBase;
                        else
                            RelevantRecord = EntityList[EntityList.Count - 1] as AB_BusinessObjectEntityBase;
                        // <end id="RecordsDirection" />

                        // <start id="SelectInputArgs" />
                        _SelectInputArgs = AB_SelectInputArgs.am_CreateGenericSelectInputArgs(
                            _SelectInputArgs.ap_View, _SelectInputArgs.ap_Method, RelevantRecord, _SelectInputArgs.ap_MaxCount,
                            _SelectInputArgs.ap_Filter,_SelectInputArgs.ap_ModuleNumber,_SelectInputArgs.ap_ApplicationNumber);
                        // <end id="SelectInputArgs" />

                        // <start id="UserState" />
                        _SelectInputArgs.ap_UserState = SelectReturnArgs.ap_UserState;
                        // <end id="UserState" />

                        // miscellaneous input parameters
                        // <start id = "miscinput" />
                        _SelectInputArgs.ap_Category = _InitialSearchInputArgs.ap_Category;
                        _SelectInputArgs.ap_MiscellaneousInput = _InitialSearchInputArgs.ap_MiscellaneousInput;

                        Dictionary<string,string> inputParams = _InitialSearchInputArgs.ap_MiscellaneousInputParameters;
                        if (inputParams != null)
                        _SelectInputArgs.ap_MiscellaneousInputParameters = 
                            new Dictionary<string,string>(inputParams);
                        // <end id = "miscinput" />

                        // <start id ="QueryTransfer" />
                        if (_InitialSearchInputArgs.ap_Query != null)
                        {
                            _SelectInputArgs.ap_Query = new AB_Query();
                            // <end id ="QueryTransfer" />
                            // <start id="WhereClauses" />
                            List<AB_QueryWhereClause> LeftOverWhereClauses = _InitialSearchInputArgs.ap_Query.ap_WhereClauses;
                            _SelectInputArgs.ap_Query.ap_WhereClauses = LeftOverWhereClauses;
                            // <end id="WhereClauses" />
                            // <start id ="QueryTransfer2" />
                            List<AB_QueryOrderBy> TemporaryQueryOrderBy = _InitialSearchInputArgs.ap_Query.ap_OrderBys;
                            _SelectInputArgs.ap_Query.ap_OrderBys = TemporaryQueryOrderBy;
                        }
                        // <end id ="QueryTransfer2" />
                        
                        _SelectInputArgs.ap_Method = _SubSearchIsBackwards ? AB_SearchMethods.Backward : AB_SearchMethods.Forward;
                        // <start id="FindMoreRecords"/>
                        _SelectInputArgs.ap_MaxCount = NumRecords;
                        _SelectAsync(_SelectInputArgs);
                        // <end id="FindMoreRecords"/>
                    }
                    // <start id="ed01"/>
                }
            }
            // <end id="ed01"/>

            // <start id="OperationCanceled"/>
            else
            {
                _MaxNumberOfRecordsToGetFromServer = null;
                _SubSearch = false;
                _AsyncSelectCancelled = false;
                _AsyncCallInProgress = false;
            }
            // <end id="OperationCanceled"/>
        }
        #endregion Public Methods

        #region Internal Methods
        /// <summary>
        /// This boolean indicates whether the base class should handle the setup
        /// and initialization of the BP manager.
        /// </summary>
        private bool _AllowBaseClassToManageBP = true;

        private AB_ILogger logger = AB_LoggerFactory.am_GetLogger();
        private Dictionary<string, string> _CanceledOperations = new Dictionary<string, string>();
        private bool _SubSearch = false;
        private bool _AsyncSelectCancelled = false;
        private bool _SubSearchJustStarted = false;
        private bool _SubSearchPrevRecords = false;

        /// <summary>
        /// This method can be handle to signal that the async select method
        /// has completed executeing.
        /// </summary>
        /// <param name="EntityRecords"></param>
        /// <param name="SelectReturnArgs"></param>
        private void am_SignalSelectAsyncCompleted(IList EntityRecords, AB_SelectReturnArgs SelectReturnArgs)
        {
            if (ae_SelectAsyncCompleted != null)
            {
                // perform time zone offsets and make sure that our abstract entities
                // as well as all their properties are ModifiedTrackingEnabled;
                if (EntityRecords != null && EntityRecords.Count > 0)
                {
                    // perform time zone offsetting
                    AB_BaseHelperMethods.am_PerformTimeZoneOffset(EntityRecords);
                    AB_BaseHelperMethods.am_ResetEntityIsModifiedFlag(EntityRecords);
                }

                ae_SelectAsyncCompleted(EntityRecords, SelectReturnArgs);
            }
        }

        #endregion Internal Methods

        #region FetchAsync

        /// <summary>
        /// This method performs a synchronous operation of retrieving an object from the back end
        /// based on its ordained primary key.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        
        public virtual AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs InputArgs)
        {
            AB_FetchReturnArgs ReturnArgs = null;
            string MessageString = string.Empty;

            try
            {
                // fill in the Token and password
                this.am_TrySetUserPasswordToken(InputArgs);
                ReturnArgs = am_CallMethod("am_Fetch", new List<object>() { InputArgs }, true, null) as AB_FetchReturnArgs;
            }
            catch (Exception ex)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown",
                    AB_LogLevel.Critical, "am_Fetch", ex.ToString());
                MessageString = ex.Message;
            }

            // first check if the return arg is null
            if (ReturnArgs == null)
            {
                // received a null return id ; something went wrong server side
                return new AB_FetchReturnArgs("ER", new List<AB_Message>() 
                {
                    new AB_Message("Error Occurred while calling service: " + MessageString)
                });
            }

            if (ReturnArgs.ap_OutputEntity != null)
            {
                // perform time zone offsetting
                AB_BaseHelperMethods.am_PerformTimeZoneOffset(ReturnArgs.ap_OutputEntity);

                ReturnArgs.ap_OutputEntity.am_AcceptChanges();
                ReturnArgs.ap_OutputEntity.ap_IsModifiedTrackingFlag = true;
            }

            return ReturnArgs;
        }

        private void _FetchAsyncBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {

            object[] Params = e.Argument as object[];
            e.Result = new object[] 
            {
                am_Fetch(Params[0] as AB_FetchInputArgs), Params[1], Params[0]
            }; 
        }

        private void _FetchAsyncBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            object[] Params = e.Result as object[];
            this._FetchAsyncCompleted(Params[0] as AB_FetchReturnArgs, Params[1] as string, e.Error, e.Cancelled, Params[2] as AB_FetchInputArgs);
        }

        /// <summary>
        /// This method initiates an asynchronous fetch request.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        /// 
        public string am_FetchAsync(AB_FetchInputArgs InputArgs)
        {
            string OperationIdentifier = this._GetOperationIdentifier();

            BackgroundWorker Bw = new BackgroundWorker();
            Bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_FetchAsyncBackgroundWorker_RunWorkerCompleted);
            Bw.DoWork += new DoWorkEventHandler(_FetchAsyncBackgroundWorker_DoWork);
            Bw.RunWorkerAsync(new object[] { InputArgs, OperationIdentifier });

            return OperationIdentifier;
        }

        /// <summary>
        /// This method will be called when the Asynchronous Fetch Method has completed;
        /// This will raise the AsyncFetchCompletedEvent.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void am_FetchAsyncCompleted(object sender, AsyncCompletedEventArgs e)
        {
            AB_FetchReturnArgs Args = this._GetResultObject(e) as AB_FetchReturnArgs;
            this._FetchAsyncCompleted(Args, e.UserState as string, e.Error, e.Cancelled, null);
        }

        private void _FetchAsyncCompleted(AB_FetchReturnArgs result, string UserState, Exception Error, bool Cancelled, AB_FetchInputArgs InputArgs)
        {
            if (Cancelled == false && Error == null && _CanceledOperations.ContainsKey(UserState) == false)
            {
                if (result.ap_OutputEntity != null)
                {
                    // perform time zone offsetting
                    AB_BaseHelperMethods.am_PerformTimeZoneOffset(result.ap_OutputEntity);
                    result.ap_OutputEntity.am_AcceptChanges();
                    result.ap_OutputEntity.ap_IsModifiedTrackingFlag = true;
                }
                if (ae_FetchAsyncCompleted != null)
                {
                    if (InputArgs != null) result.ap_UserState = InputArgs.ap_UserState;
                    this.ae_FetchAsyncCompleted(this, new AB_FetchCompletedEventArgs(result) { ap_UserState = UserState });
                }
            }
        }

        /// <summary>
        /// This method allows you to cancel an operation.  You need to pass the
        /// operation identifier to the method in order for it to work properly.
        /// </summary>
        /// <param name="OperationIdentifier"></param>
        public void am_CancelOperation(string OperationIdentifier)
        {
            if (_CanceledOperations.ContainsKey(OperationIdentifier) == false) _CanceledOperations.Add(OperationIdentifier, OperationIdentifier);
        }
        #endregion FetchAsync

        #region InsertEntity
        /// <summary>
        /// This method simply inserts an item; call it synchronously
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        
        public virtual AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            AB_InsertReturnArgs ReturnArgs = null;
            string MessageString = string.Empty;
            try
            {
                ReturnArgs = am_CallMethod("am_Insert", new List<object>() { InputArgs }, true) as AB_InsertReturnArgs;
            }
            catch (Exception ex)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", 
                    AB_LogLevel.Critical, "am_Insert", ex.ToString());
                MessageString = ex.Message;
            }
            if (ReturnArgs == null)
            {
                return new AB_InsertReturnArgs("ER", new List<AB_Message>() 
                {
                    new AB_Message("Error Occurred while calling service: " + MessageString)
                });
            }
            return ReturnArgs;
        }

        /// <summary>
        /// This is the overriden method that calls the asynchronous insert
        /// method
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public void am_InsertAsync(AB_InsertInputArgs InputArgs)
        {
            BackgroundWorker Bw = new BackgroundWorker();
            Bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_InsertBackgroundWorkder_RunWorkerCompleted);
            Bw.DoWork += new DoWorkEventHandler(_InsertBackgroundWorkder_DoWork);
            Bw.RunWorkerAsync(InputArgs);
        }

        private void _InsertBackgroundWorkder_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = new object[] 
            {
                this.am_Insert(e.Argument as AB_InsertInputArgs),
                (e.Argument as AB_InsertInputArgs).ap_InputEntity
            };
        }

        private void _InsertBackgroundWorkder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _InsertAsyncCompleted((e.Result as object[])[0] as AB_InsertReturnArgs, e.Error, e.Cancelled, (e.Result as object[])[1] as AB_BusinessObjectEntityBase);
        }

        /// <summary>
        /// Subclasses can call this method when the generated Async AM_Insert_Completed method gets called;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        
        protected void am_InsertServiceAsyncCompleted(object sender, AsyncCompletedEventArgs e)
        {
            _InsertAsyncCompleted(_GetResultObject(e) as AB_InsertReturnArgs, e.Error, e.Cancelled, e.UserState as AB_BusinessObjectEntityBase);
        }

        /// <summary>
        /// This method raises the AsyncInsertCompleted Event;
        /// </summary>
        /// <param name="result"></param>
        /// <param name="Error"></param>
        /// <param name="Cancelled"></param>
        ///
        protected void _InsertAsyncCompleted(AB_InsertReturnArgs result, Exception Error, bool Cancelled, AB_BusinessObjectEntityBase InputEntity)
        {
            if (Cancelled == false && Error == null)
            {
                if (this.ae_InsertAsyncCompleted != null)
                {
                    this.ae_InsertAsyncCompleted(this, new AB_InsertCompletedEventArgs(result) { ap_InputEntity = InputEntity });
                }
            }
        }
        #endregion InsertEntity

        #region Batch Insert Entities
        /// <summary>
        /// This method simply inserts an item; call it synchronously
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>

        public virtual AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs InputArgs)
        {
            AB_BatchInsertReturnArgs ReturnArgs = null;
            string MessageString = string.Empty;
            try
            {
                // fill in the Token and password
                this.am_TrySetUserPasswordToken(InputArgs);

                ReturnArgs = am_CallMethod("am_BatchInsert", new List<object>() { InputArgs }, true) as AB_BatchInsertReturnArgs;
            }
            catch (Exception ex)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown",
                    AB_LogLevel.Critical, "am_Insert", ex.ToString());
                MessageString = ex.Message;
            }
            if (ReturnArgs == null)
            {
                return new AB_BatchInsertReturnArgs("ER", new List<AB_Message>() 
                {
                    new AB_Message("Error Occurred while calling service: " + MessageString)
                });
            }
            return ReturnArgs;
        }

        /// <summary>
        /// This is the overriden method that calls the asynchronous insert
        /// method
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public void am_BatchInsertAsync(AB_BatchInsertInputArgs InputArgs)
        {
            BackgroundWorker Bw = new BackgroundWorker();
            Bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_BatchInsertBackgroundWorkder_RunWorkerCompleted);
            Bw.DoWork += new DoWorkEventHandler(_BatchInsertBackgroundWorkder_DoWork);
            Bw.RunWorkerAsync(InputArgs);
        }

        private void _BatchInsertBackgroundWorkder_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = new object[] 
            {
                this.am_BatchInsert(e.Argument as AB_BatchInsertInputArgs),
                (e.Argument as AB_BatchInsertInputArgs).ap_InputCollection
            };
        }

        private void _BatchInsertBackgroundWorkder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _BatchInsertAsyncCompleted((e.Result as object[])[0] as AB_BatchInsertReturnArgs, e.Error, e.Cancelled, (e.Result as object[])[1] as IList);
        }

        /// <summary>
        /// Subclasses can call this method when the generated Async AM_Insert_Completed method gets called;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        
        protected void am_BatchInsertServiceAsyncCompleted(object sender, AsyncCompletedEventArgs e)
        {
            _BatchInsertAsyncCompleted(_GetResultObject(e) as AB_BatchInsertReturnArgs, e.Error, e.Cancelled, e.UserState as IList);
        }

        /// <summary>
        /// This method raises the AsyncInsertCompleted Event;
        /// </summary>
        /// <param name="result"></param>
        /// <param name="Error"></param>
        /// <param name="Cancelled"></param>
        ///
        protected void _BatchInsertAsyncCompleted(AB_BatchInsertReturnArgs result, Exception Error, bool Cancelled, IList InputCollection)
        {
            if (Cancelled == false && Error == null)
            {
                if (this.ae_BatchInsertAsyncCompleted != null)
                {
                    AB_BatchInsertCompletedEventArgs Args = new AB_BatchInsertCompletedEventArgs(result)
                    { ap_InputCollection = InputCollection };
                    this.ae_BatchInsertAsyncCompleted(this, Args);
                }
            }
        }
        #endregion Batch Insert Entities

        #region UpdateEntity
        /// <summary>
        /// This method performs an update synchronously
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>

        
        public virtual AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            AB_UpdateReturnArgs ReturnArgs = null;
            string MessageString = string.Empty;
            try
            {
                // fill in the Token and password
                this.am_TrySetUserPasswordToken(InputArgs);


                ReturnArgs = am_CallMethod("am_Update", new List<object>() { InputArgs }, true) as AB_UpdateReturnArgs;
                ReturnArgs.ap_UserState = InputArgs.ap_UserState;
            }
            catch (Exception ex)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown",
                    AB_LogLevel.Critical, "am_Update", ex.ToString());
                MessageString = ex.Message;
            }
            if (ReturnArgs == null)
            {
                return new AB_UpdateReturnArgs("ER", new List<AB_Message>() 
                {
                    new AB_Message("Error Occurred while calling service: " + MessageString)
                });
            }
            return ReturnArgs;
        }

        /// <summary>
        /// This method performs an update entity operation asynchronously
        /// </summary>
        /// <param name="InputArgs"></param>
        /// 

        private void _UpdateAsyncBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result =this.am_Update(e.Argument as AB_UpdateInputArgs);
        }

        private void _UpdateAsyncBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.am_SignalUpdateCompleted(e.Result as AB_UpdateReturnArgs, e.Error, e.Cancelled);
        }
        public void am_UpdateAsync(AB_UpdateInputArgs InputArgs)
        {
            BackgroundWorker Bw = new BackgroundWorker();
            Bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_UpdateAsyncBackgroundWorker_RunWorkerCompleted);
            Bw.DoWork += new DoWorkEventHandler(_UpdateAsyncBackgroundWorker_DoWork);
            Bw.RunWorkerAsync(InputArgs);
        }

        /// <summary>
        /// This method will be invoked when the asynchronous update method 
        /// has been completed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        
        protected void am_SignalUpdateCompleted(AB_UpdateReturnArgs result, Exception Error, bool Cancelled)
        {
            if (Error == null && Cancelled == false)
            {
                if (this.ae_UpdateAsyncCompleted != null)
                {
                    // now invoke the event
                    this.ae_UpdateAsyncCompleted(this, new AB_UpdateCompletedEventArgs(result));
                }
            }
        }

        #endregion UpdateEntity
        #region Batch Update
        /// <summary>
        /// This method performs an update synchronously
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>

        
        public virtual AB_BatchUpdateReturnArgs am_BatchUpdate(AB_BatchUpdateInputArgs InputArgs)
        {
            AB_BatchUpdateReturnArgs ReturnArgs = null;
            string MessageString = string.Empty;
            try
            {
                // fill in the Token and password
                this.am_TrySetUserPasswordToken(InputArgs);

                ReturnArgs = am_CallMethod("am_BatchUpdate", new List<object>() { InputArgs }, true) as AB_BatchUpdateReturnArgs;
            }
            catch (Exception ex)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", 
                    AB_LogLevel.Critical, "am_Update", ex.ToString());
                MessageString = ex.Message;
            }
            if (ReturnArgs == null)
            {
                return new AB_BatchUpdateReturnArgs("ER", new List<AB_Message>() 
                {
                    new AB_Message("Error Occurred while calling service: " + MessageString)
                });
            }

            return ReturnArgs;
        }



        private void _BatchUpdateAsyncBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = this.am_BatchUpdate(e.Argument as AB_BatchUpdateInputArgs);
        }

        private void _BatchUpdateAsyncBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.am_SignalBatchUpdateCompleted(e.Result as AB_BatchUpdateReturnArgs, e.Error, e.Cancelled);
        }
        public void am_BatchUpdateAsync(AB_BatchUpdateInputArgs InputArgs)
        {
            BackgroundWorker Bw = new BackgroundWorker();
            Bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_BatchUpdateAsyncBackgroundWorker_RunWorkerCompleted);
            Bw.DoWork += new DoWorkEventHandler(_BatchUpdateAsyncBackgroundWorker_DoWork);
            Bw.RunWorkerAsync(InputArgs);
        }

        /// <summary>
        /// This method will be invoked when the asynchronous update method 
        /// has been completed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        
        protected void am_SignalBatchUpdateCompleted(AB_BatchUpdateReturnArgs result, Exception Error, bool Cancelled)
        {
            if (Error == null && Cancelled == false)
            {
                if (this.ae_BatchUpdateAsyncCompleted != null)
                {
                    // now invoke the event
                    this.ae_BatchUpdateAsyncCompleted(this, new AB_BatchUpdateCompletedEventArgs(result));
                }
            }
        }

        #endregion
        #region Process Request

        /// <summary>
        /// This method provides a way to execute an arbirary (server side) function
        /// through the network interface.  This method is implemented by using the 
        /// AB_ProcessRequestInputArgs method, instead of requiring you to create your
        /// own service contract methods in the BPM Service interface and the BP.
        /// 
        /// The service interface has an am_ProcessRequest method that takes these 
        /// parameters and submits the result to the BP.  The BP's am_ProcessRequest
        /// then checks the RequestIdentifier value of the InputArgs and invokes the
        /// appropriate method on the Logic Layer.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>

        
        public virtual AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            AB_ProcessRequestReturnArgs ReturnArgs = null;
            string MessageString = string.Empty;
            try
            {
                // fill in the Token and password
                this.am_TrySetUserPasswordToken(InputArgs);

                object result = am_CallMethod("am_ProcessRequest", new List<object>() { InputArgs }, true);
                ReturnArgs = result as AB_ProcessRequestReturnArgs;
            }
            catch (Exception ex)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", 
                    AB_LogLevel.Critical, "am_ProcessRequest", ex.ToString());
                MessageString = ex.Message;
            }
            if (ReturnArgs == null)
            {
                return new AB_ProcessRequestReturnArgs("ER", new List<AB_Message>() 
                {
                    new AB_Message("Error Occurred while calling service: " + MessageString)
                });
            }

            if (ReturnArgs.ap_OutputRecords != null && ReturnArgs.ap_OutputRecords.Count > 0)
            {
                // perform time zone offsetting
                AB_BaseHelperMethods.am_PerformTimeZoneOffset(ReturnArgs.ap_OutputRecords);
            }

            return ReturnArgs;
        }

        private void _ProcessRequestBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] Args = e.Argument as object[];
            e.Result = new object[] 
                { am_ProcessRequest(Args[0] as AB_ProcessRequestInputArgs) , Args[1],Args[0] };
        }

        private void _ProcessRequestBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            object[] Args = e.Result as object[];
            this._ProcessRequestCompleted(Args[0] as AB_ProcessRequestReturnArgs, Args[1] as string, e.Cancelled, e.Error, Args[2] as AB_ProcessRequestInputArgs);
        }

        /// <summary>
        /// This method provides an asynchronous request method to the am_ProcessRequest method
        /// documented above.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// 
        public string am_ProcessRequestAsync(AB_ProcessRequestInputArgs InputArgs)
        {
            string OperationIdentifier = this._GetOperationIdentifier();
            BackgroundWorker Bw = new BackgroundWorker();
            Bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_ProcessRequestBackgroundWorker_RunWorkerCompleted);
            Bw.DoWork += new DoWorkEventHandler(_ProcessRequestBackgroundWorker_DoWork);
            Bw.RunWorkerAsync(new object[] { InputArgs, OperationIdentifier });

            return OperationIdentifier;
        }

        /// <summary>
        /// This method will be invoked when the AsynchronousComplete event is raised,
        /// please note that this method can be invoked only if the is wired up to the
        /// event in the constructor of derived class.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        
        protected void am_ProcessRequestAsyncCompleted(object sender, AsyncCompletedEventArgs e)
        {
            _ProcessRequestCompleted(_GetResultObject(e) as AB_ProcessRequestReturnArgs, e.UserState as string, e.Cancelled, e.Error, null);
        }

        private void _ProcessRequestCompleted(AB_ProcessRequestReturnArgs result, string operationIdentifier, bool Canceled, Exception Error, AB_ProcessRequestInputArgs inputArgs)
        {
            if (Canceled == false && Error == null && this._CanceledOperations.ContainsKey(operationIdentifier) == false)
            {
                if (result.ap_OutputRecords != null && result.ap_OutputRecords.Count > 0)
                {
                    // perform time zone offsetting
                    AB_BaseHelperMethods.am_PerformTimeZoneOffset(result.ap_OutputRecords);
                }

                if (ae_ProcessRequestAsyncCompleted != null)
                {
                    object UserState = null;
                    if (inputArgs != null) UserState = inputArgs.ap_UserState;
                    this.ae_ProcessRequestAsyncCompleted(this, new AB_ProcessRequestEventArgs(result) { ap_UserState = UserState, ap_OperationIdentifier = operationIdentifier });
                }
            }
        }
        #endregion Process Request

        #region Delete Permanently
        /// <summary>
        /// This method does perm deletes the passed parameter.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>

        public virtual void am_DeleteAsync(AB_PermDeleteInputArgs InputArgs)
        {
            BackgroundWorker Bw = new BackgroundWorker();
            Bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_DeleteAsyncBackgroundWorker_RunWorkerCompleted);
            Bw.DoWork += new DoWorkEventHandler(_DeleteAsyncBackgroundWorker_DoWork);
            Bw.RunWorkerAsync(InputArgs);
        }
        
        public virtual AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
            AB_PermDeleteReturnArgs ReturnArgs = null;
            string MessageString = string.Empty;
            try
            {
                // fill in the Token and password
                this.am_TrySetUserPasswordToken(InputArgs);

                ReturnArgs = am_CallMethod("am_Delete", new List<object>() { InputArgs }, true) as AB_PermDeleteReturnArgs;
            }
            catch (Exception ex)
            {
                MessageString = ex.Message;
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", 
                    AB_LogLevel.Critical, "am_Delete", ex.ToString());
            }
            if (ReturnArgs == null)
            {

                ReturnArgs = new AB_PermDeleteReturnArgs("ER", new List<AB_Message>() 
                {
                    new AB_Message("Error Occurred while calling service: " + MessageString)
                });
            }
            return ReturnArgs;
        }

        /// <summary>
        /// This method asynchronously performs a cascade delete of the passed
        /// parameter.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        private void _DeleteAsyncBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = this.am_Delete(e.Argument as AB_PermDeleteInputArgs);
        }

        private void _DeleteAsyncBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.am_SignalDeleteCompleted(e.Result as AB_PermDeleteReturnArgs, e.Error, e.Cancelled);
        }

        /// <summary>
        /// This method when invoked will raise the AsyncPermDeleteCompleted event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        
        protected void am_SignalDeleteCompleted(AB_PermDeleteReturnArgs result, Exception Error, bool Cancelled)
        {
            if (Error == null && Cancelled == false)
            {
                if (this.ae_DeleteAsyncCompleted != null)
                {
                    // now invoke the event
                    this.ae_DeleteAsyncCompleted(this, new AB_PermDeleteCompletedEventArgs(result));
                }
            }
        }

        /// <summary>
        /// This method asynchronously performs a cascade delete of the passed
        /// parameter.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public virtual void am_BatchDeleteAsync(AB_BatchPermDeleteInputArgs InputArgs)
        {
            BackgroundWorker Bw = new BackgroundWorker();
            Bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_BatchDeleteAsyncBackgroundWorker_RunWorkerCompleted);
            Bw.DoWork += new DoWorkEventHandler(_BatchDeleteAsyncBackgroundWorker_DoWork);
            Bw.RunWorkerAsync(InputArgs);
        }

        public virtual AB_BatchPermDeleteReturnArgs am_BatchDelete(AB_BatchPermDeleteInputArgs InputArgs)
        {
            object result = am_CallMethod("am_BatchDelete", new List<object>() { InputArgs }, true);
            return result as AB_BatchPermDeleteReturnArgs;
        }

        private void _BatchDeleteAsyncBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = this.am_BatchDelete(e.Argument as AB_BatchPermDeleteInputArgs);
        }

        private void _BatchDeleteAsyncBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.am_SignalBatchlDeleteCompleted(e.Result as AB_BatchPermDeleteReturnArgs, e.Error, e.Cancelled);
        }
        /// <summary>
        /// This method when invoked will raise the AsyncPermDeleteCompleted event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        
        protected void am_SignalBatchlDeleteCompleted(AB_BatchPermDeleteReturnArgs result, Exception Error, bool Cancelled)
        {
            if (Error == null && Cancelled == false)
            {
                if (this.ae_BatchDeleteAsyncCompleted != null)
                {
                    // now invoke the event
                    this.ae_BatchDeleteAsyncCompleted(this, new AB_BatchPermDeleteCompletedEventArgs(result));
                }
            }
        }

        #endregion Delete Permanently

        #region Soft Deletes
        /// <summary>
        /// This method performs a cascade delete on the entity passed in as a parameter.  It calls
        /// the asynchronous method on the remote business process.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        /// 
        public virtual void am_SoftDeleteAsync(AB_SoftDeleteInputArgs InputArgs)
        {
            BackgroundWorker Bw = new BackgroundWorker();
            Bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_SoftDeleteAsyncBackgroundWorker_RunWorkerCompleted);
            Bw.DoWork += new DoWorkEventHandler(_SoftDeleteAsyncBackgroundWorker_DoWork);
            Bw.RunWorkerAsync(InputArgs);
        }

        public virtual AB_SoftDeleteReturnArgs am_SoftDelete(AB_SoftDeleteInputArgs InputArgs)
        {
            AB_SoftDeleteReturnArgs ReturnArgs = null;
            string MessageString = string.Empty;
            try
            {
                // fill in the Token and password
                this.am_TrySetUserPasswordToken(InputArgs);

                ReturnArgs = am_CallMethod("am_SoftDelete", new List<object>() { InputArgs }, true) as AB_SoftDeleteReturnArgs;
            }
            catch (Exception ex)
            {
                MessageString = ex.Message;
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", 
                    AB_LogLevel.Critical, "am_SoftDelete", ex.ToString());
            }
            if (ReturnArgs == null)
            {
                ReturnArgs = new AB_SoftDeleteReturnArgs("ER", new List<AB_Message>() 
                {
                    new AB_Message("Error Occurred while calling service: " + MessageString)
                });
            }
            return ReturnArgs;
        }

        /// <summary>
        /// This method performs a soft delete operation through the SoftDelete method defined in the logic class.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _SoftDeleteAsyncBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = this.am_SoftDelete(e.Argument as AB_SoftDeleteInputArgs);
        }

        private void _SoftDeleteAsyncBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.am_SignalSoftDeleteCompleted(e.Result as AB_SoftDeleteReturnArgs, e.Error, e.Cancelled);
        }

        /// <summary>
        /// This method is invoked by the asynchronous completed method on the BPM
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void am_SignalSoftDeleteCompleted(AB_SoftDeleteReturnArgs result, Exception Error, bool Cancelled)
        {
            if (Error == null && Cancelled == false)
            {
                if (this.ae_SoftDeleteAsyncCompleted != null)
                {
                    // now invoke the event
                    this.ae_SoftDeleteAsyncCompleted(this, new AB_SoftDeleteCompletedEventArgs(result));
                }
            }
        }

        /// <summary>
        /// This method performs a cascade delete on the entity passed in as a parameter.  It calls
        /// the asynchronous method on the remote business process.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        /// 
        public virtual void am_BatchSoftDeleteAsync(AB_BatchSoftDeleteInputArgs InputArgs)
        {
            BackgroundWorker Bw = new BackgroundWorker();
            Bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_BatchSoftDeleteAsyncBackgroundWorker_RunWorkerCompleted);
            Bw.DoWork += new DoWorkEventHandler(_BatchSoftDeleteAsyncBackgroundWorker_DoWork);
            Bw.RunWorkerAsync(InputArgs);
        }

        public virtual AB_BatchSoftDeleteReturnArgs am_BatchSoftDelete(AB_BatchSoftDeleteInputArgs InputArgs)
        {
            object result = am_CallMethod("am_BatchSoftDelete", new List<object>() { InputArgs }, true);
            return result as AB_BatchSoftDeleteReturnArgs;
        }

        /// <summary>
        /// This method performs a batch soft delete operation through the BatchSoftDelete method defined in the logic class.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _BatchSoftDeleteAsyncBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = this.am_BatchSoftDelete(e.Argument as AB_BatchSoftDeleteInputArgs);
        }

        private void _BatchSoftDeleteAsyncBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.am_SignalBatchSoftDeleteCompleted(e.Result as AB_BatchSoftDeleteReturnArgs, e.Error, e.Cancelled);
        }

        /// <summary>
        /// This method is invoked by the asynchronous completed method on the BPM
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void am_SignalBatchSoftDeleteCompleted(AB_BatchSoftDeleteReturnArgs result, Exception Error, bool Cancelled)
        {
            if (Error == null && Cancelled == false)
            {
                if (this.ae_BatchSoftDeleteAsyncCompleted != null)
                {
                    // now invoke the event
                    this.ae_BatchSoftDeleteAsyncCompleted(this, new AB_BatchSoftDeleteCompletedEventArgs(result));
                }
            }
        }
        #endregion Soft Deletes

        #region  Restore Soft Deletes
        /// <summary>
        /// This method performs a cascade delete on the entity passed in as a parameter.  It calls
        /// the asynchronous method on the remote business process.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        /// 
        public virtual void am_RestoreSoftDeleteAsync(AB_RestoreSoftDeleteInputArgs InputArgs)
        {
            BackgroundWorker Bw = new BackgroundWorker();
            Bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_RestoreSoftDeleteAsyncBackgroundWorker_RunWorkerCompleted);
            Bw.DoWork += new DoWorkEventHandler(_RestoreSoftDeleteAsyncBackgroundWorker_DoWork);
            Bw.RunWorkerAsync(InputArgs);
        }

        public virtual AB_RestoreSoftDeleteReturnArgs am_RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs InputArgs)
        {
            AB_RestoreSoftDeleteReturnArgs ReturnArgs = null;
            string MessageString = string.Empty;
            try
            {
                // fill in the Token and password
                this.am_TrySetUserPasswordToken(InputArgs);

                ReturnArgs = am_CallMethod("am_RestoreSoftDelete", new List<object>() { InputArgs }, true) as AB_RestoreSoftDeleteReturnArgs;
            }
            catch (Exception ex)
            {
                MessageString = ex.Message;
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", 
                    AB_LogLevel.Critical, "am_RestoreSoftDelete", ex.ToString());
            }
            if (ReturnArgs == null)
            {
                ReturnArgs = new AB_RestoreSoftDeleteReturnArgs("ER", new List<AB_Message>() 
                {
                    new AB_Message("Error Occurred while calling service: " + MessageString)
                });
            }
            return ReturnArgs;
        }

        /// <summary>
        /// This method performs a soft delete operation through the SoftDelete method defined in the logic class.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _RestoreSoftDeleteAsyncBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = this.am_RestoreSoftDelete(e.Argument as AB_RestoreSoftDeleteInputArgs);
        }

        private void _RestoreSoftDeleteAsyncBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.am_SignalRestoreSoftDeleteCompleted(e.Result as AB_RestoreSoftDeleteReturnArgs, e.Error, e.Cancelled);
        }

        /// <summary>
        /// This method is invoked by the asynchronous completed method on the BPM
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void am_SignalRestoreSoftDeleteCompleted(AB_RestoreSoftDeleteReturnArgs result, Exception Error, bool Cancelled)
        {
            if (Error == null && Cancelled == false)
            {
                if (this.ae_RestoreSoftDeleteAsyncCompleted != null)
                {
                    // now invoke the event
                    this.ae_RestoreSoftDeleteAsyncCompleted(this, new AB_RestoreSoftDeleteCompletedEventArgs(result));
                }
            }
        }



        /// <summary>
        /// This method performs a cascade delete on the entity passed in as a parameter.  It calls
        /// the asynchronous method on the remote business process.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        /// 
        public virtual void am_BatchRestoreSoftDeleteAsync(AB_BatchRestoreSoftDeleteInputArgs InputArgs)
        {
            BackgroundWorker Bw = new BackgroundWorker();
            Bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_BatchRestoreSoftDeleteAsyncBackgroundWorker_RunWorkerCompleted);
            Bw.DoWork += new DoWorkEventHandler(_BatchRestoreSoftDeleteAsyncBackgroundWorker_DoWork);
            Bw.RunWorkerAsync(InputArgs);
        }

        public virtual AB_BatchRestoreSoftDeleteReturnArgs am_BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs InputArgs)
        {
            object result = am_CallMethod("am_BatchRestoreSoftDelete", new List<object>() { InputArgs }, true
                );
            return result as AB_BatchRestoreSoftDeleteReturnArgs;
        }

        /// <summary>
        /// This method performs a soft delete operation through the SoftDelete method defined in the logic class.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _BatchRestoreSoftDeleteAsyncBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = this.am_BatchRestoreSoftDelete(e.Argument as AB_BatchRestoreSoftDeleteInputArgs);
        }

        private void _BatchRestoreSoftDeleteAsyncBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.am_SignalBatchRestoreSoftDeleteCompleted(e.Result as AB_BatchRestoreSoftDeleteReturnArgs, e.Error, e.Cancelled);
        }

        /// <summary>
        /// This method is invoked by the asynchronous completed method on the BPM
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void am_SignalBatchRestoreSoftDeleteCompleted(AB_BatchRestoreSoftDeleteReturnArgs result, Exception Error, bool Cancelled)
        {
            if (Error == null && Cancelled == false)
            {
                if (this.ae_BatchRestoreSoftDeleteAsyncCompleted != null)
                {
                    // now invoke the event
                    this.ae_BatchRestoreSoftDeleteAsyncCompleted(this, new AB_BatchRestoreSoftDeleteCompletedEventArgs(result));
                }
            }
        }
        #endregion Restore Soft Deletes

        #region GetTitle
        /// <summary>
        /// This method synchronously calls the get title
        /// in the BP.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        
        public virtual AB_GetTitleReturnArgs am_GetTitle(AB_GetTitleInputArgs InputArgs)
        {
            AB_GetTitleReturnArgs ReturnArgs = null;
            try
            {
                ReturnArgs = am_CallMethod("am_GetTitle", new List<object>() { InputArgs }, true) as AB_GetTitleReturnArgs;
            }
            catch (Exception ex)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", 
                    AB_LogLevel.Critical, "am_GetTitle", ex.ToString());
            }
            if (ReturnArgs == null)
            {
                return new AB_GetTitleReturnArgs("");
            }
            return ReturnArgs;
        }

        /// <summary>
        /// This method retrieves the title asynchronously.
        /// </summary>
        /// <param name="InputArgs"></param>
        public void am_GetTitleAsync(AB_GetTitleInputArgs InputArgs)
        {
            BackgroundWorker Bw = new BackgroundWorker();
            Bw.DoWork += new DoWorkEventHandler(_GetTitleAsyncBackGroundWorker_DoWork);
            Bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_GetTitleAsyncBackGroundWorker_RunWorkerCompleted);
            Bw.RunWorkerAsync(InputArgs);
        }

        private void _GetTitleAsyncBackGroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result =  am_CallMethod("am_GetTitle", new List<object>() { e.Argument  }, true)
                as AB_GetTitleReturnArgs;
        }

        private void _GetTitleAsyncBackGroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.am_GetTitleCompleted(this, e);
        }

        /// <summary>
        /// This method will raise the AsyncGettitleCompleted Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void am_GetTitleCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error == null && e.Cancelled == false)
            {
                if (this.ae_GetTitleAsyncCompleted != null)
                    // return the TitleString Property
                    this.ae_GetTitleAsyncCompleted( _GetResultObject(e) as AB_GetTitleReturnArgs );
            }

        }
        #endregion GetTitle

        #region Get Message
        /// <summary>
        /// This method gets the message attribute from the query server side query
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        /// 
        public virtual AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecord(AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            AB_GetMessageForRecordReturnArgs ReturnArgs = null;
            try
            {
                ReturnArgs = am_CallMethod("am_GetMessageTextForRecord", new List<object>() { InputArgs }, true) 
                    as AB_GetMessageForRecordReturnArgs;
            }
            catch (Exception ex)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", 
                    AB_LogLevel.Critical, "am_GetMessageTextForRecord", ex.ToString());
            }
            if (ReturnArgs == null)
            {
                return new AB_GetMessageForRecordReturnArgs("");
            }
            return ReturnArgs;
        }
        #endregion Get Message

        #region Protected Methods
        protected object am_CallMethod(string MethodName, List<object> parameters, bool AddWebParamsIfNecessary)
        {
            Type[] ParamTypes = null;
            if (parameters != null) ParamTypes = parameters.Select(o => o.GetType()).ToArray();
            return am_CallMethod(MethodName, parameters, AddWebParamsIfNecessary, ParamTypes);
        }

        protected object am_CallMethod(string MethodName, List<object> parameters, bool AddWebParamsIfNecessary, Type[] ParamTypes)
        {
            string userName = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName;
            string password = AB_DataPropertyController.ap_UserIdentityStore.ap_Password;

            // if the params are generated from AB_InputArgsBase (most are) then they cutup their own
            //      conection to the EntityController.  if someone calls something different, we want
            //      to also make user they have the right connection.
            if (parameters != null && parameters.Count > 0
                && parameters[0] is AB_InputArgsBase)
            {
                AB_InputArgsBase Value = (AB_InputArgsBase)parameters[0];

                if (string.IsNullOrWhiteSpace(Value.ap_UserID)==false)
                {
                    userName = Value.ap_UserID;
                }
                if (string.IsNullOrWhiteSpace(Value.ap_Password) == false)
                {
                    password = Value.ap_Password;
                }
            }

            return am_CallMethod(MethodName, parameters, AddWebParamsIfNecessary, ParamTypes, userName, password);
        }
        /// <summary>
        /// This method calls the business process dynamically.
        ///  We need this is because the dynamic type MAY not always be
        /// the BOML_Client but a BOML_LocalClient.  So rather then making a bunch
        /// of cascading if statements, we simply did it with reflection.  You 
        /// also have a method overload, if you prefer to specify the parameter type
        /// if the call needs to be performed depending on overload.
        /// </summary>
        /// <param name="MethodName"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        protected object am_CallMethod(string MethodName, List<object> parameters , bool AddWebParametersIfNecessary,
            Type[] ParamTypes, string UserName, string PassWord)
        {
            // unlike the Input Args objects, the WCF requests to not identify as what kind of method they are doing.

            // so we may need to help them out.
            if (ap_BPIsService && AddWebParametersIfNecessary)
            {
                if (MethodName.Contains("am_"))
                {
                    // remove the am_ bits
                    MethodName = MethodName.Replace("am_", string.Empty);
                }

                if (parameters == null) 
                {
                    parameters = new List<object>();
                }
            }

            MethodInfo MI;
            // if the dal layer is web based ....
            if (AB_DataPropertyController.ap_AcceleratorDalConnectionType == AB_ConnectionType.Web)
            {
                if (MethodName.Contains("am_") == false) MethodName = "am_" + MethodName;

                // the web interface does not know what type of execution it requires;
                // with ParamTypes, so we'll add another parameter type.
                if (ParamTypes != null && ParamTypes.Length==1 && MethodName.Contains("Async"))
                {
                    List<Type> newTypes = new List<Type>(ParamTypes) { typeof(object) };
                    ParamTypes = newTypes.ToArray();
                }

                if (parameters != null && parameters.Count == 1 && MethodName.Contains("Async"))
                {
                    if(parameters[0] is AB_InputArgsBase)
                        parameters.Add( ((AB_InputArgsBase)parameters[0]).ap_UserState );
                    else
                        parameters.Add(null);
                }
            }

            // <start id ="UserInfo" />
            // at this point, we should add user info
            if (parameters != null
                && parameters.Count > 0
                && parameters[0] is AB_InputArgsBase)
            {
                AB_InputArgsBase Value = (AB_InputArgsBase)parameters[0];

                Value.ap_UserID = UserName;
                Value.ap_Password = PassWord;
            }

            // <end id ="UserInfo" />
            // <start id ="bpmethod" />
            if (ParamTypes != null)
            {
                MI = _BPType.GetMethod(MethodName, ParamTypes);
            }
            else
            {
                MI = _BPType.GetMethod(MethodName);
            }
            // <end id = "bpmethod" />

            if (parameters == null) return MI.Invoke(ap_BPObject, null);

            try
            {
                return MI.Invoke(ap_BPObject, parameters.ToArray());
            }
            catch (Exception ex)
            {
                string message = (string.Format("Error calling BP:  Method: {0} - ", MethodName));
                ex.am_LogException(AB_LogLevel.Critical, message);
                
                return null;
            }
        }

        #endregion Protected Methods

        #region Destructors - 	IDisposable & Dispose(), ~AB_ViewModel()
        private bool _Disposed = false;
        public AB_ViewModel()
        {
            this._Initialize();
        }

        internal virtual void am_SetEntityType() { }

        protected virtual void am_SetParentProperties()
        {

        }
        protected virtual void am_SetUpBP()
        {
            if (ap_DirectBPType == null && ap_RemoteBPType == null)
            {
                // if we are here then there is no direct BP Type and there is no remote BP Type.
                //      we need to revert to setting up using the IVL but there are no entities on 
                //      this base level to return to IVL.
                return;
            }

            // Use Service?
            // if the datacontroller's query server has a value it takes precedence
            if (this.ap_BPIsService)
            {
                try
                {

                    // generate an EndpointAddress
                    string addressString = ap_BpServiceAddress +
                                            ap_RemoteBPServiceName;

                    EndpointAddress Endpoint = new EndpointAddress(addressString);

                    // obtain a type of the dynamic bp
                    ap_BPObject = Activator.CreateInstance(ap_RemoteBPType, this.ap_BpBinding, Endpoint);
                    PropertyInfo clientEndpoint = ap_BPObject.GetType().GetProperty("Endpoint");
                    ServiceEndpoint endpoint = clientEndpoint.GetValue(ap_BPObject, null) as ServiceEndpoint;

                    if (endpoint != null)
                        foreach (OperationDescription item in endpoint.Contract.Operations)
                        {
                            item.Behaviors.Find<DataContractSerializerOperationBehavior>().MaxItemsInObjectGraph = Int32.MaxValue;
                        }
                }
                catch(Exception ex)
                {
                    logger.am_WriteLog(this.GetType().ToString() ?? "Unknown", 
                        AB_LogLevel.Critical, "am_SetUpBP", ex.ToString());
                }
            }
            else
            {
                ap_BPObject = Activator.CreateInstance(ap_DirectBPType);
                this.am_OnDirectConnectBpCreated();
            }

            if (ap_BPObject != null)
            {
                // capture the type.
                _BPType = ap_BPObject.GetType();
            }
        }

        /// <summary>
        /// Subclasses will override this method to setup event(s) that will be forwarded
        /// to the Logic Layer (set based operations on ActiveSets and such).
        /// </summary>
        internal virtual void am_OnDirectConnectBpCreated()
        {
        }

        internal void viewModCtlr_ae_UpdateAsyncCompleted(object sender, AB_UpdateCompletedEventArgs e)
        {
            if (this.ae_UpdateAsyncCompleted != null) this.ae_UpdateAsyncCompleted(this, e);
        }

        internal void viewModCtlr_ae_SelectAsyncCompleted(object sender, AB_SelectCompletedEventArgs e)
        {
            if (this.ae_SelectAsyncCompleted != null) this.ae_SelectAsyncCompleted(e.ap_SelectReturnArgs.ap_OutputRecords, e.ap_SelectReturnArgs);
        }

        internal void viewModCtlr_ae_ProcessRequestAsyncCompleted(object sender, AB_ProcessRequestEventArgs e)
        {
            if (this.ae_ProcessRequestAsyncCompleted != null) this.ae_ProcessRequestAsyncCompleted(this, e);
        }

        internal void viewModCtlr_ae_PermDeleteAsyncCompleted(object sender, AB_PermDeleteCompletedEventArgs e)
        {
            if (this.ae_DeleteAsyncCompleted != null) this.ae_DeleteAsyncCompleted(this, e);
        }

        internal void viewModCtlr_ae_SoftDeleteAsyncCompleted(object sender, AB_SoftDeleteCompletedEventArgs e)
        {
            if (this.ae_SoftDeleteAsyncCompleted != null) this.ae_SoftDeleteAsyncCompleted(this, e);
        }

        internal void viewModCtlr_ae_InsertAsyncCompleted(object sender, AB_InsertCompletedEventArgs e)
        {
            if (this.ae_InsertAsyncCompleted != null) this.ae_InsertAsyncCompleted(this, e);
        }

        internal void viewModCtlr_ae_GetTitleAsyncCompleted(object sender, AB_GetTitleCompletedEventArgs e)
        {
            if (this.ae_GetTitleAsyncCompleted != null) this.ae_GetTitleAsyncCompleted(e.ap_GetTitleReturnArgs);

        }

        internal void viewModCtlr_ae_FetchAsyncCompleted(object sender, AB_FetchCompletedEventArgs e)
        {
            if (this.ae_FetchAsyncCompleted != null) this.ae_FetchAsyncCompleted(this, e);
        }

        public event EventHandler<AB_GetMessageCompletedEventArgs> ae_GetMessageAsyncCompleted;
        internal void viewModCtlr_ae_GetMessageAsyncCompleted(object sender, AB_GetMessageCompletedEventArgs e)
        {
            if (this.ae_GetMessageAsyncCompleted != null) this.ae_GetMessageAsyncCompleted(this, e);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool Disposing)
        {
            if (!this._Disposed)
            {

                this._Disposed = true;

                // if this is the design mode, then there is no sense in disposing the following objects.
                if (AB_DataPropertyController.ap_IsDesignMode) return;

                //Make sure that the clientcontroller is cleared after 
                //        returning
                if (this.ap_BPObject is IDisposable)
                {
                    try
                    {
                        ((IDisposable)ap_BPObject).Dispose();
                    }
                    catch
                    {
                    }
                }
            }
        }
        ~AB_ViewModel()
        {
            if (!AB_DataPropertyController.ap_IsDesignMode)
            {
                this.Dispose(false);
            }
        }


        #endregion destructors

        #region Internal Initialization Methods

        /// <summary>
        /// This method is the method calls am_SetParentProperties(This COncreate VmViewerModel could overwrite the method) 
        /// and am_SetUpBP(this base class defines.)
        /// </summary>
        private void _Initialize()
        {

            // if we are in the design mode skip everything.
            if (AB_DataPropertyController.ap_IsDesignMode)
                return;
            // set the parent properties , such as UserData.

            this.am_SetEntityType();

            am_SetParentProperties();

            #region setup RemoteType
            // overriden by subclasses
            // Set the remote BP Type from the ap_RemoteBPTypeFullName
            if (this.ap_RemoteBPType == null && string.IsNullOrEmpty(this.ap_RemoteBPTypeFullName) == false)
            {
                Type t = this.GetType();
                // THIS ASSUMES that all types are stored in the smae Assembly!
                // If this is wrong, then we would need to send something more sophisticated to the first method of this method containg
                //      another method something like AssemblyController.GetAssembly(strAssemName).GetType( string
                ap_RemoteBPType = t.Assembly.GetType(ap_RemoteBPTypeFullName);
            }

            #endregion setup RemoteType


            // our viewmodel class can set parameters to determine how the
            // BP should be created; if the subclasses sets these parameters,
            // then we'll use them to setup our BP.
            // if this wasn't set, then it wouldn't have been initiaed to null.  so, we are going to 
            //      assume that the code has taken care of the setup.
            if (this.ap_AllowBaseClassToManageBP)
            {
                am_SetUpBP();
                // another code initialization after this.am_SetUpBP
                // This is an option available for subclasses.
                this.am_OnBPObjectInitialized();
            }
        }

        /// <summary>
        /// subclasses can use the method to kick off anything that depends on the BP objects;
        /// e.g. create a list of items for a ComboBox which is BP derived
        /// </summary>
        protected virtual void am_OnBPObjectInitialized()
        {
        }

        #endregion
        #region INotifyPropertyChanged
        /// <summary>
        /// Multicast event for property change notifications.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies listeners that a property value has changed.
        /// </summary>
        /// <param name="propertyName">Name of the property used to notify listeners.  This
        /// value is optional and can be provided automatically when invoked from compilers
        /// that support <see cref="CallerMemberNameAttribute"/>.</param>
        protected void am_FirePropertyChanged([CallerMemberName]string propertyName = null)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Token Updater

        /// <summary>
        /// This method use the properties of DataPropertyController to set the UserName, Password, and Token
        /// in a AB_InputArgsBase (ancestor of all input argument class) now is empty when the Input proeprties is not
        /// empty
        /// </summary>
        /// <param name="InputArgs"></param>
        public void am_TrySetUserPasswordToken(AB_InputArgsBase InputArgs)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(InputArgs.ap_UserID))
                {
                    InputArgs.ap_UserID = AB_DataPropertyController.ap_Username;
                }
                if (String.IsNullOrWhiteSpace(InputArgs.ap_Password))
                {
                    InputArgs.ap_Password = AB_DataPropertyController.ap_PassWord;
                }
                if (String.IsNullOrWhiteSpace(InputArgs.ap_SecurityToken))
                {
                    InputArgs.ap_SecurityToken = AB_DataPropertyController.ap_Token;
                }
            }
            catch (Exception ex)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", 
                    AB_LogLevel.Critical, "AB_ViewModel.TrySetUserPasswordToken", ex.ToString());
            }
        }
        #endregion
    }
}
