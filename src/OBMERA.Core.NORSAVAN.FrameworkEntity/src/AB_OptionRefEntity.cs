/*
 * Defines an entity whose static constructor creates one metadata object per property (name,
 * description resource, default value) and then builds the shared entity info from this type and
 * its message and description resource types. Each instance property reads and writes its value
 * through the base class, using its metadata object as the key. Attributes mark a four-part key,
 * length limits, audit stamps and broadcast source names. The class also supplies fallback title
 * and message text and, through AB_IResolveAssemblies, assembly names for its business process,
 * data access, view model and data map layers.
 */
#pragma warning disable 1591

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
	using System;
	using System.Runtime.Serialization;

	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;

	using OBMERA.Core.NORSAVAN.Base;
	using global::NORSAVAN.AcceleratorShared.Properties;

	[DataContract]
	public class AB_OptionRefEntity
		: AB_BusinessObjectEntityBase, AB_IResolveAssemblies
	{
		#region Fields

		/// <summary>
		/// Shared by all instances. It stays null until RG_DoStaticInit runs at the end of the
		/// static constructor; after that, ap_EntityInfo returns it.
		/// </summary>
		private static AB_EntityInfo _EntityInfo;

		/// <summary>
		/// Each metadata field is assigned once in the static constructor and then serves as the
		/// lookup key for its property's getter and setter. The name string given there matches the
		/// property name, including the LastChnagedJobNumber spelling, so keep the two spelled
		/// alike.
		/// </summary>
		public static AB_PropertyMetadata<string> ReferenceTypeProperty;
		public static AB_PropertyMetadata<string> ReferenceExtensionProperty;
		public static AB_PropertyMetadata<int?> ReferenceKeyProperty;
		public static AB_PropertyMetadata<int?> OptionGroupIDProperty;
		public static AB_PropertyMetadata<DateTime?> CreateDateProperty;
		public static AB_PropertyMetadata<string> CreateJobProperty;
		public static AB_PropertyMetadata<string> CreateJobNumberProperty;
		public static AB_PropertyMetadata<string> CreateSystemUserProperty;
		public static AB_PropertyMetadata<TimeSpan?> CreateTimeProperty;
		public static AB_PropertyMetadata<string> CreateUserProperty;
		public static AB_PropertyMetadata<DateTime?> LastChangedDateProperty;
		public static AB_PropertyMetadata<string> LastChangedJobProperty;
		public static AB_PropertyMetadata<string> LastChnagedJobNumberProperty;
		public static AB_PropertyMetadata<string> LastChangedSystemUserProperty;
		public static AB_PropertyMetadata<TimeSpan?> LastChangedTimeProperty;
		public static AB_PropertyMetadata<string> LastChangedUserProperty;
		public static AB_PropertyMetadata<string> OptionGroupNameProperty;
		public static AB_PropertyMetadata<string> OptionGroupDescriptionProperty;
		public static AB_PropertyMetadata<string> ReferenceNameProperty;
		public static AB_PropertyMetadata<string> ReferenceDescriptionProperty;
		public static AB_PropertyMetadata<int?> DisplaySequenceProperty;
		public static AB_PropertyMetadata<string> ImageNameProperty;
		#endregion

		#region Properties

		public override AB_EntityInfo ap_EntityInfo
		{
			get { return _EntityInfo; }
		}

		/// <summary>
		/// Hands this type plus the framework and shared message and description resource types to
		/// the base helper, which fills _EntityInfo through the out parameter. The static
		/// constructor calls this last, after every metadata field exists.
		/// </summary>
		private static void RG_DoStaticInit()
		{
			am_GetPropertyInfo(
				typeof(AB_OptionRefEntity),
				typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource),
				typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource),
				typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource),
				typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.DescriptionResource),
				out _EntityInfo);
		}

		/// <summary>
		/// One of four properties marked AB_Key, together with ReferenceExtension, ReferenceKey and
		/// OptionGroupID. Its metadata default is "*ALL Systems", and its length is limited to 128.
		/// </summary>
		[DataMember]
		[AB_Key]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		[AB_Length( 128  , "BasicLengthError")]
		[AB_ReceivedBroadcastDataMember ( "CommandBarReferenceType" ) ] 
		public string ReferenceType
		{
			get { return am_GetPropertyValue(ReferenceTypeProperty); }
			set { am_SetPropertyValue(ReferenceTypeProperty, value); }
		}

		[DataMember]
		[AB_Key]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		[AB_Length( 128  , "BasicLengthError")]
		public string ReferenceExtension
		{
			// Unlike the other getters, this one turns a null stored value into an empty string,
			// so readers of this key part never get null. Its metadata default is also
			// string.Empty.
			get { return am_GetPropertyValue(ReferenceExtensionProperty) ?? string.Empty; }
			set { am_SetPropertyValue(ReferenceExtensionProperty, value); }
		}

		/// <summary>
		/// The broadcast attribute lists three source names for this single key value, whose length
		/// limit is 8.
		/// </summary>
		[DataMember]
		[AB_Key]
		[AB_Length( 8  , "BasicLengthError")]
		[AB_ReceivedBroadcastDataMember ( "SystemNumber", "ApplicationNumber", "ModuleNumber" ) ] 
		public int? ReferenceKey
		{
			get { return am_GetPropertyValue(ReferenceKeyProperty); }
			set { am_SetPropertyValue(ReferenceKeyProperty, value); }
		}

		[DataMember]
		[AB_Key]
		[AB_Length( 8  , "BasicLengthError")]
		[AB_ReceivedBroadcastDataMember ( "OptionGroupID" ) ] 
		public int? OptionGroupID
		{
			get { return am_GetPropertyValue(OptionGroupIDProperty); }
			set { am_SetPropertyValue(OptionGroupIDProperty, value); }
		}

		/// <summary>
		/// Start of the create and last-changed groups. The date, time and user members carry
		/// audit-stamp attributes, while the job, job number and system user members carry only
		/// length limits.
		/// </summary>
		[DataMember]
		[AB_CreateDate]
		[AB_Length( 10  , "BasicLengthError")]
		public DateTime? CreateDate
		{
			get { return am_GetPropertyValue(CreateDateProperty); }
			set { am_SetPropertyValue(CreateDateProperty, value); }
		}

		[DataMember]
		[AB_Length( 10  , "BasicLengthError")]
		public string CreateJob
		{
			get { return am_GetPropertyValue(CreateJobProperty); }
			set { am_SetPropertyValue(CreateJobProperty, value); }
		}

		[DataMember]
		[AB_Length( 6  , "BasicLengthError")]
		public string CreateJobNumber
		{
			get { return am_GetPropertyValue(CreateJobNumberProperty); }
			set { am_SetPropertyValue(CreateJobNumberProperty, value); }
		}

		[DataMember]
		[AB_Length( 10  , "BasicLengthError")]
		public string CreateSystemUser
		{
			get { return am_GetPropertyValue(CreateSystemUserProperty); }
			set { am_SetPropertyValue(CreateSystemUserProperty, value); }
		}

		[DataMember]
		[AB_CreateTime]
		[AB_Length( 8  , "BasicLengthError")]
		public TimeSpan? CreateTime
		{
			get { return am_GetPropertyValue(CreateTimeProperty); }
			set { am_SetPropertyValue(CreateTimeProperty, value); }
		}

		[DataMember]
		[AB_CreateUser]
		[AB_Length( 10  , "BasicLengthError")]
		public string CreateUser
		{
			get { return am_GetPropertyValue(CreateUserProperty); }
			set { am_SetPropertyValue(CreateUserProperty, value); }
		}

		[DataMember]
		[AB_LastChangeDate]
		[AB_Length( 10  , "BasicLengthError")]
		public DateTime? LastChangedDate
		{
			get { return am_GetPropertyValue(LastChangedDateProperty); }
			set { am_SetPropertyValue(LastChangedDateProperty, value); }
		}

		[DataMember]
		[AB_Length( 10  , "BasicLengthError")]
		public string LastChangedJob
		{
			get { return am_GetPropertyValue(LastChangedJobProperty); }
			set { am_SetPropertyValue(LastChangedJobProperty, value); }
		}

		[DataMember]
		[AB_Length( 6  , "BasicLengthError")]
		public string LastChnagedJobNumber
		{
			get { return am_GetPropertyValue(LastChnagedJobNumberProperty); }
			set { am_SetPropertyValue(LastChnagedJobNumberProperty, value); }
		}

		[DataMember]
		[AB_Length( 10  , "BasicLengthError")]
		public string LastChangedSystemUser
		{
			get { return am_GetPropertyValue(LastChangedSystemUserProperty); }
			set { am_SetPropertyValue(LastChangedSystemUserProperty, value); }
		}

		[DataMember]
		[AB_LastChangeTime]
		[AB_Length( 8  , "BasicLengthError")]
		public TimeSpan? LastChangedTime
		{
			get { return am_GetPropertyValue(LastChangedTimeProperty); }
			set { am_SetPropertyValue(LastChangedTimeProperty, value); }
		}

		[DataMember]
		[AB_LastChangeUser]
		[AB_Length( 10  , "BasicLengthError")]
		public string LastChangedUser
		{
			get { return am_GetPropertyValue(LastChangedUserProperty); }
			set { am_SetPropertyValue(LastChangedUserProperty, value); }
		}

		[DataMember]
		[AB_Length( 128  , "BasicLengthError")]
		public string OptionGroupName
		{
			get { return am_GetPropertyValue(OptionGroupNameProperty); }
			set { am_SetPropertyValue(OptionGroupNameProperty, value); }
		}

		[DataMember]
		[AB_Length( 1024  , "BasicLengthError")]
		public string OptionGroupDescription
		{
			get { return am_GetPropertyValue(OptionGroupDescriptionProperty); }
			set { am_SetPropertyValue(OptionGroupDescriptionProperty, value); }
		}

		[DataMember]
		[AB_Length( 128  , "BasicLengthError")]
		public string ReferenceName
		{
			get { return am_GetPropertyValue(ReferenceNameProperty); }
			set { am_SetPropertyValue(ReferenceNameProperty, value); }
		}

		[DataMember]
		[AB_Length( 1024  , "BasicLengthError")]
		public string ReferenceDescription
		{
			get { return am_GetPropertyValue(ReferenceDescriptionProperty); }
			set { am_SetPropertyValue(ReferenceDescriptionProperty, value); }
		}

		/// <summary>
		/// Marked AB_VirtualMember, and the only property in this class with no AB_Length limit.
		/// </summary>
		[DataMember]
		[AB_VirtualMember]
		public int? DisplaySequence
		{
			get { return am_GetPropertyValue(DisplaySequenceProperty); }
			set { am_SetPropertyValue(DisplaySequenceProperty, value); }
		}

		/// <summary>
		/// Its metadata default is "default". It is one of three properties with a non-null
		/// default, and each of those three is also marked AB_DefaultValueUse(New).
		/// </summary>
		[DataMember]
		[AB_Length( 128  , "BasicLengthError")]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		public string ImageName
		{
			get { return am_GetPropertyValue(ImageNameProperty); }
			set { am_SetPropertyValue(ImageNameProperty, value); }
		}

		#endregion

		#region DALTAVO

		/// <summary>
		/// Exposed read-only through OBMERA_DaltavoBusinessObjectName; nothing in this class
		/// reassigns it.
		/// </summary>
		private static string _OBMERA_DaltavoBxName = "FWORRBX1";
		public static string OBMERA_DaltavoBusinessObjectName { get { return _OBMERA_DaltavoBxName; } }

		#endregion

		#region Title and message

		public override string ap_Title
		{
			get
			{
				// A title is built only when none is stored, so any value written through the
				// setter takes precedence.
				if (string.IsNullOrEmpty(base.ap_Title))
				{
					var r = new System.Text.StringBuilder();
					// The three new modes share the TitleNew text. A mode not listed leaves the
					// builder empty, so the getter returns an empty string. Example: Display
					// yields the TitleDisplay text followed by one trailing space.
					switch (this.ap_TitleMode)
					{
						case AB_TitleMode.RelatedNew:
						case AB_TitleMode.NormalNew:
						case AB_TitleMode.SubbrowserNew:
							r.AppendFormat("{0} ", MessageResource.TitleNew);
							break;
						case AB_TitleMode.Display:
							r.AppendFormat("{0} ", MessageResource.TitleDisplay);
							break;
						case AB_TitleMode.Update:
							r.AppendFormat("{0} ", MessageResource.TitleOpen);
							break;
						case AB_TitleMode.Subbrowser:
							r.AppendFormat("{0} ", MessageResource.TitleSubbrowser);
							break;
					}
					return r.ToString();
				}
				return base.ap_Title;
			}
			set
			{
				base.ap_Title = value;
			}
		}

		public override string ap_MessageField
		{
			get
			{
				// With nothing stored, returns a template with a {ModuleName} placeholder followed
				// by an empty pair of quotes. A stored value replaces the template.
				if (string.IsNullOrEmpty(base.ap_MessageField))
				{
					return "{ModuleName} \"\"";
				}
				return base.ap_MessageField;
			}
			set
			{
				base.ap_MessageField = value;
			}
		}

		public override string ap_UniqueName
		{
			get
			{
				// The getter ignores what the setter stores in the base, so reading this property
				// on this class always returns this constant.
				return "OptionRef - FWOR"; 
			}
			set
			{
				base.ap_UniqueName = value;
			}
		}
		#endregion

		/// <summary>
		/// Runs once, before the type is first used. All metadata fields are created before
		/// RG_DoStaticInit is called, so the entity info is built after them.
		/// </summary>
		static AB_OptionRefEntity()
		{
			// The arguments are the property name, its description resource and the default value.
			// Only ReferenceType, ReferenceExtension and ImageName get non-null defaults; every
			// other default is null.
			ReferenceTypeProperty = am_CreatePropertyMetaData<string>("ReferenceType", DescriptionResource.REFERENCETYPE, "*ALL Systems");
			ReferenceExtensionProperty = am_CreatePropertyMetaData<string>("ReferenceExtension", DescriptionResource.REFERENCEEXTENSION, string.Empty);
			ReferenceKeyProperty = am_CreatePropertyMetaData<int?>("ReferenceKey", DescriptionResource.REFERENCEKEY, null);
			OptionGroupIDProperty = am_CreatePropertyMetaData<int?>("OptionGroupID", DescriptionResource.OPTIONGROUPID, null);
			CreateDateProperty = am_CreatePropertyMetaData<DateTime?>("CreateDate", DescriptionResource.CREATEDATE, null);
			CreateJobProperty = am_CreatePropertyMetaData<string>("CreateJob", DescriptionResource.CREATEJOB, null);
			CreateJobNumberProperty = am_CreatePropertyMetaData<string>("CreateJobNumber", DescriptionResource.CREATEJOBNUMBER, null);
			CreateSystemUserProperty = am_CreatePropertyMetaData<string>("CreateSystemUser", DescriptionResource.CREATESYSTEMUSER, null);
			CreateTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("CreateTime", DescriptionResource.CREATETIME, null);
			CreateUserProperty = am_CreatePropertyMetaData<string>("CreateUser", DescriptionResource.CREATEUSER, null);
			LastChangedDateProperty = am_CreatePropertyMetaData<DateTime?>("LastChangedDate", DescriptionResource.LASTCHANGEDDATE, null);
			LastChangedJobProperty = am_CreatePropertyMetaData<string>("LastChangedJob", DescriptionResource.LASTCHANGEDJOB, null);
			LastChnagedJobNumberProperty = am_CreatePropertyMetaData<string>("LastChnagedJobNumber", DescriptionResource.LASTCHNAGEDJOBNUMBER, null);
			LastChangedSystemUserProperty = am_CreatePropertyMetaData<string>("LastChangedSystemUser", DescriptionResource.LASTCHANGEDSYSTEMUSER, null);
			LastChangedTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("LastChangedTime", DescriptionResource.LASTCHANGEDTIME, null);
			LastChangedUserProperty = am_CreatePropertyMetaData<string>("LastChangedUser", DescriptionResource.LASTCHANGEDUSER, null);
			OptionGroupNameProperty = am_CreatePropertyMetaData<string>("OptionGroupName", DescriptionResource.OPTIONGROUPNAME, null);
			OptionGroupDescriptionProperty = am_CreatePropertyMetaData<string>("OptionGroupDescription", DescriptionResource.OPTIONGROUPDESCRIPTION, null);
			ReferenceNameProperty = am_CreatePropertyMetaData<string>("ReferenceName", DescriptionResource.REFERENCENAME, null);
			ReferenceDescriptionProperty = am_CreatePropertyMetaData<string>("ReferenceDescription", DescriptionResource.REFERENCEDESCRIPTION, null);
			DisplaySequenceProperty = am_CreatePropertyMetaData<int?>("DisplaySequence", DescriptionResource.DISPLAYSEQUENCE, null);
			ImageNameProperty = am_CreatePropertyMetaData<string>("ImageName", DescriptionResource.IMAGENAME, "default");
	
			RG_DoStaticInit();
		}

		#region AB_IResolveAssemblies Members

		/// <summary>
		/// The shared first argument for all four assembly-name lookups below; each lookup differs
		/// only in the two strings that follow it.
		/// </summary>
		private const string ModuleUniquePart = "OptionRef";

		/// <summary>
		/// Explicit interface members, reachable only through an AB_IResolveAssemblies reference.
		/// Nothing is cached, so each read calls AsmResolveHelper.GetAsmName again.
		/// </summary>
		string AB_IResolveAssemblies.ap_BusinessProcessTypeName
		{
			get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "BusinessProcess", "BP"); }
		}

		string AB_IResolveAssemblies.ap_DalTypeName
		{
			get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "DataAccessLayer", "DALForSQL"); }
		}

		string AB_IResolveAssemblies.ap_ViewModelTypeName
		{
			get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "ViewModel", "ViewModel"); }
		}

		string AB_IResolveAssemblies.ap_DataMapsTypeName
		{
			get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "DataMaps", "Maps"); }
		}

		#endregion
	}
}
#pragma warning restore 1591
