/*
 * Routes every data operation for one entity type from callers to a data-access object (DAL),
 * which is either a WCF client proxy or an in-process class, chosen when the instance is built
 * from the connection type held by AB_DataPropertyController. Every operation ends in
 * am_CallMethod, which finds the DAL method by name through reflection, adds the "Service" suffix
 * for proxies and fills blank credentials into the first input argument. Insert, update and delete
 * can cascade to child collections by loading each child's business process from static names on
 * the child entity type. Async variants run the synchronous call on a BackgroundWorker and raise
 * an event on success. Async select can also page through large result sets, keeping its paging
 * state in shared fields across several requests.
 */
using OBMERA.Core.NORSAVAN.DataController;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

#pragma warning disable 0067

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Meant to be subclassed. The constructor calls the am_SetEntityType and
    /// am_SetParentProperties overrides before it builds the DAL, so derived classes supply the
    /// entity type, the DAL types and the connection settings through those hooks. The attribute
    /// allows the class to run in ASP.NET compatibility mode when it is hosted as a WCF service.
    /// </summary>
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class AB_FrameworkBusinessObjectProcessBase : IDisposable
    {
        #region Event Delegates
        /// <summary>
        /// Signature of ae_SelectAsyncCompleted. It receives one page of records plus its return
        /// args; during a paged select, every page except the last carries the completion status
        /// "LP".
        /// </summary>
        public delegate void ad_SelectCompletedDelegate(IList EntityRecords, AB_SelectReturnArgs SelectReturnArgs);
        /// <summary>
        /// Signature of ae_VisualEventSignal; the changed entity arrives as null when the DAL
        /// passes something that is not an AB_BusinessObjectEntityBase.
        /// </summary>
        public delegate void ad_VisualEventDelegate(string Operation, AB_BusinessObjectEntityBase ChangedEntity);
        #endregion

        #region Private Member Variables/Properties
        /// <summary>
        /// Runtime type of ap_DalObject, cached by am_SetUpDAL. am_CallMethod looks up every DAL
        /// method on this type, so it must be set before any operation is called.
        /// </summary>
        private Type _DalType = null;

        /// <summary>
        /// Total number of records the caller asked for in a paged async select; the page size caps
        /// each individual request, not this total.
        /// </summary>
        private int _MaxCount = 0;
        /// <summary>
        /// Running total of records delivered so far in a paged select; reset to 0 when paging
        /// starts and compared with _MaxCount after each page.
        /// </summary>
        private int _RecordsSoFar = 0;

        /// <summary>
        /// Cleared whenever an async select finishes or is stopped by am_CancelSelect.
        /// </summary>
        private bool _SubBrowserSearchInProgress = false;

       
        /// <summary>
        /// For a backwards paged select, the MoreRecords flag of the first page. It is copied onto
        /// every later page so the combined result keeps the boundary of the original starting
        /// point.
        /// </summary>
        private bool _SubSearchMoreRecords;
        /// <summary>
        /// True when the paged select began with PreviousSet or LastSet. Later pages are then
        /// requested with PreviousSet, anchored on the first record of the previous page, instead
        /// of NextSet anchored on the last record.
        /// </summary>
        private bool _SubSearchIsBackwards;

        /// <summary>
        /// Marks that the next completion is the first page of a paged select, the page whose outer
        /// boundary flag gets captured.
        /// </summary>
        private bool _SubSearchJustStarted = false;
        /// <summary>
        /// For a forward paged select, the PreviousRecord flag of the first page, replayed onto
        /// every later page.
        /// </summary>
        private bool _SubSearchPrevRecords = false;
        /// <summary>
        /// True while a paged select is running. It makes _SelectAsync skip the paging setup on
        /// follow-up requests, and it makes am_SelectAsyncCompleted apply the paging logic.
        /// </summary>
        private bool _SubSearch = false;

        /// <summary>
        /// Direct-access DAL created on demand only to read its data maps, whether or not
        /// ap_DalObject is a service proxy; it is created once and reused.
        /// </summary>
        private AB_BusinessObjectDALBase _DalToGetDataMapsFrom = null;

        /// <summary>
        /// The caller's select args, kept during a paged select and changed in place (anchor
        /// entity, method and max count) before each follow-up request.
        /// </summary>
        private AB_SelectInputArgs _SelectInputArgs = null;

        /// <summary>
        /// Set by am_SelectAsync and cleared when a select finishes, fails or is cancelled;
        /// am_SelectAsync uses it together with _SubSearch to reject overlapping paged selects.
        /// </summary>
        private bool _AsyncCallInProgress = false;


        /// <summary>
        /// Caches for parameter-type arrays built from ap_EntityType. Each is built on its first
        /// read, so ap_EntityType must be set by then, and a later change to it is not reflected.
        /// </summary>
        private Type[] _St = null;
        private Type[] _Ft = null;

        private List<AB_ChildRelationshipInfo> _ChildRelationships = null;

        /// <summary>
        /// One-element array holding AB_SelectInputArgs&lt;TEntity&gt; closed over the current
        /// entity type, in the form reflection expects for a parameter-type list.
        /// </summary>
        private Type[] _SelectTypes
        {
            get
            {
                if (_St == null) _St = new Type[] { typeof(AB_SelectInputArgs<>).MakeGenericType(ap_EntityType) };
                return _St;
            }
        }

        /// <summary>
        /// Parameter-type list for an overload that takes AB_FetchInputArgs&lt;TEntity&gt; followed
        /// by an object.
        /// </summary>
        private Type[] _FetchTypes
        {
            get
            {
                if (_Ft == null)
                {
                    _Ft = new Type[] { typeof(AB_FetchInputArgs<>).MakeGenericType(ap_EntityType), typeof(object) };
                }
                return _Ft;
            }
        }
        #endregion

        #region Object Construction/Destruction

        #region Protected Data Members
        
        /// <summary>
        /// Defaults to true, so the constructor builds the DAL. If a derived class sets it false in
        /// one of the construction hooks, it must create ap_DalObject itself, and
        /// am_OnDalObjectInitialized is not called. Only am_SetUpDAL sets _DalType, which
        /// am_CallMethod depends on.
        /// </summary>
        private bool _AllowBaseClassToManageDal = true;
        protected bool ap_AllowBaseClassToManageDal
        {
            get
            {
                return _AllowBaseClassToManageDal;
            }

            set
            {
                _AllowBaseClassToManageDal = value;
            }
        }

        /// <summary>
        /// The service DAL type is a client proxy built with a binding and an endpoint address.
        /// When only the full name is given, _CtorInit resolves it in the derived class's assembly.
        /// The direct-access type is built with its parameterless constructor.
        /// </summary>
        protected Type ap_ServiceDalType { get; set; }
        protected string ap_ServiceDalTypeFullName { get; set; }
        protected Type ap_DirectAccessDalType { get; set; }

        /// <summary>
        /// Used in Concentrator NorsaVan as an override for the Service Reference that is in the <system.ServiceModel> section in App.config
        /// </summary>
        protected string ap_SvcName { get; set; }

        protected string ap_SecurityToken
        {
            get
            {
                return "_TempSecurityToken";
            }
        }

        /// <summary>
        /// True when the effective connection type is Service. It picks proxy or direct DAL, adds
        /// the "Service" suffix to method names, and changes how am_GetTitle and
        /// am_BeginTransaction reach the DAL.
        /// </summary>
        protected virtual bool ap_DALisService
        {
            get
            {
                return ap_DalConnectionType == AB_ConnectionType.Service;
            }
        }

        /// <summary>
        /// A non-blank ap_DALServiceOverrideKey selects settings for that key from
        /// AB_DataPropertyController; otherwise the system-wide setting applies. ap_DalBinding
        /// follows the same rule.
        /// </summary>
        protected virtual AB_ConnectionType ap_DalConnectionType
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(ap_DALServiceOverrideKey))
                    return AB_DataPropertyController.am_GetDALConnectionTypeByKey(ap_DALServiceOverrideKey);
                else
                    return AB_DataPropertyController.ap_SystemDalConnectionType;
            }
        }

        protected virtual System.ServiceModel.Channels.Binding ap_DalBinding
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(ap_DALServiceOverrideKey))
                    return AB_DataPropertyController.am_GetDALBindingByKey(ap_DALServiceOverrideKey);
                else
                    return AB_DataPropertyController.ap_SystemDalBinding;
            }
        }

        /// <summary>
        /// The address falls back to the system address even when a key is set but its lookup
        /// yields an empty string. It tests the key with IsNullOrEmpty, so a whitespace-only key is
        /// looked up here but not by the connection type or the binding.
        /// </summary>
        protected virtual string ap_DalServiceAddress
        {
            get
            {
                string address = "";
                if (!string.IsNullOrEmpty(ap_DALServiceOverrideKey))
                {
                    address = AB_DataPropertyController.am_GetDALAddressByKey(ap_DALServiceOverrideKey);
                }
                if (string.IsNullOrEmpty(address))
                {
                    address = AB_DataPropertyController.ap_SystemDALAddress;
                }
                return address;
            }
        }

        /// <summary>
        /// The constructor reads this while building the DAL. To have any effect, it must be set in
        /// a hook that _CtorInit calls, or am_SetUpDAL must be called again after it changes.
        /// </summary>
        public string ap_DALServiceOverrideKey { get; set; }
        #endregion
        #region Public Data Members
        /// <summary>
        /// Set by the second constructor before _CtorInit runs, so the hooks called during
        /// construction can read it.
        /// </summary>
        protected object ap_InitializationInfo { get; set; }
        /// <summary>
        /// The DAL that all calls are dispatched to. It is typed as object because it may be a WCF
        /// proxy or an AB_BusinessObjectDALBase.
        /// </summary>
        protected object ap_DalObject { get; set; }
        protected Type ap_SelectCompletedEventDelegate {get; set;}
        /// <summary>
        /// Entity type handled by this process. It closes the generic argument types and types the
        /// child collections built in _ParseChildEntities.
        /// </summary>
        public Type ap_EntityType { get; set; }

        /// <summary>
        /// Counter for async fetch ids. Each call of _GetOperationIdentifier increments it before
        /// formatting, so the first id is "1".
        /// </summary>
        private long _OperationIdentifier = 0;
        /// <summary>
        /// Ids the caller asked to ignore. The dictionary is only ever added to, so a cancelled id
        /// stays in it for the life of the instance.
        /// </summary>
        private Dictionary<string, string> _CanceledOperations = new Dictionary<string, string>();
        #endregion


        public AB_FrameworkBusinessObjectProcessBase()
        {
            _CtorInit();
        }

        /// <summary>
        /// Stores the info before _CtorInit so the construction hooks can use it.
        /// </summary>
        public AB_FrameworkBusinessObjectProcessBase(object InitializationInfo)
        {
            ap_InitializationInfo = InitializationInfo;
            _CtorInit();
        }

        /// <summary>
        /// The steps run in order: the entity type and parent properties come from overrides, then
        /// the service type name is resolved, then the DAL is built, so each step can use what the
        /// earlier ones set. In design mode none of this runs, and ap_DalObject stays null.
        /// </summary>
        private void _CtorInit()
        {
            if (!AB_DataPropertyController.ap_IsDesignMode)
            {
                am_SetEntityType();
                am_SetParentProperties();

                if (ap_ServiceDalType == null && !string.IsNullOrEmpty(ap_ServiceDalTypeFullName))
                {
                    // The name is looked up only in the assembly of the concrete derived type. If
                    // it is not found there, GetType returns null and the DAL setup will fail when
                    // it tries to create the proxy.
                    Type Current = this.GetType();
                    ap_ServiceDalType = Current.Assembly.GetType(ap_ServiceDalTypeFullName);
                }

                if (ap_AllowBaseClassToManageDal)
                {
                    am_SetUpDAL();
                    am_OnDalObjectInitialized();
                }
            }
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// Hook for setting ap_EntityType. It is internal, so it can only be overridden inside this
        /// assembly.
        /// </summary>
        internal virtual void am_SetEntityType() { }
        /// <summary>
        /// Override to provide initialization customization after the DAL has been initialized
        /// </summary>
        protected virtual void am_OnDalObjectInitialized() { }

        /// <summary>
        /// Hook for setting the DAL types, service name, override key and
        /// ap_AllowBaseClassToManageDal before the constructor builds the DAL.
        /// </summary>
        protected virtual void am_SetParentProperties() { }


        
        /// <summary>
        /// Temporary Hack until Datamapping issue is solved.
        /// </summary>
        public Dictionary<string, AB_DataSourcePropertyReference> am_GetDataMapsFromDirectAccessDAL()
        {
            // Returns null when no direct-access DAL type is configured. The configured type must
            // derive from AB_BusinessObjectDALBase to expose ap_DataMaps.
            if (ap_DirectAccessDalType != null)
            {
                if (_DalToGetDataMapsFrom == null)
                {
                    _DalToGetDataMapsFrom = Activator.CreateInstance(ap_DirectAccessDalType) as AB_BusinessObjectDALBase;
                }

                return _DalToGetDataMapsFrom.ap_DataMaps;
            }

            return null;
        }

        protected void am_SetUpDAL()
        {
            // Nothing is built when neither DAL type is configured; ap_DalObject and _DalType then
            // stay null.
            if (ap_DirectAccessDalType == null && ap_ServiceDalType == null) return;

            if (ap_DALisService)
            {
                try
                {
                    // The endpoint is the base address and the service name joined by plain string
                    // concatenation, so the base address must already end with its separator.
                    string SvcAddress = ap_DalServiceAddress + ap_SvcName;

                    var address = new System.ServiceModel.EndpointAddress(SvcAddress);

                    // Uses the (Binding, EndpointAddress) constructor that generated WCF client
                    // proxies provide.
                    ap_DalObject = Activator.CreateInstance(ap_ServiceDalType, ap_DalBinding, address);

                    // Reads the proxy's Endpoint property through reflection because ap_DalObject
                    // is typed as object. It then raises the data-contract serializer's item limit
                    // to int.MaxValue on every contract operation, so large record graphs are
                    // accepted on the client side.
                    System.Reflection.PropertyInfo Endpoint = ap_DalObject.GetType().GetProperty("Endpoint");
                    System.ServiceModel.Description.ServiceEndpoint ep = Endpoint.GetValue(ap_DalObject, null) as System.ServiceModel.Description.ServiceEndpoint;
                    foreach (var op in ep.Contract.Operations)
                    {
                        op.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>().MaxItemsInObjectGraph = int.MaxValue;
                    }
                }
                catch (Exception Ex)
                {
                    // Failures are reported instead of thrown, so construction still succeeds. If
                    // the proxy was never created, ap_DalObject and _DalType stay null.
                    AB_DataPropertyController.am_ReportError(this.GetType().Name, "am_SetUpDAL - (Creating DAL)", Ex.ToString());
                }
            }
            else
            {
                // The direct DAL needs a public parameterless constructor.
                ap_DalObject = Activator.CreateInstance(ap_DirectAccessDalType);
            }


            // _DalType comes from the instance, so for a service DAL it is the proxy type, whose
            // method names carry the "Service" suffix.
            if (ap_DalObject != null)
            {
                _DalType = ap_DalObject.GetType();
            }
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Passes a DAL visual event on as ae_VisualEventSignal, casting the entity to the base
        /// entity type.
        /// </summary>
        private void am_DalObject_EA_VisualEventSignal(string Operation, object ChangedEntity)
        {
            ae_VisualEventSignal(Operation, ChangedEntity as AB_BusinessObjectEntityBase);
        }
        #endregion

        /// <summary>
        /// Only sets a flag that am_SelectAsyncCompleted checks; it does nothing when no DAL
        /// exists. If set before a page completes, that page is dropped without an event. If set
        /// from an "LP" page handler, the page is delivered but no further page is requested.
        /// </summary>
        public void am_CancelSelect()
        {
            if (ap_DalObject != null)
            {
                if (!ap_DALisService)
                {
                    _AsyncSelectCancelled = true;
                }
                else
                {
                    _AsyncSelectCancelled = true;
                }
            }
        }


        #region Call DAL Method
        protected object am_CallMethod(string MethodName, List<object> parameters, bool AddWebParamsIfNecessary)
        {
            return am_CallMethod(MethodName, parameters, AddWebParamsIfNecessary, null);
        }

        /// <summary>
        /// Takes the user name and password from AB_DataPropertyController's user identity store.
        /// </summary>
        protected object am_CallMethod(string MethodName, List<object> parameters, bool AddWebParamsIfNecessary, Type[] ParamTypes)
        {
            return am_CallMethod(MethodName, parameters, AddWebParamsIfNecessary, ParamTypes, AB_DataPropertyController.ap_UserIdentityStore.ap_UserName, AB_DataPropertyController.ap_UserIdentityStore.ap_Password);
        }
        protected object am_CallMethod(string MethodName, List<object> parameters, bool AddWebParamsIfNecessary, Type[] ParamTypes, string UserName, string PassWord)
        {
            // For a service DAL with AddWebParamsIfNecessary set, "am_Select" is looked up as
            // "am_SelectService". A null list becomes empty, so the method is invoked with an
            // empty argument array instead of null.
            if (ap_DALisService & AddWebParamsIfNecessary)
            {
                MethodName = MethodName + "Service";

                if (parameters == null)
                {
                    parameters = new List<object>();
                }
            }


            // We now am using the _UserIdentityStore class in AB_DataController to Store the UserID and Password. This allows us to totally remove the
            //  login/security stuff from the Type BP classes.
            if (parameters != null && parameters.Count > 0 && parameters[0] is AB_InputArgsBase && UserName != null)
            {
                // Fills only blank fields, so credentials the caller set explicitly win. This
                // changes the caller's args object in place.
                AB_InputArgsBase inputArgs = (AB_InputArgsBase)parameters[0];

                if (string.IsNullOrWhiteSpace(inputArgs.ap_UserID))
                    inputArgs.ap_UserID = UserName;

                if (string.IsNullOrWhiteSpace(inputArgs.ap_Password))
                    inputArgs.ap_Password = PassWord;
            }

            // GetMethod without parameter types throws AmbiguousMatchException when the DAL has
            // overloads of that name, which is why callers such as am_PopulateEntityFromXML pass
            // types. A name that does not exist gives a null method.
            MethodInfo method;
            if (ParamTypes != null)
                method = _DalType.GetMethod(MethodName, ParamTypes);
            else
                method = _DalType.GetMethod(MethodName);


            // This path has no try, so its exceptions reach the caller. With parameters, failures
            // are reported and null is returned.
            if (parameters == null)
                return method.Invoke(ap_DalObject, null);
            else
            {
                try
                {

                    // An exception thrown inside the DAL method arrives wrapped in
                    // TargetInvocationException; Ex.ToString() includes the inner exception in the
                    // report.
                    return method.Invoke(ap_DalObject, parameters.ToArray());

                }
                catch (Exception Ex)
                {
                    // A message box appears only when a debugger is attached. In every case the
                    // caller gets null and must treat it as failure.
                    if (System.Diagnostics.Debugger.IsAttached)
                    {
                        MessageBox.Show("Error calling DAL: \n" + Ex.ToString());
                    }
                    AB_DataPropertyController.am_ReportError(this.GetType().Name,"am_CallMethod - (Calling DAL)", Ex.ToString());

                    return null;
                }

            }
        }



        #endregion

        #region Child Relationships

        /// <summary>
        /// Never returns null: an empty list is created on first read. Each entry pairs an entity
        /// property name with the child process that parses that property's XML.
        /// </summary>
        public List<AB_ChildRelationshipInfo> ap_ChildRelationships
        {
            get
            {
                if (_ChildRelationships == null)
                {
                    _ChildRelationships = new List<AB_ChildRelationshipInfo>();
                }
                return _ChildRelationships;
            }
            set
            {
                _ChildRelationships = value;
            }
        }
        /// <summary>
        /// For each record that has leftover XML, each relationship's child process parses that XML
        /// into entities. These are added to a new ObservableCollection of the child entity type,
        /// which replaces the record's property value. Records whose ap_XmlRemainder is null are
        /// left unchanged, and nothing happens when there are no relationships.
        /// </summary>
        private void _ParseChildEntities(IList Records)
        {
            if (ap_ChildRelationships.Count > 0)
            {
                foreach (AB_BusinessObjectEntityBase Record in Records)
                {
                    if (Record.ap_XmlRemainder != null)
                    {
                        
                        foreach (AB_ChildRelationshipInfo childRelInfo in ap_ChildRelationships)
                        {
                            // The nesting is recursive: the child process's
                            // am_PopulateEntityFromXML parses its own children in turn.
                            var XMLRefRecords = childRelInfo.ap_ChildBusinessProcess.am_PopulateEntityFromXML(Record.ap_XmlRemainder);
                            // The property must exist on the record's type and accept an
                            // ObservableCollection of the child entity type.
                            var prop = Record.GetType().GetProperty(childRelInfo.ap_PropertyName);
                            var collectionType = typeof(System.Collections.ObjectModel.ObservableCollection<>).MakeGenericType(childRelInfo.ap_ChildBusinessProcess.ap_EntityType);
                            
                            object collection = Activator.CreateInstance(collectionType);

                            foreach (var xmlRefRecord in XMLRefRecords)
                            {
                                ((IList)collection).Add(xmlRefRecord);
                            }

                            prop.SetValue(Record, collection, null);
                        }

                    }
                }
            }
        }
        #endregion

        #region PopulateFromXML
        /// <summary>
        /// Passing the XElement parameter type pins the DAL overload that takes XML. The records
        /// come back through am_CallMethod, and their children are attached before returning.
        /// </summary>
        public IList am_PopulateEntityFromXML(XElement XML)
        {
            IList Records = (IList)am_CallMethod("am_PopulateEntityFromXML", new List<object> { XML }, true, new Type[] { typeof(XElement) });

            _ParseChildEntities(Records);

            return Records;
        }
        #endregion


        #region Select
        /// <summary>
        /// Synchronous select; returns null when the DAL call fails. Child entities are attached to
        /// the output records before returning. The async select runs this same method on its
        /// worker thread.
        /// </summary>
        public virtual AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            AB_SelectReturnArgs returnArgs = am_CallMethod("am_Select", new List<object> { InputArgs }, true) as AB_SelectReturnArgs;

            if (returnArgs != null && returnArgs.ap_OutputRecords != null)
                _ParseChildEntities(returnArgs.ap_OutputRecords);

            return returnArgs;
        }


        #region Select Async
        /// <summary>
        /// The guard throws only when a call is in progress and a paged select is active.
        /// </summary>
        public virtual void am_SelectAsync(AB_SelectInputArgs InputArgs)
        {
            if (_AsyncCallInProgress && _SubSearch)
                throw new Exception("Each Business Process instance can only support one Async Call at a time");

            _AsyncCallInProgress = true;

            _SelectAsync(InputArgs);
        }

        private void _SelectAsync(AB_SelectInputArgs InputArgs)
        {
            try
            {
                // A RecordsPerRequest value becomes this instance's page size until the select
                // completes, across all of its pages.
                if (InputArgs.ap_RecordsPerRequest.HasValue)
                    ap_MaxNumRecordsToGetFromServer = InputArgs.ap_RecordsPerRequest.Value;

                // When the requested maximum exceeds the page size and no paged select is running,
                // paging starts. Example: MaxCount 250 with a page size of 100 stores 250 as
                // _MaxCount and sends a first request for 100. am_SelectAsyncCompleted then
                // requests the rest.
                if (!_SubSearch && InputArgs.ap_MaxCount > ap_MaxNumRecordsToGetFromServer)
                {
                    // We are going to Sub Search for Multiple Occurances of Records
                    _AsyncSelectCancelled = false;
                    _SelectInputArgs = InputArgs;

                    _RecordsSoFar = 0;
                    _MaxCount = InputArgs.ap_MaxCount;

                    InputArgs.ap_MaxCount = ap_MaxNumRecordsToGetFromServer;
                    _SubSearch = true;
                    _SubSearchJustStarted = true;

                    // Backwards means later pages move toward earlier records.
                    if (InputArgs.ap_Method == AB_SearchMethods.PreviousSet || InputArgs.ap_Method == AB_SearchMethods.LastSet) _SubSearchIsBackwards = true;
                    else _SubSearchIsBackwards = false;
                }

                // A new BackgroundWorker per request. Its completion runs on the starting thread
                // when that thread has a synchronization context, such as a UI thread, and
                // otherwise on a pool thread.
                var worker = new System.ComponentModel.BackgroundWorker();

                worker.DoWork += _SelectAsyncBackgroundWorker_DoWork;

                worker.RunWorkerCompleted += _SelectAsyncBackgroundWorker_WorkerCompleted;

                worker.RunWorkerAsync(InputArgs);
            }
            catch (Exception Ex)
            {
                // Setup failures are shown in a message box instead of being thrown.
                MessageBox.Show("SelectAsync Failed: " + Ex.ToString());
            }
        }

        /// <summary>
        /// Runs on a pool thread. am_Select is virtual, so any override also runs off the calling
        /// thread.
        /// </summary>
        private void _SelectAsyncBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            e.Result = am_Select(e.Argument as AB_SelectInputArgs);
        }

        /// <summary>
        /// RunWorkerCompletedEventArgs derives from AsyncCompletedEventArgs, so one completion
        /// method serves both the worker and a service proxy's own async completion.
        /// </summary>
        private void _SelectAsyncBackgroundWorker_WorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            am_SelectAsyncCompleted(this, e);
        }




        /// <summary>
        /// Page-size override for this instance; null means the system default from
        /// AB_DataPropertyController. It is reset to null whenever a select ends.
        /// </summary>
        private int? _MaxNumberOfRecordsToGetFromServer = null;

        public int ap_MaxNumRecordsToGetFromServer
        {
            get
            {
                if (_MaxNumberOfRecordsToGetFromServer.HasValue)
                    return _MaxNumberOfRecordsToGetFromServer.Value;

                return AB_DataPropertyController.ap_MaxNumRecordsToGetFromServer;
            }
            set
            {
                _MaxNumberOfRecordsToGetFromServer = value;
            }
        }


        /// <summary>
        /// Result is read through reflection because the base AsyncCompletedEventArgs has no Result
        /// property. It is read only after Error and Cancelled are checked, since
        /// RunWorkerCompletedEventArgs.Result throws in those cases. An error, a cancellation or
        /// am_CancelSelect resets the select state without raising ae_SelectAsyncCompleted.
        /// </summary>
        protected virtual void am_SelectAsyncCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error == null && !e.Cancelled && !_AsyncSelectCancelled)
            {
                PropertyInfo result = e.GetType().GetProperty("Result");
                AB_SelectReturnArgs selectReturnArgs = result.GetValue(e, null) as AB_SelectReturnArgs;

                // A null result, as from a failed DAL call, is reported as an empty collection
                // with return code "ER" and status "MX", and all select state is cleared.
                if (selectReturnArgs == null)
                {
                    am_DalObject_EA_SelectAsyncCompleted(new System.Collections.ObjectModel.ObservableCollection<AB_BusinessObjectEntityBase>(), new AB_SelectReturnArgs(0, "ER", false, false, "MX"));
                    _SubSearch = false;
                    _AsyncSelectCancelled = false;
                    _AsyncCallInProgress = false;
                }
                else
                {
                    IList EntityRecords = selectReturnArgs.ap_OutputRecords;


                    if (_SubSearch)
                    {
                        // On the first page, the code captures the boundary on the side away from
                        // the direction of travel: MoreRecords for backward searches,
                        // PreviousRecord for forward ones.
                        if (_SubSearchJustStarted)
                        {
                            _SubSearchJustStarted = false;
                            if (_SubSearchIsBackwards) _SubSearchMoreRecords = selectReturnArgs.ap_MoreRecords;
                            else _SubSearchPrevRecords = selectReturnArgs.ap_PreviousRecord;
                        }

                        // Every page, the first included, reports the captured flag.
                        if (_SubSearchIsBackwards) selectReturnArgs.ap_MoreRecords = _SubSearchMoreRecords;
                        else selectReturnArgs.ap_PreviousRecord = _SubSearchPrevRecords;

                        // Page counts add up; for example, pages of 100, 100 and 50 give running
                        // totals of 100, 200 and 250.
                        _RecordsSoFar += selectReturnArgs.ap_RecordCount;

                        // Another page is needed only while fewer than _MaxCount records have
                        // arrived and the server reports records remaining in the direction of
                        // travel. Status "LP" marks that. For example, after 200 of 250 with
                        // MoreRecords true, paging continues; at 250, _SubSearch ends and this
                        // page is final.
                        if (_RecordsSoFar < _MaxCount && ((!_SubSearchIsBackwards && selectReturnArgs.ap_MoreRecords) || (_SubSearchIsBackwards && selectReturnArgs.ap_PreviousRecord)))
                        {
                            selectReturnArgs.ap_CompletionStatus = "LP";
                        }
                        else _SubSearch = false;

                        selectReturnArgs.ap_IsBackwardsSubSearchResult = _SubSearchIsBackwards;
                        // RecordCount is rewritten to the running total, not this page's size, so
                        // handlers see cumulative counts.
                        selectReturnArgs.ap_RecordCount = _RecordsSoFar;
                    }

                    // Final page: state is cleared before the event is raised, so a handler can
                    // start a new select right away.
                    if (selectReturnArgs.ap_CompletionStatus != "LP")
                    {
                        _AsyncSelectCancelled = false;
                        _SubBrowserSearchInProgress = false;
                        _AsyncCallInProgress = false;
                        _MaxNumberOfRecordsToGetFromServer = null;
                        am_DalObject_EA_SelectAsyncCompleted(EntityRecords, selectReturnArgs);
                    }
                    else if (selectReturnArgs.ap_CompletionStatus == "LP")
                    {
                        // Intermediate page: the event is raised first so a handler can call
                        // am_CancelSelect, which is checked right after.
                        am_DalObject_EA_SelectAsyncCompleted(EntityRecords, selectReturnArgs);



                        if (_AsyncSelectCancelled)
                        {
                            _MaxNumberOfRecordsToGetFromServer = null;
                            _AsyncSelectCancelled = false;
                            _SubSearch = false;
                            _AsyncCallInProgress = false;
                            _SubBrowserSearchInProgress = false;
                        }
                        else
                        {
                            int RecordsPerRequest;
                            // The next page size is the smaller of the remaining count and the
                            // page size: with _MaxCount 250, 200 received and a page size of 100,
                            // it requests 50.
                            if (_MaxCount - _RecordsSoFar > ap_MaxNumRecordsToGetFromServer)
                                RecordsPerRequest = ap_MaxNumRecordsToGetFromServer;
                            else
                                RecordsPerRequest = (_MaxCount - _RecordsSoFar);

                            AB_BusinessObjectEntityBase Entity;
                            // The anchor for the next request is this page's first record when
                            // going backwards and its last record when going forwards, so an "LP"
                            // page needs at least one record.
                            if (_SubSearchIsBackwards)
                                Entity = EntityRecords[0] as AB_BusinessObjectEntityBase;
                            else
                                Entity = EntityRecords[EntityRecords.Count - 1] as AB_BusinessObjectEntityBase;

                            // The saved args object is reused and changed in place, so the
                            // caller's original args end up holding the values of the last
                            // request.
                            _SelectInputArgs.ap_InputEntity = Entity;
                            _SelectInputArgs.ap_Method = _SubSearchIsBackwards ? AB_SearchMethods.PreviousSet : AB_SearchMethods.NextSet;
                            _SelectInputArgs.ap_MaxCount = RecordsPerRequest;

                            // Re-entering _SelectAsync skips the paging setup because _SubSearch
                            // is still true.
                            _SelectAsync(_SelectInputArgs);
                        }
                    }
                }
            }
            else
            {
                _MaxNumberOfRecordsToGetFromServer = null;
                _SubSearch = false;
                _AsyncSelectCancelled = false;
                _AsyncCallInProgress = false;
            }
        }

        /// <summary>
        /// Raises the event only when there are subscribers.
        /// </summary>
        private void am_DalObject_EA_SelectAsyncCompleted(IList EntityRecords, AB_SelectReturnArgs SelectReturnArgs)
        {
            if (ae_SelectAsyncCompleted != null)
                ae_SelectAsyncCompleted(EntityRecords, SelectReturnArgs);
        }

        private void am_DalObject_EA_SelectAsyncCompleted(IList EntityRecords, int RecordCount, string ReturnCode, bool PreviousRecord, bool MoreRecords, string CompletionStatus)
        {
            am_DalObject_EA_SelectAsyncCompleted(EntityRecords, new AB_SelectReturnArgs(RecordCount, ReturnCode, PreviousRecord, MoreRecords, CompletionStatus));
        }

        public event ad_SelectCompletedDelegate ae_SelectAsyncCompleted;
        public event ad_VisualEventDelegate ae_VisualEventSignal;

        private bool _AsyncSelectCancelled = false;
        #endregion

        #endregion

        #region Fetch

        public virtual AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs InputArgs)
        {
            return am_CallMethod("am_Fetch", new List<object> { InputArgs }, true) as AB_FetchReturnArgs;
        }

        #region Fetch Async
        /// <summary>
        /// Returns an id that names this request for am_CancelOperation; the result itself arrives
        /// through ae_FetchAsyncCompleted. Unlike select, several fetches may run at once, and the
        /// id tells them apart.
        /// </summary>
        public string am_FetchAsync(AB_FetchInputArgs InputArgs)
        {
            string OperationIdentifier = _GetOperationIdentifier();

            var worker = new System.ComponentModel.BackgroundWorker();

            worker.RunWorkerCompleted += _FetchAsyncBackgroundWorker_RunWorkerCompleted;

            worker.DoWork += _FetchAsyncBackgroundWorker_DoWork;

            worker.RunWorkerAsync((new object[] { InputArgs, OperationIdentifier }));

            return OperationIdentifier;
        }

        private string _GetOperationIdentifier()
        {
            _OperationIdentifier++;

            return _OperationIdentifier.ToString();
        }

        private void _FetchAsyncBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The argument pairs the input args with the id, and the result carries the id back so
            // the completion can check whether it was cancelled.
            object[] args = e.Argument as object[];

            e.Result = new object[] { am_Fetch(args[0] as AB_FetchInputArgs), args[1] };
        }

        private void _FetchAsyncBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // When the worker threw, Result cannot be read, so an empty pair is used. The Error
            // check in _FetchAsyncCompleted then suppresses the event before the null id reaches
            // ContainsKey.
            object[] results = _GetResultObject(e) as object[] ?? new object[2];

            _FetchAsyncCompleted(results[0] as AB_FetchReturnArgs, results[1] as string, e.Error, e.Cancelled);
        }



        /// <summary>
        /// Completion path for a service proxy's own async fetch, where the id travels as
        /// UserState.
        /// </summary>
        protected void am_FetchAsyncCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            _FetchAsyncCompleted(_GetResultObject(e) as AB_FetchReturnArgs, e.UserState as string, e.Error, e.Cancelled);
        }

        /// <summary>
        /// The event is raised only on success and only when the id was not cancelled. ContainsKey
        /// is reached only after the first two checks pass, and it needs a non-null id.
        /// </summary>
        private void _FetchAsyncCompleted(AB_FetchReturnArgs result, string UserState, Exception Error, bool Cancelled)
        {
            if (!Cancelled && Error == null && !_CanceledOperations.ContainsKey(UserState))
            {
                if (ae_FetchAsyncCompleted != null)
                {
                    ae_FetchAsyncCompleted(this, new AB_FetchCompletedEventArgs(result));
                }
            }
        }
        /// <summary>
        /// Cancelling does not stop the work; it only suppresses the completion event for that id.
        /// A second cancel of the same id throws inside Add, and the exception is swallowed.
        /// </summary>
        public virtual void am_CancelOperation(string OperationIdentifier)
        {
            // Allow us to cancel a specific operation or ignore the results of that operation
            try
            {
                _CanceledOperations.Add(OperationIdentifier, OperationIdentifier);
            }
            catch
            {

            }
        }
        #endregion
        public event EventHandler<AB_FetchCompletedEventArgs> ae_FetchAsyncCompleted;
        #endregion

        #region Insert/Update/Delete


        /// <summary>
        /// Gets the parent's eligible collection properties from AB_BaseHelperMethods, then inserts
        /// or updates the modified children of each non-null collection. A failure makes the result
        /// false, but every collection is still processed and all messages are gathered.
        /// </summary>
        private bool _ProcessChildCollectionsUpdateInsertIO(AB_BusinessObjectEntityBase parentEntity, out List<AB_Message> messages)
        {
            Boolean result = true; 
            messages = new List<AB_Message>();

            List<PropertyInfo> childCollectionProps = AB_BaseHelperMethods.am_GetCollectionPropertiesEligibleForOBMERAChildRelationships(parentEntity.GetType().GetProperties());

            List<IList> childCollections = _GetInstancesOfChildCollections(childCollectionProps, parentEntity);
                    
            foreach (IList childCollection in childCollections)
            {
                if (childCollection == null) continue;

                List<AB_Message> collectionMessages;
                if (!_ProcessChildCollectionUpdateInsert(childCollection, parentEntity, out collectionMessages))
                {
                    result = false;
                }
                messages.AddRange(collectionMessages);
            }

            return result;

        }

        private bool _ProcessChildCollectionUpdateInsert(IList childCollection, AB_BusinessObjectEntityBase parentEntity,  out List<AB_Message> messages)
        {
            messages = new List<AB_Message>();

            // The collection must be generic. Its first type argument is the child entity type,
            // whose static ap_BPAssemblyFullName and ap_BPTypeFullName name the business process
            // to load for it.
            Type childCollectionObjectType = childCollection.GetType().GetGenericArguments()[0];
            PropertyInfo bpAssemblyNameProp = childCollectionObjectType.GetProperty("ap_BPAssemblyFullName", BindingFlags.Static | BindingFlags.Public);
            string bpAssemblyName = bpAssemblyNameProp.GetValue(null, null) as string;
            PropertyInfo bpTypeNameProp = childCollectionObjectType.GetProperty("ap_BPTypeFullName", BindingFlags.Static | BindingFlags.Public);
            string bpTypeName = bpTypeNameProp.GetValue(null, null) as string;
            var cbp = AB_BaseHelperMethods.am_ObtainObjectInstance(bpAssemblyName, bpTypeName) as AB_FrameworkBusinessObjectProcessBase;

            // If that process cannot be obtained, the whole collection counts as failed and no
            // message is added.
            if (cbp == null)
            {
                return false;
            }

            bool result = true;
            foreach (AB_BusinessObjectEntityBase childEntity in childCollection)
            {
                // only process children that have been added or modified.
                if (!childEntity.ap_IsModified)
                    continue;
                // Process each child's insert/update here
                List<AB_Message> childEntityMessages;
                if (!_ProcessChildEntity(parentEntity,childEntity, cbp, out childEntityMessages))
                {
                    result = false;
                }
                messages.AddRange(childEntityMessages);
                



            }
            return result;
        }

        /// <summary>
        /// An entity loaded from the database is updated. A new one first gets its foreign keys
        /// from the parent and is then inserted. Both requests ask the child process to cascade to
        /// its own children, so the recursion continues down the tree, with module and application
        /// numbers passed as 0.
        /// </summary>
        private bool _ProcessChildEntity(AB_BusinessObjectEntityBase parentEntity, AB_BusinessObjectEntityBase childEntity, AB_FrameworkBusinessObjectProcessBase bp, out List<AB_Message> messages)
        {
            var result = true;
            AB_ReturnArgsBase returnArgs = null;
            messages = new List<AB_Message>();
            if (childEntity.ap_IsFromDB)
            {
                AB_UpdateInputArgs updateInputArgs = AB_UpdateInputArgs.am_CreateGenericUpdateInputArgs(childEntity, 0, 0);
                updateInputArgs.ap_AdvancedParameters.ap_ProcessChildren = true;
                updateInputArgs.ap_AdvancedParameters.ap_ChildRelationshipIOHandler = AB_ChildRelationshipIOHandler.BusinessProcess;

                returnArgs = bp.am_Update(updateInputArgs);
            }
            else
            {
                AB_BaseHelperMethods.am_PerformEntitySetForeignKeys(parentEntity, childEntity);
                AB_InsertInputArgs insertInputArgs = AB_InsertInputArgs.am_CreateGenericInsertInputArgs(childEntity, 0, 0);
                insertInputArgs.ap_AdvancedParameters.ap_ProcessChildren = true;
                insertInputArgs.ap_AdvancedParameters.ap_ChildRelationshipIOHandler = AB_ChildRelationshipIOHandler.BusinessProcess;

                returnArgs = bp.am_Insert(insertInputArgs);
            }

            // A null return, meaning the DAL call failed, or an "ER" return code counts as
            // failure; any messages are still collected.
            if (returnArgs == null || returnArgs.ap_ReturnCode == AB_ReturnCodes.ER.ToString())
                result = false;

            if(returnArgs?.ap_Messages !=null && returnArgs.ap_Messages.Count > 0)
            {
                messages.AddRange(returnArgs.ap_Messages);
            }

            return result;
        }

        /// <summary>
        /// Keeps one entry per property, null where the value is null or not an IList; callers skip
        /// the nulls.
        /// </summary>
        private List<IList> _GetInstancesOfChildCollections(List<PropertyInfo> propertyInfos, AB_BusinessObjectEntityBase entityInstance)
        {

            List<IList> childCollectionInstances = new List<IList>();

            foreach (PropertyInfo propertyInfo in propertyInfos)
            {
                childCollectionInstances.Add(propertyInfo.GetValue(entityInstance, null) as IList);
            }

            return childCollectionInstances;
        }


        #region Insert

        /// <summary>
        /// Order: the before-hook runs, unassigned GUID keys get values, the DAL inserts, the
        /// children are processed, then the after-hook runs. Children use the entity the DAL
        /// returned, so keys it sets are available when foreign keys are copied to them.
        /// </summary>
        public virtual AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {

            am_BeforeInsertUpdateDelete(InputArgs);
            // a key marked AB_Key(ap_AutoGenerateNewGuid = true) that has not been assigned gets a new GUID
            foreach (AB_PropertyModel key in InputArgs.ap_InputEntity.ap_PropertyDataModels.Values.Where(m => m.ap_AutoGenerateNewGuidKey && m.ap_PropertyInfo.GetValue(InputArgs.ap_InputEntity, null) == null))
                key.ap_PropertyInfo.SetValue(InputArgs.ap_InputEntity, key.ap_PropertyInfo.PropertyType == typeof(string) ? (object)Guid.NewGuid().ToString() : Guid.NewGuid(), null);
            List<AB_Message> childMessages = null;
            var childIOStatus = true;

            // Returns null when the DAL call fails.
            AB_InsertReturnArgs returnArgs = am_CallMethod("am_Insert", new List<object> { InputArgs }, true) as AB_InsertReturnArgs;


            // Children are processed only when the args ask for it and name the business process
            // as the child I/O handler.
            if (returnArgs != null && InputArgs.ap_AdvancedParameters.ap_ProcessChildren && InputArgs.ap_AdvancedParameters.ap_ChildRelationshipIOHandler == AB_ChildRelationshipIOHandler.BusinessProcess)
            {
                childIOStatus = _ProcessChildCollectionsUpdateInsertIO(returnArgs.ap_OutputEntity, out childMessages);
            }

            if (childMessages != null && childMessages.Count > 0)
            {
                returnArgs.ap_Messages.AddRange(childMessages);
            }
            // A child failure marks the whole insert "ER", though the parent insert has already
            // run.
            if (!childIOStatus)
            {
                returnArgs.ap_ReturnCode = AB_ReturnCodes.ER.ToString();
            }


            am_AfterInsertUpdateDelete(InputArgs, returnArgs);
            return returnArgs;
        }

        /// <summary>
        /// Goes straight to the DAL: no hooks, GUID key generation or child processing.
        /// </summary>
        public virtual AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs InputArgs)
        {
            AB_BatchInsertReturnArgs returnArgs = am_CallMethod("am_BatchInsert", new List<object> { InputArgs }, true) as AB_BatchInsertReturnArgs;

            return returnArgs;
        }
        #endregion

        #region Update

        /// <summary>
        /// Follows the same steps as am_Insert, except that no keys are generated and the children
        /// are taken from the input entity.
        /// </summary>
        public virtual AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            am_BeforeInsertUpdateDelete(InputArgs);

            List<AB_Message> childMessages = null;
            var childIOStatus = true; 

            AB_UpdateReturnArgs returnArgs = am_CallMethod("am_Update", new List<object> { InputArgs }, true) as AB_UpdateReturnArgs;
            if (returnArgs != null && InputArgs.ap_AdvancedParameters.ap_ProcessChildren && InputArgs.ap_AdvancedParameters.ap_ChildRelationshipIOHandler == AB_ChildRelationshipIOHandler.BusinessProcess)
            {
                childIOStatus = _ProcessChildCollectionsUpdateInsertIO(InputArgs.ap_InputEntity, out childMessages);
            }

            if (childMessages != null && childMessages.Count > 0)
            {
                returnArgs.ap_Messages.AddRange(childMessages);
            }
            if (!childIOStatus)
            {
                returnArgs.ap_ReturnCode = AB_ReturnCodes.ER.ToString();
            }

            am_AfterInsertUpdateDelete(InputArgs, returnArgs);

            return returnArgs;
        }

        /// <summary>
        /// Goes straight to the DAL, with no hooks or child processing.
        /// </summary>
        public virtual AB_BatchUpdateReturnArgs am_BatchUpdate(AB_BatchUpdateInputArgs InputArgs)
        {
            AB_BatchUpdateReturnArgs returnArgs = am_CallMethod("am_BatchUpdate", new List<object> { InputArgs }, true) as AB_BatchUpdateReturnArgs;

            return returnArgs;
        }
        #endregion

        #region Update Async
        /// <summary>
        /// Returns no id; the result arrives through ae_UpdateAsyncCompleted, and only on success.
        /// The worker runs am_Update, so hooks and child processing apply.
        /// </summary>
        public void am_UpdateAsync(AB_UpdateInputArgs InputArgs)
        {
            var worker = new System.ComponentModel.BackgroundWorker();

            worker.RunWorkerCompleted += _UpdateAsyncBackgroundWorker_RunWorkerCompleted;

            worker.DoWork += _UpdateAsyncBackgroundWorker_DoWork;

            worker.RunWorkerAsync(InputArgs);
        }

        private void _UpdateAsyncBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            e.Result = am_Update(e.Argument as AB_UpdateInputArgs);
        }

        private void _UpdateAsyncBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            am_SignalUpdateCompleted(_GetResultObject(e) as AB_UpdateReturnArgs, e.Error, e.Cancelled);
        }

        /// <summary>
        /// Protected so a derived class can route its own update completions here.
        /// </summary>
        protected void am_SignalUpdateCompleted(AB_UpdateReturnArgs result, Exception Error, bool Cancelled)
        {
            if (Error == null && !Cancelled)
            {
                if (ae_UpdateAsyncCompleted != null)
                    ae_UpdateAsyncCompleted(this, new AB_UpdateCompletedEventArgs(result));
            }
        }

        public event EventHandler<AB_UpdateCompletedEventArgs> ae_UpdateAsyncCompleted;
        #endregion

        #region Batch Update Async
        /// <summary>
        /// Runs am_BatchUpdate on a worker and reports through ae_BatchUpdateAsyncCompleted, and
        /// only on success.
        /// </summary>
        public void am_BatchUpdateAsync(AB_BatchUpdateInputArgs InputArgs)
        {
            var worker = new System.ComponentModel.BackgroundWorker();

            worker.RunWorkerCompleted += _BatchUpdateAsyncBackgroundWorker_RunWorkerCompleted;

            worker.DoWork += _BatchUpdateAsyncBackgroundWorker_DoWork;

            worker.RunWorkerAsync(InputArgs);
        }

        private void _BatchUpdateAsyncBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            e.Result = am_BatchUpdate(e.Argument as AB_BatchUpdateInputArgs);
        }

        private void _BatchUpdateAsyncBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            am_SignalBatchUpdateCompleted(_GetResultObject(e) as AB_BatchUpdateReturnArgs, e.Error, e.Cancelled);
        }

        protected void am_SignalBatchUpdateCompleted(AB_BatchUpdateReturnArgs result, Exception Error, bool Cancelled)
        {
            if (Error == null && !Cancelled)
            {
                if (ae_BatchUpdateAsyncCompleted != null)
                    ae_BatchUpdateAsyncCompleted(this, new AB_BatchUpdateCompletedEventArgs(result));
            }
        }

        public event EventHandler<AB_BatchUpdateCompletedEventArgs> ae_BatchUpdateAsyncCompleted;
        #endregion

        #region Delete



        /// <summary>
        /// Unlike insert and update, every child is deleted whether modified or not, with cascading
        /// to grandchildren. If a child process cannot be obtained, the method returns false at
        /// once and skips the remaining collections; messages gathered so far remain in the list.
        /// </summary>
        private bool _ProcessChildDeleteIO(AB_BusinessObjectEntityBase parent, out List<AB_Message> messages)
        {
            messages = new List<AB_Message>();

            Boolean result = true;
            List<IList> childCollections = AB_BaseHelperMethods.am_GetInstancesOfCollectionsEligibleForOBMERAChildRelationships(parent);

            foreach (IList childCollection in childCollections)
            {
                if (childCollection == null) continue;
                
                Type childCollectionObjectType = childCollection.GetType().GetGenericArguments()[0];
                PropertyInfo bpAssemblyNameProp = childCollectionObjectType.GetProperty("ap_BPAssemblyFullName", BindingFlags.Static | BindingFlags.Public);
                string bpAssemblyName = bpAssemblyNameProp.GetValue(null, null) as string;
                PropertyInfo bpTypeNameProp = childCollectionObjectType.GetProperty("ap_BPTypeFullName", BindingFlags.Static | BindingFlags.Public);
                string bpTypeName = bpTypeNameProp.GetValue(null, null) as string;
                var cbp = AB_BaseHelperMethods.am_ObtainObjectInstance(bpAssemblyName, bpTypeName) as AB_FrameworkBusinessObjectProcessBase;

                if (cbp == null)
                {
                    return false;
                }

                foreach (AB_BusinessObjectEntityBase childEntity in childCollection)
                {
                    // we always perform the delete regardless if the entity has been modified.  
                    var deleteInputArgs = AB_PermDeleteInputArgs.am_CreateGenericPermDeleteInputArgs(childEntity, 0, 0);
                    deleteInputArgs.ap_AdvancedParameters.ap_ProcessChildren = true;
                    deleteInputArgs.ap_AdvancedParameters.ap_ChildRelationshipIOHandler = AB_ChildRelationshipIOHandler.BusinessProcess;
                    var returnArgs = cbp.am_Delete(deleteInputArgs);

                    if (returnArgs?.ap_Messages !=null && returnArgs.ap_Messages.Count >0)
                    {
                        messages.AddRange(returnArgs.ap_Messages);
                    }

                    if (returnArgs == null || returnArgs.ap_ReturnCode == AB_ReturnCodes.ER.ToString())
                    {
                        result = false;
                    }

                }

            }
            return result;
        }


        /// <summary>
        /// Children are deleted before the parent, the reverse of insert. The parent delete still
        /// runs when a child failed; that failure then sets the return code to "ER". The DAL method
        /// called is am_PermDeleteEntity.
        /// </summary>
        public virtual AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
            am_BeforeInsertUpdateDelete(InputArgs);
            List<AB_Message> childMessages = null;
            bool childIOStatus = true;

            if (InputArgs.ap_AdvancedParameters.ap_ChildRelationshipIOHandler == AB_ChildRelationshipIOHandler.BusinessProcess && InputArgs.ap_AdvancedParameters.ap_ProcessChildren)
            {
                childIOStatus = _ProcessChildDeleteIO(InputArgs.ap_InputEntity, out childMessages);
            }
            AB_PermDeleteReturnArgs returnArgs = am_CallMethod("am_PermDeleteEntity", new List<object> { InputArgs }, true) as AB_PermDeleteReturnArgs;
            // Both adjustments skip a null return, which still goes to the after-hook and back to
            // the caller.
            if (returnArgs != null && childMessages!=null && childMessages.Count > 0)
            {
                returnArgs.ap_Messages.AddRange(childMessages);
            }
            if (returnArgs != null && !childIOStatus)
            {
                returnArgs.ap_ReturnCode = AB_ReturnCodes.ER.ToString();
            }
            am_AfterInsertUpdateDelete(InputArgs, returnArgs);
            return returnArgs;
        }

        /// <summary>
        /// Goes straight to the DAL method am_BatchPermDeleteEntity, with no hooks or child
        /// processing.
        /// </summary>
        public virtual AB_BatchPermDeleteReturnArgs am_BatchDelete(AB_BatchPermDeleteInputArgs InputArgs)
        {
            AB_BatchPermDeleteReturnArgs returnArgs = am_CallMethod("am_BatchPermDeleteEntity", new List<object> { InputArgs }, true) as AB_BatchPermDeleteReturnArgs;

            return returnArgs;
        }
        #endregion

        #region Soft Delete

        /// <summary>
        /// Updates the DeleteFlag value in the Entity. It will call the Update BP method.
        /// If the DeleteFlag attribute is not defined in the entity, it will return an error code.
        /// </summary>
        public virtual AB_SoftDeleteReturnArgs am_SoftDelete(AB_SoftDeleteInputArgs InputArgs)
        {

            // Audit stamps are set as a soft delete, including the transaction time, before the
            // delete flag is checked.
            AB_BusinessObjectEntityBase inputEntity = InputArgs.ap_InputEntity;

            inputEntity.am_SetAuditStampProperties(accessingUserName: InputArgs.ap_UserID, newInsert: false, isUpdate: false, isSoftDelete: true, setTrxDateTime: true);

            AB_SoftDeleteReturnArgs returnArgs = null;
            // The entity's audit-stamp metadata names the delete-flag property, and that
            // property's attributes are searched for AB_DeleteFlag.
            if (inputEntity != null && (inputEntity.ap_EntityInfo.ap_AuditStamps.ap_DeletedFlag != null))
            {

                object[] attribs = inputEntity.ap_EntityInfo.ap_AttributesForProperties[inputEntity.ap_EntityInfo.ap_AuditStamps.ap_DeletedFlag.Name];

                // Only the first AB_DeleteFlag is used, because of the break. A null
                // ap_DeletedValue leaves the flag unchanged, but the update still runs.
                foreach (AB_DeleteFlag dflag in attribs.OfType<AB_DeleteFlag>().Select(attrib => attrib))
                {
                    if (dflag.ap_DeletedValue != null)
                    {
                        inputEntity.ap_EntityInfo.ap_AuditStamps.ap_DeletedFlag.SetValue(inputEntity, dflag.ap_DeletedValue, null);
                    }

                    inputEntity.am_RecordAllChangedProperties();

                    // The soft delete is an ordinary am_Update with the request's module and
                    // application numbers, so the update hooks run. Only its return code and
                    // messages are carried into the result.
                    AB_UpdateInputArgs updateInputArgs = AB_UpdateInputArgs.am_CreateGenericUpdateInputArgs(inputEntity, InputArgs.ap_ModuleNumber, InputArgs.ap_ApplicationNumber);
                    AB_UpdateReturnArgs updateReturnArgs = am_Update(updateInputArgs);

                    returnArgs = new AB_SoftDeleteReturnArgs(updateReturnArgs.ap_ReturnCode, updateReturnArgs.ap_Messages);
                    break;
                }
            }

            // Reached when the entity has no delete-flag property or that property has no
            // AB_DeleteFlag attribute.
            if (returnArgs == null)
            {
                returnArgs = new AB_SoftDeleteReturnArgs(AB_ReturnCodes.ER.ToString(), new List<AB_Message>() { new AB_Message("Error: AB_DeleteFlag Attribute does not exist in Entity. Need to add Attribute to the entity.") });
            }

            return returnArgs;
        }

        public virtual AB_BatchSoftDeleteReturnArgs am_BatchSoftDelete(AB_BatchSoftDeleteInputArgs InputArgs)
        {
            return null;
        }
        #endregion

        #region Restore Soft Delete


        /// <summary>
        /// Updates the DeleteFlag value in the Entity to the ActiveValue defined in the attribute.
        /// It will call the Update BP method to update the Entity.
        /// If the DeleteFlag attribute is not defined in the entity, it will return an error code.
        /// </summary>
        public virtual AB_RestoreSoftDeleteReturnArgs am_RestoreSoftDelete(AB_RestoreSoftDeleteInputArgs InputArgs)
        {

            // Mirrors am_SoftDelete: audit stamps are set as an update without a transaction time,
            // and the flag receives the attribute's ap_ActiveValue.
            AB_BusinessObjectEntityBase inputEntity = InputArgs.ap_InputEntity;

            inputEntity.am_SetAuditStampProperties(accessingUserName: InputArgs.ap_UserID, newInsert: false, isUpdate: true, isSoftDelete: false, setTrxDateTime: false);

            AB_RestoreSoftDeleteReturnArgs returnArgs = null;
            if (inputEntity != null && (inputEntity.ap_EntityInfo.ap_AuditStamps.ap_DeletedFlag != null))
            {
                
                object[] attribs = inputEntity.ap_EntityInfo.ap_AttributesForProperties[inputEntity.ap_EntityInfo.ap_AuditStamps.ap_DeletedFlag.Name];

                // Only the first AB_DeleteFlag is used. A null ap_ActiveValue leaves the flag as
                // it is, but the update still runs.
                foreach (AB_DeleteFlag dflag in attribs.OfType<AB_DeleteFlag>().Select(attrib => attrib))
                {
                    if (dflag.ap_ActiveValue != null)
                    {
                        inputEntity.ap_EntityInfo.ap_AuditStamps.ap_DeletedFlag.SetValue(inputEntity, dflag.ap_ActiveValue, null);
                    }

                    inputEntity.am_RecordAllChangedProperties();

                    AB_UpdateInputArgs updateInputArgs = AB_UpdateInputArgs.am_CreateGenericUpdateInputArgs(inputEntity,InputArgs.ap_ModuleNumber,InputArgs.ap_ApplicationNumber);
                    AB_UpdateReturnArgs updateReturnArgs = am_Update(updateInputArgs);

                    returnArgs = new AB_RestoreSoftDeleteReturnArgs(updateReturnArgs.ap_ReturnCode, updateReturnArgs.ap_Messages);
                    break;
                }
            }

            // Reached when the entity has no delete-flag property or that property has no
            // AB_DeleteFlag attribute.
            if (returnArgs == null)
            {
                returnArgs = new AB_RestoreSoftDeleteReturnArgs(AB_ReturnCodes.ER.ToString(), new List<AB_Message>() { new AB_Message("Error: AB_DeleteFlag Attribute does not exist in Entity. Need to add Attribute to the entity.") });
            }

            return returnArgs;
        }

        public virtual AB_BatchRestoreSoftDeleteReturnArgs am_BatchRestoreSoftDelete(AB_BatchRestoreSoftDeleteInputArgs InputArgs)
        {
            return null;
        }
        #endregion

        #region Insert Async
        /// <summary>
        /// The worker calls the DAL's am_Insert through am_CallMethod directly, so am_Insert's
        /// hooks, GUID key generation and child processing do not take part on this path.
        /// </summary>
        public void am_InsertAsync(AB_InsertInputArgs InputArgs)
        {
            var worker = new System.ComponentModel.BackgroundWorker();

            worker.RunWorkerCompleted += _InsertBackgroundWorkder_RunWorkerCompleted;

            worker.DoWork += _InsertBackgroundWorkder_DoWork;

            worker.RunWorkerAsync(InputArgs);
        }

        private void _InsertBackgroundWorkder_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The result pairs the return args with the input entity, so handlers can match each
            // response to what was sent.
            e.Result = new object[] { am_CallMethod("am_Insert", new List<object> { e.Argument }, true) as AB_InsertReturnArgs, (e.Argument as AB_InsertInputArgs).ap_InputEntity };
        }

        private void _InsertBackgroundWorkder_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            object[] results = _GetResultObject(e) as object[] ?? new object[2];
            _InsertAsyncCompleted(results[0] as AB_InsertReturnArgs, e.Error, e.Cancelled, results[1] as AB_BusinessObjectEntityBase);
        }

        /// <summary>
        /// Service-proxy completion, where the input entity travels as UserState.
        /// </summary>
        protected void am_InsertServiceAsyncCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            _InsertAsyncCompleted(_GetResultObject(e) as AB_InsertReturnArgs, e.Error, e.Cancelled, e.UserState as AB_BusinessObjectEntityBase);
        }

        protected void _InsertAsyncCompleted(AB_InsertReturnArgs result, Exception Error, bool Cancelled, AB_BusinessObjectEntityBase InputEntity)
        {
            if (!Cancelled && Error == null)
            {
                if (ae_InsertAsyncCompleted != null)
                {
                    AB_InsertCompletedEventArgs args = new AB_InsertCompletedEventArgs(result);
                    args.ap_InputEntity = InputEntity;

                    ae_InsertAsyncCompleted(this, args);
                }
            }
        }

        public event EventHandler<AB_InsertCompletedEventArgs> ae_InsertAsyncCompleted;
        #endregion

        #region Batch Insert Async
        /// <summary>
        /// Calls the DAL's am_BatchInsert on a worker and reports through
        /// ae_BatchInsertAsyncCompleted, and only on success.
        /// </summary>
        public void am_BatchInsertAsync(AB_BatchInsertInputArgs InputArgs)
        {
            var worker = new System.ComponentModel.BackgroundWorker();

            worker.RunWorkerCompleted += _BatchInsertBackgroundWorkder_RunWorkerCompleted;

            worker.DoWork += _BatchInsertBackgroundWorkder_DoWork;

            worker.RunWorkerAsync(InputArgs);
        }

        private void _BatchInsertBackgroundWorkder_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The result pairs the return args with the input collection for the completion args.
            e.Result = new object[] { am_CallMethod("am_BatchInsert", new List<object> { e.Argument }, true) as AB_BatchInsertReturnArgs, (e.Argument as AB_BatchInsertInputArgs).ap_InputCollection };
        }

        private void _BatchInsertBackgroundWorkder_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            object[] results = _GetResultObject(e) as object[] ?? new object[2];
            _BatchInsertAsyncCompleted(results[0] as AB_BatchInsertReturnArgs, e.Error, e.Cancelled, results[1] as IList);
        }

        protected void am_BatchInsertServiceAsyncCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            _BatchInsertAsyncCompleted(_GetResultObject(e) as AB_BatchInsertReturnArgs, e.Error, e.Cancelled, e.UserState as IList);
        }

        protected void _BatchInsertAsyncCompleted(AB_BatchInsertReturnArgs result, Exception Error, bool Cancelled, IList InputCollection)
        {
            if (!Cancelled && Error == null)
            {
                if (ae_BatchInsertAsyncCompleted != null)
                {
                    AB_BatchInsertCompletedEventArgs args = new AB_BatchInsertCompletedEventArgs(result);
                    args.ap_InputCollection = InputCollection;

                    ae_BatchInsertAsyncCompleted(this, args);
                }
            }
        }

        public event EventHandler<AB_BatchInsertCompletedEventArgs> ae_BatchInsertAsyncCompleted;
        #endregion

        #region Delete Async
        /// <summary>
        /// The worker runs am_Delete, so hooks and cascading child deletes apply.
        /// </summary>
        public void am_DeleteAsync(AB_PermDeleteInputArgs InputArgs)
        {
            var worker = new System.ComponentModel.BackgroundWorker();

            worker.RunWorkerCompleted += _DeleteBackgroundWorker_RunWorkerCompleted;

            worker.DoWork += _DeleteBackgroundWorker_DoWork;

            worker.RunWorkerAsync(InputArgs);
        }

        private void _DeleteBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            e.Result = am_Delete(e.Argument as AB_PermDeleteInputArgs);
        }

        private void _DeleteBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            _DeleteAsyncCompleted(_GetResultObject(e) as AB_PermDeleteReturnArgs, e.Error, e.Cancelled);
        }

        protected void am_PermDeleteServiceAsyncCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            _DeleteAsyncCompleted(_GetResultObject(e) as AB_PermDeleteReturnArgs, e.Error, e.Cancelled);
        }

        private void _DeleteAsyncCompleted(AB_PermDeleteReturnArgs result, Exception Error, bool Cancelled)
        {
            if (!Cancelled && Error == null)
            {
                if (ae_PermDeleteAsyncCompleted != null)
                {
                    ae_PermDeleteAsyncCompleted(this, new AB_PermDeleteCompletedEventArgs(result));
                }
            }
        }

        public event EventHandler<AB_PermDeleteCompletedEventArgs> ae_PermDeleteAsyncCompleted;
        #endregion

        #region Batch Delete Async
        /// <summary>
        /// Runs am_BatchDelete on a worker and reports through ae_BatchPermDeleteAsyncCompleted,
        /// and only on success.
        /// </summary>
        public void am_BatchDeleteAsync(AB_BatchPermDeleteInputArgs InputArgs)
        {
            var worker = new System.ComponentModel.BackgroundWorker();

            worker.RunWorkerCompleted += _BatchDeleteBackgroundWorker_RunWorkerCompleted;

            worker.DoWork += _BatchDeleteBackgroundWorker_DoWork;

            worker.RunWorkerAsync(InputArgs);
        }

        private void _BatchDeleteBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            e.Result = am_BatchDelete(e.Argument as AB_BatchPermDeleteInputArgs);
        }

        private void _BatchDeleteBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            _BatchDeleteAsyncCompleted(_GetResultObject(e) as AB_BatchPermDeleteReturnArgs, e.Error, e.Cancelled);
        }

        protected void am_BatchPermDeleteServiceAsyncCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            _BatchDeleteAsyncCompleted(_GetResultObject(e) as AB_BatchPermDeleteReturnArgs, e.Error, e.Cancelled);
        }

        private void _BatchDeleteAsyncCompleted(AB_BatchPermDeleteReturnArgs result, Exception Error, bool Cancelled)
        {
            if (!Cancelled && Error == null)
            {
                if (ae_BatchPermDeleteAsyncCompleted != null)
                {
                    ae_BatchPermDeleteAsyncCompleted(this, new AB_BatchPermDeleteCompletedEventArgs(result));
                }
            }
        }

        public event EventHandler<AB_BatchPermDeleteCompletedEventArgs> ae_BatchPermDeleteAsyncCompleted;
        #endregion




        #endregion


        #region Process Request
        /// <summary>
        /// Like am_Select, attaches child entities to any output records and returns null when the
        /// DAL call fails.
        /// </summary>
        public virtual AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            var returnArgs = am_CallMethod("am_ProcessRequest", new List<object> { InputArgs }, true) as AB_ProcessRequestReturnArgs;

            if (returnArgs != null && returnArgs.ap_OutputRecords != null)
                _ParseChildEntities(returnArgs.ap_OutputRecords);

            return returnArgs;
        }

        #region Process Async
        /// <summary>
        /// Runs am_ProcessRequest on a worker, so child entities are attached before
        /// ae_ProcessRequestCompleted is raised, and only on success.
        /// </summary>
        public void am_ProcessRequestAsync(AB_ProcessRequestInputArgs InputArgs)
        {
            var worker = new System.ComponentModel.BackgroundWorker();

            worker.RunWorkerCompleted += _ProcessRequestBackgroundWorker_RunWorkerCompleted;

            worker.DoWork += _ProcessRequestBackgroundWorker_DoWork;

            worker.RunWorkerAsync(InputArgs);
        }

        private void _ProcessRequestBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            e.Result = am_ProcessRequest(e.Argument as AB_ProcessRequestInputArgs);
        }

        private void _ProcessRequestBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            _ProcessRequestCompleted(_GetResultObject(e) as AB_ProcessRequestReturnArgs, e.Cancelled, e.Error);
        }

        protected void am_ProcessRequestAsyncCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            _ProcessRequestCompleted(_GetResultObject(e) as AB_ProcessRequestReturnArgs, e.Cancelled, e.Error);
        }

        private void _ProcessRequestCompleted(AB_ProcessRequestReturnArgs result, bool Canceled, Exception Error)
        {
            if (!Canceled && Error == null)
            {
                if (ae_ProcessRequestCompleted != null)
                {
                    ae_ProcessRequestCompleted(this, new AB_ProcessRequestEventArgs(result));
                }
            }
        }



        public event EventHandler<AB_ProcessRequestEventArgs> ae_ProcessRequestCompleted;
        #endregion
        #endregion

        #region GetTitle

        /// <summary>
        /// A direct DAL is called as a typed method without reflection, so am_CallMethod's
        /// credential filling does not happen on that path. The async version always goes through
        /// am_CallMethod.
        /// </summary>
        public virtual AB_GetTitleReturnArgs am_GetTitle(AB_GetTitleInputArgs InputArgs)
        {
            if(ap_DALisService)
                return am_CallMethod("am_GetTitle", new List<object> { InputArgs }, true) as AB_GetTitleReturnArgs;
            else
            {
                return ((AB_BusinessObjectDALBase)ap_DalObject).am_GetTitle(InputArgs);
            }
        }

        #region GetTitle Async
        public void am_GetTitleAsync(AB_GetTitleInputArgs InputArgs)
        {
            var worker = new System.ComponentModel.BackgroundWorker();

            worker.DoWork += _GetTitleAsyncBackGroundWorker_DoWork;

            worker.RunWorkerCompleted += _GetTitleAsyncBackGroundWorker_RunWorkerCompleted;

            worker.RunWorkerAsync(InputArgs);

        }

        private void _GetTitleAsyncBackGroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            e.Result = am_CallMethod("am_GetTitle", new List<object> { e.Argument }, true) as AB_GetTitleReturnArgs;
        }

        private void _GetTitleAsyncBackGroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            am_GetTitleCompleted(this, e);
        }
        /// <summary>
        /// Success is checked before Result is read, and the event receives only the return args,
        /// with no sender.
        /// </summary>
        protected void am_GetTitleCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error == null && !e.Cancelled)
            {
                if (ae_GetTitleAsyncCompleted != null)
                    ae_GetTitleAsyncCompleted(_GetResultObject(e) as AB_GetTitleReturnArgs);
            }
        }

        public delegate void ad_GetTitleCompletedDelegate(AB_GetTitleReturnArgs ReturnArgs);

        public event ad_GetTitleCompletedDelegate ae_GetTitleAsyncCompleted;
        #endregion
        #endregion

        #region GetMessageForRecord
        public virtual AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecord(AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            return am_CallMethod("am_GetMessageTextForRecord", new List<object> { InputArgs }, true) as AB_GetMessageForRecordReturnArgs;
        }
        #endregion

        #region BeginTransaction
        public AB_Transaction am_BeginTransaction(IsolationLevel? isolationLevel = null)
        {
            if (ap_DALisService)
                return new AB_Transaction(); // a service DAL opens its own connection per call: nothing to begin here
            // The DAL's own am_BeginTransaction is looked up without the "Service" suffix, and a
            // null isolation level is passed on unchanged.
            var transaction = am_CallMethod("am_BeginTransaction", new List<object>() { isolationLevel }, false, null) as AB_Transaction;

            return transaction;
        }
        #endregion

        #region CallWithTransaction
        /// <summary>
        /// If the args already carry a transaction, the method runs inside it, and the owner of
        /// that transaction commits or rolls back. Otherwise a new transaction is attached to the
        /// args, committed when ap_IsSuccess is true and rolled back otherwise, then disposed by
        /// the using block. If customMethod throws, only disposal runs here.
        /// </summary>
        public TRetArgs am_CallWithTransaction<TRetArgs, TInArgs>(TInArgs inputArgs, Func<TInArgs, TRetArgs> customMethod)
                                                                             where TRetArgs : AB_ReturnArgsBase
                                                                             where TInArgs : AB_InputArgsBase
        {
            TRetArgs returnArgs;

            if (inputArgs.ap_TransactionObject != null)
                return customMethod(inputArgs);

            using (var transaction = am_BeginTransaction())
            {
                inputArgs.ap_TransactionObject = transaction;

                returnArgs = customMethod(inputArgs);

                if (returnArgs.ap_IsSuccess == true)
                {
                    transaction.am_Commit();
                }
                else
                {
                    transaction.am_Rollback();
                }
            }

            return returnArgs;
        }
        #endregion



        /// <summary>
        /// Called at the start of am_Insert, am_Update and am_Delete, but not by the batch methods
        /// or the async insert path.
        /// </summary>
        protected virtual void am_BeforeInsertUpdateDelete(AB_InputArgsBase inputArgs)
        {
        }

        /// <summary>
        /// Called at the end of am_Insert, am_Update and am_Delete; the return args may be null
        /// when the DAL call failed.
        /// </summary>
        protected virtual void am_AfterInsertUpdateDelete(AB_InputArgsBase inputArgs, AB_ReturnArgsBase returnArgs)
        {
        }

        #region GetResultObject Helper Method
        /// <summary>
        /// Reads Result through reflection from any AsyncCompletedEventArgs subtype. It returns
        /// null when the type has no Result or reading it throws, as
        /// RunWorkerCompletedEventArgs.Result does after an error or a cancellation.
        /// </summary>
        private object _GetResultObject(System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                PropertyInfo result = e.GetType().GetProperty("Result");
                return result.GetValue(e, null);
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region IDisposable Support
        /// <summary>
        /// Disposing here tells the GC to skip the finalizer, because the DAL has already been
        /// released.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The DAL is disposed only on the Dispose path and not from the finalizer, because a
        /// managed object may already have been finalized by then. Exceptions from disposal are
        /// swallowed; a WCF client in the Faulted state, for example, throws when it is closed.
        /// </summary>
        protected virtual void Dispose(bool Disposing)
        {
            if (Disposing)
            {
                // Close the Service Connection.
                if (ap_DalObject != null)
                {
                    if (ap_DalObject is IDisposable)
                    {
                        try
                        {
                            ((IDisposable)ap_DalObject).Dispose();
                        }
                        catch
                        {
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Runs only when Dispose was never called, and releases nothing itself because
        /// Dispose(false) skips the DAL.
        /// </summary>
        ~AB_FrameworkBusinessObjectProcessBase()
        {
            Dispose(false);
        }

        #endregion
    }
}
