/*
 * Defines a record of main-window settings that can be sent between client and server. A static
 * constructor builds one metadata object per field. It then registers the type and its resource
 * classes with the framework and stores the result in a shared entity-info field. No property
 * keeps a backing field of its own: each getter and setter hands the matching static metadata
 * object to the base class's get and set helpers. Attributes on the properties mark the key, the
 * length limits and the creation, change and deletion audit fields, and two overrides supply
 * fallback text when the base class holds none.
 */
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.SystemWinExtDataEntity
{
	/// <summary>
	/// Because the class carries DataContract, the serializer writes only members marked
	/// DataMember. Any new property needs that attribute to travel between client and server, and
	/// the static metadata fields are never sent.
	/// </summary>
	[DataContract]
	public  class SystemWinExtEntity : AB_BusinessObjectEntityBase
	{
		/// <summary>
		/// Shared by every instance and assigned only once, by RG_DoStaticInit at the end of the
		/// static constructor; ap_EntityInfo hands it out unchanged.
		/// </summary>
		static AB_EntityInfo _EntityInfo;
		/// <summary>
		/// One metadata object per property, assigned in the static constructor and used as the
		/// lookup key by that property's getter and setter. Adding a property means adding a field
		/// here, an assignment in the static constructor and a matching accessor pair below.
		/// </summary>
		public static AB_PropertyMetadata<int? > SystemNumberProperty;
		public static AB_PropertyMetadata<string > IconNameProperty;
		public static AB_PropertyMetadata<string > SmallBitmapProperty;
		public static AB_PropertyMetadata<string > ResizeSmallBitmapProperty;
		public static AB_PropertyMetadata<string > LargeBitmapProperty;
		public static AB_PropertyMetadata<string > ResizeLargeBitmapProperty;
		public static AB_PropertyMetadata<string > SecurityComponentProperty;
		public static AB_PropertyMetadata<string > HelpAboutSplashComponentProperty;
		public static AB_PropertyMetadata<string > SignonWelcomeImageProperty;
		public static AB_PropertyMetadata<string > NavigatorComponentProperty;
		public static AB_PropertyMetadata<string > ImageComponentProperty;
		public static AB_PropertyMetadata<string > InitializationComponentProperty;
		public static AB_PropertyMetadata<string > SystemFlagProperty;
		/// <summary>
		/// Three audit groups follow, for creation, last change and active change, each with the
		/// same shape: a date and a time as nullable ints, then user, system user, job and job
		/// number as strings.
		/// </summary>
		public static AB_PropertyMetadata<int? > CreateDateProperty;
		public static AB_PropertyMetadata<int? > CreateTimeProperty;
		public static AB_PropertyMetadata<string > CreateUserProperty;
		public static AB_PropertyMetadata<string > CreateSystemUserProperty;
		public static AB_PropertyMetadata<string > CreateJobProperty;
		public static AB_PropertyMetadata<string > CreateJobNumberProperty;
		public static AB_PropertyMetadata<int? > LastChangeDateProperty;
		public static AB_PropertyMetadata<int? > LastChangeTimeProperty;
		public static AB_PropertyMetadata<string > LastChangeUserProperty;
		public static AB_PropertyMetadata<string > LastChangeSystemUserProperty;
		public static AB_PropertyMetadata<string > LastChangeJobProperty;
		public static AB_PropertyMetadata<string > LastChangeJobNumberProperty;
		public static AB_PropertyMetadata<string > ActiveFlagProperty;
		public static AB_PropertyMetadata<int? > ActiveChangeDateProperty;
		public static AB_PropertyMetadata<int? > ActiveChangeTimeProperty;
		public static AB_PropertyMetadata<string > ActiveChangeUserProperty;
		public static AB_PropertyMetadata<string > ActiveChangeSystemUserProperty;
		public static AB_PropertyMetadata<string > ActiveChangeJobProperty;
		public static AB_PropertyMetadata<string > ActiveChangeJobNumberProperty;
		/// <summary>
		/// Returns the one info object built for the type, so every instance reports the same
		/// object rather than building its own.
		/// </summary>
		public override AB_EntityInfo ap_EntityInfo
		{
			get { return _EntityInfo; }
		}
		/// <summary>
		/// Runs once, before the type is first used. Each call names the field with exactly the
		/// text of its public property. It supplies a description, either from the shared project's
		/// description resource or as an empty string, and a default of null for both strings and
		/// nullable ints.
		/// </summary>
		static SystemWinExtEntity()
		{
			SystemNumberProperty = am_CreatePropertyMetaData<int? >("SystemNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMNUMBER, default(int? ));
			IconNameProperty = am_CreatePropertyMetaData<string >("IconName", "", (string)null);
			SmallBitmapProperty = am_CreatePropertyMetaData<string >("SmallBitmap", "", (string)null);
			ResizeSmallBitmapProperty = am_CreatePropertyMetaData<string >("ResizeSmallBitmap", "", (string)null);
			LargeBitmapProperty = am_CreatePropertyMetaData<string >("LargeBitmap", "", (string)null);
			ResizeLargeBitmapProperty = am_CreatePropertyMetaData<string >("ResizeLargeBitmap", "", (string)null);
			SecurityComponentProperty = am_CreatePropertyMetaData<string >("SecurityComponent", "", (string)null);
			HelpAboutSplashComponentProperty = am_CreatePropertyMetaData<string >("HelpAboutSplashComponent", "", (string)null);
			SignonWelcomeImageProperty = am_CreatePropertyMetaData<string >("SignonWelcomeImage", "", (string)null);
			NavigatorComponentProperty = am_CreatePropertyMetaData<string >("NavigatorComponent", "", (string)null);
			ImageComponentProperty = am_CreatePropertyMetaData<string >("ImageComponent", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.RULEID, (string)null);
			InitializationComponentProperty = am_CreatePropertyMetaData<string >("InitializationComponent", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SCOPE, (string)null);
			SystemFlagProperty = am_CreatePropertyMetaData<string >("SystemFlag", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMFLAG, (string)null);
			CreateDateProperty = am_CreatePropertyMetaData<int? >("CreateDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, default(int? ));
			CreateTimeProperty = am_CreatePropertyMetaData<int? >("CreateTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, default(int? ));
			CreateUserProperty = am_CreatePropertyMetaData<string >("CreateUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, (string)null);
			CreateSystemUserProperty = am_CreatePropertyMetaData<string >("CreateSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, (string)null);
			CreateJobProperty = am_CreatePropertyMetaData<string >("CreateJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, (string)null);
			CreateJobNumberProperty = am_CreatePropertyMetaData<string >("CreateJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, (string)null);
			LastChangeDateProperty = am_CreatePropertyMetaData<int? >("LastChangeDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, default(int? ));
			LastChangeTimeProperty = am_CreatePropertyMetaData<int? >("LastChangeTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, default(int? ));
			LastChangeUserProperty = am_CreatePropertyMetaData<string >("LastChangeUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, (string)null);
			LastChangeSystemUserProperty = am_CreatePropertyMetaData<string >("LastChangeSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER, (string)null);
			LastChangeJobProperty = am_CreatePropertyMetaData<string >("LastChangeJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB, (string)null);
			LastChangeJobNumberProperty = am_CreatePropertyMetaData<string >("LastChangeJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, (string)null);
			ActiveFlagProperty = am_CreatePropertyMetaData<string >("ActiveFlag", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVEFLAG, (string)null);
			ActiveChangeDateProperty = am_CreatePropertyMetaData<int? >("ActiveChangeDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEDATE, default(int? ));
			ActiveChangeTimeProperty = am_CreatePropertyMetaData<int? >("ActiveChangeTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGETIME, default(int? ));
			ActiveChangeUserProperty = am_CreatePropertyMetaData<string >("ActiveChangeUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEUSER, (string)null);
			ActiveChangeSystemUserProperty = am_CreatePropertyMetaData<string >("ActiveChangeSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGESYSTEMUSER, (string)null);
			ActiveChangeJobProperty = am_CreatePropertyMetaData<string >("ActiveChangeJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOB, (string)null);
			ActiveChangeJobNumberProperty = am_CreatePropertyMetaData<string >("ActiveChangeJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOBNUMBER, (string)null);
			// Called last, after every metadata field above is assigned, so anything it reads from
			// them is already set.
			RG_DoStaticInit();
		}
		/// <summary>
		/// Passes the entity type together with this project's message and description resources
		/// and the shared project's ones, and receives the built entity info through the out
		/// parameter straight into _EntityInfo.
		/// </summary>
		private static void RG_DoStaticInit()
		{
			am_GetPropertyInfo(typeof(SystemWinExtEntity), typeof(Properties.MessageResource), typeof(AcceleratorShared.Properties.MessageResource),typeof(Properties.DescriptionResource), typeof(AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);
		}

		[DataMember]
		[AB_Key(ap_IsAutoGenerated = true)]
		[AB_Length(8, "BasicLengthError" )]
		public int?  SystemNumber
		{
			// Like every accessor below, this holds no value itself; reading and writing go
			// through the base class helpers, keyed by the metadata object from the static
			// constructor.
			get { return am_GetPropertyValue<int? > (SystemNumberProperty); }
			set { am_SetPropertyValue<int? > (SystemNumberProperty , value); }
		}
		/// <summary>
		/// Icon and bitmap names share a declared length of 60, the widest of any field here.
		/// </summary>
		[DataMember]
		[AB_Length(60, "BasicLengthError" )]
		public string  IconName
		{
			get { return am_GetPropertyValue<string > (IconNameProperty); }
			set { am_SetPropertyValue<string > (IconNameProperty , value); }
		}
		[DataMember]
		[AB_Length(60, "BasicLengthError" )]
		public string  SmallBitmap
		{
			get { return am_GetPropertyValue<string > (SmallBitmapProperty); }
			set { am_SetPropertyValue<string > (SmallBitmapProperty , value); }
		}
		/// <summary>
		/// A one-character string, matching ResizeLargeBitmap, SystemFlag and ActiveFlag, which
		/// also allow a length of 1.
		/// </summary>
		[DataMember]
		[AB_Length(1, "BasicLengthError" )]
		public string  ResizeSmallBitmap
		{
			get { return am_GetPropertyValue<string > (ResizeSmallBitmapProperty); }
			set { am_SetPropertyValue<string > (ResizeSmallBitmapProperty , value); }
		}
		[DataMember]
		[AB_Length(60, "BasicLengthError" )]
		public string  LargeBitmap
		{
			get { return am_GetPropertyValue<string > (LargeBitmapProperty); }
			set { am_SetPropertyValue<string > (LargeBitmapProperty , value); }
		}
		[DataMember]
		[AB_Length(1, "BasicLengthError" )]
		public string  ResizeLargeBitmap
		{
			get { return am_GetPropertyValue<string > (ResizeLargeBitmapProperty); }
			set { am_SetPropertyValue<string > (ResizeLargeBitmapProperty , value); }
		}
		/// <summary>
		/// Security, splash, welcome image, navigator, image and initialization fields all share a
		/// declared length of 10.
		/// </summary>
		[DataMember]
		[AB_Length(10, "BasicLengthError" )]
		public string  SecurityComponent
		{
			get { return am_GetPropertyValue<string > (SecurityComponentProperty); }
			set { am_SetPropertyValue<string > (SecurityComponentProperty , value); }
		}
		[DataMember]
		[AB_Length(10, "BasicLengthError" )]
		public string  HelpAboutSplashComponent
		{
			get { return am_GetPropertyValue<string > (HelpAboutSplashComponentProperty); }
			set { am_SetPropertyValue<string > (HelpAboutSplashComponentProperty , value); }
		}
		[DataMember]
		[AB_Length(10, "BasicLengthError" )]
		public string  SignonWelcomeImage
		{
			get { return am_GetPropertyValue<string > (SignonWelcomeImageProperty); }
			set { am_SetPropertyValue<string > (SignonWelcomeImageProperty , value); }
		}
		[DataMember]
		[AB_Length(10, "BasicLengthError" )]
		public string  NavigatorComponent
		{
			get { return am_GetPropertyValue<string > (NavigatorComponentProperty); }
			set { am_SetPropertyValue<string > (NavigatorComponentProperty , value); }
		}
		[DataMember]
		[AB_Length(10, "BasicLengthError" )]
		public string  ImageComponent
		{
			get { return am_GetPropertyValue<string > (ImageComponentProperty); }
			set { am_SetPropertyValue<string > (ImageComponentProperty , value); }
		}
		[DataMember]
		[AB_Length(10, "BasicLengthError" )]
		public string  InitializationComponent
		{
			get { return am_GetPropertyValue<string > (InitializationComponentProperty); }
			set { am_SetPropertyValue<string > (InitializationComponentProperty , value); }
		}
		/// <summary>
		/// One-character flag with no audit attribute; only the length rule applies to it.
		/// </summary>
		[DataMember]
		[AB_Length(1, "BasicLengthError" )]
		public string  SystemFlag
		{
			get { return am_GetPropertyValue<string > (SystemFlagProperty); }
			set { am_SetPropertyValue<string > (SystemFlagProperty , value); }
		}
		/// <summary>
		/// Tagged as the creation date; the next two carry AB_CreateTime and AB_CreateUser.
		/// CreateSystemUser, CreateJob and CreateJobNumber carry only a length limit.
		/// </summary>
		[DataMember]
		[AB_CreateDate()]
		[AB_Length(8, "BasicLengthError" )]
		public int?  CreateDate
		{
			get { return am_GetPropertyValue<int? > (CreateDateProperty); }
			set { am_SetPropertyValue<int? > (CreateDateProperty , value); }
		}
		/// <summary>
		/// The time fields, like this one, declare a length of 6, against 8 for the date fields.
		/// </summary>
		[DataMember]
		[AB_CreateTime()]
		[AB_Length(6, "BasicLengthError" )]
		public int?  CreateTime
		{
			get { return am_GetPropertyValue<int? > (CreateTimeProperty); }
			set { am_SetPropertyValue<int? > (CreateTimeProperty , value); }
		}
		[DataMember]
		[AB_CreateUser()]
		[AB_Length(10, "BasicLengthError" )]
		public string  CreateUser
		{
			get { return am_GetPropertyValue<string > (CreateUserProperty); }
			set { am_SetPropertyValue<string > (CreateUserProperty , value); }
		}
		[DataMember]
		[AB_Length(10, "BasicLengthError" )]
		public string  CreateSystemUser
		{
			get { return am_GetPropertyValue<string > (CreateSystemUserProperty); }
			set { am_SetPropertyValue<string > (CreateSystemUserProperty , value); }
		}
		[DataMember]
		[AB_Length(10, "BasicLengthError" )]
		public string  CreateJob
		{
			get { return am_GetPropertyValue<string > (CreateJobProperty); }
			set { am_SetPropertyValue<string > (CreateJobProperty , value); }
		}
		/// <summary>
		/// Unlike the dates and times, each job number is a string with a length of 6.
		/// </summary>
		[DataMember]
		[AB_Length(6, "BasicLengthError" )]
		public string  CreateJobNumber
		{
			get { return am_GetPropertyValue<string > (CreateJobNumberProperty); }
			set { am_SetPropertyValue<string > (CreateJobNumberProperty , value); }
		}
		/// <summary>
		/// Tagged as the last-change date, with AB_LastChangeTime and AB_LastChangeUser on the next
		/// two. The system user, job and job number of this group again carry only lengths.
		/// </summary>
		[DataMember]
		[AB_LastChangeDate()]
		[AB_Length(8, "BasicLengthError" )]
		public int?  LastChangeDate
		{
			get { return am_GetPropertyValue<int? > (LastChangeDateProperty); }
			set { am_SetPropertyValue<int? > (LastChangeDateProperty , value); }
		}
		[DataMember]
		[AB_LastChangeTime()]
		[AB_Length(6, "BasicLengthError" )]
		public int?  LastChangeTime
		{
			get { return am_GetPropertyValue<int? > (LastChangeTimeProperty); }
			set { am_SetPropertyValue<int? > (LastChangeTimeProperty , value); }
		}
		[DataMember]
		[AB_LastChangeUser()]
		[AB_Length(10, "BasicLengthError" )]
		public string  LastChangeUser
		{
			get { return am_GetPropertyValue<string > (LastChangeUserProperty); }
			set { am_SetPropertyValue<string > (LastChangeUserProperty , value); }
		}
		[DataMember]
		[AB_Length(10, "BasicLengthError" )]
		public string  LastChangeSystemUser
		{
			get { return am_GetPropertyValue<string > (LastChangeSystemUserProperty); }
			set { am_SetPropertyValue<string > (LastChangeSystemUserProperty , value); }
		}
		[DataMember]
		[AB_Length(10, "BasicLengthError" )]
		public string  LastChangeJob
		{
			get { return am_GetPropertyValue<string > (LastChangeJobProperty); }
			set { am_SetPropertyValue<string > (LastChangeJobProperty , value); }
		}
		[DataMember]
		[AB_Length(6, "BasicLengthError" )]
		public string  LastChangeJobNumber
		{
			get { return am_GetPropertyValue<string > (LastChangeJobNumberProperty); }
			set { am_SetPropertyValue<string > (LastChangeJobNumberProperty , value); }
		}
		/// <summary>
		/// One-character flag. Its companion date, time and user below carry the deleted-date,
		/// deleted-time and deleted-user attributes rather than any active-change attribute.
		/// </summary>
		[DataMember]
		[AB_Length(1, "BasicLengthError" )]
		public string  ActiveFlag
		{
			get { return am_GetPropertyValue<string > (ActiveFlagProperty); }
			set { am_SetPropertyValue<string > (ActiveFlagProperty , value); }
		}
		/// <summary>
		/// Tagged with AB_DeletedDate, so this field, not a separately named deletion field, is the
		/// one marked as the deletion date for the record.
		/// </summary>
		[DataMember]
		[AB_DeletedDate()]
		[AB_Length(8, "BasicLengthError" )]
		public int?  ActiveChangeDate
		{
			get { return am_GetPropertyValue<int? > (ActiveChangeDateProperty); }
			set { am_SetPropertyValue<int? > (ActiveChangeDateProperty , value); }
		}
		[DataMember]
		[AB_DeletedTime()]
		[AB_Length(6, "BasicLengthError" )]
		public int?  ActiveChangeTime
		{
			get { return am_GetPropertyValue<int? > (ActiveChangeTimeProperty); }
			set { am_SetPropertyValue<int? > (ActiveChangeTimeProperty , value); }
		}
		[DataMember]
		[AB_DeletedUser()]
		[AB_Length(10, "BasicLengthError" )]
		public string  ActiveChangeUser
		{
			get { return am_GetPropertyValue<string > (ActiveChangeUserProperty); }
			set { am_SetPropertyValue<string > (ActiveChangeUserProperty , value); }
		}
		[DataMember]
		[AB_Length(10, "BasicLengthError" )]
		public string  ActiveChangeSystemUser
		{
			get { return am_GetPropertyValue<string > (ActiveChangeSystemUserProperty); }
			set { am_SetPropertyValue<string > (ActiveChangeSystemUserProperty , value); }
		}
		[DataMember]
		[AB_Length(10, "BasicLengthError" )]
		public string  ActiveChangeJob
		{
			get { return am_GetPropertyValue<string > (ActiveChangeJobProperty); }
			set { am_SetPropertyValue<string > (ActiveChangeJobProperty , value); }
		}
		[DataMember]
		[AB_Length(6, "BasicLengthError" )]
		public string  ActiveChangeJobNumber
		{
			get { return am_GetPropertyValue<string > (ActiveChangeJobNumberProperty); }
			set { am_SetPropertyValue<string > (ActiveChangeJobNumberProperty , value); }
		}
		/// <summary>
		/// Falls back to the title wrapped in double quotes whenever the base value is null or
		/// empty. For a title of Main, the getter returns Main with a quote mark on each side.
		/// Setting null or an empty string therefore brings the fallback back rather than clearing
		/// the text.
		/// </summary>
		public override string ap_MessageField
		{
			get { return string.IsNullOrEmpty(base.ap_MessageField) ? "\"" + ap_Title + "\"" : base.ap_MessageField; }
			set { base.ap_MessageField = value; }
		}
		/// <summary>
		/// Same fallback pattern with fixed text. Assigning null or an empty string makes the
		/// getter return that fixed name again, so the getter never yields an empty result.
		/// </summary>
		public override string ap_UniqueName
		{
			get { return string.IsNullOrEmpty(base.ap_UniqueName) ? "System Win Ext - FWSW" : base.ap_UniqueName; }
			set { base.ap_UniqueName = value; }
		}
	}
}
