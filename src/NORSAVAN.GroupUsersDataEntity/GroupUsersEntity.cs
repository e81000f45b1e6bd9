// The group-user record (table FWGU): which user belongs to which user group, per security class.
// No file of the project held this entity; it is written from its callers (GroupUsersMaps, GroupUsersDALForSQL,
// UsersDALForSQL, UserGroupsDALForSQL, UsersBP) in the layout of UserGroupsEntity.
using System;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AcceleratorShared;

namespace NORSAVAN.GroupUsersDataEntity
{
	[DataContract]
	public class GroupUsersEntity : AB_BusinessObjectEntityBase
	{
		// ReSharper disable InconsistentNaming
		public static AB_PropertyMetadata<int?> GroupIDProperty;
		public static AB_PropertyMetadata<int?> UserIDProperty;
		public static AB_PropertyMetadata<long?> ClassIDProperty;
		public static AB_PropertyMetadata<int?> PrioritySequenceProperty;
		public static AB_PropertyMetadata<string> ScopeProperty;
		public static AB_PropertyMetadata<string> SystemFlagProperty;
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
		public static AB_PropertyMetadata<string> NameProperty;
		public static AB_PropertyMetadata<string> DescriptionProperty;
		public static AB_PropertyMetadata<string> UserNameProperty;
		public static AB_PropertyMetadata<int?> UserIDIDProperty;
		public static AB_PropertyMetadata<string> UserDescriptionProperty;
		public static AB_PropertyMetadata<string> ClassNameProperty;
		public static AB_PropertyMetadata<string> ClassDescriptionProperty;
		// ReSharper restore InconsistentNaming

		private static AB_EntityInfo _EntityInfo;
		public override AB_EntityInfo ap_EntityInfo { get { return _EntityInfo; } }

		// Initialize AB_EntityInfo and AB_PropertyMetadata items
		// ReSharper disable once InconsistentNaming
		private static void RG_DoStaticInit()
		{
			am_GetPropertyInfo(
				typeof(GroupUsersEntity),
				typeof(AcceleratorShared.Properties.MessageResource),
				null,
				typeof(AcceleratorShared.Properties.DescriptionResource),
				null,
				out _EntityInfo);
		}

		[AB_Key]
		[AB_Length(length:8, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public int? GroupID {
			get { return (am_GetPropertyValue(GroupIDProperty)); }
			set { am_SetPropertyValue(GroupIDProperty, value);}
		}

		[AB_Key]
		[AB_Length(length:8, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public int? UserID {
			get { return (am_GetPropertyValue(UserIDProperty)); }
			set { am_SetPropertyValue(UserIDProperty, value);}
		}

		[AB_Key]
		[AB_Length(length:15, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public long? ClassID {
			get { return (am_GetPropertyValue(ClassIDProperty)); }
			set { am_SetPropertyValue(ClassIDProperty, value);}
		}

		[AB_Length(length:5, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public int? PrioritySequence {
			get { return (am_GetPropertyValue(PrioritySequenceProperty)); }
			set { am_SetPropertyValue(PrioritySequenceProperty, value);}
		}

		[AB_Length(length:1, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public string Scope {
			get { return (am_GetPropertyValue(ScopeProperty)); }
			set { am_SetPropertyValue(ScopeProperty, value);}
		}

		[AB_Length(length:1, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public string SystemFlag {
			get { return (am_GetPropertyValue(SystemFlagProperty)); }
			set { am_SetPropertyValue(SystemFlagProperty, value);}
		}

		[DataMember]
		public DateTime? CreateDate {
			get { return (am_GetPropertyValue(CreateDateProperty)); }
			set { am_SetPropertyValue(CreateDateProperty, value);}
		}

		[DataMember]
		public TimeSpan? CreateTime {
			get { return (am_GetPropertyValue(CreateTimeProperty)); }
			set { am_SetPropertyValue(CreateTimeProperty, value);}
		}

		[AB_Length(length:10, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public string CreateUser {
			get { return (am_GetPropertyValue(CreateUserProperty)); }
			set { am_SetPropertyValue(CreateUserProperty, value);}
		}

		[AB_Length(length:10, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public string CreateSystemUser {
			get { return (am_GetPropertyValue(CreateSystemUserProperty)); }
			set { am_SetPropertyValue(CreateSystemUserProperty, value);}
		}

		[AB_Length(length:10, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public string CreateJob {
			get { return (am_GetPropertyValue(CreateJobProperty)); }
			set { am_SetPropertyValue(CreateJobProperty, value);}
		}

		[AB_Length(length:6, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public string CreateJobNumber {
			get { return (am_GetPropertyValue(CreateJobNumberProperty)); }
			set { am_SetPropertyValue(CreateJobNumberProperty, value);}
		}

		[DataMember]
		public DateTime? LastChangeDate {
			get { return (am_GetPropertyValue(LastChangeDateProperty)); }
			set { am_SetPropertyValue(LastChangeDateProperty, value);}
		}

		[DataMember]
		public TimeSpan? LastChangeTime {
			get { return (am_GetPropertyValue(LastChangeTimeProperty)); }
			set { am_SetPropertyValue(LastChangeTimeProperty, value);}
		}

		[AB_Length(length:10, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public string LastChangeUser {
			get { return (am_GetPropertyValue(LastChangeUserProperty)); }
			set { am_SetPropertyValue(LastChangeUserProperty, value);}
		}

		[AB_Length(length:10, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public string LastChangeSystemUser {
			get { return (am_GetPropertyValue(LastChangeSystemUserProperty)); }
			set { am_SetPropertyValue(LastChangeSystemUserProperty, value);}
		}

		[AB_Length(length:10, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public string LastChangeJob {
			get { return (am_GetPropertyValue(LastChangeJobProperty)); }
			set { am_SetPropertyValue(LastChangeJobProperty, value);}
		}

		[AB_Length(length:6, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public string LastChangeJobNumber {
			get { return (am_GetPropertyValue(LastChangeJobNumberProperty)); }
			set { am_SetPropertyValue(LastChangeJobNumberProperty, value);}
		}

		[AB_Length(length:60, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public string Name {
			get { return (am_GetPropertyValue(NameProperty)); }
			set { am_SetPropertyValue(NameProperty, value);}
		}

		[AB_Length(length:60, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public string Description {
			get { return (am_GetPropertyValue(DescriptionProperty)); }
			set { am_SetPropertyValue(DescriptionProperty, value);}
		}

		[AB_Length(length:128, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public string UserName {
			get { return (am_GetPropertyValue(UserNameProperty)); }
			set { am_SetPropertyValue(UserNameProperty, value);}
		}

		[AB_Length(length:8, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public int? UserIDID {
			get { return (am_GetPropertyValue(UserIDIDProperty)); }
			set { am_SetPropertyValue(UserIDIDProperty, value);}
		}

		[AB_Length(length:60, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public string UserDescription {
			get { return (am_GetPropertyValue(UserDescriptionProperty)); }
			set { am_SetPropertyValue(UserDescriptionProperty, value);}
		}

		[AB_Length(length:60, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public string ClassName {
			get { return (am_GetPropertyValue(ClassNameProperty)); }
			set { am_SetPropertyValue(ClassNameProperty, value);}
		}

		[AB_Length(length:60, invalidMessageId: "BasicLengthError")]
		[DataMember]
		public string ClassDescription {
			get { return (am_GetPropertyValue(ClassDescriptionProperty)); }
			set { am_SetPropertyValue(ClassDescriptionProperty, value);}
		}

		static GroupUsersEntity()
		{
			GroupIDProperty = am_CreatePropertyMetaData<int?>("GroupID", AcceleratorShared.Properties.DescriptionResource.GROUPID);
			UserIDProperty = am_CreatePropertyMetaData<int?>("UserID", AcceleratorShared.Properties.DescriptionResource.USERID);
			ClassIDProperty = am_CreatePropertyMetaData<long?>("ClassID", AcceleratorShared.Properties.DescriptionResource.CLASSID);
			PrioritySequenceProperty = am_CreatePropertyMetaData<int?>("PrioritySequence", AcceleratorShared.Properties.DescriptionResource.PRIORITY);
			ScopeProperty = am_CreatePropertyMetaData<string>("Scope", AcceleratorShared.Properties.DescriptionResource.SCOPE);
			SystemFlagProperty = am_CreatePropertyMetaData<string>("SystemFlag", AcceleratorShared.Properties.DescriptionResource.SYSTEMFLAG);
			CreateDateProperty = am_CreatePropertyMetaData<DateTime?>("CreateDate", AcceleratorShared.Properties.DescriptionResource.CREATEDATE);
			CreateTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("CreateTime", AcceleratorShared.Properties.DescriptionResource.CREATETIME);
			CreateUserProperty = am_CreatePropertyMetaData<string>("CreateUser", AcceleratorShared.Properties.DescriptionResource.CREATEUSER);
			CreateSystemUserProperty = am_CreatePropertyMetaData<string>("CreateSystemUser", AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER);
			CreateJobProperty = am_CreatePropertyMetaData<string>("CreateJob", AcceleratorShared.Properties.DescriptionResource.CREATEJOB);
			CreateJobNumberProperty = am_CreatePropertyMetaData<string>("CreateJobNumber", AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER);
			LastChangeDateProperty = am_CreatePropertyMetaData<DateTime?>("LastChangeDate", AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE);
			LastChangeTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("LastChangeTime", AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME);
			LastChangeUserProperty = am_CreatePropertyMetaData<string>("LastChangeUser", AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER);
			LastChangeSystemUserProperty = am_CreatePropertyMetaData<string>("LastChangeSystemUser", AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER);
			LastChangeJobProperty = am_CreatePropertyMetaData<string>("LastChangeJob", AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB);
			LastChangeJobNumberProperty = am_CreatePropertyMetaData<string>("LastChangeJobNumber", AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER);
			NameProperty = am_CreatePropertyMetaData<string>("Name", AcceleratorShared.Properties.DescriptionResource.NAME);
			DescriptionProperty = am_CreatePropertyMetaData<string>("Description", AcceleratorShared.Properties.DescriptionResource.DESCRIPTION);
			UserNameProperty = am_CreatePropertyMetaData<string>("UserName", AcceleratorShared.Properties.DescriptionResource.USERNAME);
			UserIDIDProperty = am_CreatePropertyMetaData<int?>("UserIDID", AcceleratorShared.Properties.DescriptionResource.USERIDID);
			UserDescriptionProperty = am_CreatePropertyMetaData<string>("UserDescription", AcceleratorShared.Properties.DescriptionResource.USERDESCRIPTION);
			ClassNameProperty = am_CreatePropertyMetaData<string>("ClassName", AcceleratorShared.Properties.DescriptionResource.CLASSNAME);
			ClassDescriptionProperty = am_CreatePropertyMetaData<string>("ClassDescription", AcceleratorShared.Properties.DescriptionResource.CLASSDESCRIPTION);
			RG_DoStaticInit();
		}

		public override string ap_UniqueName
		{
			get { return "Group User - FWGU"; }
			set { base.ap_UniqueName = value; }
		}
	}
}
