/*
 * Describes one initialization-setting record as a serializable entity built on
 * AB_BusinessObjectEntityBase. Every field comes as a pair. A public static AB_PropertyMetadata is
 * made by am_CreatePropertyMetaData from a name, a description (from the shared
 * DescriptionResource or a literal) and a default. An instance property's getter and setter hand
 * that metadata to am_GetPropertyValue and am_SetPropertyValue, so no value sits in a field of
 * this class. Once all metadata exists, the static constructor builds the shared _EntityInfo from
 * this type and four resource classes. Two overrides supply fallback message and unique names when
 * the base class holds none.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Runtime.Serialization;
namespace NORSAVAN.InitSettingDataEntity
{
    /// <summary>
    /// 初始化設定Entity
    /// </summary>
    [DataContract]
    public class InitSettingEntity : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Type-wide entity info, assigned only through the out argument in RG_DoStaticInit and
        /// returned by ap_EntityInfo. Because it is static, one value serves every instance of this
        /// entity.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;
        /// <summary>
        /// システム№型情報
        /// </summary>
        public static AB_PropertyMetadata<Nullable<Int32>> SystemNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("SystemNumber",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMNUMBER, default(Nullable<Int32>));
        /// <summary>
        /// USER型情報
        /// </summary>
        public static AB_PropertyMetadata<String> UserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("User",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.USER, null);
        /// <summary>
        /// INITIALIZATION TYPE型情報
        /// </summary>
        public static AB_PropertyMetadata<String> InitializationTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("InitializationType","INITIALIZATION TYPE", null);
        /// <summary>
        /// 名称型情報
        /// </summary>
        public static AB_PropertyMetadata<String> NameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("Name",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.NAME, null);
        /// <summary>
        /// 連番型情報
        /// </summary>
        public static AB_PropertyMetadata<Nullable<Int32>> SequenceNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("SequenceNumber",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SEQUENCENUMBER, default(Nullable<Int32>));
        /// <summary>
        /// 説明型情報
        /// </summary>
        public static AB_PropertyMetadata<String> DescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("Description",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DESCRIPTION, null);
        /// <summary>
        /// 初期化対象型情報
        /// </summary>
        public static AB_PropertyMetadata<String> InitializationcomponentProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("Initializationcomponent","INITIALIZATION COMPONENT", null);
        /// <summary>
        /// SYSTEM DEPENDENT型情報
        /// </summary>
        public static AB_PropertyMetadata<String> SystemDependentProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("SystemDependent","SYSTEM DEPENDENT", null);
        /// <summary>
        /// USER DEPENDENT型情報
        /// </summary>
        public static AB_PropertyMetadata<String> UserDependentProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("UserDependent","USER DEPENDENT", null);
        /// <summary>
        /// システムフラグ型情報
        /// </summary>
        public static AB_PropertyMetadata<String> SystemFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("SystemFlag",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMFLAG, null);
        /// <summary>
        /// 登録年月日型情報
        /// </summary>
        public static AB_PropertyMetadata<Nullable<Int32>> CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("CreateDate",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, default(Nullable<Int32>));
        /// <summary>
        /// 登録時刻型情報
        /// </summary>
        public static AB_PropertyMetadata<Nullable<Int32>> CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("CreateTime",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, default(Nullable<Int32>));
        /// <summary>
        /// 登録者型情報
        /// </summary>
        public static AB_PropertyMetadata<String> CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateUser",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);
        /// <summary>
        /// 登録システム利用者型情報
        /// </summary>
        public static AB_PropertyMetadata<String> CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateSystemUser",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null);
        /// <summary>
        /// 登録ジョブ型情報
        /// </summary>
        public static AB_PropertyMetadata<String> CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateJob",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null);
        /// <summary>
        /// 登録ジョブ番号型情報
        /// </summary>
        public static AB_PropertyMetadata<String> CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateJobNumber",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);
        /// <summary>
        /// 最終変更年月日型情報
        /// </summary>
        public static AB_PropertyMetadata<Nullable<Int32>> LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("LastChangeDate",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, default(Nullable<Int32>));
        /// <summary>
        /// 最終変更時刻型情報
        /// </summary>
        public static AB_PropertyMetadata<Nullable<Int32>> LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("LastChangeTime",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, default(Nullable<Int32>));
        /// <summary>
        /// 最終変更者型情報
        /// </summary>
        public static AB_PropertyMetadata<String> LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeUser",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
        /// <summary>
        /// 最終変更システム利用者型情報
        /// </summary>
        public static AB_PropertyMetadata<String> LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeSystemUser",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER, null);
        /// <summary>
        /// 最終変更ジョブ型情報
        /// </summary>
        public static AB_PropertyMetadata<String> LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeJob",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB, null);
        /// <summary>
        /// 最終変更ジョブ番号型情報
        /// </summary>
        public static AB_PropertyMetadata<String> LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeJobNumber",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, null);
        /// <summary>
        /// 使用中フラグ型情報
        /// </summary>
        public static AB_PropertyMetadata<String> ActiveFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ActiveFlag",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVEFLAG, null);
        /// <summary>
        /// 使用中最終変更年月日型情報
        /// </summary>
        public static AB_PropertyMetadata<Nullable<Int32>> ActiveChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("ActiveChangeDate",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEDATE, default(Nullable<Int32>));
        /// <summary>
        /// 使用中最終変更時刻型情報
        /// </summary>
        public static AB_PropertyMetadata<Nullable<Int32>> ActiveChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("ActiveChangeTime",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGETIME, default(Nullable<Int32>));
        /// <summary>
        /// 使用中最終変更者型情報
        /// </summary>
        public static AB_PropertyMetadata<String> ActiveChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ActiveChangeUser",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEUSER, null);
        /// <summary>
        /// 使用中最終変更システム利用者型情報
        /// </summary>
        public static AB_PropertyMetadata<String> ActiveChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ActiveChangeSystemUser",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGESYSTEMUSER, null);
        /// <summary>
        /// 使用中最終変更ジョブ型情報
        /// </summary>
        public static AB_PropertyMetadata<String> ActiveChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ActiveChangeJob",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOB, null);
        /// <summary>
        /// 使用中最終変更ジョブ番号型情報
        /// </summary>
        public static AB_PropertyMetadata<String> ActiveChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ActiveChangeJobNumber",NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOBNUMBER, null);
        /// <summary>
        /// エンティティ項目情報
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo { get { return _EntityInfo; } }
        /// <summary>
        /// C# runs every static field initializer above, in textual order, before this body. All
        /// the Property metadata fields therefore exist when RG_DoStaticInit reads the type. The
        /// runtime runs this once, before the first instance is created or a static member is used.
        /// </summary>
        static InitSettingEntity()
        {
            // An exception thrown from here surfaces as a TypeInitializationException, and the
            // type then stays unusable for the rest of the application domain.
            RG_DoStaticInit();
        }
        private static void RG_DoStaticInit()
        {
            // Passes the entity type with this assembly's MessageResource and DescriptionResource
            // and the AcceleratorShared classes of the same names. The out argument here is the
            // only place _EntityInfo is ever assigned.
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(InitSettingEntity), typeof(NORSAVAN.InitSettingDataEntity.Properties.MessageResource), typeof(NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(NORSAVAN.InitSettingDataEntity.Properties.DescriptionResource), typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource),out _EntityInfo);
        }
        /// <summary>
        /// システム№
        /// </summary>
        [AB_Key]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Nullable<Int32> SystemNumber
        {
            // SystemNumber is the first of the four AB_Key properties. Each getter and setter must
            // pass the metadata field of its own name; handing another field's metadata would
            // silently read or write a different value. The metadata default is
            // default(Nullable<Int32>), which is null.
            get { return am_GetPropertyValue<Nullable<Int32>>(SystemNumberProperty); }
            // Stores the value through the same metadata the getter reads. AB_Length(8,
            // "BasicLengthError") above declares the limit and its message key, but this accessor
            // performs no check itself.
            set { am_SetPropertyValue<Nullable<Int32>>(SystemNumberProperty, value); }
        }
        /// <summary>
        /// USER
        /// </summary>
        [AB_Key]
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public String User
        {
            // User is the second AB_Key member, with a length of 128, the largest limit in this
            // entity. Its String metadata was created with a null default.
            get { return am_GetPropertyValue<String>(UserProperty); }
            set { am_SetPropertyValue<String>(UserProperty, value); }
        }
        /// <summary>
        /// INITIALIZATION TYPE
        /// </summary>
        [AB_Key]
        [AB_Length(20, "BasicLengthError")]
        [DataMember]
        public String InitializationType
        {
            // InitializationType is keyed and limited to 20. Its metadata description is the
            // literal "INITIALIZATION TYPE" rather than a DescriptionResource entry.
            get { return am_GetPropertyValue<String>(InitializationTypeProperty); }
            set { am_SetPropertyValue<String>(InitializationTypeProperty, value); }
        }
        /// <summary>
        /// 名称
        /// </summary>
        [AB_Key]
        [AB_Length(20, "BasicLengthError")]
        [DataMember]
        public String Name
        {
            // Name is the last AB_Key property. SystemNumber, User, InitializationType and Name
            // are the only members tagged as keys, and each has a length limit.
            get { return am_GetPropertyValue<String>(NameProperty); }
            set { am_SetPropertyValue<String>(NameProperty, value); }
        }
        /// <summary>
        /// 連番
        /// </summary>
        [AB_Length(3, "BasicLengthError")]
        [DataMember]
        public Nullable<Int32> SequenceNumber
        {
            // SequenceNumber is the first non-key property. It is a nullable Int32 with AB_Length
            // 3, and its metadata default is null like every other Int32? here.
            get { return am_GetPropertyValue<Nullable<Int32>>(SequenceNumberProperty); }
            set { am_SetPropertyValue<Nullable<Int32>>(SequenceNumberProperty, value); }
        }
        /// <summary>
        /// 説明
        /// </summary>
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public String Description
        {
            // Description allows up to 60 per its AB_Length, the longest limit among the non-key
            // strings.
            get { return am_GetPropertyValue<String>(DescriptionProperty); }
            set { am_SetPropertyValue<String>(DescriptionProperty, value); }
        }
        /// <summary>
        /// 初期化対象
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public String Initializationcomponent
        {
            // Initializationcomponent keeps its lowercase c in the property name, the metadata
            // name string and the Property field alike. Any rename must change all three together.
            get { return am_GetPropertyValue<String>(InitializationcomponentProperty); }
            set { am_SetPropertyValue<String>(InitializationcomponentProperty, value); }
        }
        /// <summary>
        /// SYSTEM DEPENDENT
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public String SystemDependent
        {
            // SystemDependent is a one-length string whose metadata description is the literal
            // "SYSTEM DEPENDENT", not a resource entry.
            get { return am_GetPropertyValue<String>(SystemDependentProperty); }
            set { am_SetPropertyValue<String>(SystemDependentProperty, value); }
        }
        /// <summary>
        /// USER DEPENDENT
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public String UserDependent
        {
            // UserDependent mirrors SystemDependent: length 1, literal description "USER
            // DEPENDENT", null default.
            get { return am_GetPropertyValue<String>(UserDependentProperty); }
            set { am_SetPropertyValue<String>(UserDependentProperty, value); }
        }
        /// <summary>
        /// システムフラグ
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public String SystemFlag
        {
            // SystemFlag also has length 1, but its description comes from the shared
            // DescriptionResource.SYSTEMFLAG.
            get { return am_GetPropertyValue<String>(SystemFlagProperty); }
            set { am_SetPropertyValue<String>(SystemFlagProperty, value); }
        }
        /// <summary>
        /// 登録年月日
        /// </summary>
        [AB_CreateDate]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Nullable<Int32> CreateDate
        {
            // CreateDate carries AB_CreateDate in addition to the length-8 limit. It is stored as
            // a nullable Int32, not a DateTime.
            get { return am_GetPropertyValue<Nullable<Int32>>(CreateDateProperty); }
            set { am_SetPropertyValue<Nullable<Int32>>(CreateDateProperty, value); }
        }
        /// <summary>
        /// 登録時刻
        /// </summary>
        [AB_CreateTime]
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public Nullable<Int32> CreateTime
        {
            // CreateTime carries AB_CreateTime and a length of 6, also as a nullable Int32.
            get { return am_GetPropertyValue<Nullable<Int32>>(CreateTimeProperty); }
            set { am_SetPropertyValue<Nullable<Int32>>(CreateTimeProperty, value); }
        }
        /// <summary>
        /// 登録者
        /// </summary>
        [AB_CreateUser]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public String CreateUser
        {
            // CreateUser is the one creation field of type String tagged with a marker attribute,
            // AB_CreateUser, and is limited to 10.
            get { return am_GetPropertyValue<String>(CreateUserProperty); }
            set { am_SetPropertyValue<String>(CreateUserProperty, value); }
        }
        /// <summary>
        /// 登録システム利用者
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public String CreateSystemUser
        {
            // CreateSystemUser has only AB_Length 10 and DataMember, with no creation marker
            // attribute.
            get { return am_GetPropertyValue<String>(CreateSystemUserProperty); }
            set { am_SetPropertyValue<String>(CreateSystemUserProperty, value); }
        }
        /// <summary>
        /// 登録ジョブ
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public String CreateJob
        {
            // CreateJob is limited to 10 and carries no marker attribute.
            get { return am_GetPropertyValue<String>(CreateJobProperty); }
            set { am_SetPropertyValue<String>(CreateJobProperty, value); }
        }
        /// <summary>
        /// 登録ジョブ番号
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public String CreateJobNumber
        {
            // CreateJobNumber is a String of length 6, unlike the Int32 date and time fields
            // beside it.
            get { return am_GetPropertyValue<String>(CreateJobNumberProperty); }
            set { am_SetPropertyValue<String>(CreateJobNumberProperty, value); }
        }
        /// <summary>
        /// 最終変更年月日
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Nullable<Int32> LastChangeDate
        {
            // LastChangeDate has only AB_Length 8 and DataMember. Unlike CreateDate, it has no
            // date marker attribute.
            get { return am_GetPropertyValue<Nullable<Int32>>(LastChangeDateProperty); }
            set { am_SetPropertyValue<Nullable<Int32>>(LastChangeDateProperty, value); }
        }
        /// <summary>
        /// 最終変更時刻
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public Nullable<Int32> LastChangeTime
        {
            // LastChangeTime likewise has only AB_Length 6 and DataMember.
            get { return am_GetPropertyValue<Nullable<Int32>>(LastChangeTimeProperty); }
            set { am_SetPropertyValue<Nullable<Int32>>(LastChangeTimeProperty, value); }
        }
        /// <summary>
        /// 最終変更者
        /// </summary>
        [AB_LastChangeUser]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public String LastChangeUser
        {
            // LastChangeUser is the only last-change field tagged with a marker,
            // AB_LastChangeUser.
            get { return am_GetPropertyValue<String>(LastChangeUserProperty); }
            set { am_SetPropertyValue<String>(LastChangeUserProperty, value); }
        }
        /// <summary>
        /// 最終変更システム利用者
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public String LastChangeSystemUser
        {
            // LastChangeSystemUser is limited to 10 with no marker attribute.
            get { return am_GetPropertyValue<String>(LastChangeSystemUserProperty); }
            set { am_SetPropertyValue<String>(LastChangeSystemUserProperty, value); }
        }
        /// <summary>
        /// 最終変更ジョブ
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public String LastChangeJob
        {
            // LastChangeJob is limited to 10 with no marker attribute.
            get { return am_GetPropertyValue<String>(LastChangeJobProperty); }
            set { am_SetPropertyValue<String>(LastChangeJobProperty, value); }
        }
        /// <summary>
        /// 最終変更ジョブ番号
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public String LastChangeJobNumber
        {
            // LastChangeJobNumber is a String of length 6, matching CreateJobNumber.
            get { return am_GetPropertyValue<String>(LastChangeJobNumberProperty); }
            set { am_SetPropertyValue<String>(LastChangeJobNumberProperty, value); }
        }
        /// <summary>
        /// 使用中フラグ
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public String ActiveFlag
        {
            // ActiveFlag is a one-length String. Its description comes from
            // DescriptionResource.ACTIVEFLAG.
            get { return am_GetPropertyValue<String>(ActiveFlagProperty); }
            set { am_SetPropertyValue<String>(ActiveFlagProperty, value); }
        }
        /// <summary>
        /// 使用中最終変更年月日
        /// </summary>
        [AB_DeletedDate]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Nullable<Int32> ActiveChangeDate
        {
            // ActiveChangeDate is the property tagged AB_DeletedDate. The attribute name and
            // property name differ, so search by attribute when tracing what uses it.
            get { return am_GetPropertyValue<Nullable<Int32>>(ActiveChangeDateProperty); }
            set { am_SetPropertyValue<Nullable<Int32>>(ActiveChangeDateProperty, value); }
        }
        /// <summary>
        /// 使用中最終変更時刻
        /// </summary>
        [AB_DeletedTime]
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public Nullable<Int32> ActiveChangeTime
        {
            // ActiveChangeTime is tagged AB_DeletedTime, with a length of 6.
            get { return am_GetPropertyValue<Nullable<Int32>>(ActiveChangeTimeProperty); }
            set { am_SetPropertyValue<Nullable<Int32>>(ActiveChangeTimeProperty, value); }
        }
        /// <summary>
        /// 使用中最終変更者
        /// </summary>
        [AB_DeletedUser]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public String ActiveChangeUser
        {
            // ActiveChangeUser is tagged AB_DeletedUser. It is the last property with a marker
            // attribute.
            get { return am_GetPropertyValue<String>(ActiveChangeUserProperty); }
            set { am_SetPropertyValue<String>(ActiveChangeUserProperty, value); }
        }
        /// <summary>
        /// 使用中最終変更システム利用者
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public String ActiveChangeSystemUser
        {
            // ActiveChangeSystemUser has only AB_Length 10 and DataMember.
            get { return am_GetPropertyValue<String>(ActiveChangeSystemUserProperty); }
            set { am_SetPropertyValue<String>(ActiveChangeSystemUserProperty, value); }
        }
        /// <summary>
        /// 使用中最終変更ジョブ
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public String ActiveChangeJob
        {
            // ActiveChangeJob has only AB_Length 10 and DataMember.
            get { return am_GetPropertyValue<String>(ActiveChangeJobProperty); }
            set { am_SetPropertyValue<String>(ActiveChangeJobProperty, value); }
        }
        /// <summary>
        /// 使用中最終変更ジョブ番号
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public String ActiveChangeJobNumber
        {
            // ActiveChangeJobNumber is a String of length 6, the last of the three job-number
            // fields.
            get { return am_GetPropertyValue<String>(ActiveChangeJobNumberProperty); }
            set { am_SetPropertyValue<String>(ActiveChangeJobNumberProperty, value); }
        }
        /// <summary>
        /// メッセージ用フィールド名（レコードの名称として扱われます）
        /// </summary>
        public override String ap_MessageField
        {
            get
            {
                // Null and empty both count as unset, so an empty string assigned through the
                // setter also selects the fallback.
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    // For example, if ap_Title were Init Setting, this returns that text with a
                    // double-quote character added at each end.
                    return "\"" + ap_Title + "\"";
                }
                // A non-empty base value is returned as is, without the quotes added in the
                // fallback.
                return base.ap_MessageField;
            }
            set
            {
                // Writes straight to the base property. Assigning null or an empty string brings
                // the quoted-title fallback back on the next read.
                base.ap_MessageField = value;
            }
        }
        /// <summary>
        /// ユニークビジネスオブジェクト名称
        /// </summary>
        public override String ap_UniqueName
        {
            get
            {
                // Uses the same null-or-empty test as ap_MessageField, so an empty assignment also
                // falls back.
                if (string.IsNullOrEmpty(base.ap_UniqueName))
                {
                    // This fixed fallback is only returned, never stored, so the base value stays
                    // empty until something assigns one.
                    return "Init Setting - FWIN";
				}
                // A non-empty value held by the base always takes precedence over the fixed name.
                return base.ap_UniqueName;
            }
            set
            {
                // Writes straight to the base property. Null or empty restores the fixed fallback
                // on later reads.
                base.ap_UniqueName = value;
            }
        }    }
}
