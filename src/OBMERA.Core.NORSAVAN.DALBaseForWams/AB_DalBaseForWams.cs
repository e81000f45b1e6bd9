/*
 * Runs fetch, insert, permanent delete, select, update, process-request, title and message calls
 * by posting form-encoded data to a web routine URL and parsing the XML reply into entities of
 * type T. Each public call goes through a private _HandleX method. That method wraps the caller's
 * user state in an AB_WebClientUserStateObject, builds post data from fixed fields plus mapped
 * input-args and entity properties, builds the URL, and hands off to am_CallXWebRoutineService.
 * Sync and async calls both end in the same am_XWebClientUploadCompleted method, which retries a
 * failed call with the same wrapper and WebClient until the attempt limit, and otherwise parses
 * the reply. An am_FinalizeX method then puts the caller's user state back on the input args,
 * fills common result fields and, for async calls only, raises the matching completion event.
 * Connection settings are static and kept once per closed type T, while ap_DataMaps and
 * ap_CollectionMaps drive both serialization and parsing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Net;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.Base;
using System.Reflection;
using System.Diagnostics;
using OBMERA.Core.NORSAVAN.DataController;


namespace OBMERA.Core.NORSAVAN.DALBaseForWams
{
    /// <summary>
    /// T must be a concrete entity type with a parameterless constructor because the parser builds
    /// the returned entity with new T() as soon as a ReturnParms value matches ap_DataMaps.
    /// </summary>
    public class AB_DalBaseForWams<T> : AB_BusinessObjectDALBase, AB_IViewModelController<T> where T : AB_BusinessObjectEntityBase, new()
    {
        #region Class Setup
        /// <summary>
        /// Runs on every construction. It registers the four framework field mappings once per
        /// ap_DataMaps dictionary and fills any static connection setting that is still empty.
        /// </summary>
        public AB_DalBaseForWams() : base()
        {
            ap_DataAccessLayerType = AB_DalType.WAMS;

            if (ap_DataMaps != null)
            {
                // ap_DataMaps comes from the base class and may be shared between instances, so
                // the check and the four adds happen under one lock. Only FW_UNNM is tested, so
                // the four entries are added together or not at all; a dictionary that already
                // held one of the other three keys without FW_UNNM would make Add throw.
                lock (ap_DataMaps)
                {
                    if (!ap_DataMaps.ContainsKey("FW_UNNM"))
                    {
                        // These entries let the parser put ReturnParms values named FW_UNNM,
                        // FW_UNKEY, FW_TITLE and FWRECMSG onto the matching entity properties, and
                        // let post-data building send those properties back under the same names.
                        ap_DataMaps.Add("FW_UNNM", new AB_DataSourcePropertyReference("FW_UNNM", "ap_UniqueName"));
                        ap_DataMaps.Add("FW_UNKEY", new AB_DataSourcePropertyReference("FW_UNKEY", "ap_UniqueKey"));
                        ap_DataMaps.Add("FW_TITLE", new AB_DataSourcePropertyReference("FW_TITLE", "ap_Title"));
                        ap_DataMaps.Add("FWRECMSG", new AB_DataSourcePropertyReference("FWRECMSG", "ap_MessageField"));
                    }
                }
            }

            // Static members of a generic class exist once per closed type, so
            // AB_DalBaseForWams<A> and AB_DalBaseForWams<B> keep separate settings. Each value is
            // copied from AB_DataPropertyController only while it is null or empty, so a value set
            // earlier by another instance or a subclass is kept.
            if (string.IsNullOrEmpty(ap_BaseUrl))
                ap_BaseUrl = AB_DataPropertyController.ap_SystemDALAddress;
            if (string.IsNullOrEmpty(ap_Partition))
                ap_Partition = AB_DataPropertyController.ap_SystemDALPartition;
            if (string.IsNullOrEmpty(ap_TechService))
                ap_TechService = AB_DataPropertyController.ap_SystemDALTechnologyService;
            if (string.IsNullOrEmpty(ap_Language))
                ap_Language = AB_DataPropertyController.ap_SystemDALLanguage;
        }
 
		#endregion
		
		#region Public Functions and Properties
		protected override void am_SetEntityTypes()
        {
            // ap_TypeOfEntity and ap_TypeOfEntityCollection are the values the instance parse
            // wrapper forwards to the static parser.
            ap_TypeOfEntity = typeof(T);
            ap_TypeOfEntityCollection = typeof(System.Collections.ObjectModel.ObservableCollection<T>);
        }

        private string _WamName;
        /// <summary>
        /// Fills the &lt;WAM_NAME&gt; slot of every URL this class builds, so it must be set before
        /// any call; unlike the connection settings it is per instance.
        /// </summary>
        protected string ap_WamName
        {
            get { return _WamName; }
            set { _WamName = value; }
        }

        /// <summary>
        /// Joined directly in front of the URL template by am_CreateUrl with no separator added, so
        /// any slash the template needs must already be at its end.
        /// </summary>
        protected static string ap_BaseUrl { get; set; }

        /// <summary>
        /// Fallbacks for the partition, technology-service and language slots when am_CreateUrl
        /// gets null; every call in this class passes null, so these are the values the requests
        /// carry.
        /// </summary>
        protected static string ap_Partition { get; set; }
        protected static string ap_TechService { get; set; }
        protected static string ap_Language { get; set; }
        private string _WebClientMethod = "POST";
        protected string ap_WebClientMethod
        {
            get { return _WebClientMethod; }
            set { _WebClientMethod = value; }
        }
        private Encoding _WebClientEncoding = Encoding.UTF8;
        /// <summary>
        /// Assigned to each WebClient just before its upload, so it sets the encoding of the post
        /// string and the reply for every request.
        /// </summary>
        protected System.Text.Encoding ap_WebClientEncoding
        {
            get { return _WebClientEncoding; }
            set { _WebClientEncoding = value; }
        }

        /// <summary>
        /// Keyed by the name attribute of a List element in the reply. When this property is null
        /// the parser skips every List element; a list whose name has no entry is still walked, but
        /// all its attributes are recorded as unmapped.
        /// </summary>
        protected Dictionary<string, AB_CollectionMap> ap_CollectionMaps
        {
            get;
            set;
        }

        /// <summary>
        /// Filled lazily by am_CreateUploadStringCompletedEventArgs and, like the other statics,
        /// kept once per closed type T.
        /// </summary>
        private static ConstructorInfo _UploadStringCompletedConstructorInfo = null;
        /// <summary>
        /// The order must match the argument array built in
        /// am_CreateUploadStringCompletedEventArgs: result, error, cancelled flag, user state.
        /// </summary>
        private static Type[] _UploadStringCompletedCtorParmTypes = new Type[] { typeof(string), typeof(Exception), typeof(bool), typeof(object) };
        private string _MainCollectionName = "L_RECORDS";
        /// <summary>
        /// Name of the List whose entities become a Select result's ap_RecordSet. The
        /// process-request finalizer looks up the literal L_RECORDS instead, so changing this
        /// property affects Select only.
        /// </summary>
        public string ap_MainListName
        {
            get { return _MainCollectionName; }
            set { _MainCollectionName = value; }
        }
        #endregion

        #region Fetch Methods and Events
        /// <summary>
        /// Completion events are raised only from the async path and only when something has
        /// subscribed; sync callers get the same result as the return value. The event's
        /// ap_UserState carries the caller's original state, not the internal wrapper.
        /// </summary>
        public event EventHandler<AB_SelectCompletedEventArgs> ae_SelectAsyncCompleted;
        public event EventHandler<AB_FetchCompletedEventArgs> ae_FetchAsyncCompleted;
        public event EventHandler<AB_UpdateCompletedEventArgs> ae_UpdateAsyncCompleted;
        public event EventHandler<AB_InsertCompletedEventArgs> ae_InsertAsyncCompleted;
        public event EventHandler<AB_PermDeleteCompletedEventArgs> ae_PermDeleteAsyncCompleted;
        public event EventHandler<AB_SoftDeleteCompletedEventArgs> ae_SoftDeleteAsyncCompleted;
        public event EventHandler<AB_RestoreSoftDeleteCompletedEventArgs> ae_RestoreSoftDeleteAsyncCompleted;
        public event EventHandler<AB_ProcessRequestEventArgs> ae_ProcessRequestAsyncCompleted;
        public event EventHandler<AB_GetTitleCompletedEventArgs> ae_GetTitleAsyncCompleted;
        public event EventHandler<AB_GetMessageCompletedEventArgs> ae_GetMessageAsyncCompleted;

        /// <summary>
        /// The base-typed argument must really be an AB_FetchInputArgs&lt;T&gt;: the as-cast yields
        /// null for any other type, and _HandleFetch dereferences it at once.
        /// </summary>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs InputArgs)
        {
            return _HandleFetch(InputArgs as AB_FetchInputArgs<T>, false);
        }

        /// <summary>
        /// A user state passed here is kept only when the input args carry none. On a retry the
        /// wrapper itself arrives as UserState while InputArgs.ap_UserState already holds that
        /// wrapper, so nothing is overwritten and _HandleFetch sees the wrapper and counts one more
        /// attempt.
        /// </summary>
        public virtual void am_FetchAsync(AB_FetchInputArgs<T> InputArgs, Object UserState)
        {
            if (UserState != null && InputArgs.ap_UserState == null)
                InputArgs.ap_UserState = UserState;

            _HandleFetch(InputArgs, true);
        }

        private AB_FetchReturnArgs<T> _HandleFetch(AB_FetchInputArgs<T> InputArgs, bool IsAsync)
        {
            // A new WebClient is made on every call, but am_ManageUserState uses it only when
            // starting a first attempt. A retry keeps the client stored in the wrapper, which
            // already has the completion handler attached.
            AB_WebClientUserStateObject UserStateObject = am_ManageUserState(InputArgs.ap_UserState, InputArgs, new WebClient(), IsAsync);
            // am_ManageUserState also stores the wrapper through reflection. Either way the input
            // args now point at the wrapper, which is how a failed call finds it again and how the
            // finalizer later restores the original.
            InputArgs.ap_UserState = UserStateObject;

            // Post data is built from process-request arguments rather than the fetch arguments,
            // so the argument-map lookup uses the process-request args type. The descriptive
            // fields are copied below so that they can reach the post data through that map.
            AB_ProcessRequestInputArgs<T> prInputParms = new AB_ProcessRequestInputArgs<T>("FETCH", InputArgs.EntityWithSearchParams, InputArgs.ap_SelectChildRecords, false, InputArgs.ap_ModuleNumber, InputArgs.ap_ApplicationNumber);
            prInputParms.ap_AddMessage = InputArgs.ap_AddMessage;
            prInputParms.ap_AddTitle = InputArgs.ap_AddTitle;
            prInputParms.ap_ApplicationDescription = InputArgs.ap_ApplicationDescription;
            prInputParms.ap_ApplicationName = InputArgs.ap_ApplicationName;
            prInputParms.ap_Category = InputArgs.ap_Category;
            prInputParms.ap_ModuleDescription = InputArgs.ap_ModuleDescription;
            prInputParms.ap_ModuleName = InputArgs.ap_ModuleName;

            // These fixed fields come first in the post string. Mode and user id are upper-cased;
            // the system number is sent as ToString gives it. Empty values are dropped later by
            // am_CreatePostDataString.
            List<AB_PostDataElement> PostData = new List<AB_PostDataElement>() { 
                new AB_PostDataElement() { ap_Name = "FW_MODE", ap_Value = InputArgs.ap_RecordMode.ToString().ToUpper() },
                new AB_PostDataElement() { ap_Name = "FWUSUS", ap_Value = InputArgs.ap_UserID.ToString().ToUpper() },
                new AB_PostDataElement() { ap_Name = "FWSYNO", ap_Value = InputArgs.ap_SystemNumber.ToString() }
            };

            // Appends mapped, non-empty process-request fields, then mapped entity fields, after
            // the three fixed ones.
            string PostDataString = am_CreatePostDataFromEntityAndInputArgs(prInputParms.ap_InputEntity, prInputParms, PostData);

            // Call WAM service
            Uri ProcessRequestAddress = am_CreateUrl(ap_WamName, "ProcessRequest", null, null, null);

            AB_FetchReturnArgs<T> FetchRet;
            // For an async call FetchRet comes back null and the result arrives through
            // ae_FetchAsyncCompleted. For a sync call the request, any retries and the parse have
            // all finished by the time this returns.
            am_CallFetchWebRoutineService(ProcessRequestAddress, UserStateObject.ap_Client, PostDataString, UserStateObject, IsAsync, out FetchRet);

            if (IsAsync)
                return null;
            else
                return FetchRet;
        }

        /// <summary>
        /// Accepts any user state object, not only the wrapper, so it can also be called directly;
        /// a non-wrapper state is never retried.
        /// </summary>
        public virtual void am_CallFetchWebRoutineService(Uri Address, WebClient FetchClient, string PostData, Object UserState, bool IsAsync, out AB_FetchReturnArgs<T> ReturnArgsForNonAsync)
        {
            if (IsAsync)
            {
                // The handler is attached only on the first attempt. Retries reuse the same
                // WebClient, so attaching again would run the completion logic once per
                // attachment. A user state that is not a wrapper has no attempt count, so the
                // handler is always attached for it.
                if (UserState is AB_WebClientUserStateObject && (UserState as AB_WebClientUserStateObject).ap_NumAttempts < 2)
                    FetchClient.UploadStringCompleted += new UploadStringCompletedEventHandler(_FetchClient_UploadStringCompleted);
                else if (!(UserState is AB_WebClientUserStateObject))
                    FetchClient.UploadStringCompleted += new UploadStringCompletedEventHandler(_FetchClient_UploadStringCompleted);
            }

            FetchClient.Encoding = ap_WebClientEncoding;

            if (IsAsync)
            {
                ReturnArgsForNonAsync = null;
                // The user state passed here comes back as e.UserState in the completion handler,
                // which is how the completion code finds the wrapper.
                FetchClient.UploadStringAsync(Address, "POST", PostData, UserState);
            }
            else
            {
                string result = string.Empty;
                Exception ex = null;
                // UploadString throws on failure instead of reporting an error, so the exception
                // is caught and carried in the built event args. The completion method then
                // chooses between retry and error exactly as it does for an async failure.
                try
                {
                    result = FetchClient.UploadString(Address, "POST", PostData);
                }
                catch (Exception e)
                {
                    ex = e;
                }
                // Cancelled is always false here, and a failed call keeps result as the empty
                // string.
                UploadStringCompletedEventArgs ee = AB_DalBaseForWams<T>.am_CreateUploadStringCompletedEventArgs(false, ex, result, UserState);
                am_FetchWebClientUploadCompleted(this, ee, IsAsync, out ReturnArgsForNonAsync);
            }
        }

        /// <summary>
        /// Async entry point registered on the WebClient. It discards the out value because async
        /// results reach callers only through the event.
        /// </summary>
        private void _FetchClient_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            AB_FetchReturnArgs<T> RetArgs;
            am_FetchWebClientUploadCompleted(sender, e, true, out RetArgs);
        }

        /// <summary>
        /// Chooses between retry, final error and success for both paths. With a limit of N
        /// attempts, attempts 1 to N-1 that fail are logged as retrying and re-run through
        /// am_FetchAsync or _HandleFetch with the same wrapper; a failure on attempt N sets
        /// ap_WebClientCallFailed, so this method builds an ER result instead.
        /// </summary>
        protected virtual void am_FetchWebClientUploadCompleted(object sender, UploadStringCompletedEventArgs e, bool IsAsync, out AB_FetchReturnArgs<T> ReturnArgsForNonAsync)
        {
            AB_WebClientUserStateObject UserState;
            bool CallFailed = am_DetermineIfWebClientCallFailed(e, out UserState);

            if (CallFailed)
            {
                // ap_WebClientCallFailed is set only when the last allowed attempt fails, so false
                // here means another attempt is allowed.
                if (UserState.ap_WebClientCallFailed == false)
                {
                    if (UserState.ap_IsAsync)
                    {
                        // The wrapper is passed as the user state so that am_ManageUserState
                        // increments its attempt count rather than building a new one.
                        am_FetchAsync((UserState.ap_InputArgs as AB_FetchInputArgs<T>), UserState);
                        ReturnArgsForNonAsync = null;
                    }
                    else
                        ReturnArgsForNonAsync = _HandleFetch((UserState.ap_InputArgs as AB_FetchInputArgs<T>), false);

                    // Returns before the Dispose at the end because the retry is still using the
                    // wrapper and its WebClient; in the sync case the nested call has already
                    // disposed it by the time it returns.
                    return;
                }
                else
                {
                    // Final failure result: return code ER, a fixed message plus the exception
                    // text, and the caller's original user state. No entity is attached.
                    AB_FetchReturnArgs<T> ReturnArgs = new AB_FetchReturnArgs<T>();
                    ReturnArgs.ap_ReturnCode = "ER";
                    ReturnArgs.ap_Messages = new List<AB_Message>() { new AB_Message("Error calling Fetch service") };
                    ReturnArgs.ap_Messages.Add(new AB_Message("Error Details:  " + e.Error.ToString()));
                    ReturnArgs.ap_UserState = UserState.ap_UserState;
                    am_FinalizeFetchReturnArgsAndSignal(ReturnArgs, null, null, e, IsAsync);

                    ReturnArgsForNonAsync = ReturnArgs;
                }
            }
            else
            {
                T ReturnedEntity = null;
                AB_FetchReturnArgs<T> ReturnArgs = new AB_FetchReturnArgs<T>();
                ReturnArgs.ap_UserState = UserState.ap_UserState;
                Dictionary<string, AB_ParsedCollectionHolder> Collections;
                // Fills return-args fields, at most one entity from ReturnParms, and any mapped
                // lists. The fetch finalizer uses only the entity from these.
                this.am_ParseXmlIntoEntities(e.Result, ReturnArgs, out ReturnedEntity, out Collections);

                am_FinalizeFetchReturnArgsAndSignal(ReturnArgs, ReturnedEntity, Collections, e, IsAsync);

                ReturnArgsForNonAsync = ReturnArgs;
            }

            // Reached only after a final failure or a success, never after a retry was started, so
            // the wrapper is disposed exactly when its request is over.
            if (UserState != null)
                UserState.Dispose();
        }

        /// <summary>
        /// Shared last step for success and final failure, called with null entity and collections
        /// in the failure case.
        /// </summary>
        protected virtual void am_FinalizeFetchReturnArgsAndSignal(AB_FetchReturnArgs<T> ReturnArgs, T ReturnedEntity, Dictionary<string, AB_ParsedCollectionHolder> Collections, UploadStringCompletedEventArgs e, bool IsAsync)
        {
            if (e != null && e.UserState is AB_WebClientUserStateObject)
            {
                AB_WebClientUserStateObject userState = e.UserState as AB_WebClientUserStateObject;
                // The input args' user state was replaced by the wrapper. Putting the caller's
                // original back means a later call with the same input args object starts a fresh
                // wrapper at attempt 1 instead of counting on from this one.
                PropertyInfo pi = userState.ap_InputArgs.GetType().GetProperty("ap_UserState");
                if (pi != null)
                    pi.SetValue(userState.ap_InputArgs, userState.ap_UserState, null); // set the original
            }

            ReturnArgs.ap_FetchedEntity = ReturnedEntity;
            // The override below unwraps ap_UserState if it still holds the wrapper, then applies
            // the base class's common settings.
            am_SetCommonReturnArgsProperties(ReturnArgs);

            if (IsAsync && ae_FetchAsyncCompleted != null)
            {
                // Only reached on the async path, where e.UserState is the wrapper that was passed
                // to UploadStringAsync.
                ae_FetchAsyncCompleted(this, new AB_FetchCompletedEventArgs(ReturnArgs) { ap_UserState = (e.UserState as AB_WebClientUserStateObject).ap_UserState });
            }
        }

        #endregion 
        #region Insert Methods and Events
        /// <summary>
        /// Same flow as fetch with the command INSERT; the argument must be an
        /// AB_InsertInputArgs&lt;T&gt; or the cast yields null.
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            return _HandleInsert(InputArgs as AB_InsertInputArgs<T>, false);
        }

        public override AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// As with fetch, a user state already on the input args wins over this parameter, which
        /// lets a retry pass the wrapper without disturbing it.
        /// </summary>
        public virtual void am_InsertAsync(AB_InsertInputArgs<T> InputArgs, Object UserState)
        {
            if (UserState != null && InputArgs.ap_UserState == null)
                InputArgs.ap_UserState = UserState;

            _HandleInsert(InputArgs, true);
        }

        private AB_InsertReturnArgs<T> _HandleInsert(AB_InsertInputArgs<T> InputArgs, bool IsAsync)
        {
            AB_WebClientUserStateObject UserStateObject = am_ManageUserState(InputArgs.ap_UserState, InputArgs, new WebClient(), IsAsync);
            InputArgs.ap_UserState = UserStateObject;

            // The child-record flag is false and only the entity to insert is serialized.
            AB_ProcessRequestInputArgs<T> prInputParms = new AB_ProcessRequestInputArgs<T>("INSERT", InputArgs.EntityToInsert, false, false, InputArgs.ap_ModuleNumber, InputArgs.ap_ApplicationNumber);
            prInputParms.ap_AddMessage = InputArgs.ap_AddMessage;
            prInputParms.ap_AddTitle = InputArgs.ap_AddTitle;
            prInputParms.ap_ApplicationDescription = InputArgs.ap_ApplicationDescription;
            prInputParms.ap_ApplicationName = InputArgs.ap_ApplicationName;
            prInputParms.ap_Category = InputArgs.ap_Category;
            prInputParms.ap_ModuleDescription = InputArgs.ap_ModuleDescription;
            prInputParms.ap_ModuleName = InputArgs.ap_ModuleName;

            // Unlike fetch there is no FW_MODE field; only user id and system number are fixed.
            List<AB_PostDataElement> PostData = new List<AB_PostDataElement>() { 
                new AB_PostDataElement() { ap_Name = "FWUSUS", ap_Value = InputArgs.ap_UserID.ToString().ToUpper() },
                new AB_PostDataElement() { ap_Name = "FWSYNO", ap_Value = InputArgs.ap_SystemNumber.ToString() }
            };

            string PostDataString = am_CreatePostDataFromEntityAndInputArgs(prInputParms.ap_InputEntity, prInputParms, PostData);

            // Call WAM service
            Uri ProcessRequestAddress = am_CreateUrl(ap_WamName, "ProcessRequest", null, null, null);

            AB_InsertReturnArgs<T> InsertRet;
            am_CallInsertWebRoutineService(ProcessRequestAddress, UserStateObject.ap_Client, PostDataString, UserStateObject, IsAsync, out InsertRet);

            if (IsAsync)
                return null;
            else
                return InsertRet;
        }

        public virtual void am_CallInsertWebRoutineService(Uri Address, WebClient InsertClient, string PostData, Object UserState, bool IsAsync, out AB_InsertReturnArgs<T> ReturnArgsForNonAsync)
        {
            if (IsAsync)
            {
                // Same first-attempt-only attachment as fetch. Each request type attaches its own
                // handler, so the client sends its result to the matching completion method.
                if (UserState is AB_WebClientUserStateObject && (UserState as AB_WebClientUserStateObject).ap_NumAttempts < 2)
                    InsertClient.UploadStringCompleted += new UploadStringCompletedEventHandler(_InsertClient_UploadStringCompleted);
                else if (!(UserState is AB_WebClientUserStateObject))
                    InsertClient.UploadStringCompleted += new UploadStringCompletedEventHandler(_InsertClient_UploadStringCompleted);
            }

            InsertClient.Encoding = ap_WebClientEncoding;

            if (IsAsync)
            {
                ReturnArgsForNonAsync = null;
                InsertClient.UploadStringAsync(Address, "POST", PostData, UserState);
            }
            else
            {
                string result = string.Empty;
                Exception ex = null;
                try
                {
                    result = InsertClient.UploadString(Address, "POST", PostData);
                }
                catch (Exception e)
                {
                    ex = e;
                }

                UploadStringCompletedEventArgs ee = AB_DalBaseForWams<T>.am_CreateUploadStringCompletedEventArgs(false, ex, result, UserState);
                am_InsertWebClientUploadCompleted(this, ee, IsAsync, out ReturnArgsForNonAsync);
            }
        }

        private void _InsertClient_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            AB_InsertReturnArgs<T> RetArgs;
            am_InsertWebClientUploadCompleted(sender, e, true, out RetArgs);
        }

        /// <summary>
        /// Mirrors the fetch completion; on success the entity parsed from ReturnParms becomes
        /// ap_InsertedEntity.
        /// </summary>
        protected virtual void am_InsertWebClientUploadCompleted(object sender, UploadStringCompletedEventArgs e, bool IsAsync, out AB_InsertReturnArgs<T> ReturnArgsForNonAsync)
        {
            AB_WebClientUserStateObject UserState;
            bool CallFailed = am_DetermineIfWebClientCallFailed(e, out UserState);

            if (CallFailed)
            {
                if (UserState.ap_WebClientCallFailed == false)
                {
                    if (UserState.ap_IsAsync)
                    {
                        am_InsertAsync((UserState.ap_InputArgs as AB_InsertInputArgs<T>), UserState);
                        ReturnArgsForNonAsync = null;
                    }
                    else
                        ReturnArgsForNonAsync = _HandleInsert((UserState.ap_InputArgs as AB_InsertInputArgs<T>), false);

                    return;
                }
                else
                {
                    AB_InsertReturnArgs<T> ReturnArgs = new AB_InsertReturnArgs<T>();
                    ReturnArgs.ap_ReturnCode = "ER";
                    ReturnArgs.ap_Messages = new List<AB_Message>() { new AB_Message("Error calling Insert service") };
                    ReturnArgs.ap_Messages.Add(new AB_Message("Error Details:  " + e.Error.ToString()));
                    ReturnArgs.ap_UserState = UserState.ap_UserState;
                    am_FinalizeInsertReturnArgsAndSignal(ReturnArgs, null, null, e, IsAsync);

                    ReturnArgsForNonAsync = ReturnArgs;
                }
            }
            else
            {
                T ReturnedEntity = null;
                AB_InsertReturnArgs<T> ReturnArgs = new AB_InsertReturnArgs<T>();
                ReturnArgs.ap_UserState = UserState.ap_UserState;

                Dictionary<string, AB_ParsedCollectionHolder> Collections;
                this.am_ParseXmlIntoEntities(e.Result, ReturnArgs, out ReturnedEntity, out Collections);

                am_FinalizeInsertReturnArgsAndSignal(ReturnArgs, ReturnedEntity, Collections, e, IsAsync);

                ReturnArgsForNonAsync = ReturnArgs;
            }

            if (UserState != null)
                UserState.Dispose();
        }

        protected virtual void am_FinalizeInsertReturnArgsAndSignal(AB_InsertReturnArgs<T> ReturnArgs, T ReturnedEntity, Dictionary<string, AB_ParsedCollectionHolder> Collections, UploadStringCompletedEventArgs e, bool IsAsync)
        {
            if (e != null && e.UserState is AB_WebClientUserStateObject)
            {
                AB_WebClientUserStateObject userState = e.UserState as AB_WebClientUserStateObject;
                PropertyInfo pi = userState.ap_InputArgs.GetType().GetProperty("ap_UserState");
                if (pi != null)
                    pi.SetValue(userState.ap_InputArgs, userState.ap_UserState, null); // set the original
            }

            // This is a new T created by the parser from the reply, not the entity that was sent;
            // it is null when no mapped ReturnParms value arrived.
            ReturnArgs.ap_InsertedEntity = ReturnedEntity;
            am_SetCommonReturnArgsProperties(ReturnArgs);

            if (IsAsync && ae_InsertAsyncCompleted != null)
            {
                ae_InsertAsyncCompleted(this, new AB_InsertCompletedEventArgs(ReturnArgs) { ap_UserState = (e.UserState as AB_WebClientUserStateObject).ap_UserState });
            }
        }

        #endregion 
        #region Delete Methods and Events
        // Perm Delete
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            // am_Delete and am_DeleteAsync below forward here and to am_PermDeleteAsync.
            return _HandlePermDelete(InputArgs as AB_PermDeleteInputArgs<T>, false);
        }

        public override AB_BatchPermDeleteReturnArgs am_BatchPermDeleteEntity(AB_BatchPermDeleteInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public virtual AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
            // A non-generic argument becomes null here and reaches am_PermDeleteEntity as null.
            return am_PermDeleteEntity(InputArgs as AB_PermDeleteInputArgs<T>);
        }

        public virtual void am_DeleteAsync(AB_PermDeleteInputArgs<T> InputArgs, Object UserState)
        {
            am_PermDeleteAsync(InputArgs, UserState);
        }

        public virtual void am_PermDeleteAsync(AB_PermDeleteInputArgs<T> InputArgs, Object UserState)
        {
            if (UserState != null && InputArgs.ap_UserState == null)
                InputArgs.ap_UserState = UserState;

            _HandlePermDelete(InputArgs, true);
        }

        private AB_PermDeleteReturnArgs _HandlePermDelete(AB_PermDeleteInputArgs<T> InputArgs, bool IsAsync)
        {
            // The wrapper is not assigned to InputArgs by this method; am_ManageUserState stores
            // it through reflection when it builds a new one.
            AB_WebClientUserStateObject UserStateObject = am_ManageUserState(InputArgs.ap_UserState, InputArgs, new WebClient(), IsAsync);

            AB_ProcessRequestInputArgs<T> prInputParms = new AB_ProcessRequestInputArgs<T>("PERMDELETE", InputArgs.EntityToDelete, false, false, InputArgs.ap_ModuleNumber, InputArgs.ap_ApplicationNumber);
            prInputParms.ap_AddMessage = InputArgs.ap_AddMessage;
            prInputParms.ap_AddTitle = InputArgs.ap_AddTitle;
            prInputParms.ap_ApplicationDescription = InputArgs.ap_ApplicationDescription;
            prInputParms.ap_ApplicationName = InputArgs.ap_ApplicationName;
            prInputParms.ap_Category = InputArgs.ap_Category;
            prInputParms.ap_ModuleDescription = InputArgs.ap_ModuleDescription;
            prInputParms.ap_ModuleName = InputArgs.ap_ModuleName;

            List<AB_PostDataElement> PostData = new List<AB_PostDataElement>() { 
                new AB_PostDataElement() { ap_Name = "FWUSUS", ap_Value = InputArgs.ap_UserID.ToString().ToUpper() },
                new AB_PostDataElement() { ap_Name = "FWSYNO", ap_Value = InputArgs.ap_SystemNumber.ToString() }
            };

            string PostDataString = am_CreatePostDataFromEntityAndInputArgs(prInputParms.ap_InputEntity, prInputParms, PostData);

            // Call WAM service
            Uri ProcessRequestAddress = am_CreateUrl(ap_WamName, "ProcessRequest", null, null, null);

            AB_PermDeleteReturnArgs PermDeleteRet;
            am_CallPermDeleteWebRoutineService(ProcessRequestAddress, UserStateObject.ap_Client, PostDataString, UserStateObject, IsAsync, out PermDeleteRet);

            if (IsAsync)
                return null;
            else
                return PermDeleteRet;
        }

        public virtual void am_CallPermDeleteWebRoutineService(Uri Address, WebClient PermDeleteClient, string PostData, Object UserState, bool IsAsync, out AB_PermDeleteReturnArgs ReturnArgsForNonAsync)
        {
            if (IsAsync)
            {
                if (UserState is AB_WebClientUserStateObject && (UserState as AB_WebClientUserStateObject).ap_NumAttempts < 2)
                    PermDeleteClient.UploadStringCompleted += new UploadStringCompletedEventHandler(_PermDeleteClient_UploadStringCompleted);
                else if (!(UserState is AB_WebClientUserStateObject))
                    PermDeleteClient.UploadStringCompleted += new UploadStringCompletedEventHandler(_PermDeleteClient_UploadStringCompleted);
            }

            PermDeleteClient.Encoding = ap_WebClientEncoding;

            if (IsAsync)
            {
                ReturnArgsForNonAsync = null;
                PermDeleteClient.UploadStringAsync(Address, "POST", PostData, UserState);
            }
            else
            {
                string result = string.Empty;
                Exception ex = null;
                try
                {
                    result = PermDeleteClient.UploadString(Address, "POST", PostData);
                }
                catch (Exception e)
                {
                    ex = e;
                }

                UploadStringCompletedEventArgs ee = AB_DalBaseForWams<T>.am_CreateUploadStringCompletedEventArgs(false, ex, result, UserState);
                am_PermDeleteWebClientUploadCompleted(this, ee, IsAsync, out ReturnArgsForNonAsync);
            }
        }

        private void _PermDeleteClient_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            AB_PermDeleteReturnArgs RetArgs;
            am_PermDeleteWebClientUploadCompleted(sender, e, true, out RetArgs);
        }

        protected virtual void am_PermDeleteWebClientUploadCompleted(object sender, UploadStringCompletedEventArgs e, bool IsAsync, out AB_PermDeleteReturnArgs ReturnArgsForNonAsync)
        {
            AB_WebClientUserStateObject UserState;
            bool CallFailed = am_DetermineIfWebClientCallFailed(e, out UserState);

            if (CallFailed)
            {
                if (UserState.ap_WebClientCallFailed == false)
                {
                    if (UserState.ap_IsAsync)
                    {
                        am_PermDeleteAsync((UserState.ap_InputArgs as AB_PermDeleteInputArgs<T>), UserState);
                        ReturnArgsForNonAsync = null;
                    }
                    else
                        ReturnArgsForNonAsync = _HandlePermDelete((UserState.ap_InputArgs as AB_PermDeleteInputArgs<T>), false);

                    return;
                }
                else
                {
                    // The return args are the non-generic type, so no typed entity property is
                    // filled on failure or on success.
                    AB_PermDeleteReturnArgs ReturnArgs = new AB_PermDeleteReturnArgs();
                    ReturnArgs.ap_ReturnCode = "ER";
                    ReturnArgs.ap_Messages = new List<AB_Message>() { new AB_Message("Error calling Delete service") };
                    ReturnArgs.ap_Messages.Add(new AB_Message("Error Details:  " + e.Error.ToString()));
                    ReturnArgs.ap_UserState = UserState.ap_UserState;
                    am_FinalizePermDeleteReturnArgsAndSignal(ReturnArgs, null, null, e, IsAsync);

                    ReturnArgsForNonAsync = ReturnArgs;
                }
            }
            else
            {
                // As an out parameter, ReturnedEntity is always assigned by the parser, null when
                // no mapped value arrives.
                T ReturnedEntity;
                AB_PermDeleteReturnArgs ReturnArgs = new AB_PermDeleteReturnArgs();
                ReturnArgs.ap_UserState = UserState.ap_UserState;
                Dictionary<string, AB_ParsedCollectionHolder> Collections;
                this.am_ParseXmlIntoEntities(e.Result, ReturnArgs, out ReturnedEntity, out Collections);

                am_FinalizePermDeleteReturnArgsAndSignal(ReturnArgs, ReturnedEntity, Collections, e, IsAsync);

                ReturnArgsForNonAsync = ReturnArgs;
            }

            if (UserState != null)
                UserState.Dispose();
        }

        /// <summary>
        /// Receives the parsed entity and collections but uses neither. Only what the parser put on
        /// the return args, such as messages, mapped return fields and ap_ReturnInfo, reaches the
        /// caller.
        /// </summary>
        protected virtual void am_FinalizePermDeleteReturnArgsAndSignal(AB_PermDeleteReturnArgs ReturnArgs, AB_BusinessObjectEntityBase ReturnedEntity, Dictionary<string, AB_ParsedCollectionHolder> Collections, UploadStringCompletedEventArgs e, bool IsAsync)
        {
            if (e != null && e.UserState is AB_WebClientUserStateObject)
            {
                AB_WebClientUserStateObject userState = e.UserState as AB_WebClientUserStateObject;
                PropertyInfo pi = userState.ap_InputArgs.GetType().GetProperty("ap_UserState");
                if (pi != null)
                    pi.SetValue(userState.ap_InputArgs, userState.ap_UserState, null); // set the original
            }

            am_SetCommonReturnArgsProperties(ReturnArgs);

            if (IsAsync && ae_PermDeleteAsyncCompleted != null)
            {
                ae_PermDeleteAsyncCompleted(this, new AB_PermDeleteCompletedEventArgs(ReturnArgs) { ap_UserState = (e.UserState as AB_WebClientUserStateObject).ap_UserState });
            }
        }

        #endregion 
        #region Select Methods and Events
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            // Same dispatch as the other operations; the argument must be an AB_SelectInputArgs<T>
            // or the cast yields null.
            return _HandleSelect(InputArgs as AB_SelectInputArgs<T>, false);
        }

        public virtual void am_SelectAsync(AB_SelectInputArgs<T> InputArgs, Object UserState)
        {
            if (UserState != null && InputArgs.ap_UserState == null)
                InputArgs.ap_UserState = UserState;
            _HandleSelect(InputArgs, true);
        }

        private AB_SelectReturnArgs<T> _HandleSelect(AB_SelectInputArgs<T> InputArgs, bool IsAsync)
        {
            AB_WebClientUserStateObject UserStateObject = am_ManageUserState(InputArgs.ap_UserState, InputArgs, new WebClient(), IsAsync);

            // Select sends its own command id from ap_Method as FWCMID and always uses mode OPEN.
            List<AB_PostDataElement> PostData = new List<AB_PostDataElement>() { 
                new AB_PostDataElement() { ap_Name = "FWCMID", ap_Value = InputArgs.ap_Method.ToString().ToUpper() },
                new AB_PostDataElement() { ap_Name = "FW_MODE", ap_Value = "OPEN" },
                new AB_PostDataElement() { ap_Name = "FWUSUS", ap_Value = InputArgs.ap_UserID.ToString().ToUpper() },
                new AB_PostDataElement() { ap_Name = "FWSYNO", ap_Value = InputArgs.ap_SystemNumber.ToString() }
            };

            // The select input args themselves drive the argument-map lookup and supply
            // ap_InputEntity, so no process-request args are built for Select.
            string PostDataString = am_CreatePostDataFromEntityAndInputArgs(InputArgs.ap_InputEntity, InputArgs, PostData);

            // Call WAM service
            Uri SelectRecordSetAddress = am_CreateUrl(ap_WamName, "SelectRecordSet", null, null, null);

            AB_SelectReturnArgs<T> SelectRet;
            // Select posts to the SelectRecordSet routine instead of ProcessRequest.
            am_CallSelectWebRoutineService(SelectRecordSetAddress, UserStateObject.ap_Client, PostDataString, UserStateObject, IsAsync, out SelectRet);

            if (IsAsync)
                return null;
            else
                return SelectRet;
        }

        public virtual void am_CallSelectWebRoutineService(Uri Address, WebClient SelectClient, string PostData, Object UserState, bool IsAsync, out AB_SelectReturnArgs<T> ReturnArgsForNonAsync)
        {
            if (IsAsync)
            {
                if (UserState is AB_WebClientUserStateObject && (UserState as AB_WebClientUserStateObject).ap_NumAttempts < 2)
                    SelectClient.UploadStringCompleted += new UploadStringCompletedEventHandler(_SelectClient_UploadStringCompleted);
                else if (!(UserState is AB_WebClientUserStateObject))
                    SelectClient.UploadStringCompleted += new UploadStringCompletedEventHandler(_SelectClient_UploadStringCompleted);
            }

            SelectClient.Encoding = ap_WebClientEncoding;

            if (IsAsync)
            {
                ReturnArgsForNonAsync = null;
                SelectClient.UploadStringAsync(Address, "POST", PostData, UserState);
            }
            else
            {
                string result = string.Empty;
                Exception ex = null;
                try
                {
                    result = SelectClient.UploadString(Address, "POST", PostData);
                }
                catch (Exception e)
                {
                    ex = e;
                }

                UploadStringCompletedEventArgs ee = AB_DalBaseForWams<T>.am_CreateUploadStringCompletedEventArgs(false, ex, result, UserState);

                am_SelectWebClientUploadCompleted(this, ee, IsAsync, out ReturnArgsForNonAsync);
            }
        }

        private void _SelectClient_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            AB_SelectReturnArgs<T> RetArgs;
            am_SelectWebClientUploadCompleted(sender, e, true, out RetArgs);
        }

        protected virtual void am_SelectWebClientUploadCompleted(object sender, UploadStringCompletedEventArgs e, bool IsAsync, out AB_SelectReturnArgs<T> ReturnArgsForNonAsync)
        {
            AB_WebClientUserStateObject UserState;
            bool CallFailed = am_DetermineIfWebClientCallFailed(e, out UserState);

            if (CallFailed)
            {
                if (UserState.ap_WebClientCallFailed == false)
                {
                    if (UserState.ap_IsAsync)
                    {
                        am_SelectAsync((UserState.ap_InputArgs as AB_SelectInputArgs<T>), UserState);
                        ReturnArgsForNonAsync = null;
                    }
                    else
                        ReturnArgsForNonAsync = _HandleSelect((UserState.ap_InputArgs as AB_SelectInputArgs<T>), false);

                    return;
                }
                else
                {
                    // Even the failure result carries an empty ap_RecordSet; the finalizer sets it
                    // to a new empty collection again because Collections is null.
                    AB_SelectReturnArgs<T> ReturnArgs = new AB_SelectReturnArgs<T>();
                    ReturnArgs.ap_ReturnCode = "ER";
                    ReturnArgs.ap_RecordSet = new ObservableCollection<T>();
                    ReturnArgs.ap_Messages = new List<AB_Message>() { new AB_Message("Error call Select service") };
                    ReturnArgs.ap_UserState = UserState.ap_UserState;
                    ReturnArgs.ap_Messages.Add(new AB_Message("Error Details:  " + e.Error.ToString()));
                    am_FinalizeSelectReturnArgsAndSignal(ReturnArgs, null, null, e, IsAsync);

                    ReturnArgsForNonAsync = ReturnArgs;
                }
            }
            else
            {
                AB_SelectReturnArgs<T> ReturnArgs = new AB_SelectReturnArgs<T>();
                ReturnArgs.ap_UserState = UserState.ap_UserState;
                T ReturnedEntity;
                Dictionary<string, AB_ParsedCollectionHolder> Collections;
                this.am_ParseXmlIntoEntities(e.Result, ReturnArgs, out ReturnedEntity, out Collections);

                am_FinalizeSelectReturnArgsAndSignal(ReturnArgs, ReturnedEntity, Collections, e, IsAsync);

                ReturnArgsForNonAsync = ReturnArgs;
            }

            if (UserState != null)
                UserState.Dispose();
        }

        protected virtual void am_FinalizeSelectReturnArgsAndSignal(AB_SelectReturnArgs<T> ReturnArgs, T ReturnedEntity, Dictionary<string, AB_ParsedCollectionHolder> Collections, UploadStringCompletedEventArgs e, bool IsAsync)
        {
            if (e != null && e.UserState is AB_WebClientUserStateObject)
            {
                AB_WebClientUserStateObject userState = e.UserState as AB_WebClientUserStateObject;
                PropertyInfo pi = userState.ap_InputArgs.GetType().GetProperty("ap_UserState");
                if (pi != null)
                    pi.SetValue(userState.ap_InputArgs, userState.ap_UserState, null); // set the original
            }

            // Example: a reply with a List named L_RECORDS holding three rows, with L_RECORDS in
            // ap_CollectionMaps, gives a three-item ap_RecordSet; with no such list, or a null
            // Collections on failure, the set is empty. The as-cast yields null if the map's
            // collection type is not ObservableCollection<T>.
            if (Collections != null && Collections.ContainsKey(ap_MainListName))
                ReturnArgs.ap_RecordSet = Collections[ap_MainListName].ap_Entities as ObservableCollection<T>;
            else
                ReturnArgs.ap_RecordSet = new ObservableCollection<T>();
            am_SetCommonReturnArgsProperties(ReturnArgs);

            if (IsAsync && ae_SelectAsyncCompleted != null)
            {
                ae_SelectAsyncCompleted(this, new AB_SelectCompletedEventArgs(ReturnArgs) { ap_UserState = (e.UserState as AB_WebClientUserStateObject).ap_UserState });
            }
        }
        #endregion 
        #region Soft Delete Methods and Events
        // Soft Delete
        public override AB_SoftDeleteReturnArgs am_SoftDeleteEntity(AB_SoftDeleteInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public override AB_BatchSoftDeleteReturnArgs am_BatchSoftDeleteEntity(AB_BatchSoftDeleteInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public virtual void am_SoftDeleteAsync(AB_SoftDeleteInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        #endregion 
        #region Update Methods and Events
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            // Same dispatch as the other operations; the argument must be an AB_UpdateInputArgs<T>
            // or the cast yields null.
            return _HandleUpdate(InputArgs as AB_UpdateInputArgs<T>, false);
        }

        public override AB_BatchUpdateReturnArgs am_BatchUpdate(AB_BatchUpdateInputArgs InputArgs)
        {
            throw new NotImplementedException();
        }

        public virtual void am_UpdateAsync(AB_UpdateInputArgs<T> InputArgs, Object UserState)
        {
            if (UserState != null && InputArgs.ap_UserState == null)
                InputArgs.ap_UserState = UserState;
            _HandleUpdate(InputArgs, true);
        }

        private AB_UpdateReturnArgs<T> _HandleUpdate(AB_UpdateInputArgs<T> InputArgs, bool IsAsync)
        {
            AB_WebClientUserStateObject UserStateObject = am_ManageUserState(InputArgs.ap_UserState, InputArgs, new WebClient(), IsAsync);

            // An update with no entity raises ArgumentNullException before any post data is built,
            // so nothing is sent to the service.
            if (InputArgs == null || InputArgs.EntityToUpdate == null)
                throw new ArgumentNullException("The EntityToUpdate property in AB_UpdateInputArgs must not be null");

            AB_ProcessRequestInputArgs<T> prInputParms = new AB_ProcessRequestInputArgs<T>("UPDATE", InputArgs.EntityToUpdate, false, false, InputArgs.ap_ModuleNumber, InputArgs.ap_ApplicationNumber);
            prInputParms.ap_AddMessage = InputArgs.ap_AddMessage;
            prInputParms.ap_AddTitle = InputArgs.ap_AddTitle;
            prInputParms.ap_ApplicationDescription = InputArgs.ap_ApplicationDescription;
            prInputParms.ap_ApplicationName = InputArgs.ap_ApplicationName;
            prInputParms.ap_Category = InputArgs.ap_Category;
            prInputParms.ap_ModuleDescription = InputArgs.ap_ModuleDescription;
            prInputParms.ap_ModuleName = InputArgs.ap_ModuleName;

            List<AB_PostDataElement> PostData = new List<AB_PostDataElement>() { 
                new AB_PostDataElement() { ap_Name = "FWUSUS", ap_Value = InputArgs.ap_UserID.ToString().ToUpper() },
                new AB_PostDataElement() { ap_Name = "FWSYNO", ap_Value = InputArgs.ap_SystemNumber.ToString() }
            };

            string PostDataString = am_CreatePostDataFromEntityAndInputArgs(prInputParms.ap_InputEntity, prInputParms, PostData);

            // Call WAM service
            Uri ProcessRequestAddress = am_CreateUrl(ap_WamName, "ProcessRequest", null, null, null);

            AB_UpdateReturnArgs<T> UpdateRet;
            am_CallUpdateWebRoutineService(ProcessRequestAddress, UserStateObject.ap_Client, PostDataString, UserStateObject, IsAsync, out UpdateRet);

            if (IsAsync)
                return null;
            else
                return UpdateRet;
        }

        public virtual void am_CallUpdateWebRoutineService(Uri Address, WebClient UpdateClient, string PostData, Object UserState, bool IsAsync, out AB_UpdateReturnArgs<T> ReturnArgsForNonAsync)
        {
            if (IsAsync)
            {
                if (UserState is AB_WebClientUserStateObject && (UserState as AB_WebClientUserStateObject).ap_NumAttempts < 2)
                    UpdateClient.UploadStringCompleted += new UploadStringCompletedEventHandler(_UpdateClient_UploadStringCompleted);
                else if (!(UserState is AB_WebClientUserStateObject))
                    UpdateClient.UploadStringCompleted += new UploadStringCompletedEventHandler(_UpdateClient_UploadStringCompleted);
            }

            UpdateClient.Encoding = ap_WebClientEncoding;

            if (IsAsync)
            {
                ReturnArgsForNonAsync = null;
                UpdateClient.UploadStringAsync(Address, "POST", PostData, UserState);
            }
            else
            {
                string result = string.Empty;
                Exception ex = null;
                try
                {
                    result = UpdateClient.UploadString(Address, "POST", PostData);
                }
                catch (Exception e)
                {
                    ex = e;
                }

                UploadStringCompletedEventArgs ee = AB_DalBaseForWams<T>.am_CreateUploadStringCompletedEventArgs(false, ex, result, UserState);
                am_UpdateWebClientUploadCompleted(this, ee, IsAsync, out ReturnArgsForNonAsync);
            }
        }

        private void _UpdateClient_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            AB_UpdateReturnArgs<T> RetArgs;
            am_UpdateWebClientUploadCompleted(sender, e, true, out RetArgs);
        }

        protected virtual void am_UpdateWebClientUploadCompleted(object sender, UploadStringCompletedEventArgs e, bool IsAsync, out AB_UpdateReturnArgs<T> ReturnArgsForNonAsync)
        {
            AB_WebClientUserStateObject UserState;
            bool CallFailed = am_DetermineIfWebClientCallFailed(e, out UserState);

            if (CallFailed)
            {
                if (UserState.ap_WebClientCallFailed == false)
                {
                    if (UserState.ap_IsAsync)
                    {
                        am_UpdateAsync((UserState.ap_InputArgs as AB_UpdateInputArgs<T>), UserState);
                        ReturnArgsForNonAsync = null;
                    }
                    else
                        ReturnArgsForNonAsync = _HandleUpdate((UserState.ap_InputArgs as AB_UpdateInputArgs<T>), false);

                    return;
                }
                else
                {
                    AB_UpdateReturnArgs<T> ReturnArgs = new AB_UpdateReturnArgs<T>();
                    ReturnArgs.ap_ReturnCode = "ER";
                    ReturnArgs.ap_UserState = UserState.ap_UserState;
                    ReturnArgs.ap_Messages = new List<AB_Message>() { new AB_Message("Error calling Update service") };
                    ReturnArgs.ap_Messages.Add(new AB_Message("Error Details:  " + e.Error.ToString()));
                    am_FinalizeUpdateReturnArgsAndSignal(ReturnArgs, null, null, e, IsAsync);

                    ReturnArgsForNonAsync = ReturnArgs;
                }
            }
            else
            {
                T ReturnedEntity = null;
                AB_UpdateReturnArgs<T> ReturnArgs = new AB_UpdateReturnArgs<T>();
                ReturnArgs.ap_UserState = UserState.ap_UserState;
                Dictionary<string, AB_ParsedCollectionHolder> Collections;
                this.am_ParseXmlIntoEntities(e.Result, ReturnArgs, out ReturnedEntity, out Collections);

                am_FinalizeUpdateReturnArgsAndSignal(ReturnArgs, ReturnedEntity, Collections, e, IsAsync);

                ReturnArgsForNonAsync = ReturnArgs;
            }

            if (UserState != null)
                UserState.Dispose();
        }

        /// <summary>
        /// Like the delete finalizer it receives the parsed entity and collections without
        /// attaching either to the result.
        /// </summary>
        protected virtual void am_FinalizeUpdateReturnArgsAndSignal(AB_UpdateReturnArgs ReturnArgs, AB_BusinessObjectEntityBase ReturnedEntity, Dictionary<string, AB_ParsedCollectionHolder> Collections, UploadStringCompletedEventArgs e, bool IsAsync)
        {
            if (e != null && e.UserState is AB_WebClientUserStateObject)
            {
                AB_WebClientUserStateObject userState = e.UserState as AB_WebClientUserStateObject;
                PropertyInfo pi = userState.ap_InputArgs.GetType().GetProperty("ap_UserState");
                if (pi != null)
                    pi.SetValue(userState.ap_InputArgs, userState.ap_UserState, null); // set the original
            }

            am_SetCommonReturnArgsProperties(ReturnArgs);

            if (IsAsync && ae_UpdateAsyncCompleted != null)
            {
                ae_UpdateAsyncCompleted(this, new AB_UpdateCompletedEventArgs(ReturnArgs) { ap_UserState = (e.UserState as AB_WebClientUserStateObject).ap_UserState });
            }
        }
        #endregion 

        #region Process Request Methods and Events
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            // The caller's process-request args are used as they are; no copy is built here.
            return _HandleProcessRequest(InputArgs as AB_ProcessRequestInputArgs<T>, false);
        }

        public virtual void am_ProcessRequestAsync(AB_ProcessRequestInputArgs<T> InputArgs, Object UserState)
        {
            if (UserState != null && InputArgs.ap_UserState == null)
                InputArgs.ap_UserState = UserState;
            _HandleProcessRequest(InputArgs, true);
        }

        private AB_ProcessRequestReturnArgs<T> _HandleProcessRequest(AB_ProcessRequestInputArgs<T> InputArgs, bool IsAsync)
        {
            AB_WebClientUserStateObject UserStateObject = am_ManageUserState(InputArgs.ap_UserState, InputArgs, new WebClient(), IsAsync);
            // Sets the wrapper through the typed property as well, matching what
            // am_ManageUserState did by reflection.
            InputArgs.ap_UserState = UserStateObject;

            List<AB_PostDataElement> PostData = new List<AB_PostDataElement>() { 
                new AB_PostDataElement() { ap_Name = "FWUSUS", ap_Value = InputArgs.ap_UserID.ToString().ToUpper() },
                new AB_PostDataElement() { ap_Name = "FWSYNO", ap_Value = InputArgs.ap_SystemNumber.ToString() }
            };

            // The caller's own args drive the map lookup and supply ap_InputEntity, so the command
            // id and descriptive fields come from whatever the caller set.
            string PostDataString = am_CreatePostDataFromEntityAndInputArgs(InputArgs.ap_InputEntity, InputArgs, PostData);

            // Call WAM service
            Uri ProcessRequestAddress = am_CreateUrl(ap_WamName, "ProcessRequest", null, null, null);

            AB_ProcessRequestReturnArgs<T> ProcessRequestRet;
            am_CallProcessRequestWebRoutineService(ProcessRequestAddress, UserStateObject.ap_Client, PostDataString, UserStateObject, IsAsync, out ProcessRequestRet);

            if (IsAsync)
                return null;
            else
                return ProcessRequestRet;
        }

        public virtual void am_CallProcessRequestWebRoutineService(Uri Address, WebClient ProcessRequestClient, string PostData, Object UserState, bool IsAsync, out AB_ProcessRequestReturnArgs<T> ReturnArgsForNonAsync)
        {
            if (IsAsync)
            {
                if (UserState is AB_WebClientUserStateObject && (UserState as AB_WebClientUserStateObject).ap_NumAttempts < 2)
                    ProcessRequestClient.UploadStringCompleted += new UploadStringCompletedEventHandler(_ProcessRequestClient_UploadStringCompleted);
                else if (!(UserState is AB_WebClientUserStateObject))
                    ProcessRequestClient.UploadStringCompleted += new UploadStringCompletedEventHandler(_ProcessRequestClient_UploadStringCompleted);
            }

            ProcessRequestClient.Encoding = ap_WebClientEncoding;

            if (IsAsync)
            {
                ReturnArgsForNonAsync = null;
                ProcessRequestClient.UploadStringAsync(Address, "POST", PostData, UserState);
            }
            else
            {
                string result = string.Empty;
                Exception ex = null;
                try
                {
                    result = ProcessRequestClient.UploadString(Address, "POST", PostData);
                }
                catch (Exception e)
                {
                    ex = e;
                }

                UploadStringCompletedEventArgs ee = AB_DalBaseForWams<T>.am_CreateUploadStringCompletedEventArgs(false, ex, result, UserState);
                am_ProcessRequestWebClientUploadCompleted(this, ee, IsAsync, out ReturnArgsForNonAsync);
            }
        }

        private void _ProcessRequestClient_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            AB_ProcessRequestReturnArgs<T> RetArgs;
            am_ProcessRequestWebClientUploadCompleted(sender, e, true, out RetArgs);
        }

        protected virtual void am_ProcessRequestWebClientUploadCompleted(object sender, UploadStringCompletedEventArgs e, bool IsAsync, out AB_ProcessRequestReturnArgs<T> ReturnArgsForNonAsync)
        {
            AB_WebClientUserStateObject UserState;
            bool CallFailed = am_DetermineIfWebClientCallFailed(e, out UserState);

            if (CallFailed)
            {
                if (UserState.ap_WebClientCallFailed == false)
                {
                    if (UserState.ap_IsAsync)
                    {
                        am_ProcessRequestAsync((UserState.ap_InputArgs as AB_ProcessRequestInputArgs<T>), UserState);
                        ReturnArgsForNonAsync = null;
                    }
                    else
                        ReturnArgsForNonAsync = _HandleProcessRequest((UserState.ap_InputArgs as AB_ProcessRequestInputArgs<T>), false);

                    return;
                }
                else
                {
                    // A fixed ER code with the remaining constructor values null; messages are
                    // added below.
                    AB_ProcessRequestReturnArgs<T> ReturnArgs = new AB_ProcessRequestReturnArgs<T>("ER", null, null, null);
                    if (UserState != null)
                    {
                        ReturnArgs.ap_UserState = UserState.ap_UserState;
                    }
                    // The command id comes from the original input args kept on the wrapper, so
                    // the message names the command whose last attempt failed.
                    ReturnArgs.ap_Messages = new List<AB_Message>() { new AB_Message("Error calling process request with command ID:  " + (UserState.ap_InputArgs as AB_ProcessRequestInputArgs).ap_CommandID + ".  Service returned an error.") };
                    ReturnArgs.ap_Messages.Add(new AB_Message("Error Details:  " + e.Error.ToString()));
                    am_FinalizeProcessRequestReturnArgsAndSignal(ReturnArgs, null, null, e, IsAsync);

                    ReturnArgsForNonAsync = ReturnArgs;
                }
            }
            else
            {
                T ReturnedEntity;
                Dictionary<string, AB_ParsedCollectionHolder> Collections;
                // Return code and the other constructor values start null; the parser fills them
                // from ReturnParms through the return-args map.
                AB_ProcessRequestReturnArgs<T> ReturnArgs = new AB_ProcessRequestReturnArgs<T>(null, null, null, null);
                if (UserState != null)
                {
                    ReturnArgs.ap_UserState = UserState.ap_UserState;
                }
                this.am_ParseXmlIntoEntities(e.Result, ReturnArgs, out ReturnedEntity, out Collections);

                am_FinalizeProcessRequestReturnArgsAndSignal(ReturnArgs, ReturnedEntity, Collections, e, IsAsync);

                ReturnArgsForNonAsync = ReturnArgs;
            }

            if (UserState != null)
                UserState.Dispose();
        }

        protected virtual void am_FinalizeProcessRequestReturnArgsAndSignal(AB_ProcessRequestReturnArgs<T> ReturnArgs, T ReturnedEntity, Dictionary<string, AB_ParsedCollectionHolder> Collections, UploadStringCompletedEventArgs e, bool IsAsync)
        {
            if (e != null && e.UserState is AB_WebClientUserStateObject)
            {
                AB_WebClientUserStateObject userState = e.UserState as AB_WebClientUserStateObject;
                PropertyInfo pi = userState.ap_InputArgs.GetType().GetProperty("ap_UserState");
                if (pi != null)
                    pi.SetValue(userState.ap_InputArgs, userState.ap_UserState, null); // set the original
            }

            // Always reads the list named L_RECORDS, whatever ap_MainListName is set to.
            if (Collections != null && Collections.Count > 0 && Collections.ContainsKey("L_RECORDS"))
                ReturnArgs.ap_EntityCollection = Collections["L_RECORDS"].ap_Entities as ObservableCollection<T>;
            else
                ReturnArgs.ap_EntityCollection = new ObservableCollection<T>();

            // The header entity parsed from ReturnParms is placed in front of the rows. Example:
            // L_RECORDS with rows A and B plus a mapped FW_TITLE value gives the collection
            // [header, A, B]; with no list and no mapped value it stays empty.
            if (ReturnedEntity != null)
                ReturnArgs.ap_EntityCollection.Insert(0, ReturnedEntity);

            am_SetCommonReturnArgsProperties(ReturnArgs);

            if (IsAsync && ae_ProcessRequestAsyncCompleted != null)
            {
                // Uses ReturnArgs.ap_UserState, which am_SetCommonReturnArgsProperties has already
                // unwrapped, rather than reading the wrapper from e.
                ae_ProcessRequestAsyncCompleted(this, new AB_ProcessRequestEventArgs(ReturnArgs) { ap_UserState = ReturnArgs.ap_UserState });
            }
        }

        #endregion 

        #region Get Title Methods and Events
        public override DateTime am_GetCurrentDbDateAndTime()
        {
            throw new NotImplementedException();
        }

        public override AB_GetTitleReturnArgs am_GetTitle(AB_GetTitleInputArgs InputArgs)
        {
            // Title input args are not generic, so no cast is needed and the title calls do not
            // depend on T's args types.
            return _HandleGetTitle(InputArgs, false);
        }

        public virtual void am_GetTitleAsync(AB_GetTitleInputArgs InputArgs, Object UserState)
        {
            if (UserState != null && InputArgs.ap_UserState == null)
                InputArgs.ap_UserState = UserState;
            _HandleGetTitle(InputArgs, true);
        }

        private AB_GetTitleReturnArgs _HandleGetTitle(AB_GetTitleInputArgs InputArgs, bool IsAsync)
        {
            AB_WebClientUserStateObject UserStateObject = am_ManageUserState(InputArgs.ap_UserState, InputArgs, new WebClient(), IsAsync);

            // default(T) is null because T is a class, so no entity fields are serialized; the
            // request carries only the fixed fields and mapped process-request fields.
            AB_ProcessRequestInputArgs<T> prInputParms = new AB_ProcessRequestInputArgs<T>("GETTITLE", default(T), false, false, InputArgs.ap_ModuleNumber, InputArgs.ap_ApplicationNumber);
            prInputParms.ap_AddMessage = InputArgs.ap_AddMessage;
            prInputParms.ap_AddTitle = InputArgs.ap_AddTitle;
            prInputParms.ap_ApplicationDescription = InputArgs.ap_ApplicationDescription;
            prInputParms.ap_ApplicationName = InputArgs.ap_ApplicationName;
            prInputParms.ap_Category = InputArgs.ap_Category;
            prInputParms.ap_ModuleDescription = InputArgs.ap_ModuleDescription;
            prInputParms.ap_ModuleName = InputArgs.ap_ModuleName;

            // If ap_UniqueKey is null or empty, FW_UNKEY is left out of the post string entirely,
            // because empty values are skipped.
            List<AB_PostDataElement> PostData = new List<AB_PostDataElement>() { 
                new AB_PostDataElement() { ap_Name = "FW_UNKEY", ap_Value = InputArgs.ap_UniqueKey },
                new AB_PostDataElement() { ap_Name = "FW_MODE", ap_Value = InputArgs.ap_GetTitleMode.ToString().ToUpper() }
            };

            string PostDataString = am_CreatePostDataFromEntityAndInputArgs(null, prInputParms, PostData);

            // Call WAM service
            Uri GetTitleAddress = am_CreateUrl(ap_WamName, "ProcessRequest", null, null, null);

            AB_GetTitleReturnArgs GetTitleRet;
            am_CallGetTitleWebRoutineService(GetTitleAddress, UserStateObject.ap_Client, PostDataString, UserStateObject, IsAsync, out GetTitleRet);

            if (IsAsync)
                return null;
            else
                return GetTitleRet;
        }

        public virtual void am_CallGetTitleWebRoutineService(Uri Address, WebClient GetTitleClient, string PostData, Object UserState, bool IsAsync, out AB_GetTitleReturnArgs ReturnArgsForNonAsync)
        {
            if (IsAsync)
            {
                if (UserState is AB_WebClientUserStateObject && (UserState as AB_WebClientUserStateObject).ap_NumAttempts < 2)
                    GetTitleClient.UploadStringCompleted += new UploadStringCompletedEventHandler(_GetTitleClient_UploadStringCompleted);
                else if (!(UserState is AB_WebClientUserStateObject))
                    GetTitleClient.UploadStringCompleted += new UploadStringCompletedEventHandler(_GetTitleClient_UploadStringCompleted);
            }

            GetTitleClient.Encoding = ap_WebClientEncoding;

            if (IsAsync)
            {
                ReturnArgsForNonAsync = null;
                GetTitleClient.UploadStringAsync(Address, "POST", PostData, UserState);
            }
            else
            {
                string result = string.Empty;
                Exception ex = null;
                try
                {
                    result = GetTitleClient.UploadString(Address, "POST", PostData);
                }
                catch (Exception e)
                {
                    ex = e;
                }

                UploadStringCompletedEventArgs ee = AB_DalBaseForWams<T>.am_CreateUploadStringCompletedEventArgs(false, ex, result, UserState);
                am_GetTitleClientUploadStringCompleted(this, ee, IsAsync, out ReturnArgsForNonAsync);
            }
        }

        private void _GetTitleClient_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            AB_GetTitleReturnArgs RetArgs;
            am_GetTitleClientUploadStringCompleted(sender, e, true, out RetArgs);
        }

        protected virtual void am_GetTitleClientUploadStringCompleted(object sender, UploadStringCompletedEventArgs e, bool IsAsync, out AB_GetTitleReturnArgs ReturnArgsForNonAsync)
        {
            AB_WebClientUserStateObject UserState;
            bool CallFailed = am_DetermineIfWebClientCallFailed(e, out UserState);

            if (CallFailed)
            {
                if (UserState.ap_WebClientCallFailed == false)
                {
                    if (UserState.ap_IsAsync)
                    {
                        am_GetTitleAsync((UserState.ap_InputArgs as AB_GetTitleInputArgs), UserState);
                        ReturnArgsForNonAsync = null;
                    }
                    else
                        ReturnArgsForNonAsync = _HandleGetTitle((UserState.ap_InputArgs as AB_GetTitleInputArgs), false);

                    return;
                }
                else
                {
                    // A final failure yields an AB_GetTitleReturnArgs with nothing set; the
                    // exception is reported only through _ReportException.
                    AB_GetTitleReturnArgs ReturnArgs = new AB_GetTitleReturnArgs();
                    am_FinalizeGetTitleReturnArgsAndSignal(ReturnArgs, e, IsAsync);

                    ReturnArgsForNonAsync = ReturnArgs;
                }
            }
            else
            {
                AB_GetTitleReturnArgs ReturnArgs = new AB_GetTitleReturnArgs();

                // Parsed directly rather than through am_ParseXmlIntoEntities, and only
                // ReturnParms children named FW_TITLE are read; if several appear the last one
                // wins. Every child must carry name and value attributes.
                XDocument doc = XDocument.Parse(e.Result);

                // <ReturnParms>
                foreach (XElement ele in doc.Root.Element("ReturnParms").Elements())
                {
                    if (ele.Attribute("name").Value == "FW_TITLE")
                        ReturnArgs.ap_Title = ele.Attribute("value").Value;
                }

                am_FinalizeGetTitleReturnArgsAndSignal(ReturnArgs, e, IsAsync);

                ReturnArgsForNonAsync = ReturnArgs;
            }

            if (UserState != null)
                UserState.Dispose();
        }

        /// <summary>
        /// Unlike the entity finalizers it does not call am_SetCommonReturnArgsProperties, so no
        /// common fields are applied to the title result.
        /// </summary>
        protected virtual void am_FinalizeGetTitleReturnArgsAndSignal(AB_GetTitleReturnArgs fra, UploadStringCompletedEventArgs e, bool IsAsync)
        {
            if (e != null && e.UserState is AB_WebClientUserStateObject)
            {
                AB_WebClientUserStateObject userState = e.UserState as AB_WebClientUserStateObject;
                PropertyInfo pi = userState.ap_InputArgs.GetType().GetProperty("ap_UserState");
                if (pi != null)
                    pi.SetValue(userState.ap_InputArgs, userState.ap_UserState, null); // set the original
            }

            if (IsAsync && ae_GetTitleAsyncCompleted != null)
            {
                ae_GetTitleAsyncCompleted(this, new AB_GetTitleCompletedEventArgs() { ap_GetTitleReturnArgs = fra, ap_UserState = (e.UserState as AB_WebClientUserStateObject).ap_UserState });
            }
        }
        #endregion 

        #region Get Message Text Methods and Events
        public override AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecord(AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            // Same shape as the title call, but it reads the record message field instead.
            return _HandleGetMessage(InputArgs, false);
        }

        public virtual void am_GetMessageTextForRecordAsync(AB_GetMessageTextForRecordInputArgs InputArgs, Object UserState)
        {
            if (UserState != null && InputArgs.ap_UserState == null)
                InputArgs.ap_UserState = UserState;
            _HandleGetMessage(InputArgs, true);
        }

        private AB_GetMessageForRecordReturnArgs _HandleGetMessage(AB_GetMessageTextForRecordInputArgs InputArgs, bool IsAsync)
        {
            AB_WebClientUserStateObject UserStateObject = am_ManageUserState(InputArgs.ap_UserState, InputArgs, new WebClient(), IsAsync);

            // Command GETMESSAGE with no entity; FW_UNKEY is the only fixed field, so a null or
            // empty key leaves it out.
            AB_ProcessRequestInputArgs<T> prInputParms = new AB_ProcessRequestInputArgs<T>("GETMESSAGE", default(T), false, false, InputArgs.ap_ModuleNumber, InputArgs.ap_ApplicationNumber);
            prInputParms.ap_AddMessage = InputArgs.ap_AddMessage;
            prInputParms.ap_AddTitle = InputArgs.ap_AddTitle;
            prInputParms.ap_ApplicationDescription = InputArgs.ap_ApplicationDescription;
            prInputParms.ap_ApplicationName = InputArgs.ap_ApplicationName;
            prInputParms.ap_Category = InputArgs.ap_Category;
            prInputParms.ap_ModuleDescription = InputArgs.ap_ModuleDescription;
            prInputParms.ap_ModuleName = InputArgs.ap_ModuleName;

            List<AB_PostDataElement> PostData = new List<AB_PostDataElement>() { 
                new AB_PostDataElement() { ap_Name = "FW_UNKEY", ap_Value = InputArgs.ap_UniqueKey }
            };

            string PostDataString = am_CreatePostDataFromEntityAndInputArgs(null, prInputParms, PostData);

            // Call WAM service
            Uri AttachedMessageAddress = am_CreateUrl(ap_WamName, "ProcessRequest", null, null, null);

            AB_GetMessageForRecordReturnArgs AttachedMessageRet;
            am_CallGetMessageTextForRecordWebRoutineService(AttachedMessageAddress, UserStateObject.ap_Client, PostDataString, UserStateObject, IsAsync, out AttachedMessageRet);

            if (IsAsync)
                return null;
            else
                return AttachedMessageRet;
        }

        public virtual void am_CallGetMessageTextForRecordWebRoutineService(Uri Address, WebClient GetMessageTextForRecordClient, string PostData, Object UserState, bool IsAsync, out AB_GetMessageForRecordReturnArgs ReturnArgsForNonAsync)
        {
            if (IsAsync)
            {
                if (UserState is AB_WebClientUserStateObject && (UserState as AB_WebClientUserStateObject).ap_NumAttempts < 2)
                    GetMessageTextForRecordClient.UploadStringCompleted += new UploadStringCompletedEventHandler(_GetMessageTextForRecordClient_UploadStringCompleted);
                else if (!(UserState is AB_WebClientUserStateObject))
                    GetMessageTextForRecordClient.UploadStringCompleted += new UploadStringCompletedEventHandler(_GetMessageTextForRecordClient_UploadStringCompleted);
            }

            GetMessageTextForRecordClient.Encoding = ap_WebClientEncoding;

            if (IsAsync)
            {
                ReturnArgsForNonAsync = null;
                GetMessageTextForRecordClient.UploadStringAsync(Address, "POST", PostData, UserState);
            }
            else
            {
                string result = string.Empty;
                Exception ex = null;
                try
                {
                    result = GetMessageTextForRecordClient.UploadString(Address, "POST", PostData);
                }
                catch (Exception e)
                {
                    ex = e;
                }

                UploadStringCompletedEventArgs ee = AB_DalBaseForWams<T>.am_CreateUploadStringCompletedEventArgs(false, ex, result, UserState);
                am_GetMessageTextForRecordClientUploadStringCompleted(this, ee, IsAsync, out ReturnArgsForNonAsync);
            }
        }

        private void _GetMessageTextForRecordClient_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            AB_GetMessageForRecordReturnArgs RetArgs;
            am_GetMessageTextForRecordClientUploadStringCompleted(sender, e, true, out RetArgs);
        }

        protected virtual void am_GetMessageTextForRecordClientUploadStringCompleted(object sender, UploadStringCompletedEventArgs e, bool IsAsync, out AB_GetMessageForRecordReturnArgs ReturnArgsForNonAsync)
        {
            AB_WebClientUserStateObject UserState;
            bool CallFailed = am_DetermineIfWebClientCallFailed(e, out UserState);

            if (CallFailed)
            {
                if (UserState.ap_WebClientCallFailed == false)
                {
                    if (UserState.ap_IsAsync)
                    {
                        am_GetMessageTextForRecordAsync((UserState.ap_InputArgs as AB_GetMessageTextForRecordInputArgs), UserState);
                        ReturnArgsForNonAsync = null;
                    }
                    else
                        ReturnArgsForNonAsync = _HandleGetMessage((UserState.ap_InputArgs as AB_GetMessageTextForRecordInputArgs), false);

                    return;
                }
                else
                {
                    // As with titles, the final-failure result has no text, code or messages set.
                    AB_GetMessageForRecordReturnArgs ReturnArgs = new AB_GetMessageForRecordReturnArgs();
                    am_FinalizeGetMessageTextForRecordReturnArgsAndSignal(ReturnArgs, e, IsAsync);
                    ReturnArgsForNonAsync = ReturnArgs;
                }
            }
            else
            {
                AB_GetMessageForRecordReturnArgs ReturnArgs = new AB_GetMessageForRecordReturnArgs();

                // Reads only FWRECMSG from ReturnParms, the last match winning. A reply without a
                // ReturnParms element, or a child lacking name or value, throws out of this
                // method.
                XDocument doc = XDocument.Parse(e.Result);

                // <ReturnParms>
                foreach (XElement ele in doc.Root.Element("ReturnParms").Elements())
                {
                    if (ele.Attribute("name").Value == "FWRECMSG")
                        ReturnArgs.ap_MessageText = ele.Attribute("value").Value;
                }

                am_FinalizeGetMessageTextForRecordReturnArgsAndSignal(ReturnArgs, e, IsAsync);

                ReturnArgsForNonAsync = ReturnArgs;
            }

            if (UserState != null)
                UserState.Dispose();
        }

        /// <summary>
        /// Restores the caller's user state and raises the message event for async calls; no common
        /// return-args fields are applied.
        /// </summary>
        protected virtual void am_FinalizeGetMessageTextForRecordReturnArgsAndSignal(AB_GetMessageForRecordReturnArgs ReturnArgs, UploadStringCompletedEventArgs e, bool IsAsync)
        {
            if (e != null && e.UserState is AB_WebClientUserStateObject)
            {
                AB_WebClientUserStateObject userState = e.UserState as AB_WebClientUserStateObject;
                PropertyInfo pi = userState.ap_InputArgs.GetType().GetProperty("ap_UserState");
                if (pi != null)
                    pi.SetValue(userState.ap_InputArgs, userState.ap_UserState, null); // set the original
            }

            if (IsAsync && ae_GetMessageAsyncCompleted != null)
            {
                ae_GetMessageAsyncCompleted(this, new AB_GetMessageCompletedEventArgs() { ap_GetMessageReturnArgs = ReturnArgs, ap_UserState = (e.UserState as AB_WebClientUserStateObject).ap_UserState });
            }
        }
        #endregion 
        #region Protected Support Methods
        /// <summary>
        /// Handles results whose ap_UserState still holds the wrapper, replacing it with the
        /// caller's original before the base logic runs.
        /// </summary>
        protected override AB_ReturnArgsBase am_SetCommonReturnArgsProperties(AB_ReturnArgsBase ReturnArgs)
        {
            if (ReturnArgs.ap_UserState is AB_WebClientUserStateObject)
            {
                AB_WebClientUserStateObject usc = ReturnArgs.ap_UserState as AB_WebClientUserStateObject;
                ReturnArgs.ap_UserState = usc.ap_UserState;
            }

            return base.am_SetCommonReturnArgsProperties(ReturnArgs);
        }

        /// <summary>
        /// Builds the event args type that WebClient normally creates itself, through its
        /// non-public constructor found by reflection, so the sync path can feed the same
        /// completion methods as the async one. The constructor lookup is cached after the first
        /// call.
        /// </summary>
        public static UploadStringCompletedEventArgs am_CreateUploadStringCompletedEventArgs(bool Canceled, Exception Ex, string Result, object UserState)
        {
            if (_UploadStringCompletedConstructorInfo == null)
            {
                _UploadStringCompletedConstructorInfo = typeof(UploadStringCompletedEventArgs).GetConstructor(
                    BindingFlags.Instance | BindingFlags.NonPublic, null,
                    _UploadStringCompletedCtorParmTypes,
                    null);
            }

            // Arguments follow the order in _UploadStringCompletedCtorParmTypes: result, error,
            // cancelled flag, user state.
            object e = _UploadStringCompletedConstructorInfo.Invoke(new object[] { Result, Ex, Canceled, UserState });

            return e as UploadStringCompletedEventArgs;
        }

        /// <summary>
        /// Template whose angle-bracket placeholders are filled by am_CreateUrl.
        /// </summary>
        private static string _UrlShell = "CGI-BIN/lansaweb?webapp=<WAM_NAME>+webrtn=<WEB_ROUTINE_NAME>+ml=<TECHNOLOGY_SERVICE>+partition=<PARTITION>+language=<LANGUAGE>";
        /// <summary>
        /// Null arguments fall back to the static settings; WamName and WebRoutineName are always
        /// taken as given.
        /// </summary>
        public static Uri am_CreateUrl(string WamName, string WebRoutineName, string Partition = null, string Language = null, string TechnologyService = null)
        {
            if (Partition == null)
                Partition = ap_Partition;
            if (Language == null)
                Language = ap_Language;
            if (TechnologyService == null)
                TechnologyService = ap_TechService;

            // Example: WamName W1, routine ProcessRequest, technology service S, partition P and
            // language L give ap_BaseUrl followed by the template with webapp=W1,
            // webrtn=ProcessRequest, ml=S, partition=P and language=L. Values are inserted without
            // escaping, and new Uri throws if the joined text is not a valid absolute URI.
            return new Uri(ap_BaseUrl + _UrlShell.Replace("<WAM_NAME>", WamName).Replace("<WEB_ROUTINE_NAME>", WebRoutineName).Replace("<TECHNOLOGY_SERVICE>", TechnologyService).Replace("<LANGUAGE>", Language).Replace("<PARTITION>", Partition).Replace("<LANGUAGE>", ap_Language));
        }

        /// <summary>
        /// Finds the argument map for the input args type, then delegates to the static overload
        /// with this instance's ap_DataMaps.
        /// </summary>
        protected string am_CreatePostDataFromEntityAndInputArgs(AB_BusinessObjectEntityBase Entity, Object InputArgs, List<AB_PostDataElement> PostData = null)
        {
            Type InputArgsType = null;

            if (InputArgs != null)
            {
                InputArgsType = InputArgs.GetType();
            }

            AB_InputAndReturnArgDataMaps InputArgMaps;

            // An input args type is looked up first by its base type's full name, so one map entry
            // can serve every closed generic form deriving from that base; its own full name is
            // the fallback. If neither is found InputArgMaps stays null.
            if (!AB_InputAndReturnArgDataMaps.ap_CrudInOutArgMaps.TryGetValue(InputArgsType.BaseType.FullName, out InputArgMaps))
                AB_InputAndReturnArgDataMaps.ap_CrudInOutArgMaps.TryGetValue(InputArgsType.FullName, out InputArgMaps);

            return am_CreatePostDataFromEntityAndInputArgs(Entity, InputArgs, PostData, InputArgMaps, InputArgsType, this.ap_DataMaps);
        }

        /// <summary>
        /// Output order is the caller's PostData, then input-args fields in map order, then entity
        /// fields in map order. A name that appears in more than one place is sent more than once.
        /// </summary>
        protected static string am_CreatePostDataFromEntityAndInputArgs(
            AB_BusinessObjectEntityBase Entity,
            Object InputArgs,
            List<AB_PostDataElement> PostData = null,
            AB_InputAndReturnArgDataMaps InputArgMaps = null,
            Type InputArgsType = null,
            Dictionary<string, AB_DataSourcePropertyReference> DataMaps = null)
        {
            if (PostData == null)
                PostData = new List<AB_PostDataElement>();

            // Needs InputArgMaps and InputArgsType whenever InputArgs is non-null; each map names
            // a property on the args type and the field name to send.
            if (InputArgs != null)
            {
                foreach (AB_DataSourcePropertyReference map in InputArgMaps.ap_Maps.Values)
                {
                    PropertyInfo pi = InputArgsType.GetProperty(map.ap_EntityPropertyName);

                    string Val = _GetProperty(pi, map, InputArgs);

                    // Empty values are skipped here and again in am_CreatePostDataString, so a
                    // property that is null, empty or could not be read adds nothing.
                    if (string.IsNullOrEmpty(Val))
                        continue;

                    AB_PostDataElement pde = new AB_PostDataElement();
                    pde.ap_Name = map.ap_DbName;
                    pde.ap_Value = Val;
                    PostData.Add(pde);
                }
            }

            if (Entity != null)
            {
                foreach (AB_DataSourcePropertyReference map in DataMaps.Values)
                {
                    PropertyInfo pi;
                    // Only maps whose property exists on this entity are used, so the shared
                    // ap_DataMaps may hold entries that a given entity lacks.
                    if (!Entity.ap_EntityInfo.ap_AllProperties.TryGetValue(map.ap_EntityPropertyName, out pi))
                        continue;

                    string Val = _GetProperty(pi, map, Entity);

                    if (string.IsNullOrEmpty(Val))
                        continue;

                    AB_PostDataElement pde = new AB_PostDataElement();
                    pde.ap_Name = map.ap_DbName;
                    pde.ap_Value = Val;
                    PostData.Add(pde);
                }
            }

            return am_CreatePostDataString(PostData);
        }

        /// <summary>
        /// Example: FWUSUS with value AB C, FWSYNO with an empty value and FW_MODE with value
        /// X&amp;Y give FWUSUS=AB%20C&amp;FW_MODE=X%26Y. The empty element is skipped without
        /// leaving a stray separator, values are escaped with Uri.EscapeDataString, and names are
        /// written as they are.
        /// </summary>
        public static string am_CreatePostDataString(List<AB_PostDataElement> PostData)
        {
            StringBuilder sb = new StringBuilder();

            bool IsFirst = true;

            foreach (AB_PostDataElement ele in PostData)
            {
                if (string.IsNullOrEmpty(ele.ap_Value))
                    continue;

                if (!IsFirst)
                    sb.Append("&");
                else
                    IsFirst = false;

                sb.Append(ele.ap_Name);
                sb.Append("=");
                sb.Append(Uri.EscapeDataString(ele.ap_Value));
            }

            return sb.ToString().Trim();
        }

        protected void am_ParseXmlIntoEntities(string Xml, AB_ReturnArgsBase ReturnArgs, out T ReturnedEntity, out Dictionary<string, AB_ParsedCollectionHolder> Collections)
        {
            // Forwards this instance's maps and entity types; when ap_CollectionMaps is null no
            // lists are parsed.
            am_ParseXmlIntoEntities<T>(Xml, ReturnArgs, ap_CollectionMaps, ap_TypeOfEntityCollection,
                 ap_MainListName, ap_TypeOfEntity, this.ap_DataMaps, out ReturnedEntity, out Collections);
        }

        /// <summary>
        /// Declares its own type parameter, independent of the class's T, and takes every setting
        /// as an argument, so it can fill any entity type without an instance.
        /// </summary>
        protected static void am_ParseXmlIntoEntities<T>(
            string Xml,
            object RetArgs,
              Dictionary<string, AB_CollectionMap> CollectionMaps,
            Type TypeOfEntityCollection,
            string MainListName,
            Type TypeOfEntity,
            Dictionary<string, AB_DataSourcePropertyReference> DataMaps,
            out T ReturnedEntity, out Dictionary<string, AB_ParsedCollectionHolder> Collections)
            where T : AB_BusinessObjectEntityBase, new()
        {
            AB_ReturnArgsBase rBase = RetArgs as AB_ReturnArgsBase;

            XDocument UnMapped = null;
            XElement UnMappedListElements = null;

            // Outputs are set before the empty-input check, so a null or empty Xml returns a null
            // entity and an empty, non-null Collections.
            ReturnedEntity = null;
            Collections = new Dictionary<string, AB_ParsedCollectionHolder>();

            AB_InputAndReturnArgDataMaps Maps = null;

            Type ReturnedArgsType = null;
            if (rBase != null)
            {
                ReturnedArgsType = (rBase as Object).GetType();

                // Return-args maps are found by base type name first, then by exact name. The
                // dictionary indexer throws KeyNotFoundException when neither exists, so every
                // AB_ReturnArgsBase type passed here needs a registered map.
                if (!AB_InputAndReturnArgDataMaps.ap_CrudInOutArgMaps.TryGetValue(ReturnedArgsType.BaseType.FullName, out Maps))
                {
                    Maps = AB_InputAndReturnArgDataMaps.ap_CrudInOutArgMaps[ReturnedArgsType.FullName];
                }
            }
            else if (RetArgs != null)
            {
                ReturnedArgsType = RetArgs.GetType();
            }

            if (string.IsNullOrEmpty(Xml))
                return;

            XDocument doc = XDocument.Parse(Xml);

            foreach (XElement ele in doc.Root.Elements())
            {
                if (ele.Name == "ReturnParms")
                {
                    // <ReturnParms>
                    foreach (XElement reEle in ele.Elements())
                    {
                        // Each parameter element must carry both name and value attributes; a
                        // missing one throws.
                        string name = reEle.Attribute("name").Value;
                        string val = reEle.Attribute("value").Value;

                        // A parameter with an empty value is skipped entirely, so it neither
                        // clears a property nor appears in ap_ReturnInfo.
                        if (string.IsNullOrEmpty(val))
                            continue;

                        AB_DataSourcePropertyReference map;

                        // Priority per parameter: FW_RETCD for args that do not derive from
                        // AB_ReturnArgsBase, then return-args maps, then entity maps, then
                        // ap_ReturnInfo. Each map lookup tries the name as sent and then
                        // upper-cased. Example: fw_title, with no return-args map for it, misses
                        // as sent, matches FW_TITLE in DataMaps, and sets ap_Title on the returned
                        // entity.
                        if (name == "FW_RETCD" && rBase == null && RetArgs != null)
                        {
                            PropertyInfo rcPi = ReturnedArgsType.GetProperty("ap_ReturnCode");
                            if (rcPi != null)
                            {
                                rcPi.SetValue(RetArgs, val, null);
                            }
                        }
                        else
                            if (Maps != null && (Maps.ap_Maps.TryGetValue(name, out map) || Maps.ap_Maps.TryGetValue(name.ToUpper(), out map)))
                            {
                                _SetProperty(ReturnedArgsType.GetProperty(map.ap_EntityPropertyName), val, map, rBase);
                            }
                            else
                                if (DataMaps != null && (DataMaps.TryGetValue(name, out map) || DataMaps.TryGetValue(name.ToUpper(), out map)))
                                {
                                    // The entity is created only when a mapped parameter arrives,
                                    // so a reply without one leaves ReturnedEntity null; it is
                                    // marked as loaded from the data source by this DAL type.
                                    if (ReturnedEntity == null)
                                    {
                                        ReturnedEntity = new T();
                                        ReturnedEntity.ap_IsFromDB = true;
                                        ReturnedEntity.ap_DalTypeThatCreatedThisEntity = AB_DalType.WAMS;
                                    }

                                    _SetProperty(ReturnedEntity.ap_EntityInfo.ap_AllProperties[map.ap_EntityPropertyName], val, map, ReturnedEntity);
                                }
                                else
                                {
                                    if (rBase != null)
                                    {
                                        if (rBase.ap_ReturnInfo == null)
                                            rBase.ap_ReturnInfo = new Dictionary<string, AB_ProcessRequestReturnArg>();

                                        // Unmapped parameters are kept by name; Dictionary.Add
                                        // throws if the same name appears twice in one reply.
                                        rBase.ap_ReturnInfo.Add(name, new AB_ProcessRequestReturnArg(name, val));
                                    }
                                }
                    }
                }
                else if (ele.Name == "List" && CollectionMaps != null)
                {
                    // <List>
                    XElement UnMappedEntry = null;

                    // Every List element must carry a name attribute.
                    string listName = ele.Attribute("name").Value;

                    AB_DataSourcePropertyReference map;

                    AB_ParsedCollectionHolder ParsedCollectionHolder = null;
                    AB_CollectionMap collectionMap;

                    // TryGetValue leaves collectionMap null for an unknown list, and that null is
                    // what the per-row checks below test. Collections.Add throws if two List
                    // elements share a mapped name.
                    if (CollectionMaps.TryGetValue(listName, out collectionMap))
                    {
                        ParsedCollectionHolder = new AB_ParsedCollectionHolder();
                        Collections.Add(listName, ParsedCollectionHolder);
                        ParsedCollectionHolder.ap_Entities = Activator.CreateInstance(collectionMap.ap_TypeOfEntityCollection) as IList;
                        ParsedCollectionHolder.ap_CollectionMap = collectionMap;
                    }

                    foreach (XElement li in ele.Elements())
                    {
                        XElement UnMappedListEntry = null;

                        AB_BusinessObjectEntityBase o = null;
                        if (collectionMap != null)
                        {
                            // One child entity is created per row element, even when none of its
                            // attributes is mapped.
                            o = Activator.CreateInstance(collectionMap.ap_ChildEntityType) as AB_BusinessObjectEntityBase;
                            o.ap_IsFromDB = true;
                            o.ap_DalTypeThatCreatedThisEntity = AB_DalType.WAMS;
                            ParsedCollectionHolder.ap_Entities.Add(o);
                        }

                        foreach (XAttribute liEle in li.Attributes())
                        {
                            // Attribute names match the collection's maps as sent or upper-cased,
                            // the same rule used for ReturnParms.
                            if (collectionMap != null && (collectionMap.ap_DataMaps.TryGetValue(liEle.Name.ToString(), out map) || collectionMap.ap_DataMaps.TryGetValue(liEle.Name.ToString().ToUpper(), out map)))
                            {
                                _SetProperty(o.ap_EntityInfo.ap_AllProperties[map.ap_EntityPropertyName], liEle.Value, map, o);
                            }
                            else
                            {
                                // Collect unmapped attributes for subsequent processing in protected code.
                                if (UnMapped == null)
                                {
                                    // The unmapped document is built lazily, with one
                                    // UnMappedListEntry per list and one ListEntry per row; a row
                                    // whose attributes are all mapped adds nothing. Example: a row
                                    // in list L_X with unmapped attributes A=1 and B=2 yields an
                                    // UnMappedListEntry named L_X holding a ListEntry with A=1 and
                                    // B=2.
                                    UnMapped = new XDocument();
                                    UnMapped.Add(new XElement("UnMappedInfo"));
                                }
                                if (UnMappedListElements == null)
                                {
                                    UnMappedListElements = new XElement("UnMappedListElements");
                                    UnMapped.Root.Add(UnMappedListElements);
                                }
                                if (UnMappedEntry == null)
                                {
                                    UnMappedEntry = new XElement("UnMappedListEntry");
                                    UnMappedEntry.SetAttributeValue("name", listName);
                                    UnMappedListElements.Add(UnMappedEntry);
                                }
                                if (UnMappedListEntry == null)
                                {
                                    UnMappedListEntry = new XElement("ListEntry");
                                    UnMappedEntry.Add(UnMappedListEntry);
                                }
                                UnMappedListEntry.SetAttributeValue(liEle.Name, liEle.Value);
                            }
                        }
                    }
                }
                else if (ele.Name == "Messages")
                {
                    // The list is assigned before it is filled, so the messages added below reach
                    // the return args; a later Messages element replaces the list from an earlier
                    // one.
                    List<AB_Message> Messages = new List<AB_Message>();

                    if (rBase != null)
                    {
                        rBase.ap_Messages = Messages;
                    }
                    else if (RetArgs != null)
                    {
                        PropertyInfo pi = ReturnedArgsType.GetProperty("ap_Messages");

                        if (pi != null)
                        {
                            pi.SetValue(RetArgs, Messages, null);
                        }
                    }

                    foreach (XElement usrEle in ele.Elements())
                    {
                        // Each message child must carry a text attribute.
                        Messages.Add(new AB_Message(usrEle.Attribute("text").Value));
                    }
                }
            }

            // Store unmapped elements for subsequent processing in protected code.
            if (UnMapped != null && rBase != null)
                rBase.MiscellaneousOuptut = UnMapped.ToString();

            // Set the child entities.
            foreach (AB_ParsedCollectionHolder ParsedCollectionHolder in Collections.Values)
            {
                // Runs after all lists are parsed, so a child list is linked to its parent
                // whichever list came first in the reply.
                if (ParsedCollectionHolder.ap_CollectionMap != null && !string.IsNullOrEmpty(ParsedCollectionHolder.ap_CollectionMap.ap_ParentCollectionName))
                {
                    AB_ParsedCollectionHolder BucketOfParens;

                    // Nothing is linked when the parent list is missing, unmapped or has no rows.
                    if (Collections.TryGetValue(ParsedCollectionHolder.ap_CollectionMap.ap_ParentCollectionName, out BucketOfParens) &&
                        BucketOfParens.ap_Entities != null && BucketOfParens.ap_Entities.Count > 0)
                    {
                        PropertyInfo pi;

                        // The child-collection property is looked up on the first parent only and
                        // reused for every parent, so all parent rows are expected to share that
                        // property.
                        if ((BucketOfParens.ap_Entities[0] as AB_BusinessObjectEntityBase).ap_EntityInfo.ap_AllProperties.TryGetValue(ParsedCollectionHolder.ap_CollectionMap.ap_ChildCollectionNameInParentEntity, out pi))
                        {
                            // At this point, pi should be referring to an IList

                            foreach (AB_BusinessObjectEntityBase Parent in BucketOfParens.ap_Entities)
                            {
                                IList parentList = pi.GetValue(Parent, null) as IList;
                                if (parentList == null)
                                {
                                    // A parent whose child list is null gets a new instance of the
                                    // property's declared type, which must therefore be a concrete
                                    // IList type with a parameterless constructor.
                                    pi.SetValue(Parent, Activator.CreateInstance(pi.PropertyType), null);
                                    parentList = pi.GetValue(Parent, null) as IList;
                                }

                                List<object> parentVals = new List<object>();

                                foreach (AB_PropertyRelationMap relationMap in ParsedCollectionHolder.ap_CollectionMap.ap_RelationshipMaps)
                                {
                                    object o = relationMap.ap_ParentPropInfo.GetValue(Parent, null);
                                    parentVals.Add(o);
                                }

                                foreach (AB_BusinessObjectEntityBase Child in ParsedCollectionHolder.ap_Entities)
                                {
                                    List<object> childValues = new List<object>();

                                    foreach (AB_PropertyRelationMap relationMap in ParsedCollectionHolder.ap_CollectionMap.ap_RelationshipMaps)
                                    {
                                        childValues.Add(relationMap.ap_ChildPropInfo.GetValue(Child, null));
                                    }

                                    // Match rule: every relationship value must be null on both
                                    // sides or equal by Equals. Example: with a relationship on an
                                    // order number, a parent holding 5 and children holding 5, 5
                                    // and 7 gets the first two. Boxed values of different types,
                                    // such as int 5 and long 5, do not compare equal. With no
                                    // relationship maps every child goes to every parent.
                                    bool areEqual = true;
                                    for (int i = 0; i < parentVals.Count; i++)
                                    {
                                        if (parentVals[i] == null && childValues[i] == null)
                                            continue;

                                        if (parentVals[i] != null && parentVals[i].Equals(childValues[i]))
                                            continue;

                                        areEqual = false;
                                        break;
                                    }

                                    if (areEqual)
                                        parentList.Add(Child);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts a property value to the string sent in post data; a null or empty result means
        /// the field is left out.
        /// </summary>
        private static string _GetProperty(PropertyInfo pi, AB_DataSourcePropertyReference map, object objToGetValOn)
        {
            try
            {
                if (pi.PropertyType == typeof(string))
                {
                    return pi.GetValue(objToGetValOn, null) as string;
                }
                else if (pi.PropertyType == typeof(bool) || pi.PropertyType == typeof(bool?))
                {
                    bool? v = (bool?)pi.GetValue(objToGetValOn, null);

                    // Booleans use the map's own strings when it has a true string, else the
                    // global defaults when both are set, else True or False from ToString. A null
                    // value maps to the false string in the first two cases and to null in the
                    // last.
                    if (!string.IsNullOrEmpty(map.ap_DbTrueEquivalent))
                    {
                        if (v.HasValue && v.Value)
                        {
                            return map.ap_DbTrueEquivalent;
                        }
                        else
                        {
                            return map.ap_DbFalseEquivalent;
                        }
                    }
                    else if (!string.IsNullOrEmpty(AB_DataPropertyController.ap_DbTrueEquivalentDefault) && !string.IsNullOrEmpty(AB_DataPropertyController.ap_DbFalseEquivalentDefault))
                    {
                        if (v.HasValue && v.Value)
                        {
                            return AB_DataPropertyController.ap_DbTrueEquivalentDefault;
                        }
                        else
                        {
                            return AB_DataPropertyController.ap_DbFalseEquivalentDefault;
                        }
                    }
                    else
                    {
                        if (v.HasValue)
                            return v.ToString();
                        else
                            return null;
                    }
                }
                else if (pi.PropertyType == typeof(int) || pi.PropertyType == typeof(decimal?) || pi.PropertyType == typeof(double) || pi.PropertyType == typeof(double?) || pi.PropertyType == typeof(decimal) || pi.PropertyType == typeof(decimal?) ||
                    pi.PropertyType == typeof(long) || pi.PropertyType == typeof(long?) || pi.PropertyType == typeof(short) || pi.PropertyType == typeof(short?) || pi.PropertyType == typeof(int) || pi.PropertyType == typeof(int?) ||
                    pi.PropertyType == typeof(float) || pi.PropertyType == typeof(float?))
                {
                    // Numbers use ToString with the current culture, so decimal separators follow
                    // the machine's culture settings.
                    object o = pi.GetValue(objToGetValOn, null);
                    if (o != null)
                        return o.ToString();
                    else
                        return null;
                }
                else if (pi.PropertyType == typeof(DateTime) || pi.PropertyType == typeof(DateTime?))
                {
                    DateTime? dt = (DateTime?)pi.GetValue(objToGetValOn, null);

                    if (dt.HasValue)
                    {
                        string fmt = null;
                        AB_IPropertyMetadata meta;
                        // A format from the entity's property metadata, when present, is passed to
                        // the shared date converter; input args get no format.
                        if (objToGetValOn is AB_BusinessObjectEntityBase && (objToGetValOn as AB_BusinessObjectEntityBase).ap_EntityInfo.ap_PropertyMetaDataDictionary.TryGetValue(pi.Name, out meta))
                        {
                            fmt = meta.ap_Format;
                        }

                        return AB_DataPropertyController.ap_DateTimeConverter.ConvertBack(dt, typeof(string), fmt, null) as string;
                    }

                    return null;
                }
                else if (pi.PropertyType == typeof(TimeSpan) || pi.PropertyType == typeof(TimeSpan?))
                {
                    TimeSpan? ts = pi.GetValue(objToGetValOn, null) as TimeSpan?;
                    if (ts.HasValue)
                    {
                        return ts.Value.ToString();
                    }
                    return null;
                }
                else
                    throw new NotImplementedException("Not able to parse data for the type: " + pi.PropertyType.Name);
            }
            catch (Exception e)
            {
                // Any conversion error, including the unsupported-type exception above, is wrapped
                // and rethrown only when a debugger is attached; otherwise it is swallowed and
                // null is returned, so the field is quietly omitted.
                if (Debugger.IsAttached)
                {
                    Exception ex = new Exception("Could not get value for: " + pi.DeclaringType.Name + "." + pi.Name, e);
                    AB_DataPropertyController.am_ReportError(typeof(AB_DalBaseForWams<>).Name, "_GetProperty", ex.ToString());
                    throw ex;
                }
            }

            return null;
        }

        /// <summary>
        /// Reverse of _GetProperty: turns a reply string into the property's type and assigns it on
        /// the target object.
        /// </summary>
        private static void _SetProperty(PropertyInfo pi, string value, AB_DataSourcePropertyReference map, Object objToSetValOn)
        {
            try
            {
                // Blank or whitespace-only values leave the property unchanged; a null value
                // throws inside the try and is handled like any other error.
                if (string.IsNullOrEmpty(value.Trim()))
                    return;

                // Handled types are string, int, double, bool, decimal, TimeSpan, DateTime and
                // long with their nullable forms; a property of any other type is left unchanged
                // without error.
                if (pi.PropertyType == typeof(string))
                {
                    pi.SetValue(objToSetValOn, value, null);
                }
                else if (pi.PropertyType == typeof(int) || pi.PropertyType == typeof(int?))
                {
                    // Commas, slashes and colons are removed before parsing, so 1,234 becomes 1234
                    // and 12/31 becomes 1231.
                    pi.SetValue(objToSetValOn, int.Parse(value.Replace(",", "").Replace("/", "").Replace(":", "")), null);
                }
                else if (pi.PropertyType == typeof(double) || pi.PropertyType == typeof(double?))
                {
                    // Only commas are removed for doubles, so a decimal point survives the
                    // stripping.
                    pi.SetValue(objToSetValOn, double.Parse(value.Replace(",", "")), null);
                }
                else if (pi.PropertyType == typeof(bool) || pi.PropertyType == typeof(bool?))
                {
                    // When a true string is defined, any other value means false; without mappings
                    // bool.Parse accepts only true or false, ignoring case.
                    if (!string.IsNullOrEmpty(map.ap_DbTrueEquivalent))
                    {
                        if (value == map.ap_DbTrueEquivalent)
                            pi.SetValue(objToSetValOn, true, null);
                        else
                            pi.SetValue(objToSetValOn, false, null);
                    }
                    else if (!string.IsNullOrEmpty(AB_DataPropertyController.ap_DbTrueEquivalentDefault) && !string.IsNullOrEmpty(AB_DataPropertyController.ap_DbFalseEquivalentDefault))
                    {
                        if (value == AB_DataPropertyController.ap_DbTrueEquivalentDefault)
                            pi.SetValue(objToSetValOn, true, null);
                        else
                            pi.SetValue(objToSetValOn, false, null);
                    }
                    else
                        pi.SetValue(objToSetValOn, bool.Parse(value), null);
                }
                else if (pi.PropertyType == typeof(decimal) || pi.PropertyType == typeof(decimal?))
                {
                    pi.SetValue(objToSetValOn, decimal.Parse(value.Replace(",", "").Replace("/", "").Replace(":", "")), null);
                }
                else if (pi.PropertyType == typeof(TimeSpan) || pi.PropertyType == typeof(TimeSpan?))
                {
                    pi.SetValue(objToSetValOn, TimeSpan.Parse(value), null);
                }
                else if (pi.PropertyType == typeof(DateTime) || pi.PropertyType == typeof(DateTime?))
                {
                    // DateTime.Parse uses the current culture; no metadata format is applied when
                    // reading, unlike _GetProperty.
                    pi.SetValue(objToSetValOn, DateTime.Parse(value), null);
                }
                else if (pi.PropertyType == typeof(long) || pi.PropertyType == typeof(long?))
                {
                    pi.SetValue(objToSetValOn, long.Parse(value.Replace(",", "").Replace(":", "").Replace("/", "")), null);
                }
            }
            catch (Exception e)
            {
                // As in _GetProperty, errors surface only with a debugger attached; otherwise the
                // property silently keeps its previous value.
                if (Debugger.IsAttached)
                {
                    Exception ex = new Exception("Could not set value for: " + pi.DeclaringType + "." + pi.Name, e);
                    AB_DataPropertyController.am_ReportError(typeof(AB_DalBaseForWams<>).Name, "_SetProperty", ex.ToString());
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Gives every request exactly one wrapper across all its attempts, holding the client, the
        /// original input args and the caller's state.
        /// </summary>
        protected AB_WebClientUserStateObject am_ManageUserState(Object UserStateObject, Object InputArgs, WebClient Client, bool IsAsync)
        {
            // A wrapper arriving here means a retry: its attempt count goes up and the same
            // wrapper, client and original state are reused, while the Client argument is ignored.
            if (UserStateObject is AB_WebClientUserStateObject)
            {
                (UserStateObject as AB_WebClientUserStateObject).ap_NumAttempts++;
                return (UserStateObject as AB_WebClientUserStateObject);
            }

            AB_WebClientUserStateObject uso = new AB_WebClientUserStateObject();
            uso.ap_IsAsync = IsAsync;
            uso.ap_Client = Client;
            uso.ap_InputArgs = InputArgs;
            // The caller's own state is kept inside the wrapper and restored on the input args by
            // the finalizers.
            uso.ap_UserState = UserStateObject;
            uso.ap_NumAttempts = 1;

            if (InputArgs != null)
            {
                // Storing the wrapper on the input args lets a retry pass them back and be
                // recognized; types without an ap_UserState property skip this.
                PropertyInfo pi = InputArgs.GetType().GetProperty("ap_UserState");
                if (pi != null)
                    pi.SetValue(InputArgs, uso, null);
            }

            // The session cookie is added only when a new wrapper is built; retries reuse this
            // client and its headers.
            if (!string.IsNullOrEmpty(AB_DataPropertyController.ap_SessionTokenCookie))
                uso.ap_Client.Headers.Add(HttpRequestHeader.Cookie, AB_DataPropertyController.ap_SessionTokenCookie);

            return uso;
        }

        /// <summary>
        /// A user state that is not a wrapper is treated as success, and WebClientUserState comes
        /// back null.
        /// </summary>
        protected bool am_DetermineIfWebClientCallFailed(UploadStringCompletedEventArgs e, out AB_WebClientUserStateObject WebClientUserState)
        {
            WebClientUserState = e.UserState as AB_WebClientUserStateObject;

            if (e.UserState is AB_WebClientUserStateObject)
            {
                try
                {
                    // An error counts as a failure on every attempt; _ReportException decides
                    // whether it is the final one by setting ap_WebClientCallFailed.
                    if (e.Error == null)
                        return false;
                    else
                    {
                        _ReportException(e.Error, WebClientUserState);
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    _ReportException(ex, WebClientUserState);
                    return true;
                }
            }
            else
                return false;
        }

        private void _ReportException(Exception ex, AB_WebClientUserStateObject WebClientUserState)
        {
            // Only when the attempt count equals the limit is the call marked failed and reported;
            // earlier failures just write a retry line to the debug output when a debugger is
            // attached.
            if (WebClientUserState.ap_NumAttempts == AB_WebClientUserStateObject.ap_MaxNumberOfAttempts)
            {
                WebClientUserState.ap_WebClientCallFailed = true;
                string msg = "Error making service call. InputArgs Type: " + WebClientUserState.ap_InputArgs.ToString() + "  This was the final attempt.";
                Debug.WriteLine(msg);
                AB_DataPropertyController.am_ReportError(this.GetType().Name, "am_DetermineIfWebClientCallFailed", msg + "\n URI of attempted call:  " + WebClientUserState.ap_Client.BaseAddress + "\r\n Error Details:\n" + ex.ToString());
            }
            else
            {
                if (Debugger.IsAttached)
                    Debug.WriteLine("Error making service call. InputArgs Type: " + WebClientUserState.ap_InputArgs.ToString() + "  Retrying...");
            }
        }
        #endregion
    }

    #region Other Classes
    /// <summary>
    /// One name/value pair of the form post; elements with a null or empty value are dropped when
    /// the string is built.
    /// </summary>
    public class AB_PostDataElement
    {
        public string ap_Name { get; set; }
        public string ap_Value { get; set; }
    }
    #endregion 
}
