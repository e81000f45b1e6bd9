/*
 * Defines the serializable request ("input args") and response ("return args") objects passed to
 * and from a data-access layer. Request classes derive from AB_FrameworkDalInputArgsBase, adding
 * selection criteria or an entity payload, and some forward a system number to the base
 * constructor. Response classes derive from AB_FrameworkDalReturnArgsBase, which carries messages,
 * a return code and XML output; a generic form adds a typed record set. Only members marked
 * DataMember are part of the data contract, so unmarked properties such as module entities, data
 * maps and user state are seen only by code in the same process. AB_SelectAllModuleInfoReturnArgs
 * nests four other return objects, so one response can hold several sub-results.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.UsersDataEntity;
using NORSAVAN.RemarkDataEntity;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
    #region AB_SelectAllAcceleratorInfo

    /// <summary>
    /// Composite request for module information. Seven Boolean switches decide which parts are
    /// selected, and the parameterless constructor turns all seven on, so a caller built in code
    /// gets everything unless it clears flags.
    /// </summary>
    [DataContract]
    public class AB_SelectAllModuleInfoInputArgs : AB_FrameworkDalInputArgsBase
    {
        /// <summary>
        /// Has no DataMember attribute, so data-contract serialization does not send it; only code
        /// in the caller's own process sees this entity.
        /// </summary>
        public AB_ModuleEntity ap_ModuleEntity { get; set; }

        /// <summary>
        /// Like ap_ModuleEntity, this is not part of the data contract and is not sent.
        /// </summary>
        public AB_ModuleExplorerEntity ap_ModuleExplorerEntity { get; set; }

        [DataMember]
        public Boolean ap_SelectModExplorerViews { get; set; }

        [DataMember]
        public string ap_ExplorerBarComponentName { get; set; }

        [DataMember]
        public string ap_SbInterfaceNameForLoadingSubBrowsers { get; set; }

        [DataMember]
        public Boolean ap_SelectModuleCommands { get; set; }

        /// <summary>
        /// Plain int, so an unset application or module number reads as 0, and a receiver cannot
        /// tell "not given" apart from 0.
        /// </summary>
        [DataMember]
        public int ap_ApplicationNumber { get; set; }

        [DataMember]
        public int ap_ModuleNumber { get; set; }

        /// <summary>
        /// String filter with no default; it stays null unless the caller assigns it.
        /// </summary>
        [DataMember]
        public string ap_CommandBarLocation { get; set; }

        [DataMember]
        public Boolean ap_SelectSbInterface { get; set; }

        [DataMember]
        public Boolean ap_SelectAssemblyExtension { get; set; }

        [DataMember]
        public string ap_ParentSbInterfaceComponentForLoadingViews { get; set; }

        [DataMember]
        public string ap_ReferenceExtension { get; set; }

        [DataMember]
        public Boolean ap_SelectAllCmdBars { get; set; }

        [DataMember]
        public string ap_DetailSbInterfaceName { get; set; }

        [DataMember]
        public string ap_DetailReferenceExtension { get; set; }

        [DataMember]
        public Boolean ap_SelectDetailSbInterfaces { get; set; }

        [DataMember]
        public Boolean ap_SelectViewColumnsForDefaultView { get; set; }

        /// <summary>
        /// This runs only when the object is created in code. DataContractSerializer does not call
        /// constructors when it rebuilds an instance, so a received object whose payload omits a
        /// flag holds false for it, not true.
        /// </summary>
        public AB_SelectAllModuleInfoInputArgs()
        {
            // ap_SelectAllCmdBars and ap_SelectModuleCommands are separate switches; clearing one
            // leaves the other true.
            ap_SelectAllCmdBars = true;
            ap_SelectModuleCommands = true;
            ap_SelectViewColumnsForDefaultView = true;
            ap_SelectDetailSbInterfaces = true;
            ap_SelectSbInterface = true;
            ap_SelectModExplorerViews = true;
            ap_SelectAssemblyExtension = true;
        }
    }

    #endregion AB_SelectAllAcceleratorInfo

    #region AB_ValidateUser

    /// <summary>
    /// Credential check request; ap_UserID and ap_Password are inherited. TryAuthTypes is a flags
    /// value: 1, 2 and 4 can be OR'ed, so Accelerator | ActiveDirectory gives 5. Configured, None
    /// and NONE are all 0, so a HasFlag test against any of them is true for every value.
    /// NormalUser is the same value as Accelerator (1).
    /// </summary>
    [DataContract]
    public class AB_ValidateUserInputArgs : AB_FrameworkDalInputArgsBase
    {
        /// <summary>
        /// Forwards the system number to the base constructor and fills the inherited user ID and
        /// password. TryAuthTypes is left at 0, which is Configured.
        /// </summary>
        public AB_ValidateUserInputArgs(int SystemNunber, string UserID, string Password) : base(SystemNunber)
        {
            this.ap_UserID = UserID;
            this.ap_Password = Password;
        }

        /// <summary>
        /// Every field keeps its default value, including TryAuthTypes = 0 (Configured).
        /// </summary>
        public AB_ValidateUserInputArgs()
        { }

        /// <summary>
        /// May not be necessary, but intended to signal the delegation/manipulation of system-based user validation/provider options.
        /// </summary>
        [DataMember]
        public AuthTypes TryAuthTypes { get; set; }

        /// <summary>
        /// Denotes an order to specify how to attempt different validations.
        /// </summary>
        [FlagsAttribute]
        public enum AuthTypes
        {
            /// <summary>
            /// Utilizes whatever system the Accelerator is configured to validate against.
            /// </summary>
            Configured = 0,
            /// <summary>
            /// authenticates against a username and password configured in the accelerator.
            /// </summary>
            Accelerator = 1,
            /// <summary>
            /// authenticates against a username and password configured on the IBMi environment.
            /// </summary>
            IBMi = 2,
            /// <summary>
            /// authenticates against a username and password configured in Active Directory.
            /// </summary>
            ActiveDirectory = 4,
            // the names the MVC callers use: no particular kind (as configured), and a normal Accelerator user
            None = Configured, NONE = Configured, NormalUser = Accelerator
        }

    }

    #endregion AB_ValidateUserInputArgs

    #region AB_ChangePassword

    /// <summary>
    /// The inherited ap_UserID and ap_Password carry the identity and the existing password;
    /// ap_NewPassword carries the replacement.
    /// </summary>
    [DataContract]
    public class AB_ChangePasswordInputArgs : AB_FrameworkDalInputArgsBase
    {
        /// <summary>
        /// The new password for the user with which to change their old password.
        /// </summary>
        [DataMember]
        public string ap_NewPassword { get; set; }

        /// <summary>
        /// All three strings are stored exactly as given. Nothing here checks that NewPassword is
        /// non-null or differs from Password.
        /// </summary>
        public AB_ChangePasswordInputArgs(int SystemNunber, string UserID, string Password, string NewPassword) : base(SystemNunber)
        {
            this.ap_UserID = UserID;
            this.ap_Password = Password;
            this.ap_NewPassword = NewPassword;
        }

        public AB_ChangePasswordInputArgs()
        { }
    }

    #endregion AB_ChangePassword

    #region AB_SelectRemark

    /// <summary>
    /// KnownType lets the data-contract serializer accept a RemarkEntity where the declared member
    /// type is the base AB_BusinessObjectEntityBase. Without it, a RemarkEntity placed in
    /// ap_InputEntity could not be serialized.
    /// </summary>
    [DataContract]
    [KnownType(typeof(global::NORSAVAN.RemarkDataEntity.RemarkEntity))]
    public class AB_SelectRemarkInputArgs : AB_FrameworkDalInputArgsBase
    {
        /// <summary>
        /// Entity with optional properties populated for select optimization
        /// </summary>
        [DataMember]
        public AB_BusinessObjectEntityBase ap_InputEntity { get; internal set; }

        /// <summary>
        /// This is the only constructor and the setter is internal, so code outside this assembly
        /// sets the entity only here. No system number is passed to the base.
        /// </summary>
        public AB_SelectRemarkInputArgs(AB_BusinessObjectEntityBase EntityWithSelectProperties)
        {
            ap_InputEntity = EntityWithSelectProperties;
        }
    }

    #endregion AB_SelectRemark

    #region AB_SelectUser

    /// <summary>
    /// Same KnownType pattern as the remark request, this time for UsersEntity as the concrete type
    /// carried in ap_InputEntity.
    /// </summary>
    [DataContract]
    [KnownType(typeof(global::NORSAVAN.UsersDataEntity.UsersEntity))]
    public class AB_SelectUserInputArgs : AB_FrameworkDalInputArgsBase
    {
        /// <summary>
        /// NORSAVAN.UsersDataEntity.UsersEntity
        /// </summary>
        [DataMember]
        public AB_BusinessObjectEntityBase ap_InputEntity { get; internal set; }

        /// <summary>
        /// Set through the constructor's optional parameter, which defaults to false; the internal
        /// setter keeps other assemblies from changing it afterwards.
        /// </summary>
        [DataMember]
        public Boolean ap_UseEqualOperator { get; internal set; }

        public AB_SelectUserInputArgs(AB_BusinessObjectEntityBase EntityWithSelectProperties,
                                      bool useEqualOperator = false)
        {
            this.ap_InputEntity = EntityWithSelectProperties;
            ap_UseEqualOperator = useEqualOperator;
        }
    }

    #endregion AB_SelectUser

    #region AB_UpdateUser

    /// <summary>
    /// Update request carrying one user entity; KnownType admits UsersEntity through the base-typed
    /// member.
    /// </summary>
    [DataContract]
    [KnownType(typeof(global::NORSAVAN.UsersDataEntity.UsersEntity))]
    public class AB_UpdateUserInputArgs : AB_FrameworkDalInputArgsBase
    {
        /// <summary>
        /// NORSAVAN.UsersDataEntity.UsersEntity
        /// </summary>
        [DataMember]
        public AB_BusinessObjectEntityBase ap_InputEntity { get; internal set; }

        /// <summary>
        /// The entity is stored as is and no system number is passed to the base.
        /// </summary>
        public AB_UpdateUserInputArgs(AB_BusinessObjectEntityBase EntityToUpdate)
        {
            this.ap_InputEntity = EntityToUpdate;
        }
    }

    #endregion AB_UpdateUser

    #region AB_RegisterUser

    [DataContract]
    [KnownType(typeof(global::NORSAVAN.UsersDataEntity.UsersEntity))]
    public class AB_RegisterUserInputArgs : AB_FrameworkDalInputArgsBase
    {
        /// <summary>
        /// NORSAVAN.UsersDataEntity.UsersEntity
        /// </summary>
        [DataMember]
        public AB_BusinessObjectEntityBase ap_InputEntity { get; internal set; }

        /// <summary>
        /// Unlike ap_InputEntity, this has a public setter, so callers may change it after
        /// construction.
        /// </summary>
        [DataMember]
        public bool ap_AddAllAccess { get; set; }

        /// <summary>
        /// Forwards SystemNumber to the base; addAllAccess defaults to false when omitted.
        /// </summary>
        public AB_RegisterUserInputArgs(int SystemNumber, AB_BusinessObjectEntityBase newUser, bool addAllAccess = false) : base(SystemNumber)
        {
            this.ap_InputEntity = newUser;
            this.ap_AddAllAccess = addAllAccess;
        }
    }

    #endregion AB_RegisterUser

    #region AB_IsUserRegistered

    /// <summary>
    /// Registration lookup with three alternative keys. Each constructor sets exactly one key and
    /// leaves the other two null. For example, new AB_IsUserRegisteredInputArgs(5, 42) sets
    /// ap_UserIDID to 42 while ap_UserGuid and ap_SystemExtensionData stay null.
    /// </summary>
    [DataContract]
    public class AB_IsUserRegisteredInputArgs : AB_FrameworkDalInputArgsBase
    {
        [DataMember]
        public string ap_SystemExtensionData { get; set; }

        /// <summary>
        /// Provider GUID User ID - logon.system.userProperties.sidValue
        /// </summary>
        [DataMember]
        public Guid? ap_UserGuid { get; set; }

        /// <summary>
        /// Nullable, so null means "not given"; this differs from the plain-int ap_UserIDID on
        /// AB_UserJobLogInputArgs.
        /// </summary>
        [DataMember]
        public int? ap_UserIDID { get; set; }

        /// <summary>
        /// The Guid parameter is not nullable, so this overload always stores a value, possibly
        /// Guid.Empty.
        /// </summary>
        public AB_IsUserRegisteredInputArgs(int SystemNumber, Guid userGuid) : base(SystemNumber)
        {
            this.ap_UserGuid = userGuid;
        }

        public AB_IsUserRegisteredInputArgs(int SystemNumber, int userIDID) : base(SystemNumber)
        {
            this.ap_UserIDID = userIDID;
        }

        /// <summary>
        /// A literal null argument binds to this overload, because null converts to neither Guid
        /// nor int. In that case all three keys stay null.
        /// </summary>
        public AB_IsUserRegisteredInputArgs(int SystemNumber, string systemExtensionData) : base(SystemNumber)
        {
            ap_SystemExtensionData = systemExtensionData;
        }
    }

    #endregion AB_IsUserRegistered

    #region NORSAVAN.RecoverUserAccount

    /// <summary>
    /// Account recovery request in which every field is optional. This class declares its own
    /// ap_UserID, which hides the inherited member of the same name, so code holding the object as
    /// AB_FrameworkDalInputArgsBase reads the base property, not this one.
    /// </summary>
    [DataContract]
    public class AB_CanRecoverUserAccountInputArgs : AB_FrameworkDalInputArgsBase
    {
        /// <summary>
        /// email of account to recover ... must match ID
        /// </summary>
        [DataMember]
        public string ap_Email { get; set; }

        /// <summary>
        /// id of account
        /// </summary>
        [DataMember]
        public string ap_UserID { get; set; }

        /// <summary>
        /// Nullable; null when the caller does not identify the account by GUID.
        /// </summary>
        [DataMember]
        public Guid? ap_UserGuid { get; set; }

        /// <summary>
        /// Answer to security question
        /// </summary>
        [DataMember]
        public string ap_UserSecurityAnswer { get; set; }

        /// <summary>
        /// Every parameter defaults to null, so new AB_CanRecoverUserAccountInputArgs() gives a
        /// request with all four fields null. No system number is passed to the base.
        /// </summary>
        public AB_CanRecoverUserAccountInputArgs(string email = null, string userid = null, Guid? userGuid = null, string answer = null)
        {
            ap_Email = email;
            ap_UserID = userid;
            ap_UserGuid = userGuid;
            ap_UserSecurityAnswer = answer;
        }
    }

    #endregion NORSAVAN.RecoverUserAccount

    #region AB_SelectAppsAndMods

    /// <summary>
    /// Carries only base-class state; the two constructors differ only in whether a system number
    /// is forwarded.
    /// </summary>
    [DataContract]
    public class AB_SelectAppsAndModsInputArgs : AB_FrameworkDalInputArgsBase
    {
        public AB_SelectAppsAndModsInputArgs(int SystemNumber) : base(SystemNumber)
        {
        }

        public AB_SelectAppsAndModsInputArgs()
        {
        }
    }

    #endregion AB_SelectAppsAndMods

    #region AB_SelectModuleCommandBars

    /// <summary>
    /// Input args for command bar search function.
    /// </summary>
    [DataContract]
    public class AB_SelectModuleCommandBarsInputArgs : AB_FrameworkDalInputArgsBase
    {
       

        /// <summary>
        /// The module entity to search with.
        /// </summary>
        public AB_ModuleEntity ap_ModuleEntity { get; set; }

        /// <summary>
        /// Determines if we select all command bars at different locations or get only the one that matches the input criteria.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Boolean ap_SelectCommandBarsForAllLocations { get; set; }

        /// <summary>
        /// The selected module number.
        /// </summary>
        [DataMember]
        public int ap_ModuleNumber { get; set; }

        /// <summary>
        /// The selected application number.
        /// </summary>
        [DataMember]
        public int ap_ApplicationNumber { get; set; }

        /// <summary>
        /// The command bar location with which the records are to be filtered.
        /// </summary>
        [DataMember]
        public string ap_CommandBarLocation { get; set; }

        /// <summary>
        /// For selection of command bars for the selected module.
        /// </summary>
        /// <param name="ModuleEntity"></param>
        /// <param name="SystemNumber"></param>
        /// <param name="ApplicationNumber"></param>
        /// <param name="ModuleNumber"></param>
        /// <param name="CommandBarLocation"></param>
        public AB_SelectModuleCommandBarsInputArgs(AB_ModuleEntity ModuleEntity, int SystemNumber, int ApplicationNumber, int ModuleNumber, string CommandBarLocation) : base(SystemNumber)
        {
            // ap_SelectCommandBarsForAllLocations is not set here, so it stays false unless
            // assigned after construction. The shorter overload reaches this code with
            // ApplicationNumber 0.
            ap_ModuleEntity = ModuleEntity;
            ap_ModuleNumber = ModuleNumber;
            ap_ApplicationNumber = ApplicationNumber;
            ap_CommandBarLocation = CommandBarLocation;
        }

        /// <summary>
        /// for backward compatibility, temporary.
        /// </summary>
        /// <param name="ModuleEntity"></param>
        /// <param name="SystemNumber"></param>
        /// <param name="ModuleNumber"></param>
        /// <param name="CommandBarLocation"></param>
        public AB_SelectModuleCommandBarsInputArgs(AB_ModuleEntity ModuleEntity, int SystemNumber, int ModuleNumber, string CommandBarLocation) :
            this(ModuleEntity, SystemNumber, 0, ModuleNumber, CommandBarLocation)
        {
        }

        /// <summary>
        /// Leaves every field at its default: the module entity and location are null, and the
        /// numbers are 0.
        /// </summary>
        public AB_SelectModuleCommandBarsInputArgs()
        { }
    }

    #endregion AB_SelectModuleCommandBars

    #region AB_SelectSbInterface

    /// <summary>
    /// Input args for sbinterface search function.
    /// </summary>
    [DataContract]
    public class AB_SelectSbInterfaceInputArgs : AB_FrameworkDalInputArgsBase
    {

        /// <summary>
        /// The module entity to search with.
        /// </summary>
        public AB_ModuleEntity ap_ModuleEntity { get; set; }

        /// <summary>
        /// The designation of the SbInterface (e.g. (Assembly/Command/Control/Operation/Task)Type.BlockFunction.(FieldName)/MAIN/FS
        /// </summary>
        [DataMember]
        public string ap_ReferenceID { get; set; }

        /// <summary>
        /// The SbInterface line numbers.
        /// </summary>
        [DataMember]
        public string ap_ReferenceExtension { get; set; }

        /// <summary>
        /// For selection of SbInterface for the selected module.
        /// </summary>
        /// <param name="ReferenceID"></param>
        /// <param name="ReferenceExtension"></param>
        /// <param name="ModuleEntity"></param>
        public AB_SelectSbInterfaceInputArgs(string ReferenceID, string ReferenceExtension, AB_ModuleEntity ModuleEntity) : base(0)
        {
            // This constructor passes a fixed 0 to the base instead of taking a system number.
            // ap_ModuleEntity is stored but is not part of the data contract.
            ap_ModuleEntity = ModuleEntity;
            ap_ReferenceID = ReferenceID;
            ap_ReferenceExtension = ReferenceExtension;
        }
    }

    #endregion AB_SelectSbInterface

    #region AB_SelectAssemblyExtension

    /// <summary>
    /// Input args for assembly extension search function.
    /// </summary>
    [DataContract]
    public class AB_SelectAssemblyExtensionInputArgs : AB_FrameworkDalInputArgsBase
    {
        /// <summary>
        /// The module entity to search with.
        /// </summary>
        public AB_ModuleEntity ap_ModuleEntity { get; set; }

        /// <summary>
        /// The reference id of the assembly extension.
        /// </summary>
        [DataMember]
        public int? ap_ReferenceID { get; set; }

        /// <summary>
        /// The reference type of the assembly extension.
        /// </summary>
        [DataMember]
        public string ap_ReferenceType { get; set; }

        /// <summary>
        /// For selection of assembly extension.
        /// </summary>
        /// <param name="ReferenceID"></param>
        /// <param name="ReferenceType"></param>
        /// <param name="ModuleEntity"></param>
        public AB_SelectAssemblyExtensionInputArgs(int? ReferenceID, string ReferenceType, AB_ModuleEntity ModuleEntity) : base(0)
        {
            // ReferenceID is nullable, so null is passed through as "no id". As with the
            // SbInterface request, the base receives system number 0.
            ap_ModuleEntity = ModuleEntity;
            ap_ReferenceID = ReferenceID;
            ap_ReferenceType = ReferenceType;
        }
    }

    #endregion AB_SelectAssemblyExtension

    #region AB_SelectViewColumns

    /// <summary>
    /// Request for the columns of a module explorer view. The view entity and data maps stay in
    /// process, and only the view name, sort/arrange strings, extended-columns flag and user name
    /// are data members.
    /// </summary>
    [DataContract]
    public class AB_SelectViewColumnsInputArgs : AB_FrameworkDalInputArgsBase
    {
        /// <summary>
        /// Not a DataMember, so the dictionary is not sent. It is stored by reference, so later
        /// changes by the caller show up here.
        /// </summary>
        public Dictionary<string, AB_DataSourcePropertyReference> ap_ModuleDataMaps { get; set; }

        public AB_ModuleEntity ap_ModuleEntity { get; set; }

        [DataMember]
        public string ap_ViewName { get; set; }

        /// <summary>
        /// Stored as strings, not Booleans, and copied as given with no parsing.
        /// </summary>
        [DataMember]
        public string ap_AllowAutoSort { get; set; }
        [DataMember]
        public string ap_AllowAutoArrange { get; set; }
        /// <summary>
        /// Neither constructor sets this, so it stays false unless assigned.
        /// </summary>
        [DataMember]
        public bool ap_DoNotShowExtendedColumns { get; set; }

        /// <summary>
        /// Not sent itself, but the first constructor copies its ViewName into ap_ViewName, so the
        /// name does travel.
        /// </summary>
        public AB_ModuleExplorerViewEntity ap_ModuleExplorerView { get; set; }

        [DataMember]
        public string ap_UserName { get; set; }

        public AB_SelectViewColumnsInputArgs(AB_ModuleEntity ModuleEntity, AB_ModuleExplorerViewEntity ModuleExplorerView, string AllowAutoSort, string AllowAutoArrange, Dictionary<string, AB_DataSourcePropertyReference> ModuleDataMaps)
        {
            ap_ModuleEntity = ModuleEntity;
            ap_ModuleExplorerView = ModuleExplorerView;
            // The name is copied only when a view is given; with a null view, ap_ViewName stays
            // null. The copy is a snapshot, so renaming the view later does not update
            // ap_ViewName.
            if (ModuleExplorerView != null)
            {
                ap_ViewName = ModuleExplorerView.ViewName;
            }
            ap_AllowAutoArrange = AllowAutoArrange;
            ap_AllowAutoSort = AllowAutoSort;
            ap_ModuleDataMaps = ModuleDataMaps;
        }
         /// <summary>
         /// Chains to the five-argument constructor first and then sets ap_UserName, so every other
         /// field is filled exactly as in that overload.
         /// </summary>
         public AB_SelectViewColumnsInputArgs(AB_ModuleEntity ModuleEntity, AB_ModuleExplorerViewEntity ModuleExplorerView, string AllowAutoSort, string AllowAutoArrange, Dictionary<string, AB_DataSourcePropertyReference> ModuleDataMaps,string UserName) : this(ModuleEntity,ModuleExplorerView,AllowAutoSort,AllowAutoArrange,ModuleDataMaps)
        {
            ap_UserName = UserName;
        }

        public AB_SelectViewColumnsInputArgs()
        { }
    }

    #endregion AB_SelectViewColumns

    #region AB_SaveUserView

    public class AB_SaveUserViewInputArgs : AB_FrameworkDalInputArgsBase
    {
        [DataMember]
        public AB_ModuleExplorerViewEntity ap_View { get; set; }

        [DataMember]
        public string ap_UserName { get; set; }

        /// <summary>
        /// Nullable, so there are three states: null (not stated), true and false.
        /// </summary>
        [DataMember]
        public bool? ap_RestoreDefault { get; set; }

        /// <summary>
        /// Property to hold the incoming data maps
        /// </summary>
        public Dictionary<string, AB_DataSourcePropertyReference> ap_DataMaps { get; set; }

        /// <summary>
        /// The only constructor, so every field is set through its property after creation.
        /// </summary>
        public AB_SaveUserViewInputArgs()
        { }
    }

    #endregion AB_SaveUserView

    #region AB_SelectUserGrids

    /// <summary>
    /// Input args for Grid Search
    /// </summary>
    [DataContract]
    public class AB_SelectModExpViewsInputArgs : AB_FrameworkDalInputArgsBase
    {
        /// <summary>
        /// The module entity to search with.
        /// </summary>
        public AB_ModuleExplorerEntity ap_ModuleExplorerEntity { get; set; }

        /// <summary>
        /// The ExplorerBar Component Name.
        /// </summary>
        [DataMember]
        public string ap_ExplorerBarComponentName { get; set; }
        /// <summary>
        /// Optional: it is null unless the caller passes a third constructor argument or assigns
        /// it.
        /// </summary>
        [DataMember]
        public string ap_SbInterfaceComponentName { get; set; }

        /// <summary>
        /// Passes system number 0 to the base. ap_ModuleExplorerEntity is kept in process only.
        /// </summary>
        public AB_SelectModExpViewsInputArgs(AB_ModuleExplorerEntity ModuleExplorerEntity, string ExplorerBarComponentName,string SbInterfaceComponentName = null) : base(0)
        {
            ap_ModuleExplorerEntity = ModuleExplorerEntity;
            ap_ExplorerBarComponentName = ExplorerBarComponentName;
            ap_SbInterfaceComponentName = SbInterfaceComponentName;
        }

        public AB_SelectModExpViewsInputArgs()
        { }
    }

    #endregion AB_SelectUserGrids

    #region AB_AddSystemUserGroup

    [DataContract]
    public class AB_AddSystemUserGroupInputArgs : AB_FrameworkDalInputArgsBase
    {
        [DataMember]
        public int ap_UserGroupNumber { get; set; }

        /// <summary>
        /// Forwards the system number and fills the inherited ap_UserID and ap_SecurityToken along
        /// with the group number.
        /// </summary>
        public AB_AddSystemUserGroupInputArgs(int SystemNumber, int UserGroupNumber, string UserID, string SecurityToken) : base(SystemNumber)
        {
            ap_UserGroupNumber = UserGroupNumber;
            ap_UserID = UserID;
            ap_SecurityToken = SecurityToken;
        }

        public AB_AddSystemUserGroupInputArgs()
        { }
    }

    #endregion AB_AddSystemUserGroup

    #region AB_UpdateTaskPaneInput

    [DataContract]
    public class AB_UpdateTaskPaneInputArgs : AB_FrameworkDalInputArgsBase
    {
        [DataMember]
        public string ap_ObjectName { get; set; }

        [DataMember]
        public string ap_ObjectKey { get; set; }

        [DataMember]
        public string ap_NewTitle { get; set; }

        /// <summary>
        /// No system number is passed to the base; the three strings are stored unchecked.
        /// </summary>
        public AB_UpdateTaskPaneInputArgs(string ObjectName, string ObjectKey, string NewTitle)
        {
            this.ap_ObjectName = ObjectName;
            this.ap_ObjectKey = ObjectKey;
            this.ap_NewTitle = NewTitle;
        }

        public AB_UpdateTaskPaneInputArgs()
        { }
    }

    #endregion AB_UpdateTaskPaneInput

    #region AB_LogOnInputArgs

    [DataContract]
    public class AB_LogOnInputArgs : AB_FrameworkDalInputArgsBase
    {
        /// <summary>
        /// Same shape as the validate-user constructor, but without an auth-type selection.
        /// </summary>
        public AB_LogOnInputArgs(int SystemNumber, string UserID, string Password) : base(SystemNumber)
        {
            this.ap_UserID = UserID;
            this.ap_Password = Password;
        }

        public AB_LogOnInputArgs()
        { }
    }

    #endregion AB_LogOnInputArgs

    #region AB_LogOffInputArgs

    /// <summary>
    /// Carries only the state inherited from the base.
    /// </summary>
    [DataContract]
    public class AB_LogOffInputArgs : AB_FrameworkDalInputArgsBase
    {
        public AB_LogOffInputArgs()
        {
        }
    }

    #endregion AB_LogOffInputArgs

    #region AB_UserJobLogInputArgs

    /// <summary>
    /// Job log request with only a parameterless constructor, so callers assign fields afterwards.
    /// Unassigned ints read 0, the Boolean reads false, and strings and the entity read null.
    /// </summary>
    [DataContract]
    public class AB_UserJobLogInputArgs : AB_FrameworkDalInputArgsBase
    {
        [DataMember]
        public AB_UserJobLogEntity ap_UserJobLogEntity { get; set; }

        [DataMember]
        public int ap_UserIDID { get; set; }

        [DataMember]
        public Boolean ap_ForceCreation { get; set; }

        [DataMember]
        public string ap_JobName { get; set; }

        [DataMember]
        public string ap_JobNumber { get; set; }

        [DataMember]
        public int ap_Interval { get; set; }

        [DataMember]
        public string ap_ComputerName { get; set; }

        public AB_UserJobLogInputArgs()
        {
        }
    }

    #endregion AB_UserJobLogInputArgs

    #region AB_UserRecordLockInputArgs

    /// <summary>
    /// Carries both lock and job-log entities plus a name/key pair; nothing in this class ties the
    /// pair to the entities.
    /// </summary>
    [DataContract]
    public class AB_UserRecordLockInputArgs : AB_FrameworkDalInputArgsBase
    {
        [DataMember]
        public AB_UserJobLogEntity ap_UserJobLogEntity { get; set; }

        [DataMember]
        public AB_UserRecordLockEntity ap_UserRecordLockEntity { get; set; }

        [DataMember]
        public string ap_EntityUniqueName { get; set; }

        [DataMember]
        public string ap_EntityUniqueKey { get; set; }

        public AB_UserRecordLockInputArgs()
        {
        }
    }

    #endregion AB_UserRecordLockInputArgs

    #region AB_NavigatorFavoritesInputArgs

    /// <summary>
    /// Adds one navigator entity to the module, application and sequence numbers inherited from
    /// AB_NavigatorItemsInputArgsBase.
    /// </summary>
    [DataContract]
    public class AB_NavigatorFavoritesInputArgs : AB_NavigatorItemsInputArgsBase
    {
        [DataMember]
        public AB_NavigatorItemEntity ap_NavigatorFavoritesEntity { get; set; }

        public AB_NavigatorFavoritesInputArgs()
        {
        }
    }

    #endregion AB_NavigatorFavoritesInputArgs

    #region AB_NavigatorRecentInputArgs

    /// <summary>
    /// Same shape as the favorites request, with its own entity property.
    /// </summary>
    [DataContract]
    public class AB_NavigatorRecentInputArgs : AB_NavigatorItemsInputArgsBase
    {
        [DataMember]
        public AB_NavigatorItemEntity ap_NavigatorRecentEntity { get; set; }

        public AB_NavigatorRecentInputArgs()
        {
        }
    }
    #endregion AB_NavigatorRecentInputArgs

    #region AB_NavigatorItemsInputArgsBase

    /// <summary>
    /// The constructor is protected, so only subclasses create it. Because this base is itself a
    /// data contract, its three int members are serialized with each derived request and read 0
    /// when unset.
    /// </summary>
    [DataContract]
    public abstract class AB_NavigatorItemsInputArgsBase : AB_FrameworkDalInputArgsBase
    {
        [DataMember]
        public int ap_ModuleNumber { get; set; }

        [DataMember]
        public int ap_ApplicationNumber { get; set; }

        [DataMember]
        public int ap_SequenceNumber { get; set; }

        protected AB_NavigatorItemsInputArgsBase()
        {
        }
    }

    #endregion AB_NavigatorItemsInputArgsBase

    #region AB_EventLogInputArgs

    /// <summary>
    /// Wraps one event log entity, assigned after construction.
    /// </summary>
    [DataContract]
    public class AB_EventLogInputArgs : AB_FrameworkDalInputArgsBase
    {
        [DataMember]
        public AB_EventLogEntity ap_EventLogEntity { get; set; }

        public AB_EventLogInputArgs()
        {
        }
    }

    #endregion AB_EventLogInputArgs

    #region AB_AcceleratorVersion

    /// <summary>
    /// Has no fields of its own; only the inherited base state is sent.
    /// </summary>
    [DataContract]
    public class AB_AcceleratorVersionInputArgs : AB_FrameworkDalInputArgsBase
    {
        public AB_AcceleratorVersionInputArgs()
        { }
    }

    #endregion AB_AcceleratorVersion

    #region AB_SelectStaticWebContent

    /// <summary>
    /// Request for static web content by ID. Only the constructor shown exists, so a caller must
    /// pass an ID.
    /// </summary>
    [DataContract]
    public class AB_SelectStaticWebContentInputArgs : AB_FrameworkDalInputArgsBase
    {
        /// <summary>
        /// Returns a Web Content by it Unique Web Content ID
        /// </summary>
        [DataMember]
        public Guid? ap_WebContentID { get; set; }

        /// <summary>
        /// Whether or not to include records published in the future.
        /// </summary>
        [DataMember]
        public Boolean ap_IsPublished { get; set; }

        /// <summary>
        /// Max count of returned records
        /// </summary>
        [DataMember]
        public int? ap_MaxCount { get; set; }

        [DataMember]
        public int? ap_Version { get; set; }

        /// <summary>
        /// The webContentID parameter is not nullable and maxCount is a plain int, so through this
        /// constructor ap_WebContentID and ap_MaxCount are never null. A call with only an ID gives
        /// IsPublished true, MaxCount 1 and Version null.
        /// </summary>
        public AB_SelectStaticWebContentInputArgs(Guid webContentID,
                                                  bool isPublished  = true,
                                                   int maxCount     = 1,
                                                   int? version     = null)
        {
            this.ap_WebContentID = webContentID;
            this.ap_IsPublished = isPublished;
            this.ap_MaxCount = maxCount;
            this.ap_Version = version;
        }
    }

    #endregion AB_SelectStaticWebContent

    #region AB_GetDocumentsForLinkSourceURLs

    [DataContract]
    public class AB_GetDocumentsForLinkSourceURLsInputArgs : AB_FrameworkDalInputArgsBase
    {
        /// <summary>
        /// Returns a document by its link source URL(s).
        /// </summary>
        [DataMember]
        public List<string> ap_LinkSourceURLs { get; set; }

        /// <summary>
        /// Optional whether or not to strip off scheme portion (e.g. "HTTP://") when matching the link source URL
        /// </summary>
        [DataMember]
        public bool? ap_UseSchemalessUrls { get; set; }

        /// <param name="linkSourceUrls">Link source urls of the document(s) requested</param>
        /// <param name="useSchemalessUrls">Whether or not to strip off the scheme portion when matching.</param>
        public AB_GetDocumentsForLinkSourceURLsInputArgs(List<string> linkSourceUrls, bool? useSchemalessUrls = null)
        {
            // The list is stored by reference, so later changes the caller makes to it show up in
            // this request.
            this.ap_LinkSourceURLs = linkSourceUrls;
            // Null means the caller made no choice; this differs from an explicit false.
            this.ap_UseSchemalessUrls = useSchemalessUrls;
        }
    }

    #endregion AB_GetDocumentsForLinkSourceURLs

    #region AB_FrameworkDalReturnArgsBase

    /// <summary>
    /// Common response shape: messages, a return code and XML output are data members. ap_UserState
    /// is not a data member, so it is never sent and exists only on the side that sets it.
    /// </summary>
    [DataContract]
    public class AB_FrameworkDalReturnArgsBase
    {
        [DataMember]
        public List<AB_Message> ap_Messages { get; set; }

        [DataMember]
        public string ap_ReturnCode { get; set; }

        [DataMember]
        public string ap_XmlOutput { get; set; }

        #region Local Client Side Properties (can be passed or set from within the parse operation)

        /// <summary>
        /// object for user state as passed in by the Coordinator in Async calls.
        /// </summary>
        public object ap_UserState { get; set; }

        #endregion Local Client Side Properties (can be passed or set from within the parse operation)
    }

    /// <summary>
    /// Adds a typed record set; T must derive from AB_BusinessObjectEntityBase.
    /// </summary>
    [DataContract]
    public class AB_FrameworkDalReturnArgsBase<T> : AB_FrameworkDalReturnArgsBase where T : AB_BusinessObjectEntityBase

    {
        [DataMember]
        public ObservableCollection<T> ap_RecordSet { get; set; }

        /// <summary>
        /// Stores the three arguments as given, and a null RecordSet is accepted.
        /// AB_ValidateUserReturnArgs, for example, always passes null here.
        /// </summary>
        public AB_FrameworkDalReturnArgsBase(List<AB_Message> Messages,
                                             string ReturnCode,
                                             ObservableCollection<T> RecordSet)
        {
            this.ap_Messages = Messages;
            this.ap_ReturnCode = ReturnCode;
            this.ap_RecordSet = RecordSet;
        }

        public AB_FrameworkDalReturnArgsBase()
        {
        }
    }

    #endregion AB_FrameworkDalReturnArgsBase

    #region AB_SetOptionsUserValue

    /// <summary>
    /// Has no fields beyond the base messages, return code and XML output.
    /// </summary>
    [DataContract]
    public class AB_SetOptionUserValueReturnArgs : AB_FrameworkDalReturnArgsBase
    {
        public AB_SetOptionUserValueReturnArgs()
        { }
    }

    #endregion AB_SetOptionsUserValue

    #region AB_GetOptionUserValue

    /// <summary>
    /// Adds the user value string to the base response fields.
    /// </summary>
    [DataContract]
    public class AB_GetOptionUserValueReturnArgs : AB_FrameworkDalReturnArgsBase
    {
        [DataMember]
        public string ap_UserValue { get; set; }

        public AB_GetOptionUserValueReturnArgs()
        { }
    }

    #endregion AB_GetOptionUserValue

    #region AB_SaveUserView

    public class AB_SaveUserViewReturnArgs : AB_FrameworkDalReturnArgsBase
    {
        [DataMember]
        private AB_ModuleExplorerViewEntity ap_View { get; set; }

        public AB_SaveUserViewReturnArgs()
        { }
    }

    #endregion AB_SaveUserView

    #region AB_Static_Reports_Linkage

    /// <summary>
    /// Nests four return objects in one response. The constructor sets none of them, so any that
    /// are not assigned stay null.
    /// </summary>
    [DataContract]
    public class AB_SelectAllModuleInfoReturnArgs : AB_FrameworkDalReturnArgsBase
    {
        [DataMember]
        public AB_SelectSbInterfaceReturnArgs ap_SbInterfaceReturnArgs { get; set; }

        [DataMember]
        public AB_SelectModuleCommandBarsReturnArgs ap_CommandBarReturnArgs { get; set; }

        [DataMember]
        public AB_SelectModExpViewsReturnArgs ap_ModuleReferenceViewsReturnArgs { get; set; }

        [DataMember]
        public AB_SelectAssemblyExtensionReturnArgs ap_AssemblyExtensionReturnArgs { get; set; }

        public AB_SelectAllModuleInfoReturnArgs()
        {
        }
    }

    #endregion AB_Static_Reports_Linkage

    #region AB_Users

    /// <summary>
    /// The type argument is AB_SystemEntity, but both value constructors pass null as the record
    /// set, so the system travels in ap_SystemEntity rather than in ap_RecordSet.
    /// </summary>
    [DataContract]
    public class AB_ValidateUserReturnArgs : AB_FrameworkDalReturnArgsBase<AB_SystemEntity>
    {
        [DataMember]
        public AB_SystemEntity ap_SystemEntity { get; set; }

        /// <summary>
        /// Neither value constructor sets this list or ap_UserIDID, so they stay null and 0 until
        /// assigned.
        /// </summary>
        [DataMember]
        public List<int> ap_EnrolledUserGroups { get; set; }

        [DataMember]
        public int ap_UserIDID { get; set; }

        [DataMember]
        public UsersEntity ap_UserEntity { get; set; }

        public AB_ValidateUserReturnArgs(AB_SystemEntity SystemEntity, List<AB_Message> Messages, string ReturnCode) : base(Messages, ReturnCode, null)
        {
            ap_SystemEntity = SystemEntity;
        }

        /// <summary>
        /// Does what the first constructor does and also stores the user entity.
        /// </summary>
        public AB_ValidateUserReturnArgs(AB_SystemEntity SystemEntity,UsersEntity userEntity ,List<AB_Message> Messages, string ReturnCode) : base(Messages, ReturnCode, null)
        {
            ap_SystemEntity = SystemEntity;
            ap_UserEntity = userEntity;
        }
        public AB_ValidateUserReturnArgs()
        {
        }
    }

    #endregion AB_Users

    #region NORSAVAN.ChangePassword

    /// <summary>
    /// Derives from the non-generic base, so there is no record set. The constructor assigns
    /// messages and the return code directly instead of through a base constructor.
    /// </summary>
    [DataContract]
    public class AB_ChangePasswordReturnArgs : AB_FrameworkDalReturnArgsBase
    {
        [DataMember]
        public string ap_Password { get; set; }

        /// <summary>
        /// Password defaults to null, so callers with no password to return pass only messages and
        /// the return code.
        /// </summary>
        public AB_ChangePasswordReturnArgs(List<AB_Message> Messages, string ReturnCode, string Password = null)
        {
            this.ap_Password = Password;
            this.ap_Messages = Messages;
            this.ap_ReturnCode = ReturnCode;
        }

        /// <summary>
        /// All three fields stay null.
        /// </summary>
        public AB_ChangePasswordReturnArgs()
        { }
    }

    #endregion NORSAVAN.ChangePassword
}
