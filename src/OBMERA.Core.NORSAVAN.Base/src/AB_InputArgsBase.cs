using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Represents the base class for any input arguments passed to an AF_ method.
    /// </summary>
    /// <remarks>
    /// Typically named AF_[SomeAction]InputArgs i.e. AF_AddInputArgs or AF_SelectListInputArgs.
    /// </remarks>
    [DataContract, KnownType(typeof(DateTimeOffset?)), KnownType(typeof(DateTimeOffset))]
    public abstract class AB_InputArgsBase
    {
        /// <summary>
        /// Default Constructor of the AB_InputArgsBase class. Sets the Category property as *ALL.
        /// </summary>
        public AB_InputArgsBase()
        {
            ap_Category = "*ALL";
        }
        /// <summary>
        /// Represents the constructor class.
        /// </summary>
        /// <param name="ModuleNumber">The module number where data was accessed.</param>
        /// <param name="ApplicationNumber">The application number where the data was accessed.</param>
        /// <param name="UserID">The application or framework user identifier.</param>
        /// <param name="SecurityToken">The security token for authentication purposes.</param>
        /// <param name="Password">The user's password.</param>
        public AB_InputArgsBase(int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
            : this()
        {
            ap_ApplicationNumber = ApplicationNumber;
            ap_ModuleNumber = ModuleNumber;
            ap_UserID = UserID;
            ap_SecurityToken = SecurityToken;
            ap_Password = Password;
            ap_OperationTimeout = AB_DataPropertyController.ap_DefaultLsaOperationTimeout;
        }

        /// <summary>
        /// Constructor. This constructor allows state of a variable to be passed through this
        /// framework without any intervention.
        /// </summary>
        /// <param name="ModuleNumber">The module number where data was accessed.</param>
        /// <param name="ApplicationNumber">The application number where the data was accessed.</param>
        /// <param name="UserID">The application or framework user identifier.</param>
        /// <param name="SecurityToken">The security token for authentication purposes.</param>
        /// <param name="Password">The user's password.</param>
        /// <param name="UserState">Represents state of a variable that will pass through this framework.</param>
        public AB_InputArgsBase(int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password, object UserState)
            : this()
        {
            ap_ApplicationNumber = ApplicationNumber;
            ap_ModuleNumber = ModuleNumber;
            ap_UserID = UserID;
            ap_SecurityToken = SecurityToken;
            ap_Password = Password;
            ap_UserState = UserState;
            ap_OperationTimeout = AB_DataPropertyController.ap_DefaultLsaOperationTimeout;
        }
        /// <summary>
        /// User Identifier
        /// </summary>
        [DataMember]
        public string ap_UserID { get; set; }
        /// <summary>
        /// A user unique password
        /// </summary>
        [DataMember]
        public string ap_Password { get; set; }
        /// <summary>
        /// The caller's session identifier.
        /// </summary>
        [DataMember]
        public string ap_SessionID { get; set; }
        /// <summary>
        /// Security token for authentication purposes.
        /// </summary>
        [DataMember]
        public string ap_SecurityToken { get; set; }
        
        private TimeSpan _OperationTimeout;
        /// <summary>
        /// By default WCF Services have a 30 second timeout and LookupWithArgs
        /// uses its own client connection to the LSAService. Therefore having the
        /// default value of 27 seconds for s_OperationTimeout should mitigate
        /// unexpected page time out.
        /// </summary>
        [DataMember]
        public TimeSpan ap_OperationTimeout
        {
            get
            {
                if (_OperationTimeout.Hours == 0 &&
                    _OperationTimeout.Days == 0 &&
                    _OperationTimeout.Seconds == 0 &&
                    _OperationTimeout.Minutes == 0)
                    return new TimeSpan(0, 0, 27);
                else
                    return _OperationTimeout;
            }
            set
            {
                _OperationTimeout = value;
            }
        }

        private AB_AdvancedInputParameters _AdvancedParameters;
        /// <summary>
        /// This class represents the grouping of rarely used properties.
        /// </summary>
        [DataMember]
        public AB_AdvancedInputParameters ap_AdvancedParameters
        {
            get
            {
                if (_AdvancedParameters == null)
                {
                    _AdvancedParameters = new AB_AdvancedInputParameters();
                }
                return _AdvancedParameters;
            }
            internal set
            {
                _AdvancedParameters = value;
            }
        }

        /// <summary>
        /// Represents an object that is passed when accessing data in a transaction (or read locking in a transaction).
        /// </summary>
        public AB_Transaction ap_TransactionObject { get; set; }
        /// <summary>
        /// Represents whether an object is operating within a transaction or not.
        /// </summary>
        public bool ap_IsPartOfTransaction
        {
            get
            {
                return ap_TransactionObject != null;
            }
        }

        /// <summary>
        /// Represents whether non-core table title information should be added to the result arguments based on field meta information in the business object.
        /// </summary>
        /// <remarks>This property should not be set for efficiency purposes.</remarks>
        public bool ap_AddTitle
        {
            get { return ap_AdvancedParameters.ap_AddTitle; }
            set { ap_AdvancedParameters.ap_AddTitle = value; }
        }

        /// <summary>
        /// Represents whether the data access object should fetch the text for all messages in the entity, along with other data.
        /// </summary>
        /// <remarks>This property should not be set for efficiency purposes.
        /// This property is not used in any accelerator operations.</remarks>
        [Obsolete("Only used by unsupported DALTAVO and WAMS")]
        public bool ap_AddMessage
        {
            get { return ap_AdvancedParameters.ap_AddMessage; }
            set { ap_AdvancedParameters.ap_AddMessage = value; }
        }

        /// <summary>
        /// Represents the authorization category of the user.
        /// </summary>
        /// <remarks>This property but be set for authorization to occur. It may be set through various auth methods. But it has to be set.</remarks>
        public string ap_Category
        {
            get { return ap_AdvancedParameters.ap_Category; }
            set { ap_AdvancedParameters.ap_Category = value; }
        }

        /// <summary>
        /// The module number where data is accessed.
        /// </summary>
        public int ap_ModuleNumber
        {
            get { return ap_AdvancedParameters.ap_ModuleNumber; }
            set { ap_AdvancedParameters.ap_ModuleNumber = value; }
        }

        /// <summary>
        /// The application number where data is accessed
        /// </summary>
        public int ap_ApplicationNumber
        {
            get { return ap_AdvancedParameters.ap_ApplicationNumber; }
            set { ap_AdvancedParameters.ap_ApplicationNumber = value; }
        }
        /// <summary>
        /// Obsolete.
        /// </summary>
        [Obsolete("Not used anywhere in Accelerator ORM")]
        public int ap_SystemNumber
        {
            get { return ap_AdvancedParameters.ap_SystemNumber; }
            set { ap_AdvancedParameters.ap_SystemNumber = value; }
        }

        /// <summary>
        /// The name of the module where data is accessed.
        /// </summary>
        public string ap_ModuleName
        {
            get { return ap_AdvancedParameters.ap_ModuleName; }
            set { ap_AdvancedParameters.ap_ModuleName = value; }
        }

        /// <summary>
        /// The name of the Application where data is accessed
        /// </summary>
        public string ap_ApplicationName
        {
            get { return ap_AdvancedParameters.ap_ApplicationName; }
            set { ap_AdvancedParameters.ap_ApplicationName = value; }
        }
        /// <summary>
        /// Description/Long name of module where data is accessed.
        /// </summary>
        /// <remarks>This is no longer used in the data access services. This is for backward compatibility with DALTAVO.</remarks>
        public string ap_ModuleDescription
        {
            get { return ap_AdvancedParameters.ap_ModuleDescription; }
            set { ap_AdvancedParameters.ap_ModuleDescription = value; }
        }

        /// <summary>
        /// Used for unsupported DALTAVO and WAM services
        /// </summary>
        [Obsolete("Used for unsupported DALTAVO and WAM services")]
        public string ap_ApplicationDescription
        {
            get { return ap_AdvancedParameters.ap_ApplicationDescription; }
            set { ap_AdvancedParameters.ap_ApplicationDescription = value; }
        }

        /// <summary>
        /// Miscellaneous input value passed along with the arguments.
        /// </summary>
        public string ap_MiscellaneousInput
        {
            get { return ap_AdvancedParameters.ap_MiscellaneousInput; }
            set { ap_AdvancedParameters.ap_MiscellaneousInput = value; }
        }

        /// <summary>
        /// In some scenarios a developer may want to pass a state object through the LSAService code.
        /// This behaves like a HttpContextState for LSAService.
        /// </summary>
        public object ap_UserState
        {
            get { return ap_AdvancedParameters.ap_UserState; }
            set { ap_AdvancedParameters.ap_UserState = value; }
        }

        /// <summary>
        /// Represents the primary table representing the DBMS backing for an entity.
        /// </summary>
        [DataMember]
        public string ap_PrimaryTable { get; set; }

        /// <summary>
        /// This dictionary allows miscellaneous properties to be passed to the business service should the call a 
        /// business services extension rather than a call to the AF_Repository.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> ap_MiscellaneousInputParameters { get; set; }

        #region EntityProcessingProperties
        /// <summary>
        /// The encapsulation of data returned by AF_Repository.ap_InputEntity
        /// </summary>
        public AB_BusinessObjectEntityBase ap_InputEntity { get; internal set; }

        /// <summary>
        /// The encapsulation of data returned by AF_Repository.AF_InputCollection
        /// </summary>
        public System.Collections.IList ap_InputCollection { get; internal set; }

        /// <summary>
        /// For assigning the data passed to the framework when using a repository.
        /// </summary>
        /// <param name="InputEntity">The entity being operated on.</param>
        public void am_SetInputEntity(AB_BusinessObjectEntityBase InputEntity)
        {
            ap_InputEntity = InputEntity;
        }

        /// <summary>
        /// For assigning the data passed to the framework when using a repository.
        /// </summary>
        /// <param name="InputCollection">The collection being operated on.</param>
        public void am_SetInputCollection(System.Collections.IList InputCollection)
        {
            ap_InputCollection = InputCollection;
        }

        #endregion EntityProcessingProperties

        #region HelpersMethods

        /// <summary>
        /// Initializes the user, module, application, credentials and transaction of these arguments from other input arguments.
        /// </summary>
        /// <typeparam name="T">The type of input arguments to return.</typeparam>
        /// <param name="InputArgs">The input arguments to copy from.</param>
        /// <param name="copyMiscParams">Whether the miscellaneous input parameters are copied as well.</param>
        /// <returns>This instance as <typeparamref name="T"/>.</returns>
        public virtual T am_InitializeWith<T>(AB_InputArgsBase InputArgs, bool copyMiscParams = false) where T : AB_InputArgsBase
        {
            this.ap_ApplicationNumber = InputArgs.ap_ApplicationNumber;
            this.ap_ModuleNumber = InputArgs.ap_ModuleNumber;
            this.ap_UserID = InputArgs.ap_UserID;
            this.ap_Password = InputArgs.ap_Password;
            this.ap_SecurityToken = InputArgs.ap_SecurityToken;
            this.ap_TransactionObject = InputArgs.ap_TransactionObject;
            if (copyMiscParams && (InputArgs.ap_MiscellaneousInputParameters != null))
                this.ap_MiscellaneousInputParameters = new Dictionary<string, string>(InputArgs.ap_MiscellaneousInputParameters);

            return this as T;
        }

        #endregion HelpersMethods
    }

    /// <summary>
    /// This class represents the grouping of rarely used properties.
    /// </summary>
    [DataContract]
    public class AB_AdvancedInputParameters
    {
        /// <summary>
        /// Represents whether non-core table title information should be added to the result arguments based on field meta information in the business object.
        /// </summary>
        /// <remarks>This property should not be set for efficiency purposes.</remarks>
        [DataMember]
        public bool ap_AddTitle { get; set; }

        /// <summary>
        /// Represents whether the data access object should fetch the text for all messages in the entity, along with other data.
        /// </summary>
        /// <remarks>This property should not be set for efficiency purposes.
        /// This property is not used in any accelerator operations.</remarks>
        [DataMember]
        [Obsolete("Only used by DALTAVO and WAMS")]
        public bool ap_AddMessage { get; set; }

        /// <summary>
        /// Represents the authorization category of the user.
        /// </summary>
        /// <remarks>This property but be set for authorization to occur. It may be set through various auth methods. But it has to be set.</remarks>
        [DataMember]
        public string ap_Category { get; set; }

        /// <summary>
        /// The module number where data is accessed.
        /// </summary>
        [DataMember]
        public int ap_ModuleNumber { get; set; }

        /// <summary>
        /// The application number where data is accessed.
        /// </summary>
        [DataMember]
        public int ap_ApplicationNumber { get; set; }

        /// <summary>
        /// Not used anywhere in Accelerator ORM. Was used for WAM services.
        /// </summary>
        [DataMember, Obsolete("Not used anywhere in Accelerator ORM")]
        public int ap_SystemNumber { get; set; }

        /// <summary>
        /// The Name of the module where data is accessed.
        /// </summary>
        [DataMember]
        public string ap_ModuleName { get; set; }

        /// <summary>
        /// The application name where data is accessed.
        /// </summary>
        [DataMember]
        public string ap_ApplicationName { get; set; }

        /// <summary>
        /// Description/Long name of module where data is accessed.
        /// </summary>
        /// <remarks>This value is not used in data access. It is present for backward support of DALTAVO systems.</remarks>
        [DataMember]
        public string ap_ModuleDescription { get; set; }

        /// <summary>
        /// Used for unsupported DALTAVO and WAM services
        /// </summary>
        [DataMember]
        public string ap_ApplicationDescription { get; set; }

        /// <summary>
        /// Only used by DALTAVO and WAMS
        /// </summary>
        [DataMember]
        public string ap_MiscellaneousInput { get; set; }

        /// <summary>
        /// In some scenarios a developer may want to pass a state object through the AcceleratorService code.
        /// This behaves like a HttpContextState for LookupService.
        /// </summary>
        [DataMember]
        public object ap_UserState { get; set; }

        /// <summary>
        /// Represents whether child relationships that are not marked as "db nested" should be fetched and bound.
        /// </summary>
        /// <remarks>If set, the framework will automatically set child entity associations. If designer has selected "DB nested", then the framework will fetch 
        /// those data without this property being set.</remarks>
        [DataMember]
        public bool ap_ProcessChildren { get; set; }

        /// <summary>
        /// Represents the object that controls services call options and behavior related to processesing child level entities.
        /// </summary>
        [DataMember]
        public AB_ChildRelationshipIOHandler ap_ChildRelationshipIOHandler { get; set; }
    }

    /// <summary>
    /// This class represents the grouping of rarely used properties.
    /// </summary>
    [DataContract]
    public class AB_AdvancedSelectInputParameters
    {
        /// <summary>
        /// Represents whether child relationships that are not marked as "db nested" should be fetched and bound. This only apply to select list processing.
        /// </summary>
        /// <remarks>If set, the framework will automatically set child entity assocations. If designer has selected "DB nested", then the framework will fetch 
        /// those data without this property being set.</remarks>
        [DataMember]
        public bool ap_SelectChildRecords { get; set; }

        /// <summary>
        /// Used for unsupported DALTAVO and WAM systems.
        /// </summary>
        [DataMember, Obsolete("Only used for discontinued DALTAVO and WAMS data access")]
        public string ap_SetRecord { get; set; }

        /// <summary>
        /// Used for backward compatibility to the LQuery API structure in DALTAVO to support filter, sorting and select statements.
        /// </summary>
        [DataMember]
        public AB_Query ap_Query { get; set; }
        
        /// <summary>
        /// This property will be remove in future release. 
        /// </summary>
        [DataMember]
        public bool ap_Filter { get; set; }
    }

    /// <summary>
    /// Represents the class containing the input arguments to be supplied for AB_GetTitleOper.
    /// </summary>
    [DataContract]
    public class AB_GetTitleInputArgs : AB_InputArgsBase
    {
        /// <summary>
        /// Creates an instance of AB_GetTitleInputArgs.
        /// </summary>
        /// <remarks>This constructor is used in AF_GetTitleOper.</remarks>
        /// <param name="UniqueKey">The unique key of the entity.</param>
        /// <param name="ModuleDescription">The currently module we are dealing with.</param>
        /// <param name="GetTitleMode">How is the data retrieved.</param>
        public AB_GetTitleInputArgs(string UniqueKey, string ModuleDescription, AB_GetTitleModes GetTitleMode)
            : this(UniqueKey, ModuleDescription, GetTitleMode, 0, 0)
        {
        }

        /// <summary>
        /// Creates an instance of AB_GetTitleInputArgs.
        /// </summary>
        /// <remarks>This constructor is used in AF_GetTitleOper.</remarks>
        /// <param name="UniqueKey">The unique key of the entity.</param>
        /// <param name="ModuleDescription">The currently module we are dealing with.</param>
        /// <param name="GetTitleMode">How is the data retrieved.</param>
        /// <param name="ApplicationNumber">The application number.</param>
        /// <param name="ModuleNumber">The module number.</param>
        public AB_GetTitleInputArgs(string UniqueKey, string ModuleDescription, AB_GetTitleModes GetTitleMode, int ApplicationNumber, int ModuleNumber)
            : base(ModuleNumber, ApplicationNumber, "", "", "")
        {
            ap_UniqueKey = UniqueKey;
            ap_ModuleDescription = ModuleDescription;
            ap_GetTitleMode = GetTitleMode;
        }

        public AB_GetTitleInputArgs() { }

        /// <summary>
        /// The unique key of the entity.
        /// </summary>
        [DataMember]
        public string ap_UniqueKey { get; set; }
        
        /// <summary>
        /// How is the data retrieved.
        /// </summary>
        [DataMember]
        public AB_GetTitleModes ap_GetTitleMode { get; set; }
    }

    /// <summary>
    /// Represents teh class containing the input argumgs when calling the GetMessageTextForRecord operation.
    /// </summary>
    /// <see cref="AB_GetTitleInputArgs"/>
    [DataContract]
    public class AB_GetMessageTextForRecordInputArgs : AB_InputArgsBase
    {
        /// <summary>
        /// Creates an instance of AB_GetMessageTextForRecordInputArgs.
        /// </summary>
        /// <param name="UniqueKey">The unique key of the entity.</param>
        public AB_GetMessageTextForRecordInputArgs(string UniqueKey)
            : this(UniqueKey, 0, 0)
        {
        }

        /// <summary>
        /// Creates an instance of AB_GetMessageTextForRecordInputArgs.
        /// </summary>
        /// <param name="UniqueKey">The unique key of the entity.</param>
        /// <param name="ApplicationNumber">The application number.</param>
        /// <param name="ModuleNumber">The module number.</param>
        public AB_GetMessageTextForRecordInputArgs(string UniqueKey, int ApplicationNumber, int ModuleNumber)
            : base(ModuleNumber, ApplicationNumber, "", "", "")
        {
            ap_UniqueKey = UniqueKey;
        }

        /// <summary>
        /// Represents the unique key fo the entity.
        /// </summary>
        [DataMember]
        public string ap_UniqueKey { get; set; }
    }
}
