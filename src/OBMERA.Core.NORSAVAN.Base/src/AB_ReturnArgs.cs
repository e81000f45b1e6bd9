/*
 * Result objects for select, fetch, insert and batch-insert operations, plus small DTOs for
 * titles, record messages and raw XML selects. Most derive from AB_ReturnArgsBase, which holds the
 * return code, messages and lazily created advanced parameters, and keeps results in the untyped
 * ap_OutputEntity or ap_OutputRecords. Each generic subclass exposes a typed, serialized property
 * that reads and writes those same base members through an "as" cast, so the typed and untyped
 * views share one value. Non-generic static factories close the generic type at runtime with
 * MakeGenericType and Activator.CreateInstance when the entity type is only known as a Type. The
 * generic am_CreateErrorReturnArgs helpers build failure results with the ER code from plain
 * strings or from messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Base
{
    [DataContract]
    public class AB_SelectReturnArgs : AB_ReturnArgsBase
    {
        /// <summary>
        /// Builds AB_SelectReturnArgs&lt;EntityType&gt; by reflection for callers that hold only a
        /// Type. EntityType must derive from AB_BusinessObjectEntityBase or MakeGenericType throws.
        /// RecordSet must be null or an ObservableCollection of that type so the six-argument
        /// constructor can be bound; a List of entities, for example, does not match and creation
        /// fails.
        /// </summary>
        public static AB_SelectReturnArgs am_CreateGenericSelectReturnArgs(int RecordCount, string ReturnCode, bool PreviousRecord, bool MoreRecords, string CompletionStatus, IList RecordSet, Type EntityType)
        {
            Type reportSpType = typeof(AB_SelectReturnArgs<>).MakeGenericType(EntityType);
            // The "as" cast succeeds because every closed AB_SelectReturnArgs<> derives from this
            // class.
            return Activator.CreateInstance(reportSpType, RecordCount, ReturnCode, PreviousRecord, MoreRecords, CompletionStatus, RecordSet) as AB_SelectReturnArgs;
        }

        /// <summary>
        /// Messages are passed to the base as null, but ap_Messages still reads as an empty list
        /// because its getter creates one on demand.
        /// </summary>
        public AB_SelectReturnArgs(int RecordCount, string ReturnCode, bool PreviousRecord, bool MoreRecords, string CompletionStatus)
            : base(ReturnCode, null)
        {
            this.ap_RecordCount = RecordCount;
            this.ap_ReturnCode = ReturnCode;
            this.ap_PreviousRecord = PreviousRecord;
            this.ap_MoreRecords = MoreRecords;
            this.ap_CompletionStatus = CompletionStatus;
        }

        // Default constructor needed for serialization
        public AB_SelectReturnArgs() : base() { }

        /// <summary>
        /// Indicate if the complete result of a previous search is recovered
        /// </summary>
        public bool ap_IsBackwardsSubSearchResult { get; set; }

        /// <summary>
        /// These four members are part of the data contract, but ap_IsBackwardsSubSearchResult
        /// above is not, so that flag is lost when the result is serialized.
        /// </summary>
        [DataMember()]
        public int ap_RecordCount { get; set; }
        [DataMember()]
        public bool ap_PreviousRecord { get; set; }
        [DataMember()]
        public bool ap_MoreRecords { get; set; }
        [DataMember()]
        public string ap_CompletionStatus { get; set; }
    }
    [DataContract]
    public class AB_SelectReturnArgs<T> : AB_SelectReturnArgs where T : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// RecordSet is stored in the base ap_OutputRecords through ap_RecordSet; ap_RecordCount is
        /// taken separately and is not computed from it, so the two can differ.
        /// </summary>
        public AB_SelectReturnArgs(int RecordCount, string ReturnCode, bool PreviousRecord, bool MoreRecords, string CompletionStatus, ObservableCollection<T> RecordSet)
            : base(RecordCount, ReturnCode, PreviousRecord, MoreRecords, CompletionStatus)
        {
            this.ap_RecordSet = RecordSet;
        }

        // Default constructor needed for serialization
        public AB_SelectReturnArgs() : base() { }

        [DataMember()]
        public ObservableCollection<T> ap_RecordSet
        {
            // Returns null when ap_OutputRecords holds a list of another type, for instance a
            // plain List set through am_SetOutputRecords.
            get { return ap_OutputRecords as ObservableCollection<T>; }
            set { ap_OutputRecords = value; }
        }

        /// <summary>
        /// Error result: code ER, zero records, no previous or further records, an empty completion
        /// status and a null record set. The messages are copied into a new list, so later changes
        /// to the source sequence do not reach this result.
        /// </summary>
        public static AB_SelectReturnArgs<T> am_CreateErrorReturnArgs(IEnumerable<AB_Message> messages)
        {
            return new AB_SelectReturnArgs<T>(0, AB_ReturnCodes.ER.ToString(), false, false, string.Empty, null)
            {
                ap_Messages = new List<AB_Message>(messages)
            };
        }
        /// <summary>
        /// Wraps the single text in a one-element list, which then passes through the string
        /// overload and finally the message overload.
        /// </summary>
        public static AB_SelectReturnArgs<T> am_CreateErrorReturnArgs(string message)
        {
            var stringMessages = new List<string> { message };
            return am_CreateErrorReturnArgs(stringMessages);
        }
        public static AB_SelectReturnArgs<T> am_CreateErrorReturnArgs(IEnumerable<string> stringMessages)
        {
            // Select is lazy, so the AB_Message instances are created only when the message
            // overload copies them into its new list.
            var messages = stringMessages.Select(x => new AB_Message(x));
            return am_CreateErrorReturnArgs(messages);
        }
    }

    /// <summary>When performing Subsearch Retrieval Select operations, finding a match for the Full
    /// Key means that we need to return all the records for that Key.  In that case, the data being
    /// returned to the calling for is the raw 'FindFirst-Repeat(3) &lt; Readnext end' data stream.  This
    /// means that the returned Xml will no longer conform to the expected LML structured Xml format, so we
    /// have to return MB in a different 'shape' than the 'normal' select returns.
    ///  </summary>
    [DataContract()]
    public class AB_SelectReturnArgsRawXml
    {
        //For Serialization
        public AB_SelectReturnArgsRawXml(int RecordCount, string ReturnCode, bool PreviousRecord, bool MoreRecords, string CompletionStatus, string Xml)
        {
            // This type does not derive from AB_ReturnArgsBase. It carries its own return code,
            // counts and flags, and it has no messages and no ap_IsSuccess.
            this.ap_RecordCount = RecordCount;
            this.ap_ReturnCode = ReturnCode;
            this.ap_PreviousRecord = PreviousRecord;
            this.ap_MoreRecords = MoreRecords;
            this.ap_CompletionStatus = CompletionStatus;
            this.ap_Xml = Xml;
        }

        /// <summary>For Serialization</summary>
        public AB_SelectReturnArgsRawXml(Exception exception)
        {
            // Only the exception is set. The return code stays null and the counts and flags keep
            // their default values, so a failure built this way is recognised by a non-null
            // ap_OperationException.
            this.ap_OperationException = exception;
        }

        public AB_SelectReturnArgsRawXml() { }

        [DataMember()]
        public Exception ap_OperationException { get; set; }

        [DataMember()]
        public int ap_RecordCount { get; set; }

        [DataMember()]
        public string ap_ReturnCode { get; set; }

        [DataMember()]
        public bool ap_PreviousRecord { get; set; }

        [DataMember()]
        public bool ap_MoreRecords { get; set; }

        [DataMember()]
        public string ap_CompletionStatus { get; set; }

        [DataMember()]
        public string ap_Xml { get; set; }
    }

    [DataContract]
    public class AB_FetchReturnArgs : AB_ReturnArgsBase
    {
        /// <summary>
        /// Follows the same reflection pattern as the select factory. TypeOfEntity must derive from
        /// AB_BusinessObjectEntityBase, and FetchedEntity must be null or an instance of that type
        /// to bind to the three-argument constructor of AB_FetchReturnArgs&lt;&gt;.
        /// </summary>
        public static AB_FetchReturnArgs am_CreateGenericFetchReturnArgs(string ReturnCode, List<AB_Message> Messages,
            AB_BusinessObjectEntityBase FetchedEntity, Type TypeOfEntity)
        {
            Type reportSpType = typeof(AB_FetchReturnArgs<>).MakeGenericType(TypeOfEntity);
            return Activator.CreateInstance(reportSpType, ReturnCode, Messages, FetchedEntity) as AB_FetchReturnArgs;
        }

        public AB_FetchReturnArgs(string ReturnCode, List<AB_Message> Messages)
            : base(ReturnCode, Messages)
        {

        }

        // Default constructor needed for serialization
        public AB_FetchReturnArgs() : base() { }
    }
    [DataContract]
    public class AB_FetchReturnArgs<T> : AB_FetchReturnArgs where T : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// FetchedEntity is optional; when it is omitted, ap_FetchedEntity and ap_OutputEntity both
        /// stay null.
        /// </summary>
        public AB_FetchReturnArgs(string ReturnCode, List<AB_Message> Messages, T FetchedEntity = null)
            : base(ReturnCode, Messages)
        {
            this.ap_FetchedEntity = FetchedEntity;
        }

        // Default constructor needed for serialization
        public AB_FetchReturnArgs() : base() { }

        [DataMember()]
        public T ap_FetchedEntity
        {
            // Yields null if ap_OutputEntity holds an entity of a type other than T.
            get { return ap_OutputEntity as T; }
            set { ap_OutputEntity = value; }
        }

        public static AB_FetchReturnArgs<T> am_CreateErrorReturnArgs(IEnumerable<AB_Message> messages)
        {
            // default(T) is null because T is constrained to a class, so the error result carries
            // no entity.
            return new AB_FetchReturnArgs<T>(AB_ReturnCodes.ER.ToString(), new List<AB_Message>(messages), default(T));
        }
        public static AB_FetchReturnArgs<T> am_CreateErrorReturnArgs(string message)
        {
            var stringMessages = new List<string> { message };
            return am_CreateErrorReturnArgs(stringMessages);
        }
        public static AB_FetchReturnArgs<T> am_CreateErrorReturnArgs(IEnumerable<string> stringMessages)
        {
            var messages = stringMessages.Select(x => new AB_Message(x));
            return am_CreateErrorReturnArgs(messages);
        }
    }

    /// <summary>
    /// Holds values that AB_ReturnArgsBase exposes through its own pass-through properties, so they
    /// serialize together as one nested member.
    /// </summary>
    [DataContract]
    public class AB_AdvancedReturnParameters
    {
        [DataMember()]
        public AB_DalType ap_DataAccessLayerType { get; set; }

        [DataMember(IsRequired = false)]
        public string ap_MiscellaneousOuptut { get; set; }

        [DataMember()]
        public object ap_UserState { get; set; }
    }
    [DataContract]
    public class AB_ReturnArgsBase
    {
        /// <summary>
        /// cv_OK and ReturnCodeOK hold the same text, but ap_IsSuccess compares against
        /// AB_ReturnCodes.OK.ToString() instead of these constants.
        /// </summary>
        public const string cv_OK = "OK";
        public const string cv_ER = "ER";
        public const string ReturnCodeOK = "OK";

        public AB_ReturnArgsBase()
        {
        }

        public AB_ReturnArgsBase(string ReturnCode, List<AB_Message> Messages)
            : this()
        {
            // Messages may be null here; the ap_Messages getter then creates an empty list on its
            // first read.
            this.ap_ReturnCode = ReturnCode;
            this.ap_Messages = Messages;
        }

        public AB_ReturnArgsBase(string ReturnCode, List<AB_Message> Messages, object UserState)
            : this()
        {
            this.ap_ReturnCode = ReturnCode;
            this.ap_Messages = Messages;
            // Setting ap_UserState goes through ap_AdvancedParameters, so this constructor always
            // allocates the advanced parameters object.
            this.ap_UserState = UserState;
        }

        /// <summary>
        /// Get and set transaction object which holds all data base operations to be executed sequentially
        /// </summary>
        public AB_Transaction ap_TransactionObject { get; set; }

        /// <summary>
        /// ap_TransactionObject carries no DataMember, so after deserialization it is null and this
        /// property reports false.
        /// </summary>
        public bool ap_IsPartOfTransaction
        {
            get { return this.ap_TransactionObject != null; }
        }

        private AB_AdvancedReturnParameters _AdvancedParameters;

        [DataMember()]
        public AB_AdvancedReturnParameters ap_AdvancedParameters
        {
            get
            {
                // Because of this lazy creation, any read allocates the object, including reads
                // through the three pass-through properties below. As a result, a serialized
                // result includes an advanced parameters member even when all its values are
                // empty.
                if (_AdvancedParameters == null)
                {
                    _AdvancedParameters = new AB_AdvancedReturnParameters();
                }

                return _AdvancedParameters;
            }
            // The setter is internal, so code outside the assembly can change the instance only
            // through its members and cannot replace it.
            internal set
            {
                _AdvancedParameters = value;
            }
        }
        /// <summary>
        /// These three wrappers are not data members themselves; their values are serialized inside
        /// ap_AdvancedParameters.
        /// </summary>
        public AB_DalType ap_DataAccessLayerType
        {
            get { return this.ap_AdvancedParameters.ap_DataAccessLayerType; }
            set { this.ap_AdvancedParameters.ap_DataAccessLayerType = value; }
        }
        public string MiscellaneousOuptut
        {
            get { return this.ap_AdvancedParameters.ap_MiscellaneousOuptut; }
            set { this.ap_AdvancedParameters.ap_MiscellaneousOuptut = value; }
        }
        public object ap_UserState
        {
            get { return this.ap_AdvancedParameters.ap_UserState; }
            set { this.ap_AdvancedParameters.ap_UserState = value; }
        }

        private List<AB_Message> _messages;

        [DataMember()]
        public List<AB_Message> ap_Messages
        {
            get
            {
                // A null assigned through the setter is replaced with a new empty list on the next
                // read, so callers can add messages without a null check.
                if (_messages == null)
                {
                    _messages = new List<AB_Message>();
                }

                return _messages;
            }
            set { _messages = value; }
        }

        /// <summary>
        /// Unlike ap_Messages, this dictionary and ap_MiscellaneousOutputParameters are not created
        /// on demand; they read as null until assigned.
        /// </summary>
        [DataMember()]
        public Dictionary<string, AB_ProcessRequestReturnArg> ap_ReturnInfo { get; set; }

        [DataMember()]
        public string ap_ReturnCode { get; set; }

        /// <summary>
        /// Gets if the operation had sucess or if it failed.
        /// </summary>
        /// <value>
        ///   <c>ap_IsSuccess</c>If the operation cors sucessful - <c>true</c>; otherwise <c>false</c>.
        /// </value>
        public bool ap_IsSuccess
        {
            // Success requires an exact, case-sensitive match with AB_ReturnCodes.OK.ToString().
            // Any other code, including null or the ER code, counts as failure.
            get { return this.ap_ReturnCode == AB_ReturnCodes.OK.ToString(); }
        }

        /// <summary>
        /// Gets the output entity; this can only be accessed internaly in the DAL
        /// </summary>
        public AB_BusinessObjectEntityBase ap_OutputEntity { get; internal set; }

        /// <summary>
        /// Gets the output records; this can only be accessed internaly in the DAL
        /// </summary>
        public IList ap_OutputRecords { get; internal set; }

        [DataMember()]
        public Dictionary<string, string> ap_MiscellaneousOutputParameters { get; set; }

        /// <summary>
        ///Setter for ap_OutputRecords, can only be used internaly by DAL.
        /// </summary>
        /// <param name="OutputRecords">The output records.</param>
        public void am_SetOutputRecords(IList OutputRecords)
        {
            // This is the public route to ap_OutputRecords, whose setter is internal. The typed
            // views in the generic subclasses return null if the list given here is not the
            // ObservableCollection type they cast to.
            this.ap_OutputRecords = OutputRecords;
        }

    }
    /// <summary>Data transfer object for GetTitle methods arguments</summary>
    [DataContract()]
    public class AB_GetTitleReturnArgs
    {
        public AB_GetTitleReturnArgs()
        {
        }

        public AB_GetTitleReturnArgs(string Title)
        {
            this.ap_Title = Title;
        }

        [DataMember()]
        public string ap_Title { get; set; }
    }

    /// <summary>Data transfer object for GetMessageForRecord methods arguments</summary>
    [DataContract()]
    public class AB_GetMessageForRecordReturnArgs
    {
        public AB_GetMessageForRecordReturnArgs(string MessageText)
        {
            this.ap_MessageText = MessageText;
        }

        public AB_GetMessageForRecordReturnArgs()
        {
        }

        [DataMember()]
        public string ap_MessageText { get; set; }
    }
    [DataContract]
    public class AB_InsertReturnArgs : AB_ReturnArgsBase
    {
        /// <summary>
        /// Follows the same reflection pattern; InsertedEntity must be null or an instance of
        /// EntityType for the constructor of AB_InsertReturnArgs&lt;&gt; to bind.
        /// </summary>
        public static AB_InsertReturnArgs am_CreateGenericInsertReturnArgs(string ReturnCode, List<AB_Message> Messages,
            AB_BusinessObjectEntityBase InsertedEntity, Type EntityType)
        {
            Type reportSpType = typeof(AB_InsertReturnArgs<>).MakeGenericType(EntityType);
            return Activator.CreateInstance(reportSpType, ReturnCode, Messages, InsertedEntity) as AB_InsertReturnArgs;
        }
        /// <summary>
        /// EntityType is not used here. The result is the non-generic AB_InsertReturnArgs with the
        /// list stored through am_SetOutputRecords, so it has no typed view, and the list is
        /// reachable only through ap_OutputRecords, which is not a data member.
        /// </summary>
        public static AB_InsertReturnArgs am_CreateGenericBatchInsertReturnArgs(string ReturnCode, List<AB_Message> Messages,
            IList InsertedEntities, Type EntityType)
        {
            AB_InsertReturnArgs insertReturnArgs = new AB_InsertReturnArgs(ReturnCode, Messages);
            insertReturnArgs.am_SetOutputRecords(InsertedEntities);
            return insertReturnArgs;
        }


        public AB_InsertReturnArgs(string ReturnCode, List<AB_Message> Messages)
            : base(ReturnCode, Messages)
        {
        }

        // Default constructor needed for serialization
        public AB_InsertReturnArgs() : base() { }
    }

    [DataContract]
    public class AB_InsertReturnArgs<T> : AB_InsertReturnArgs where T : AB_BusinessObjectEntityBase
    {
        public AB_InsertReturnArgs(string ReturnCode, List<AB_Message> Messages, T InsertedEntity = null)
            : base(ReturnCode, Messages)
        {
            // The entity is stored in the base ap_OutputEntity through the typed property below.
            this.ap_InsertedEntity = InsertedEntity;
        }

        // Default constructor needed for serialization
        public AB_InsertReturnArgs() : base() { }

        [DataMember()]
        public T ap_InsertedEntity
        {
            get { return ap_OutputEntity as T; }
            set { ap_OutputEntity = value; }
        }

        public static AB_InsertReturnArgs<T> am_CreateErrorReturnArgs(IEnumerable<AB_Message> messages)
        {
            // default(T) is null, so error results carry no inserted entity.
            return new AB_InsertReturnArgs<T>(AB_ReturnCodes.ER.ToString(), new List<AB_Message>(messages), default(T));
        }
        public static AB_InsertReturnArgs<T> am_CreateErrorReturnArgs(string message)
        {
            var stringMessages = new List<string> { message };
            return am_CreateErrorReturnArgs(stringMessages);
        }
        public static AB_InsertReturnArgs<T> am_CreateErrorReturnArgs(IEnumerable<string> stringMessages)
        {
            var messages = stringMessages.Select(x => new AB_Message(x));
            return am_CreateErrorReturnArgs(messages);
        }

    }

    [DataContract]
    public class AB_BatchInsertReturnArgs : AB_ReturnArgsBase
    {
        public static AB_BatchInsertReturnArgs am_CreateGenericInsertReturnArgs(string ReturnCode, List<AB_Message> Messages,
            AB_BusinessObjectEntityBase InsertedEntity, Type EntityType)
        {
            // Single-entity variant for batch results. An ObservableCollection of EntityType is
            // created by reflection, and the entity is added only when it is non-null, so a null
            // entity yields an empty collection rather than a null one. An entity of another type
            // makes the non-generic IList.Add throw.
            Type reportSpType = typeof(AB_BatchInsertReturnArgs<>).MakeGenericType(EntityType);
            IList insertedEntities = (IList)Activator.CreateInstance(typeof(ObservableCollection<>).MakeGenericType(EntityType));
            if (InsertedEntity != null)
            {
                insertedEntities.Add(InsertedEntity);
            }
            return Activator.CreateInstance(reportSpType, ReturnCode, Messages, insertedEntities) as AB_BatchInsertReturnArgs;
        }
        public static AB_BatchInsertReturnArgs am_CreateGenericBatchInsertReturnArgs(string ReturnCode, List<AB_Message> Messages,
            IList InsertedEntities, Type EntityType)
        {
            // InsertedEntities must be null or an ObservableCollection of EntityType to bind to
            // the constructor. A plain List fails here, unlike in
            // AB_InsertReturnArgs.am_CreateGenericBatchInsertReturnArgs, which accepts any IList.
            Type reportSpType = typeof(AB_BatchInsertReturnArgs<>).MakeGenericType(EntityType);
            return Activator.CreateInstance(reportSpType, ReturnCode, Messages, InsertedEntities) as AB_BatchInsertReturnArgs;
        }


        public AB_BatchInsertReturnArgs(string ReturnCode, List<AB_Message> Messages)
            : base(ReturnCode, Messages)
        {

        }

        // Default constructor needed for serialization
        public AB_BatchInsertReturnArgs() : base() { }
    }
    [DataContract]
    public class AB_BatchInsertReturnArgs<T> : AB_BatchInsertReturnArgs where T : AB_BusinessObjectEntityBase
    {
        public AB_BatchInsertReturnArgs(string ReturnCode, List<AB_Message> Messages, ObservableCollection<T> InsertedEntities)
            : base(ReturnCode, Messages)
        {
            this.ap_InsertedEntities = InsertedEntities;
        }

        // Default constructor needed for serialization
        public AB_BatchInsertReturnArgs() : base() { }

        [DataMember()]
        public ObservableCollection<T> ap_InsertedEntities
        {
            // Returns null when ap_OutputRecords holds any other list type.
            get { return ap_OutputRecords as ObservableCollection<T>; }
            set { ap_OutputRecords = value; }
        }

        public static AB_BatchInsertReturnArgs<T> am_CreateErrorReturnArgs(IEnumerable<AB_Message> messages)
        {
            // Passes a null collection, so ap_InsertedEntities reads null here, whereas the
            // reflection factory above yields an empty collection for a missing entity.
            return new AB_BatchInsertReturnArgs<T>(AB_ReturnCodes.ER.ToString(), new List<AB_Message>(messages), null);
        }
        public static AB_BatchInsertReturnArgs<T> am_CreateErrorReturnArgs(string message)
        {
            var stringMessages = new List<string> { message };
            return am_CreateErrorReturnArgs(stringMessages);
        }
        public static AB_BatchInsertReturnArgs<T> am_CreateErrorReturnArgs(IEnumerable<string> stringMessages)
        {
            var messages = stringMessages.Select(x => new AB_Message(x));
            return am_CreateErrorReturnArgs(messages);
        }

    }

}
