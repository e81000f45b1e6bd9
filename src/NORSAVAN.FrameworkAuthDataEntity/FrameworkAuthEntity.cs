/*
 * Defines a serializable record for one access-rights row, holding group, level, parent and object
 * or command identifiers, include/exclude, scope and system flags, and create, change and delete
 * audit stamps. No property has a backing field of its own: each value is read and written through
 * the base class's property store, keyed by a static AB_PropertyMetadata field. The static
 * constructor first creates every metadata field with a name, a shared description resource string
 * and a default, and then gathers the type's property info into one shared entity-info object.
 * Attributes on each property give its serialization, maximum length, key and audit roles. The
 * title, message-field and unique-name overrides build display text on each read until a caller
 * stores a non-empty value.
 */
#region USINGS
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using System;
using OBMERA.Core.NORSAVAN.Base;

#endregion



namespace NORSAVAN.FrameworkAuthDataEntity
{
    /// <summary>
    /// With DataContractSerializer only members marked DataMember are written, and every public
    /// value property below carries that attribute, so all of them travel with the record.
    /// </summary>
    [DataContract]
    public class FrameworkAuthEntity : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Assigned once, through the out parameter of am_GetPropertyInfo in RG_DoStaticInit, and
        /// shared by every instance through ap_EntityInfo.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;

        /// <summary>
        /// Authorization ID Property Definition
        /// </summary>
        public static AB_PropertyMetadata<int?> AuthorizationIDProperty;
        /// <summary>
        /// Group ID Property Definition
        /// </summary>
        public static AB_PropertyMetadata<int?> GroupIDProperty;
        /// <summary>
        /// Level Property Definition
        /// </summary>
        public static AB_PropertyMetadata<int?> LevelProperty;
        /// <summary>
        /// Parent Authorization ID Property Definition
        /// </summary>
        public static AB_PropertyMetadata<int?> ParentAuthorizationIDProperty;
        /// <summary>
        /// Object Type Property Definition
        /// </summary>
        public static AB_PropertyMetadata<string> ObjectTypeProperty;
        /// <summary>
        /// Framework Object Key Property Definition
        /// </summary>
        public static AB_PropertyMetadata<string> FrameworkObjectKeyProperty;
        /// <summary>
        /// Include Exclude Property Definition
        /// </summary>
        public static AB_PropertyMetadata<string> IncludeExcludeProperty;
        /// <summary>
        /// Scope Property Definition
        /// </summary>
        public static AB_PropertyMetadata<string> ScopeProperty;
        /// <summary>
        /// System Flag Property Definition
        /// </summary>
        public static AB_PropertyMetadata<string> SystemFlagProperty;

        /// <summary>
        /// The audit metadata fields follow one pattern for create, last change and delete: the
        /// date part is a DateTime?, the time part a TimeSpan?, and user, system user, job and job
        /// number are strings.
        /// </summary>
        public static AB_PropertyMetadata<DateTime?> CreateDateProperty;

        public static AB_PropertyMetadata<TimeSpan?> CreateTimeProperty;

        public static AB_PropertyMetadata<string> CreateUserProperty;

        public static AB_PropertyMetadata<string> CreateSystemUserProperty;

        public static AB_PropertyMetadata<string> CreateJobProperty;

        public static AB_PropertyMetadata<string> CreateJobNumberProperty;

        public static AB_PropertyMetadata<DateTime?> LastChangeDateProperty;

        public static AB_PropertyMetadata<TimeSpan?> LastChangeTimeProperty;

        public static AB_PropertyMetadata<string> LastChangeUserProperty;

        public static AB_PropertyMetadata<string> LastChangeSystemUserProperty;

        public static AB_PropertyMetadata<string> LastChangeJobProperty;

        public static AB_PropertyMetadata<string> LastChangeJobNumberProperty;

        /// <summary>
        /// Unlike the other string metadata fields, this one is created with a non-null default,
        /// "A", in the static constructor.
        /// </summary>
        public static AB_PropertyMetadata<string> DeleteFlagProperty;

        public static AB_PropertyMetadata<DateTime?> DeleteChangeDateProperty;

        public static AB_PropertyMetadata<TimeSpan?> DeleteChangeTimeProperty;

        public static AB_PropertyMetadata<string> DeleteChangeUserProperty;

        public static AB_PropertyMetadata<string> DeleteChangeSystemUserProperty;

        public static AB_PropertyMetadata<string> DeleteChangeJobProperty;

        public static AB_PropertyMetadata<string> DeleteChangeJobNumberProperty;
        /// <summary>
        /// Command Name Property Definition
        /// </summary>
        public static AB_PropertyMetadata<string> CommandNameProperty;

        /// <summary>
        /// Declared without a summary comment, unlike CommandNameProperty, but created and used in
        /// the same way as every other metadata field.
        /// </summary>
        public static AB_PropertyMetadata<string> CommandDescriptionProperty;

        /// <summary>
        /// Returns the static info built in RG_DoStaticInit, so every instance reports the same
        /// object and none builds its own.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        { 
            // Before the static constructor has finished this would be null, but the runtime
            // completes the static constructor before any instance member can be reached.
            get { return _EntityInfo; }
        }

        /// <summary>
        /// Runs once, before the first use of the type, and must assign every metadata field before
        /// the property accessors below are called, since each accessor passes its field to the
        /// base class.
        /// </summary>
        static FrameworkAuthEntity()
        {
            // The arguments are the property name, which matches the C# property name, its
            // description from the shared resource class, and its default. AuthorizationID is the
            // only numeric property whose default is 0 instead of null.
            AuthorizationIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("AuthorizationID", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.AUTHORIZATIONID, 0);
            GroupIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("GroupID", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.GROUPID, null);
            LevelProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("Level", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LEVEL, null);
            ParentAuthorizationIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ParentAuthorizationID", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PARENTAUTHORIZATIONID, null);
            ObjectTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ObjectType", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.OBJECTTYPE, null);
            FrameworkObjectKeyProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("FrameworkObjectKey", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FRAMEWORKOBJECTKEY, null);
            IncludeExcludeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("IncludeExclude", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.INCLUDEEXCLUDE, null);
            ScopeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Scope", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SCOPE, null);
            SystemFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SystemFlag", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMFLAG, null);
            CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>("CreateDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, null);
            CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<TimeSpan?>("CreateTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, null);
            CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);
            CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null);
            CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null);
            CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);
            LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>("LastChangeDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, null);
            LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<TimeSpan?>("LastChangeTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, null);
            LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
            LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER, null);
            LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB, null);
            LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, null);
            // DeleteFlag's default is "A"; its property carries AB_DefaultValueUse(true), while
            // AuthorizationID's default of 0 is tied to AB_RecordMode.New.
            DeleteFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DeleteFlag", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEFLAG, "A");
            DeleteChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>("DeleteChangeDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETECHANGEDATE, null);
            DeleteChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<TimeSpan?>("DeleteChangeTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETECHANGETIME, null);
            DeleteChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DeleteChangeUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETECHANGEUSER, null);
            DeleteChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DeleteChangeSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETECHANGESYSTEMUSER, null);
            DeleteChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DeleteChangeJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETECHANGEJOB, null);
            DeleteChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DeleteChangeJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETECHANGEJOBNUMBER, null);
            CommandNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CommandName", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMMANDNAME, null);
            CommandDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CommandDescription", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMMANDDESCRIPTION, null);
            // Called last, so every metadata field above is already assigned when the type's
            // property info is gathered into _EntityInfo.
            RG_DoStaticInit();
        }

        /// <summary>
        /// Stores nothing itself; an instance's values start as whatever the base class's property
        /// store yields for each metadata field.
        /// </summary>
        public FrameworkAuthEntity()
        {
        }

        /// <summary>
        /// Passes the entity type together with two message resource types and two description
        /// resource types, this assembly's and the shared ones, and receives the built entity info
        /// through the out parameter.
        /// </summary>
        static private void RG_DoStaticInit()
        {
            #region Contructor - Metadata Loading Stage
            // METADATA LOADING / STATIC CONTRUCTORS

            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(FrameworkAuthEntity), typeof(NORSAVAN.FrameworkAuthDataEntity.Properties.MessageResource), typeof(NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(NORSAVAN.FrameworkAuthDataEntity.Properties.DescriptionResource), typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);

            #endregion // End - Metadata Loading Stage
        }

        #region Custom Properties
        /// <summary>
        /// Authorization ID
        /// </summary>
        [AB_Key(ap_IsAutoGenerated=true)][DataMember][AB_DoNotCopy][AB_RequiredField("BasicRequiredFieldError")][AB_Length(10, "BasicLengthError")][AB_DefaultValueUse(AB_RecordMode.New)]
        public int? AuthorizationID
        {
            get { return am_GetPropertyValue<int?>(AuthorizationIDProperty); }
            // Like every setter here, writes through the base class keyed by the metadata field
            // instead of a local field, so the value lives only in the base class's store.
            set { am_SetPropertyValue<int?>(AuthorizationIDProperty, value); }
        }

        /// <summary>
        /// Group ID
        /// </summary>
        [DataMember][AB_Length(10, "BasicLengthError")]
        public int? GroupID
        {
            // Nullable, so a record may carry no group; the length attribute caps it at 10, the
            // same as the other integer fields.
            get { return am_GetPropertyValue<int?>(GroupIDProperty); }
            set { am_SetPropertyValue<int?>(GroupIDProperty, value); }
        }

        /// <summary>
        /// Level
        /// </summary>
        [DataMember][AB_Length(10, "BasicLengthError")]
        public int? Level
        {
            // Read and written exactly like GroupID; only the metadata field and description
            // resource differ.
            get { return am_GetPropertyValue<int?>(LevelProperty); }
            set { am_SetPropertyValue<int?>(LevelProperty, value); }
        }

        /// <summary>
        /// Parent Authorization ID
        /// </summary>
        [DataMember][AB_Length(10, "BasicLengthError")]
        public int? ParentAuthorizationID
        {
            // Holds the AuthorizationID of another record of this type; nothing in this class
            // checks that such a record exists.
            get { return am_GetPropertyValue<int?>(ParentAuthorizationIDProperty); }
            set { am_SetPropertyValue<int?>(ParentAuthorizationIDProperty, value); }
        }

        /// <summary>
        /// Object Type
        /// </summary>
        [DataMember][AB_Length(60, "BasicLengthError")]
        public string ObjectType
        {
            // Limited to 60 characters, the same cap as CommandName and CommandDescription.
            get { return am_GetPropertyValue<string>(ObjectTypeProperty); }
            set { am_SetPropertyValue<string>(ObjectTypeProperty, value); }
        }

        /// <summary>
        /// Framework Object Key
        /// </summary>
        [DataMember][AB_Length(20, "BasicLengthError")]
        public string FrameworkObjectKey
        {
            // Limited to 20 characters; it is also the text that ap_Title appends after the mode
            // word when it is not blank.
            get { return am_GetPropertyValue<string>(FrameworkObjectKeyProperty); }
            set { am_SetPropertyValue<string>(FrameworkObjectKeyProperty, value); }
        }

        /// <summary>
        /// Include Exclude
        /// </summary>
        [DataMember][AB_Length(7, "BasicLengthError")]
        public string IncludeExclude
        {
            // Capped at 7 characters by its length attribute.
            get { return am_GetPropertyValue<string>(IncludeExcludeProperty); }
            set { am_SetPropertyValue<string>(IncludeExcludeProperty, value); }
        }

        /// <summary>
        /// Scope
        /// </summary>
        [DataMember][AB_Length(1, "BasicLengthError")]
        public string Scope
        {
            // A single-character field, like SystemFlag and DeleteFlag.
            get { return am_GetPropertyValue<string>(ScopeProperty); }
            set { am_SetPropertyValue<string>(ScopeProperty, value); }
        }

        /// <summary>
        /// System Flag
        /// </summary>
        [DataMember][AB_Length(1, "BasicLengthError")]
        public string SystemFlag
        {
            // Also one character long, with a null default from the static constructor.
            get { return am_GetPropertyValue<string>(SystemFlagProperty); }
            set { am_SetPropertyValue<string>(SystemFlagProperty, value); }
        }

        /// <summary>
        /// Tagged as the create date for the framework, and shown in short date form ("{0:d}") both
        /// when displayed and in edit mode.
        /// </summary>
        [DataMember][AB_Length(10, "BasicLengthError")][AB_CreateDate][AB_ApplyDateFormat][DataType(DataType.Date)][DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:d}")]
        public DateTime? CreateDate
        {
            get { return am_GetPropertyValue<DateTime?>(CreateDateProperty); }
            set { am_SetPropertyValue<DateTime?>(CreateDateProperty, value); }
        }

        /// <summary>
        /// Tagged as the create time; it holds a TimeSpan, not a full timestamp, so the date half
        /// of the stamp stays in CreateDate.
        /// </summary>
        [DataMember][AB_Length(10, "BasicLengthError")][AB_CreateTime]
        public TimeSpan? CreateTime
        {
            get { return am_GetPropertyValue<TimeSpan?>(CreateTimeProperty); }
            set { am_SetPropertyValue<TimeSpan?>(CreateTimeProperty, value); }
        }

        /// <summary>
        /// Tagged as the create user and allowed 128 characters, the same as LastChangeUser, while
        /// DeleteChangeUser allows 10.
        /// </summary>
        [DataMember][AB_Length(128, "BasicLengthError")][AB_CreateUser]
        public string CreateUser
        {
            get { return am_GetPropertyValue<string>(CreateUserProperty); }
            set { am_SetPropertyValue<string>(CreateUserProperty, value); }
        }

        /// <summary>
        /// Carries no audit-role attribute, unlike CreateUser, and is limited to 10 characters.
        /// </summary>
        [DataMember][AB_Length(10, "BasicLengthError")]
        public string CreateSystemUser
        {
            get { return am_GetPropertyValue<string>(CreateSystemUserProperty); }
            set { am_SetPropertyValue<string>(CreateSystemUserProperty, value); }
        }

        /// <summary>
        /// No audit-role attribute either; capped at 10 characters.
        /// </summary>
        [DataMember][AB_Length(10, "BasicLengthError")]
        public string CreateJob
        {
            get { return am_GetPropertyValue<string>(CreateJobProperty); }
            set { am_SetPropertyValue<string>(CreateJobProperty, value); }
        }

        /// <summary>
        /// The job number fields are the shortest audit strings, at most 6 characters.
        /// </summary>
        [DataMember][AB_Length(6, "BasicLengthError")]
        public string CreateJobNumber
        {
            get { return am_GetPropertyValue<string>(CreateJobNumberProperty); }
            set { am_SetPropertyValue<string>(CreateJobNumberProperty, value); }
        }

        /// <summary>
        /// Tagged as the last-change date and formatted as a short date, in the same way as
        /// CreateDate.
        /// </summary>
        [DataMember][AB_Length(10, "BasicLengthError")][AB_LastChangeDate][AB_ApplyDateFormat][DataType(DataType.Date)][DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:d}")]
        public DateTime? LastChangeDate
        {
            get { return am_GetPropertyValue<DateTime?>(LastChangeDateProperty); }
            set { am_SetPropertyValue<DateTime?>(LastChangeDateProperty, value); }
        }

        /// <summary>
        /// Tagged as the last-change time, paired with LastChangeDate.
        /// </summary>
        [DataMember][AB_Length(10, "BasicLengthError")][AB_LastChangeTime]
        public TimeSpan? LastChangeTime
        {
            get { return am_GetPropertyValue<TimeSpan?>(LastChangeTimeProperty); }
            set { am_SetPropertyValue<TimeSpan?>(LastChangeTimeProperty, value); }
        }

        /// <summary>
        /// Tagged as the last-change user, with the same 128-character cap as CreateUser.
        /// </summary>
        [DataMember][AB_Length(128, "BasicLengthError")][AB_LastChangeUser]
        public string LastChangeUser
        {
            get { return am_GetPropertyValue<string>(LastChangeUserProperty); }
            set { am_SetPropertyValue<string>(LastChangeUserProperty, value); }
        }

        /// <summary>
        /// Plain 10-character audit string with no role attribute.
        /// </summary>
        [DataMember][AB_Length(10, "BasicLengthError")]
        public string LastChangeSystemUser
        {
            get { return am_GetPropertyValue<string>(LastChangeSystemUserProperty); }
            set { am_SetPropertyValue<string>(LastChangeSystemUserProperty, value); }
        }

        /// <summary>
        /// Same 10-character cap and no role attribute as CreateJob.
        /// </summary>
        [DataMember][AB_Length(10, "BasicLengthError")]
        public string LastChangeJob
        {
            get { return am_GetPropertyValue<string>(LastChangeJobProperty); }
            set { am_SetPropertyValue<string>(LastChangeJobProperty, value); }
        }

        /// <summary>
        /// Six characters at most, matching the other job number fields.
        /// </summary>
        [DataMember][AB_Length(6, "BasicLengthError")]
        public string LastChangeJobNumber
        {
            get { return am_GetPropertyValue<string>(LastChangeJobNumberProperty); }
            set { am_SetPropertyValue<string>(LastChangeJobNumberProperty, value); }
        }

        /// <summary>
        /// The only property whose AB_DefaultValueUse takes true instead of a record mode, paired
        /// with the "A" default set in the static constructor.
        /// </summary>
        [DataMember][AB_Length(1, "BasicLengthError")][AB_DefaultValueUse(true)]
        public string DeleteFlag
        {
            get { return am_GetPropertyValue<string>(DeleteFlagProperty); }
            set { am_SetPropertyValue<string>(DeleteFlagProperty, value); }
        }

        /// <summary>
        /// Tagged as the deleted date and formatted as a short date, like the other date stamps.
        /// </summary>
        [DataMember][AB_Length(10, "BasicLengthError")][AB_DeletedDate][AB_ApplyDateFormat][DataType(DataType.Date)][DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:d}")]
        public DateTime? DeleteChangeDate
        {
            get { return am_GetPropertyValue<DateTime?>(DeleteChangeDateProperty); }
            set { am_SetPropertyValue<DateTime?>(DeleteChangeDateProperty, value); }
        }

        /// <summary>
        /// Tagged as the deleted time, paired with DeleteChangeDate.
        /// </summary>
        [DataMember][AB_Length(10, "BasicLengthError")][AB_DeletedTime]
        public TimeSpan? DeleteChangeTime
        {
            get { return am_GetPropertyValue<TimeSpan?>(DeleteChangeTimeProperty); }
            set { am_SetPropertyValue<TimeSpan?>(DeleteChangeTimeProperty, value); }
        }

        /// <summary>
        /// Tagged as the deleted user but capped at 10 characters, not the 128 that CreateUser and
        /// LastChangeUser allow.
        /// </summary>
        [DataMember][AB_Length(10, "BasicLengthError")][AB_DeletedUser]
        public string DeleteChangeUser
        {
            get { return am_GetPropertyValue<string>(DeleteChangeUserProperty); }
            set { am_SetPropertyValue<string>(DeleteChangeUserProperty, value); }
        }

        /// <summary>
        /// Plain 10-character audit string with no role attribute.
        /// </summary>
        [DataMember][AB_Length(10, "BasicLengthError")]
        public string DeleteChangeSystemUser
        {
            get { return am_GetPropertyValue<string>(DeleteChangeSystemUserProperty); }
            set { am_SetPropertyValue<string>(DeleteChangeSystemUserProperty, value); }
        }

        /// <summary>
        /// Capped at 10 characters, like the other job fields.
        /// </summary>
        [DataMember][AB_Length(10, "BasicLengthError")]
        public string DeleteChangeJob
        {
            get { return am_GetPropertyValue<string>(DeleteChangeJobProperty); }
            set { am_SetPropertyValue<string>(DeleteChangeJobProperty, value); }
        }

        /// <summary>
        /// Six characters at most, matching the create and last-change job numbers.
        /// </summary>
        [DataMember][AB_Length(6, "BasicLengthError")]
        public string DeleteChangeJobNumber
        {
            get { return am_GetPropertyValue<string>(DeleteChangeJobNumberProperty); }
            set { am_SetPropertyValue<string>(DeleteChangeJobNumberProperty, value); }
        }
        /// <summary>
        /// Command Name
        /// </summary>
        [DataMember][AB_Length(60, "BasicLengthError")]
        public string CommandName
        {
            // Limited to 60 characters, like CommandDescription.
            get { return am_GetPropertyValue<string>(CommandNameProperty); }
            set { am_SetPropertyValue<string>(CommandNameProperty, value); }
        }

        [DataMember][AB_Length(60, "BasicLengthError")]
        public string CommandDescription
        {
            // The last custom property; like the others it is a nullable reference with a null
            // default.
            get { return am_GetPropertyValue<string>(CommandDescriptionProperty); }
            set { am_SetPropertyValue<string>(CommandDescriptionProperty, value); }
        }
        #endregion // End Properties

        #region Entity Base Method Overrides
        /// <summary>
        /// Built when requested if not set, from the title mode and the framework object key.
        /// </summary>
        public override string ap_Title
        {
            // The built text is never stored, so it is rebuilt on every read and follows later
            // changes to the title mode or FrameworkObjectKey.
            get
            {
                // A non-empty title stored through the setter always wins; an empty string counts
                // as unset, so setting "" brings the built title back.
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder sb = new StringBuilder();
                    // Picks the leading word from the shared message resources according to the
                    // current title mode.
                    switch (ap_TitleMode)
                    {
                        // The three create-like modes share TitleNew, so a copied record is titled
                        // the same way as a new one.
                        case AB_TitleMode.BrowseCreate:
                        case AB_TitleMode.Copy:
                        case AB_TitleMode.LookupCreate:
                            sb.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleNew);
                            break;
                        case AB_TitleMode.Display:
                            sb.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleDisplay);
                            break;
                        // Edit mode uses TitleOpen, the same text the default branch uses for any
                        // other mode.
                        case AB_TitleMode.Edit:
                            sb.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                            break;
                        case AB_TitleMode.Subbrowser:
                            sb.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
                            break;
                        default:
                            sb.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                            break;
                    }
                    // Appended with a leading space only when the key has visible characters; for
                    // Edit mode and key "K1" the result is TitleOpen + " K1", while a null or
                    // blank key leaves just TitleOpen.
                    if (!string.IsNullOrWhiteSpace(FrameworkObjectKey))
                    {
                        sb.AppendFormat(" {0}", FrameworkObjectKey);
                    }
                    return sb.ToString();
                }
                else
                    return base.ap_Title;
            }
            set
            {
                // Stores the value in the base class; after this, reads return it unchanged until
                // it is set to null or empty.
                base.ap_Title = value;
            }
        }
        /// <summary>
        /// Built when requested if not set. Typically used in required/missing field messages. Often Entity's Title.
        /// </summary>
        public override string ap_MessageField
        {
            get
            {
                // As with the title, an empty stored value counts as unset.
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    // Wraps the current title in double quotes, so a title of Open K1 gives "Open
                    // K1"; since ap_Title is rebuilt on each read, this changes with it.
                    return "\"" + ap_Title + "\"";
                }
                else
                    return base.ap_MessageField;
            }
            set
            {
                base.ap_MessageField = value;
            }
        }
        /// <summary>
        /// A unique identifier for the entity. Built when requested if not set.
        /// </summary>
        public override string ap_UniqueName
        {
            get
            {
                // Falls back to a fixed name only while no non-empty name has been stored.
                if (string.IsNullOrEmpty(base.ap_UniqueName))
                {
                    // A constant, so every instance without a stored name reports the same unique
                    // name, not one per record.
                    return "Framework Auth - dbo.FWFA";
                }
                else
                    return base.ap_UniqueName;
            }
            set
            {
                // Writes through to the base; a non-empty value replaces the fixed fallback for
                // this instance only.
                base.ap_UniqueName = value;
            }
        }
        #endregion // End Entity Base Overrides
    }
}
