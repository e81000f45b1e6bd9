using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AcceleratorShared;
using NORSAVAN.AcceleratorShared.Properties;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;

namespace NORSAVAN.UsersDataEntity
{
    /// <remarks>
    /// The ancestor class <see cref="AB_EntityInfo"/> provides meta data for this entity through <see cref="ap_EntityInfo"/>.<br />
    /// This meta data includes the properties <see cref="AB_PropertyMetadata{T}"/> that define this entity.<br />
    /// This entity has been generated using a model.
    /// </remarks>
    [DataContract]
    public class UsersEntity : AB_BusinessObjectEntityBase
    {
        #region --- class data ---

        /// <summary>Gets the entity info</summary>
        static private AB_EntityInfo _EntityInfo;
        /// <summary>Gets the name of the DALTAVO Business Object where this entity is used (to load or save data)</summary>
        new static public string ap_DaltavoBusinessObjectName { get { return _ap_DaltavoBxName; } }
        static string _ap_DaltavoBxName = "RFWUSBX1";

        /// <summary>"Virtual" meta data for Property <see cref="IsActive"/>. Based on field "Active Flag".</summary>
        static public AB_PropertyMetadata<bool> IsActiveProperty = am_CreatePropertyMetaData<bool>("IsActive", DescriptionResource.ACTIVE, false);
        /// <summary>(Model based) Meta data on <see cref="GroupUserUserGroupID"/> (User Group)</summary>
        static public AB_PropertyMetadata<int?> GroupUserUserGroupIDProperty = am_CreatePropertyMetaData<int?>("GroupUserUserGroupID", DescriptionResource.GROUPUSERUSERGROUPID, null);
        /// <summary>(Model based) Meta data on <see cref="GroupUserUserID"/> (User)</summary>
        static public AB_PropertyMetadata<int?> GroupUserUserIDProperty = am_CreatePropertyMetaData<int?>("GroupUserUserID", DescriptionResource.GROUPUSERUSERID, null);
        /// <summary>(Model based) Meta data on <see cref="GroupUserClassID"/> (Security Class)</summary>
        static public AB_PropertyMetadata<int?> GroupUserClassIDProperty = am_CreatePropertyMetaData<int?>("GroupUserClassID", DescriptionResource.GROUPUSERCLASSID, null);
        /// <summary>(Model based) Meta data on <see cref="ClassDescription"/> (Description)</summary>
        static public AB_PropertyMetadata<string> ClassDescriptionProperty = am_CreatePropertyMetaData<string>("ClassDescription", DescriptionResource.CLASSDESCRIPTION, null);
        /// <summary>(Model based) Meta data on <see cref="ClassName"/> (Class Name)</summary>
        static public AB_PropertyMetadata<string> ClassNameProperty = am_CreatePropertyMetaData<string>("ClassName", DescriptionResource.CLASSNAME, null);
        /// <summary>(Model based) Meta data on <see cref="UserSecurityQuestion"/> (Security Question)</summary>
        static public AB_PropertyMetadata<string> UserSecurityQuestionProperty = am_CreatePropertyMetaData<string>("UserSecurityQuestion", DescriptionResource.USERSECURITYQUESTION, null);
        /// <summary>(Model based) Meta data on <see cref="UserSecurityAnswer"/> (Security Answer)</summary>
        static public AB_PropertyMetadata<string> UserSecurityAnswerProperty = am_CreatePropertyMetaData<string>("UserSecurityAnswer", DescriptionResource.USERSECURITYANSWER, null);
        /// <summary>(Model based) Meta data on <see cref="UserIDID"/> (Primary Key)</summary>
        static public AB_PropertyMetadata<int?> UserIDIDProperty = am_CreatePropertyMetaData<int?>("UserIDID", DescriptionResource.USERIDID, 0);
        /// <summary>(Model based) Meta data on <see cref="UserID"/> (User ID)</summary>
        static public AB_PropertyMetadata<string> UserIDProperty = am_CreatePropertyMetaData<string>("UserID", DescriptionResource.USERID, null);
        /// <summary>(Model based) Meta data on <see cref="UserIDAllCap"/> (User ID All Caps)</summary>
        static public AB_PropertyMetadata<string> UserIDAllCapProperty = am_CreatePropertyMetaData<string>("UserIDAllCap", DescriptionResource.USERIDALLCAP, null);
        /// <summary>(Model based) Meta data on <see cref="Description"/> (Description)</summary>
        static public AB_PropertyMetadata<string> DescriptionProperty = am_CreatePropertyMetaData<string>("Description", DescriptionResource.DESCRIPTION, null);
        /// <summary>(Model based) Meta data on <see cref="ActiveFlag"/> (Active Flag)</summary>
        static public AB_PropertyMetadata<string> ActiveFlagProperty = am_CreatePropertyMetaData<string>("ActiveFlag", DescriptionResource.ACTIVEFLAG, "A");
        /// <summary>(Model based) Meta data on <see cref="Scope"/> (Group Management)</summary>
        static public AB_PropertyMetadata<string> ScopeProperty = am_CreatePropertyMetaData<string>("Scope", DescriptionResource.SCOPE, null);
        /// <summary>(Model based) Meta data on <see cref="SystemFlag"/> (System Flag)</summary>
        static public AB_PropertyMetadata<string> SystemFlagProperty = am_CreatePropertyMetaData<string>("SystemFlag", DescriptionResource.SYSTEMFLAG, null);
        /// <summary>(Model based) Meta data on <see cref="UserType"/> (User Type)</summary>
        static public AB_PropertyMetadata<string> UserTypeProperty = am_CreatePropertyMetaData<string>("UserType", DescriptionResource.USERTYPE, null);
        /// <summary>(Model based) Meta data on <see cref="ParentUserID"/> (Parent User ID)</summary>
        static public AB_PropertyMetadata<int?> ParentUserIDProperty = am_CreatePropertyMetaData<int?>("ParentUserID", DescriptionResource.PARENTUSERID, null);
        /// <summary>(Model based) Meta data on <see cref="FirstName"/> (First Name)</summary>
        static public AB_PropertyMetadata<string> FirstNameProperty = am_CreatePropertyMetaData<string>("FirstName", DescriptionResource.FIRSTNAME, null);
        /// <summary>(Model based) Meta data on <see cref="MiddleName"/> (Middle Name)</summary>
        static public AB_PropertyMetadata<string> MiddleNameProperty = am_CreatePropertyMetaData<string>("MiddleName", DescriptionResource.MIDDLENAME, null);
        /// <summary>(Model based) Meta data on <see cref="LastName"/> (Last Name)</summary>
        static public AB_PropertyMetadata<string> LastNameProperty = am_CreatePropertyMetaData<string>("LastName", DescriptionResource.LASTNAME, null);
        /// <summary>(Model based) Meta data on <see cref="DateofBirth"/> (Date of Birth)</summary>
        static public AB_PropertyMetadata<DateTime?> DateofBirthProperty = am_CreatePropertyMetaData<DateTime?>("DateofBirth", DescriptionResource.DATEOFBIRTH, null);
        /// <summary>(Model based) Meta data on <see cref="Company"/> (Company)</summary>
        static public AB_PropertyMetadata<string> CompanyProperty = am_CreatePropertyMetaData<string>("Company", DescriptionResource.COMPANY, null);
        /// <summary>(Model based) Meta data on <see cref="JobTitle"/> (Job Title)</summary>
        static public AB_PropertyMetadata<string> JobTitleProperty = am_CreatePropertyMetaData<string>("JobTitle", DescriptionResource.JOBTITLE, null);
        /// <summary>(Model based) Meta data on <see cref="Email"/> (Email)</summary>
        static public AB_PropertyMetadata<string> EmailProperty = am_CreatePropertyMetaData<string>("Email", DescriptionResource.EMAIL, null);
        /// <summary>(Model based) Meta data on <see cref="Phone"/> (Phone)</summary>
        static public AB_PropertyMetadata<string> PhoneProperty = am_CreatePropertyMetaData<string>("Phone", DescriptionResource.PHONE, null);
        /// <summary>(Model based) Meta data on <see cref="Fax"/> (Fax)</summary>
        static public AB_PropertyMetadata<string> FaxProperty = am_CreatePropertyMetaData<string>("Fax", DescriptionResource.FAX, null);
        /// <summary>(Model based) Meta data on <see cref="AddressLine1"/> (Address Line 1)</summary>
        static public AB_PropertyMetadata<string> AddressLine1Property = am_CreatePropertyMetaData<string>("AddressLine1", DescriptionResource.ADDRESSLINE1, null);
        /// <summary>(Model based) Meta data on <see cref="AddressLine2"/> (Address Line 2)</summary>
        static public AB_PropertyMetadata<string> AddressLine2Property = am_CreatePropertyMetaData<string>("AddressLine2", DescriptionResource.ADDRESSLINE2, null);
        /// <summary>(Model based) Meta data on <see cref="City"/> (City)</summary>
        static public AB_PropertyMetadata<string> CityProperty = am_CreatePropertyMetaData<string>("City", DescriptionResource.CITY, null);
        /// <summary>(Model based) Meta data on <see cref="State"/> (State)</summary>
        static public AB_PropertyMetadata<string> StateProperty = am_CreatePropertyMetaData<string>("State", DescriptionResource.STATE, null);
        /// <summary>(Model based) Meta data on <see cref="ZipCode"/> (Zip Code)</summary>
        static public AB_PropertyMetadata<string> ZipCodeProperty = am_CreatePropertyMetaData<string>("ZipCode", DescriptionResource.ZIPCODE, null);
        /// <summary>(Model based) Meta data on <see cref="Country"/> (Country)</summary>
        static public AB_PropertyMetadata<string> CountryProperty = am_CreatePropertyMetaData<string>("Country", DescriptionResource.COUNTRY, null);
        /// <summary>(Model based) Meta data on <see cref="Status"/> (Status)</summary>
        static public AB_PropertyMetadata<string> StatusProperty = am_CreatePropertyMetaData<string>("Status", DescriptionResource.STATUS, null);
        /// <summary>(Model based) Meta data on <see cref="InvalidLoginCount"/> (Invalid Login Count)</summary>
        static public AB_PropertyMetadata<int?> InvalidLoginCountProperty = am_CreatePropertyMetaData<int?>("InvalidLoginCount", DescriptionResource.INVALIDLOGINCOUNT, null);
        /// <summary>(Model based) Meta data on <see cref="DatePWWasLastChanged"/> (Date Password was Last Changed)</summary>
        static public AB_PropertyMetadata<DateTime?> DatePWWasLastChangedProperty = am_CreatePropertyMetaData<DateTime?>("DatePWWasLastChanged", DescriptionResource.DATEPWWASLASTCHANGED, null);
        /// <summary>(Model based) Meta data on <see cref="ConcurrentLogOns"/> (Concurrent Log-Ons)</summary>
        static public AB_PropertyMetadata<int?> ConcurrentLogOnsProperty = am_CreatePropertyMetaData<int?>("ConcurrentLogOns", DescriptionResource.CONCURRENTLOGONS, 0);
        /// <summary>(Model based) Meta data on <see cref="CreateDate"/> (Create Date)</summary>
        static public AB_PropertyMetadata<DateTime?> CreateDateProperty = am_CreatePropertyMetaData<DateTime?>("CreateDate", DescriptionResource.CREATEDATE, null);
        /// <summary>(Model based) Meta data on <see cref="CreateTime"/> (Create Time)</summary>
        static public AB_PropertyMetadata<TimeSpan?> CreateTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("CreateTime", DescriptionResource.CREATETIME, null);
        /// <summary>(Model based) Meta data on <see cref="CreateUser"/> (Create User)</summary>
        static public AB_PropertyMetadata<string> CreateUserProperty = am_CreatePropertyMetaData<string>("CreateUser", DescriptionResource.CREATEUSER, null);
        /// <summary>(Model based) Meta data on <see cref="CreateSystemUser"/> (Create System User)</summary>
        static public AB_PropertyMetadata<string> CreateSystemUserProperty = am_CreatePropertyMetaData<string>("CreateSystemUser", DescriptionResource.CREATESYSTEMUSER, null);
        /// <summary>(Model based) Meta data on <see cref="CreateJob"/> (Create Job)</summary>
        static public AB_PropertyMetadata<string> CreateJobProperty = am_CreatePropertyMetaData<string>("CreateJob", DescriptionResource.CREATEJOB, null);
        /// <summary>(Model based) Meta data on <see cref="CreateJobNumber"/> (Create Job Number)</summary>
        static public AB_PropertyMetadata<string> CreateJobNumberProperty = am_CreatePropertyMetaData<string>("CreateJobNumber", DescriptionResource.CREATEJOBNUMBER, null);
        /// <summary>(Model based) Meta data on <see cref="LastChangeDate"/> (Last Change Date)</summary>
        static public AB_PropertyMetadata<DateTime?> LastChangeDateProperty = am_CreatePropertyMetaData<DateTime?>("LastChangeDate", DescriptionResource.LASTCHANGEDATE, null);
        /// <summary>(Model based) Meta data on <see cref="LastChangeTime"/> (Last Change Time)</summary>
        static public AB_PropertyMetadata<TimeSpan?> LastChangeTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("LastChangeTime", DescriptionResource.LASTCHANGETIME, null);
        /// <summary>(Model based) Meta data on <see cref="LastChangeUser"/> (Last Change User)</summary>
        static public AB_PropertyMetadata<string> LastChangeUserProperty = am_CreatePropertyMetaData<string>("LastChangeUser", DescriptionResource.LASTCHANGEUSER, null);
        /// <summary>(Model based) Meta data on <see cref="LastChangeSystemUser"/> (Last Change System User)</summary>
        static public AB_PropertyMetadata<string> LastChangeSystemUserProperty = am_CreatePropertyMetaData<string>("LastChangeSystemUser", DescriptionResource.LASTCHANGESYSTEMUSER, null);
        /// <summary>(Model based) Meta data on <see cref="LastChangeJob"/> (Last Change Job)</summary>
        static public AB_PropertyMetadata<string> LastChangeJobProperty = am_CreatePropertyMetaData<string>("LastChangeJob", DescriptionResource.LASTCHANGEJOB, null);
        /// <summary>(Model based) Meta data on <see cref="LastChangeJobNumber"/> (Last Change Job Number)</summary>
        static public AB_PropertyMetadata<string> LastChangeJobNumberProperty = am_CreatePropertyMetaData<string>("LastChangeJobNumber", DescriptionResource.LASTCHANGEJOBNUMBER, null);
        /// <summary>(Model based) Meta data on <see cref="DeleteFlag"/> (Deleted Flag)</summary>
        static public AB_PropertyMetadata<string> DeleteFlagProperty = am_CreatePropertyMetaData<string>("DeleteFlag", DescriptionResource.DELETEFLAG, "A");
        /// <summary>(Model based) Meta data on <see cref="DeleteChangeDate"/> (Deleted Date)</summary>
        static public AB_PropertyMetadata<DateTime?> DeleteChangeDateProperty = am_CreatePropertyMetaData<DateTime?>("DeleteChangeDate", DescriptionResource.DELETECHANGEDATE, null);
        /// <summary>(Model based) Meta data on <see cref="DeleteChangeTime"/> (Deleted Time)</summary>
        static public AB_PropertyMetadata<TimeSpan?> DeleteChangeTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("DeleteChangeTime", DescriptionResource.DELETECHANGETIME, null);
        /// <summary>(Model based) Meta data on <see cref="DeleteChangeUser"/> (Deleted User)</summary>
        static public AB_PropertyMetadata<string> DeleteChangeUserProperty = am_CreatePropertyMetaData<string>("DeleteChangeUser", DescriptionResource.DELETECHANGEUSER, null);
        /// <summary>(Model based) Meta data on <see cref="DeleteChangeSystemUser"/> (Deleted System User)</summary>
        static public AB_PropertyMetadata<string> DeleteChangeSystemUserProperty = am_CreatePropertyMetaData<string>("DeleteChangeSystemUser", DescriptionResource.DELETECHANGESYSTEMUSER, null);
        /// <summary>(Model based) Meta data on <see cref="DeleteChangeJob"/> (Deleted Job)</summary>
        static public AB_PropertyMetadata<string> DeleteChangeJobProperty = am_CreatePropertyMetaData<string>("DeleteChangeJob", DescriptionResource.DELETECHANGEJOB, null);
        /// <summary>(Model based) Meta data on <see cref="DeleteChangeJobNumber"/> (Deleted Job Number)</summary>
        static public AB_PropertyMetadata<string> DeleteChangeJobNumberProperty = am_CreatePropertyMetaData<string>("DeleteChangeJobNumber", DescriptionResource.DELETECHANGEJOBNUMBER, null);
        /// <summary>(Model based) Meta data on <see cref="FullName"/> (Full Name)</summary>
        static public AB_PropertyMetadata<string> FullNameProperty = am_CreatePropertyMetaData<string>("FullName", DescriptionResource.FULLNAME, null);
        /// <summary>(Model based) Meta data on <see cref="Password"/> (Password)</summary>
        static public AB_PropertyMetadata<string> PasswordProperty = am_CreatePropertyMetaData<string>("Password", DescriptionResource.PASSWORD, null);
        /// <summary>(Model based) Meta data on <see cref="PasswordEncrypted"/> (Password)</summary>
        static public AB_PropertyMetadata<string> PasswordEncryptedProperty = am_CreatePropertyMetaData<string>("PasswordEncrypted", DescriptionResource.PASSWORD, null);
        /// <summary>(Model based) Meta data on <see cref="UserGuid"/> (User GUID)</summary>
        static public AB_PropertyMetadata<Guid?> UserGuidProperty = am_CreatePropertyMetaData<Guid?>("UserGuid", DescriptionResource.USERGUID, null);
        /// <summary>(Model based) Meta data on <see cref="HashType"/> (Hash Type)</summary>
        static public AB_PropertyMetadata<string> HashTypeProperty = am_CreatePropertyMetaData<string>("HashType", DescriptionResource.HASHTYPE, null);
        /// <summary>(Model based) Meta data on <see cref="SystemExtensionData"/> (System Extension Data)</summary>
        static public AB_PropertyMetadata<string> SystemExtensionDataProperty = am_CreatePropertyMetaData<string>("SystemExtensionData", DescriptionResource.SYSTEMEXTENSIONDATA, null);
        /// <summary>(Model based) Meta data on <see cref="RunTriggerFlagYN"/> (Run Trigger Flag YN)</summary>
        static public AB_PropertyMetadata<string> RunTriggerFlagYNProperty = am_CreatePropertyMetaData<string>("RunTriggerFlagYN", DescriptionResource.RUNTRIGGERFLAGYN, null);
        /// <summary>(Model based) Meta data on <see cref="LastLoginSystemNum"/> (Last Login System Number)</summary>
        static public AB_PropertyMetadata<int?> LastLoginSystemNumProperty = am_CreatePropertyMetaData<int?>("LastLoginSystemNum", DescriptionResource.LASTLOGINSYSTEMNUM, null);
        /// <summary>(Model based) Meta data on <see cref="LastLoginTime"/> (<see cref="LastLoginDate"/> Time)</summary>
        static public AB_PropertyMetadata<TimeSpan?> LastLoginTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("LastLoginTime", DescriptionResource.LASTLOGINTIME, null);
        /// <summary>(Model based) Meta data on <see cref="LastLoginDate"/> (<see cref="LastLoginDate"/>)</summary>
        static public AB_PropertyMetadata<DateTime?> LastLoginDateProperty = am_CreatePropertyMetaData<DateTime?>("LastLoginDate", DescriptionResource.LASTLOGINDATE, null);
        /// <summary>(Model based) Meta data on <see cref="LastLoginSystemName"/> (System Name)</summary>
        static public AB_PropertyMetadata<string> LastLoginSystemNameProperty = am_CreatePropertyMetaData<string>("LastLoginSystemName", DescriptionResource.SYSTEMNAME, null);
        /// <summary>(Model based) Meta data on <see cref="ReferenceKey"/> (Reference Key)</summary>
        static public AB_PropertyMetadata<string> ReferenceKeyProperty = am_CreatePropertyMetaData<string>("ReferenceKey", DescriptionResource.REFERENCEKEY, null);
        /// <summary>(Model based) Meta data on <see cref="ReferenceName"/> (Reference Name)</summary>
        static public AB_PropertyMetadata<string> ReferenceNameProperty = am_CreatePropertyMetaData<string>("ReferenceName", DescriptionResource.REFERENCENAME, null);
        static UsersEntity()
        {
            RG_DoStaticInit();
        }

        #endregion

        #region --- instance meta data ---

        /// <summary>Gets the Entity Info for this instance</summary>
        public override AB_EntityInfo ap_EntityInfo { get { return _EntityInfo; } }

        private static void RG_DoStaticInit()
        {
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(UsersEntity), typeof(NORSAVAN.UsersDataEntity.Properties.MessageResource), typeof(NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(NORSAVAN.UsersDataEntity.Properties.DescriptionResource), typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);
        }
        #endregion

        #region ------------ generated  ------------
        /// <summary>Gets or sets <see cref="IsActive"/> (Active)</summary>
        /// <remarks>Based on <see cref="ActiveFlag"/>.</remarks>
        [AB_VirtualMember]
        public bool IsActive
        {
            get { return (string.IsNullOrEmpty(ActiveFlag) || (ActiveFlag == "I")) ? false : true; }
            set { ActiveFlag = value ? "A" : "I"; }
        }
        /// <summary>Property to concatenate the values of LastLoginSystemName and LastLoginDate for display on UI.</summary>
        public string LastLoginValue
        {
            get { return _LastLoginValue = NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMNAME + ": " + this.LastLoginSystemName + "         " + NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTLOGINDATE + ": " + this.LastLoginDate.ToString(); }
        }
        string _LastLoginValue;

        #region --- properties ---
        /// <summary>Gets or sets <see cref="GroupUserUserGroupID"/> (User Group)</summary>
        /// <remarks>Based on field "Group ID" <see cref="IBINT0"/></remarks>
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		[AB_ReceivedBroadcastDataMember("GroupID")]
        public int? GroupUserUserGroupID
        {
            get { return am_GetPropertyValue<int?>(GroupUserUserGroupIDProperty); }
            set { am_SetPropertyValue<int?>(GroupUserUserGroupIDProperty, value); }
        }
        /// <summary>Gets or sets <see cref="GroupUserUserID"/> (User)</summary>
        /// <remarks>Based on field "List of User IDs" <see cref="IBDEC0"/></remarks>
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
        public int? GroupUserUserID
        {
            get { return am_GetPropertyValue<int?>(GroupUserUserIDProperty); }
            set { am_SetPropertyValue<int?>(GroupUserUserIDProperty, value); }
        }
        /// <summary>Gets or sets <see cref="GroupUserClassID"/> (Security Class)</summary>
        /// <remarks>Based on field "List of Class IDs" <see cref="IBDEC1"/></remarks>
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
        public int? GroupUserClassID
        {
            get { return am_GetPropertyValue<int?>(GroupUserClassIDProperty); }
            set { am_SetPropertyValue<int?>(GroupUserClassIDProperty, value); }
        }
        /// <summary>Gets or sets <see cref="ClassDescription"/> (Description)</summary>
        /// <remarks>Based on field "Class Description" <see cref="CLCDES"/></remarks>
		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
        public string ClassDescription
        {
            get { return am_GetPropertyValue<string>(ClassDescriptionProperty); }
            set { am_SetPropertyValue<string>(ClassDescriptionProperty, value); }
        }
        /// <summary>Gets or sets <see cref="ClassName"/> (Class Name)</summary>
        /// <remarks>Based on field "Class Name" <see cref="CLCNAM"/></remarks>
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
        public string ClassName
        {
            get { return am_GetPropertyValue<string>(ClassNameProperty); }
            set { am_SetPropertyValue<string>(ClassNameProperty, value); }
        }
        /// <summary>Gets or sets <see cref="UserSecurityQuestion"/> (Security Question)</summary>
        /// <remarks>Based on field "Security Question" <see cref="USERSQ"/></remarks>
		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
        public string UserSecurityQuestion
        {
            get { return am_GetPropertyValue<string>(UserSecurityQuestionProperty); }
            set { am_SetPropertyValue<string>(UserSecurityQuestionProperty, value); }
        }
        /// <summary>Gets or sets <see cref="UserSecurityAnswer"/> (Security Answer)</summary>
        /// <remarks>Based on field "Security Answer" <see cref="USERSA"/></remarks>
		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
        public string UserSecurityAnswer
        {
            get { return am_GetPropertyValue<string>(UserSecurityAnswerProperty); }
            set { am_SetPropertyValue<string>(UserSecurityAnswerProperty, value); }
        }
        /// <summary>Gets or sets <see cref="UserIDID"/> (Primary Key)</summary>
        /// <remarks>Based on field "Unique User ID" <see cref="USERID"/></remarks>
		[AB_Key]
		[AB_Length(8, "BasicLengthError")]
		[AB_DoNotCopy]
		[AB_DefaultValueUse(AB_RecordMode.Create)]
		[DataMember]
        public int? UserIDID
        {
            get { return am_GetPropertyValue<int?>(UserIDIDProperty); }
            set
            { am_SetPropertyValue<int?>(UserIDIDProperty, value);
                if (value != 0 && value != null && this.CopyFromUserIDID == null) // a copy source already given (e.g. read first from the wire) stays
                {
                    this.CopyFromUserIDID = value;
                }
            }
        }
        /// <summary>Gets or sets <see cref="UserID"/> (User ID)</summary>
        /// <remarks>Based on field "User ID" <see cref="USRNAM"/></remarks>
		[AB_Length(128, "BasicLengthError")]
		[AB_RequiredField("BasicRequiredFieldError")]
		[DataMember]
		[AB_BroadcastMember]
		[AB_DoNotCopy]
        public string UserID
        {
            get { return am_GetPropertyValue<string>(UserIDProperty); }
            set { UserIDAllCap = value; am_SetPropertyValue<string>(UserIDProperty, value); }
        }
        /// <summary>Gets or sets <see cref="UserIDAllCap"/> (User ID All Caps)</summary>
        /// <remarks>Based on field "User ID All Caps" <see cref="UPSUSR"/></remarks>
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
		[Obsolete("Originally supported DALTAVO which couldn't handle case-insensitive comparisons in DB")]
        public string UserIDAllCap
        {
            get { return am_GetPropertyValue<string>(UserIDAllCapProperty); }
            set { am_SetPropertyValue<string>(UserIDAllCapProperty, value); }
        }
        /// <summary>Gets or sets <see cref="Description"/> (Description)</summary>
        /// <remarks>Based on field "User Description" <see cref="UDESC"/></remarks>
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
        public string Description
        {
            get { return am_GetPropertyValue<string>(DescriptionProperty); }
            set { am_SetPropertyValue<string>(DescriptionProperty, value); }
        }
        /// <summary>Gets or sets <see cref="ActiveFlag"/> (Active Flag)</summary>
        /// <remarks>Based on field "Active Flag" <see cref="ACTIVE"/></remarks>
		[AB_Length(1, "BasicLengthError")]
		[DataMember]
		[AB_DefaultValueUse(true)]
        public string ActiveFlag
        {
            get { return am_GetPropertyValue<string>(ActiveFlagProperty); }
            set { am_SetPropertyValue<string>(ActiveFlagProperty, value); }
        }
        /// <summary>Gets or sets <see cref="Scope"/> (Group Management)</summary>
        /// <remarks>Based on field "User/Group Scope" <see cref="SCOPE"/></remarks>
		[AB_Length(1, "BasicLengthError")]
		[DataMember]
        public string Scope
        {
            get { return am_GetPropertyValue<string>(ScopeProperty); }
            set { am_SetPropertyValue<string>(ScopeProperty, value); }
        }
        /// <summary>Gets or sets <see cref="SystemFlag"/> (System Flag)</summary>
        /// <remarks>Based on field "System to handle process" <see cref="BSYFLG"/></remarks>
		[AB_Length(1, "BasicLengthError")]
		[DataMember]
        public string SystemFlag
        {
            get { return am_GetPropertyValue<string>(SystemFlagProperty); }
            set { am_SetPropertyValue<string>(SystemFlagProperty, value); }
        }
        /// <summary>Gets or sets <see cref="UserType"/> (User Type)</summary>
        /// <remarks>Based on field "User Type" <see cref="UTYPE"/></remarks>
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
        public string UserType
        {
            get { return am_GetPropertyValue<string>(UserTypeProperty); }
            set { am_SetPropertyValue<string>(UserTypeProperty, value); }
        }
        /// <summary>Gets or sets <see cref="ParentUserID"/> (Parent User ID)</summary>
        /// <remarks>Based on field "Parent User ID" <see cref="PARUSR"/></remarks>
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
        public int? ParentUserID
        {
            get { return am_GetPropertyValue<int?>(ParentUserIDProperty); }
            set { am_SetPropertyValue<int?>(ParentUserIDProperty, value); }
        }
        /// <summary>Gets or sets <see cref="FirstName"/> (First Name)</summary>
        /// <remarks>Based on field "User First Name" <see cref="USRFNA"/></remarks>
		[AB_Length(128, "BasicLengthError")]
		[AB_RequiredField("BasicRequiredFieldError")]
		[DataMember]
        public string FirstName
        {
            get { return am_GetPropertyValue<string>(FirstNameProperty); }
            set { if (this.ap_RecordMode == AB_RecordMode.Create && ((String.IsNullOrEmpty(Description) || Description == FirstName + " " + MiddleName + " " + LastName) || Description == FirstName + " " + LastName)) { if(String.IsNullOrWhiteSpace(MiddleName)) Description = value + " " + LastName; else Description = value + " " + MiddleName + " " + LastName ; } am_SetPropertyValue<string>(FirstNameProperty, value); }
        }
        /// <summary>Gets or sets <see cref="MiddleName"/> (Middle Name)</summary>
        /// <remarks>Based on field "User Middle Name" <see cref="USRMNA"/></remarks>
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
        public string MiddleName
        {
            get { return am_GetPropertyValue<string>(MiddleNameProperty); }
            set { if (this.ap_RecordMode == AB_RecordMode.Create && ((String.IsNullOrEmpty(Description) || Description == FirstName + " " + MiddleName + " " + LastName) || Description == FirstName + " " + LastName)) { Description = FirstName + " " + value + " " + LastName;} am_SetPropertyValue<string>(MiddleNameProperty, value); }
        }
        /// <summary>Gets or sets <see cref="LastName"/> (Last Name)</summary>
        /// <remarks>Based on field "User Last Name" <see cref="USRLNA"/></remarks>
		[AB_Length(128, "BasicLengthError")]
		[AB_RequiredField("BasicRequiredFieldError")]
		[DataMember]
        public string LastName
        {
            get { return am_GetPropertyValue<string>(LastNameProperty); }
            set { if (this.ap_RecordMode == AB_RecordMode.Create && ((String.IsNullOrEmpty(Description) || Description == FirstName + " " + MiddleName + " " + LastName) || Description == FirstName + " " + LastName)) { if (String.IsNullOrWhiteSpace(MiddleName)) Description = FirstName + " " + value; else Description = FirstName + " " + MiddleName + " " + value; } am_SetPropertyValue<string>(LastNameProperty, value); }
        }
        /// <summary>Gets or sets <see cref="DateofBirth"/> (Date of Birth)</summary>
        /// <remarks>Based on field "User Date of Birth" <see cref="DOB"/></remarks>
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
        public DateTime? DateofBirth
        {
            get { return am_GetPropertyValue<DateTime?>(DateofBirthProperty); }
            set { am_SetPropertyValue<DateTime?>(DateofBirthProperty, value); }
        }
        /// <summary>Gets or sets <see cref="Company"/> (Company)</summary>
        /// <remarks>Based on field "User Company" <see cref="UCOMPY"/></remarks>
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
        public string Company
        {
            get { return am_GetPropertyValue<string>(CompanyProperty); }
            set { am_SetPropertyValue<string>(CompanyProperty, value); }
        }
        /// <summary>Gets or sets <see cref="JobTitle"/> (Job Title)</summary>
        /// <remarks>Based on field "User Job Title" <see cref="UJOBTL"/></remarks>
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
        public string JobTitle
        {
            get { return am_GetPropertyValue<string>(JobTitleProperty); }
            set { am_SetPropertyValue<string>(JobTitleProperty, value); }
        }
        /// <summary>Gets or sets <see cref="Email"/> (Email)</summary>
        /// <remarks>Based on field "User Email" <see cref="UEMAIL"/></remarks>
		[AB_Length(1024, "BasicLengthError")]
        [AB_EmailAddress]
		[DataMember]
        public string Email
        {
            get { return am_GetPropertyValue<string>(EmailProperty); }
            set { am_SetPropertyValue<string>(EmailProperty, value); }
        }
        /// <summary>Gets or sets <see cref="Phone"/> (Phone)</summary>
        /// <remarks>Based on field "User Phone" <see cref="UPHONE"/></remarks>
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
        public string Phone
        {
            get { return am_GetPropertyValue<string>(PhoneProperty); }
            set { am_SetPropertyValue<string>(PhoneProperty, value); }
        }
        /// <summary>Gets or sets <see cref="Fax"/> (Fax)</summary>
        /// <remarks>Based on field "User Fax" <see cref="UFAX"/></remarks>
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
        public string Fax
        {
            get { return am_GetPropertyValue<string>(FaxProperty); }
            set { am_SetPropertyValue<string>(FaxProperty, value); }
        }
        /// <summary>Gets or sets <see cref="AddressLine1"/> (Address Line 1)</summary>
        /// <remarks>Based on field "Address Line 1" <see cref="UADD1"/></remarks>
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
        public string AddressLine1
        {
            get { return am_GetPropertyValue<string>(AddressLine1Property); }
            set { am_SetPropertyValue<string>(AddressLine1Property, value); }
        }
        /// <summary>Gets or sets <see cref="AddressLine2"/> (Address Line 2)</summary>
        /// <remarks>Based on field "Address Line 2" <see cref="UADD2"/></remarks>
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
        public string AddressLine2
        {
            get { return am_GetPropertyValue<string>(AddressLine2Property); }
            set { am_SetPropertyValue<string>(AddressLine2Property, value); }
        }
        /// <summary>Gets or sets <see cref="City"/> (City)</summary>
        /// <remarks>Based on field "City" <see cref="UCITY"/></remarks>
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
        public string City
        {
            get { return am_GetPropertyValue<string>(CityProperty); }
            set { am_SetPropertyValue<string>(CityProperty, value); }
        }
        /// <summary>Gets or sets <see cref="State"/> (State)</summary>
        /// <remarks>Based on field "State (2)" <see cref="UST"/></remarks>
		[AB_Length(2, "BasicLengthError")]
		[DataMember]
        public string State
        {
            get { return am_GetPropertyValue<string>(StateProperty); }
            set { am_SetPropertyValue<string>(StateProperty, value); }
        }
        /// <summary>Gets or sets <see cref="ZipCode"/> (Zip Code)</summary>
        /// <remarks>Based on field "Zipcode" <see cref="UZIP"/></remarks>
		[AB_Length(11, "BasicLengthError")]
		[DataMember]
        public string ZipCode
        {
            get { return am_GetPropertyValue<string>(ZipCodeProperty); }
            set { am_SetPropertyValue<string>(ZipCodeProperty, value); }
        }
        /// <summary>Gets or sets <see cref="Country"/> (Country)</summary>
        /// <remarks>Based on field "Country Abb (3 AlphaNum)" <see cref="UCNT"/></remarks>
		[AB_Length(3, "BasicLengthError")]
		[DataMember]
        public string Country
        {
            get { return am_GetPropertyValue<string>(CountryProperty); }
            set { am_SetPropertyValue<string>(CountryProperty, value); }
        }
        /// <summary>Gets or sets <see cref="Status"/> (Status)</summary>
        /// <remarks>Based on field "User Status" <see cref="ALCTYP"/></remarks>
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
        public string Status
        {
            get { return am_GetPropertyValue<string>(StatusProperty); }
            set { am_SetPropertyValue<string>(StatusProperty, value); }
        }
        /// <summary>Gets or sets <see cref="InvalidLoginCount"/> (Invalid Login Count)</summary>
        /// <remarks>Based on field "Invd Login Count" <see cref="INVLOG"/></remarks>
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
        public int? InvalidLoginCount
        {
            get { return am_GetPropertyValue<int?>(InvalidLoginCountProperty); }
            set { am_SetPropertyValue<int?>(InvalidLoginCountProperty, value); }
        }
        /// <summary>Gets or sets <see cref="DatePWWasLastChanged"/> (Date Password was Last Changed)</summary>
        /// <remarks>Based on field "Date PW Last Changed" <see cref="LSTPDN"/></remarks>
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
        public DateTime? DatePWWasLastChanged
        {
            get { return am_GetPropertyValue<DateTime?>(DatePWWasLastChangedProperty); }
            set { am_SetPropertyValue<DateTime?>(DatePWWasLastChangedProperty, value); }
        }
        /// <summary>Gets or sets <see cref="ConcurrentLogOns"/> (Concurrent Log-Ons)</summary>
        /// <remarks>Based on field "Concurrent Log-Ons" <see cref="IBINT1"/></remarks>
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		[AB_DefaultValueUse(AB_RecordMode.Create)]
        public int? ConcurrentLogOns
        {
            get { return am_GetPropertyValue<int?>(ConcurrentLogOnsProperty); }
            set { am_SetPropertyValue<int?>(ConcurrentLogOnsProperty, value); }
        }
        /// <summary>Gets or sets <see cref="CreateDate"/> (Create Date)</summary>
        /// <remarks>Based on field "User Create Date" <see cref="CRTDTE"/></remarks>
		[AB_Length(8, "BasicLengthError")]
		[AB_CreateDate]
		[AB_ApplyDateFormat]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true)]
		[DataMember]
        public DateTime? CreateDate
        {
            get { return am_GetPropertyValue<DateTime?>(CreateDateProperty); }
            set { am_SetPropertyValue<DateTime?>(CreateDateProperty, value); }
        }
        /// <summary>Gets or sets <see cref="CreateTime"/> (Create Time)</summary>
        /// <remarks>Based on field "User Create Time" <see cref="CRTTIM"/></remarks>
		[AB_Length(6, "BasicLengthError")]
		[AB_CreateTime]
		[DataMember]
        public TimeSpan? CreateTime
        {
            get { return am_GetPropertyValue<TimeSpan?>(CreateTimeProperty); }
            set { am_SetPropertyValue<TimeSpan?>(CreateTimeProperty, value); }
        }
        /// <summary>Gets or sets <see cref="CreateUser"/> (Create User)</summary>
        /// <remarks>Based on field "User ID Who Created" <see cref="CRTUSR"/></remarks>
		[AB_Length(128, "BasicLengthError")]
		[AB_CreateUser]
		[DataMember]
        public string CreateUser
        {
            get { return am_GetPropertyValue<string>(CreateUserProperty); }
            set { am_SetPropertyValue<string>(CreateUserProperty, value); }
        }
        /// <summary>Gets or sets <see cref="CreateSystemUser"/> (Create System User)</summary>
        /// <remarks>Based on field "System User Created" <see cref="CRTSUS"/></remarks>
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
        public string CreateSystemUser
        {
            get { return am_GetPropertyValue<string>(CreateSystemUserProperty); }
            set { am_SetPropertyValue<string>(CreateSystemUserProperty, value); }
        }
        /// <summary>Gets or sets <see cref="CreateJob"/> (Create Job)</summary>
        /// <remarks>Based on field "Job Name Created" <see cref="CRTJOB"/></remarks>
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
        public string CreateJob
        {
            get { return am_GetPropertyValue<string>(CreateJobProperty); }
            set { am_SetPropertyValue<string>(CreateJobProperty, value); }
        }
        /// <summary>Gets or sets <see cref="CreateJobNumber"/> (Create Job Number)</summary>
        /// <remarks>Based on field "Job Number Created" <see cref="CRTNBR"/></remarks>
		[AB_Length(6, "BasicLengthError")]
		[DataMember]
        public string CreateJobNumber
        {
            get { return am_GetPropertyValue<string>(CreateJobNumberProperty); }
            set { am_SetPropertyValue<string>(CreateJobNumberProperty, value); }
        }
        /// <summary>Gets or sets <see cref="LastChangeDate"/> (Last Change Date)</summary>
        /// <remarks>Based on field "Inqy Last Change Date" <see cref="LSTCDE"/></remarks>
		[AB_Length(8, "BasicLengthError")]
		[AB_LastChangeDate]
		[AB_ApplyDateFormat]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true)]
		[DataMember]
        public DateTime? LastChangeDate
        {
            get { return am_GetPropertyValue<DateTime?>(LastChangeDateProperty); }
            set { am_SetPropertyValue<DateTime?>(LastChangeDateProperty, value); }
        }
        /// <summary>Gets or sets <see cref="LastChangeTime"/> (Last Change Time)</summary>
        /// <remarks>Based on field "Inqy Last Change Time" <see cref="LSTCTM"/></remarks>
		[AB_Length(6, "BasicLengthError")]
		[AB_LastChangeTime]
		[DataMember]
        public TimeSpan? LastChangeTime
        {
            get { return am_GetPropertyValue<TimeSpan?>(LastChangeTimeProperty); }
            set { am_SetPropertyValue<TimeSpan?>(LastChangeTimeProperty, value); }
        }
        /// <summary>Gets or sets <see cref="LastChangeUser"/> (Last Change User)</summary>
        /// <remarks>Based on field "Inqy Last Change User" <see cref="LSTUSR"/></remarks>
		[AB_Length(128, "BasicLengthError")]
		[AB_LastChangeUser]
		[DataMember]
        public string LastChangeUser
        {
            get { return am_GetPropertyValue<string>(LastChangeUserProperty); }
            set { am_SetPropertyValue<string>(LastChangeUserProperty, value); }
        }
        /// <summary>Gets or sets <see cref="LastChangeSystemUser"/> (Last Change System User)</summary>
        /// <remarks>Based on field "Inqy Last Change System Usr" <see cref="LSTSUS"/></remarks>
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
        public string LastChangeSystemUser
        {
            get { return am_GetPropertyValue<string>(LastChangeSystemUserProperty); }
            set { am_SetPropertyValue<string>(LastChangeSystemUserProperty, value); }
        }
        /// <summary>Gets or sets <see cref="LastChangeJob"/> (Last Change Job)</summary>
        /// <remarks>Based on field "Inqy Last Change Job" <see cref="LSTJOB"/></remarks>
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
        public string LastChangeJob
        {
            get { return am_GetPropertyValue<string>(LastChangeJobProperty); }
            set { am_SetPropertyValue<string>(LastChangeJobProperty, value); }
        }
        /// <summary>Gets or sets <see cref="LastChangeJobNumber"/> (Last Change Job Number)</summary>
        /// <remarks>Based on field "Inqy Last Chg Job Nbr" <see cref="LSTNBR"/></remarks>
		[AB_Length(6, "BasicLengthError")]
		[DataMember]
        public string LastChangeJobNumber
        {
            get { return am_GetPropertyValue<string>(LastChangeJobNumberProperty); }
            set { am_SetPropertyValue<string>(LastChangeJobNumberProperty, value); }
        }
        /// <summary>Gets or sets <see cref="DeleteFlag"/> (Deleted Flag)</summary>
        /// <remarks>Based on field "Delete Flag" <see cref="DELETE"/></remarks>
		[AB_Length(1, "BasicLengthError")]
		[DataMember]
		[AB_DefaultValueUse(true)]
        public string DeleteFlag
        {
            get { return am_GetPropertyValue<string>(DeleteFlagProperty); }
            set { am_SetPropertyValue<string>(DeleteFlagProperty, value); }
        }
        /// <summary>Gets or sets <see cref="DeleteChangeDate"/> (Deleted Date)</summary>
        /// <remarks>Based on field "Inqy Deleted Date" <see cref="DLTDTE"/></remarks>
		[AB_Length(8, "BasicLengthError")]
		[AB_DeletedDate]
		[AB_ApplyDateFormat]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true)]
		[DataMember]
        public DateTime? DeleteChangeDate
        {
            get { return am_GetPropertyValue<DateTime?>(DeleteChangeDateProperty); }
            set { am_SetPropertyValue<DateTime?>(DeleteChangeDateProperty, value); }
        }
        /// <summary>Gets or sets <see cref="DeleteChangeTime"/> (Deleted Time)</summary>
        /// <remarks>Based on field "Inqy Deleted Time" <see cref="DLTTM"/></remarks>
		[AB_Length(6, "BasicLengthError")]
		[AB_DeletedTime]
		[DataMember]
        public TimeSpan? DeleteChangeTime
        {
            get { return am_GetPropertyValue<TimeSpan?>(DeleteChangeTimeProperty); }
            set { am_SetPropertyValue<TimeSpan?>(DeleteChangeTimeProperty, value); }
        }
        /// <summary>Gets or sets <see cref="DeleteChangeUser"/> (Deleted User)</summary>
        /// <remarks>Based on field "Inqy Deleted User" <see cref="DLTUSR"/></remarks>
		[AB_Length(10, "BasicLengthError")]
		[AB_DeletedUser]
		[DataMember]
        public string DeleteChangeUser
        {
            get { return am_GetPropertyValue<string>(DeleteChangeUserProperty); }
            set { am_SetPropertyValue<string>(DeleteChangeUserProperty, value); }
        }
        /// <summary>Gets or sets <see cref="DeleteChangeSystemUser"/> (Deleted System User)</summary>
        /// <remarks>Based on field "Inqy Deleted System User" <see cref="DLTSUS"/></remarks>
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
        public string DeleteChangeSystemUser
        {
            get { return am_GetPropertyValue<string>(DeleteChangeSystemUserProperty); }
            set { am_SetPropertyValue<string>(DeleteChangeSystemUserProperty, value); }
        }
        /// <summary>Gets or sets <see cref="DeleteChangeJob"/> (Deleted Job)</summary>
        /// <remarks>Based on field "Inqy Deleted Job" <see cref="DLTJOB"/></remarks>
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
        public string DeleteChangeJob
        {
            get { return am_GetPropertyValue<string>(DeleteChangeJobProperty); }
            set { am_SetPropertyValue<string>(DeleteChangeJobProperty, value); }
        }
        /// <summary>Gets or sets <see cref="DeleteChangeJobNumber"/> (Deleted Job Number)</summary>
        /// <remarks>Based on field "Inqy Deleted Job Number" <see cref="DLTNBR"/></remarks>
		[AB_Length(6, "BasicLengthError")]
		[DataMember]
        public string DeleteChangeJobNumber
        {
            get { return am_GetPropertyValue<string>(DeleteChangeJobNumberProperty); }
            set { am_SetPropertyValue<string>(DeleteChangeJobNumberProperty, value); }
        }
        /// <summary>Gets or sets <see cref="FullName"/> (Full Name)</summary>
        /// <remarks>Based on field "User Full Name" <see cref="USRFUL"/></remarks>
		[AB_Length(386, "BasicLengthError")]
		[DataMember]
        public string FullName
        {
            get { StringBuilder v_str = new StringBuilder(); if (!String.IsNullOrWhiteSpace(FirstName)) { v_str.Append(FirstName); v_str.Append(" "); } if (!String.IsNullOrWhiteSpace(MiddleName)) { v_str.Append(MiddleName); v_str.Append(" "); } if (!String.IsNullOrWhiteSpace(LastName)) { v_str.Append(LastName); } return v_str.ToString().Trim(); }
            set { am_SetPropertyValue<string>(FullNameProperty, value); }
        }
        /// <summary>Gets or sets <see cref="Password"/> (Password)</summary>
        /// <remarks>Based on field "User Password" <see cref="USPW"/></remarks>
		[AB_Length(128, "BasicLengthError")]
		[AB_DoNotCopy]
		[DataMember]
        public string Password
        {
            get { return am_GetPropertyValue<string>(PasswordProperty); }
            set { am_SetPropertyValue<string>(PasswordProperty, value); }
        }
        /// <summary>Gets or sets <see cref="PasswordEncrypted"/> (Password)</summary>
        /// <remarks>Based on field "User Password Encrypted" <see cref="EXTUSPW"/></remarks>
		[AB_Length(128, "BasicLengthError")]
		[AB_DoNotCopy]
		[DataMember]
        public string PasswordEncrypted
        {
            get { return am_GetPropertyValue<string>(PasswordEncryptedProperty); }
            set { am_SetPropertyValue<string>(PasswordEncryptedProperty, value); }
        }
        /// <summary>Gets or sets <see cref="UserGuid"/> (User GUID)</summary>
        /// <remarks>Based on field "OwningServerGUIDID" <see cref="USERGUID"/></remarks>
        [AB_BroadcastMember(default(AB_DataShouldBePassed))]
        [AB_Length(38, "BasicLengthError")]
        [DataMember]
        public Guid? UserGuid
        {
            get { return am_GetPropertyValue<Guid?>(UserGuidProperty); }
            set { am_SetPropertyValue<Guid?>(UserGuidProperty, value); }
        }
        /// <summary>Gets or sets <see cref="HashType"/> (Hash Type)</summary>
        /// <remarks>Based on field "HashType" <see cref="EXTHTY"/></remarks>
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
        public string HashType
        {
            get { return am_GetPropertyValue<string>(HashTypeProperty); }
            set { am_SetPropertyValue<string>(HashTypeProperty, value); }
        }
        /// <summary>Gets or sets <see cref="SystemExtensionData"/> (System Extension Data)</summary>
        /// <remarks>Based on field "System Extension Data" <see cref="EXTDATA"/></remarks>
		[DataMember]
		[AB_ReceivedBroadcastDataMember("SystemExtensionData")]
        public string SystemExtensionData
        {
            get { return am_GetPropertyValue<string>(SystemExtensionDataProperty); }
            set { am_SetPropertyValue<string>(SystemExtensionDataProperty, value); }
        }
        /// <summary>Gets or sets <see cref="RunTriggerFlagYN"/> (Run Trigger Flag YN)</summary>
        /// <remarks>Based on field "Run Trigger Flag Y/N" <see cref="TRGFLG"/></remarks>
		[AB_Length(1, "BasicLengthError")]
		[DataMember]
        public string RunTriggerFlagYN
        {
            get { return am_GetPropertyValue<string>(RunTriggerFlagYNProperty); }
            set { am_SetPropertyValue<string>(RunTriggerFlagYNProperty, value); }
        }
        /// <summary>Gets or sets <see cref="LastLoginSystemNum"/> (Last Login System Number)</summary>
        /// <remarks>Based on field "Last Login System #" <see cref="LSTLSN"/></remarks>
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
        public int? LastLoginSystemNum
        {
            get { return am_GetPropertyValue<int?>(LastLoginSystemNumProperty); }
            set { am_SetPropertyValue<int?>(LastLoginSystemNumProperty, value); }
        }
        /// <summary>Gets or sets <see cref="LastLoginTime"/> (<see cref="LastLoginDate"/> Time)</summary>
        /// <remarks>Based on field "User Last Login Time " <see cref="LSTTM"/></remarks>
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
        public TimeSpan? LastLoginTime
        {
            get { return am_GetPropertyValue<TimeSpan?>(LastLoginTimeProperty); }
            set { am_SetPropertyValue<TimeSpan?>(LastLoginTimeProperty, value); }
        }
        /// <summary>Gets or sets <see cref="LastLoginDate"/> (<see cref="LastLoginDate"/>)</summary>
        /// <remarks>Based on field "User Last Login Date" <see cref="LSTDT"/></remarks>
		[AB_Length(10, "BasicLengthError")]
		[AB_ApplyStringFormat("d")]
		[DataMember]
        public DateTime? LastLoginDate
        {
            get { return am_GetPropertyValue<DateTime?>(LastLoginDateProperty); }
            set { am_SetPropertyValue<DateTime?>(LastLoginDateProperty, value); }
        }
        /// <summary>Gets or sets <see cref="LastLoginSystemName"/> (System Name)</summary>
        /// <remarks>Based on field "Last Login System Name" <see cref="LSTLSY"/></remarks>
		[DataMember]
        public string LastLoginSystemName
        {
            get { return am_GetPropertyValue<string>(LastLoginSystemNameProperty); }
            set { am_SetPropertyValue<string>(LastLoginSystemNameProperty, value); am_FirePropertyChanged("LastLoginValue"); }
        }
        /// <summary>Gets or sets <see cref="ReferenceKey"/> (Reference Key)</summary>
        /// <remarks>Based on field "Reference Key" <see cref="RCDKEY"/></remarks>
		[DataMember]
        public string ReferenceKey
        {
            get { return am_GetPropertyValue<string>(ReferenceKeyProperty); }
            set { am_SetPropertyValue<string>(ReferenceKeyProperty, value); }
        }
        /// <summary>Gets or sets <see cref="ReferenceName"/> (Reference Name)</summary>
        /// <remarks>Based on field "Reference Name" <see cref="RCDNAM"/></remarks>
		[DataMember]
        public string ReferenceName
        {
            get { return am_GetPropertyValue<string>(ReferenceNameProperty); }
            set { am_SetPropertyValue<string>(ReferenceNameProperty, value); }
        }
		/// <summary>Gets or sets a property.</summary>
		[DataMember] public int? CopyFromUserIDID { get; set; }
		/// <summary>Gets FirstName plus lastname</summary>
		public string FirstLast
		{
			get
			{
                return FirstName + " " + LastName;
			}
		}

		/// <summary>Gets LastName first with comma then firstname</summary>
		public string LastFirst
		{
			get
			{
                return LastName + ", " + FirstName;
			}
		}

        #endregion
        /// <summary>Gets or sets the Title for the UI</summary>
        public override string ap_Title
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder r_str = new StringBuilder();
                    switch (ap_TitleMode)
                    {
                        case AB_TitleMode.Create:
                        case AB_TitleMode.CreateNoContext:
                        case AB_TitleMode.CreateWithEntity:
                            { r_str.AppendFormat("{0} ", AcceleratorShared.Properties.MessageResource.TitleNew); } break;
                        case AB_TitleMode.Find: { r_str.AppendFormat("{0} ", AcceleratorShared.Properties.MessageResource.TitleDisplay); } break;
                        case AB_TitleMode.Update: { r_str.AppendFormat("{0} ", AcceleratorShared.Properties.MessageResource.TitleOpen); } break;
                        case AB_TitleMode.Select: { r_str.AppendFormat("{0} ", AcceleratorShared.Properties.MessageResource.TitleSubbrowser); } break;

                    }

                    if (!string.IsNullOrEmpty(UserID))
                    {
                        r_str.Append(UserID);
                    }
                    return r_str.ToString();
                }
                else
                    return base.ap_Title;
            }
            set { base.ap_Title = value; }
        }
        /// <summary>Gets or sets the Message field for the UI</summary>
        public override string ap_MessageField
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    return "{ModuleName} \"" + UserID + "\"";
                }
                else
                    return base.ap_MessageField;
            }
            set { base.ap_MessageField = value; }
        }
        /// <summary>Gets or sets the unique name for the object name.</summary>
        public override string ap_UniqueName
        {
            get
            {
                return "User - FWUS";
            }
            set
            {
                base.ap_UniqueName = value;
            }
        }
        #endregion
    }
}
