/*
 * Defines a serializable business entity that holds assembly extension data: three required fields
 * (ReferenceID, ReferenceType and AssemblyTag), the name parts of an assembly, and create and
 * last-change audit fields. Every property keeps its value through a static AB_PropertyMetadata
 * field, and passes that field to the base class get and set helpers. The static constructor
 * creates all of these metadata fields first, then builds the shared entity info that
 * ap_EntityInfo returns. The ap_Title, ap_MessageField and ap_UniqueName overrides return a value
 * stored on the base class when one is set, and otherwise build a default from this entity's own
 * fields.
 */
namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
	using System;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.ServiceModel;
	using OBMERA.Core.NORSAVAN.Base;
	using System.ComponentModel.DataAnnotations;
	using Newtonsoft.Json;
	using System.Text;
	using OBMERA.Core.NORSAVAN.FrameworkEntity.Properties;
	using DescriptionResource = global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource;
	using global::NORSAVAN.AcceleratorShared;
	
	[DataContract()]
	public partial class AB_AssemblyExtensionEntity : AB_BusinessObjectEntityBase
	{
		/// <summary>
		/// Shared by every instance of this entity; filled once through the out parameter in
		/// RG_DoStaticInit, and read back by ap_EntityInfo.
		/// </summary>
		private static AB_EntityInfo _EntityInfo;
		
		#region Property "ReferenceID"
		
		/// <summary>
		/// Assigned in the static constructor, which the runtime runs before any instance exists,
		/// so the accessors below never see it unassigned.
		/// </summary>
		public static AB_PropertyMetadata<Nullable<System.Int32>> ReferenceIDProperty;
		
		/// <summary>
		/// ReferenceID, ReferenceType and AssemblyTag carry the same AB_Key, AB_DoNotCopy and
		/// required-field markers, and Required is set on each as well; none of the later
		/// properties has them.
		/// </summary>
		[AB_Key(),
		AB_DoNotCopy(),
		AB_RequiredField("BasicRequiredFieldError"),
		Required(),
		Display(Name = "REFERENCEID", ResourceType = typeof(DescriptionResource)),
		AB_Length(19, "BasicLengthError"),
		DataMember()]
        [AB_ReceivedBroadcastDataMember("ModuleNumber")]
		public Nullable<System.Int32> ReferenceID
		{
			// Like every property in this class, it holds no backing field of its own; reads and
			// writes go through the base helpers, keyed by the static metadata object.
			get { return am_GetPropertyValue<Nullable<System.Int32>>(ReferenceIDProperty); }
			set { am_SetPropertyValue(ReferenceIDProperty, value); }
		}
		
		#endregion
		
		#region Property "ReferenceType"
		
		/// <summary>
		/// The limit of 60 appears twice, in StringLength and in AB_Length, so the two numbers have
		/// to be changed together.
		/// </summary>
		public static AB_PropertyMetadata<System.String> ReferenceTypeProperty;
		
		[AB_Key(),
		AB_DoNotCopy(),
		AB_RequiredField("BasicRequiredFieldError"),
		Required(),
		Display(Name = "REFERENCETYPE", ResourceType = typeof(DescriptionResource)),
		System.ComponentModel.DataAnnotations.StringLength((System.Int32)60),
		AB_Length(60, "BasicLengthError"),
		DataMember()]
		public System.String ReferenceType
		{
			get { return am_GetPropertyValue<System.String>(ReferenceTypeProperty); }
			set { am_SetPropertyValue(ReferenceTypeProperty, value); }
		}
		
		#endregion
		
		#region Property "AssemblyTag"
		
		/// <summary>
		/// Besides being a required key part, AssemblyTag feeds the default ap_Title when it is not
		/// blank.
		/// </summary>
		public static AB_PropertyMetadata<System.String> AssemblyTagProperty;
		
		[AB_Key(),
		AB_DoNotCopy(),
		AB_RequiredField("BasicRequiredFieldError"),
		Required(),
		Display(Name = "ASSEMBLYTAG", ResourceType = typeof(DescriptionResource)),
		System.ComponentModel.DataAnnotations.StringLength((System.Int32)128),
		AB_Length(128, "BasicLengthError"),
		DataMember()]
		public System.String AssemblyTag
		{
			get { return am_GetPropertyValue<System.String>(AssemblyTagProperty); }
			set { am_SetPropertyValue(AssemblyTagProperty, value); }
		}
		
		#endregion
		
		#region Property "AssemblyName"
		
		/// <summary>
		/// AssemblyName is optional, but ap_Title shows it when it is not blank, and
		/// GetFullTypeName places it right after Namespace.
		/// </summary>
		public static AB_PropertyMetadata<System.String> AssemblyNameProperty;
		
		[Display(Name = "ASSEMBLYNAME", ResourceType = typeof(DescriptionResource)),
		System.ComponentModel.DataAnnotations.StringLength((System.Int32)128),
		AB_Length(128, "BasicLengthError"),
		DataMember()]
		public System.String AssemblyName
		{
			get { return am_GetPropertyValue<System.String>(AssemblyNameProperty); }
			set { am_SetPropertyValue(AssemblyNameProperty, value); }
		}
		
		#endregion
		
		#region Property "AssemblyVersion"
		
		/// <summary>
		/// AssemblyVersion, Namespace, PublicKeyToken and Culture carry no required marker;
		/// GetFullTypeName concatenates them, so a null value there yields an empty segment rather
		/// than an exception.
		/// </summary>
		public static AB_PropertyMetadata<System.String> AssemblyVersionProperty;
		
		[Display(Name = "ASSEMBLYVERSION", ResourceType = typeof(DescriptionResource)),
		System.ComponentModel.DataAnnotations.StringLength((System.Int32)128),
		AB_Length(128, "BasicLengthError"),
		DataMember()]
		public System.String AssemblyVersion
		{
			get { return am_GetPropertyValue<System.String>(AssemblyVersionProperty); }
			set { am_SetPropertyValue(AssemblyVersionProperty, value); }
		}
		
		#endregion
		
		#region Property "Namespace"
		
		/// <summary>
		/// Used as the first, type-name segment in GetFullTypeName.
		/// </summary>
		public static AB_PropertyMetadata<System.String> NamespaceProperty;
		
		[Display(Name = "NAMESPACE", ResourceType = typeof(DescriptionResource)),
		System.ComponentModel.DataAnnotations.StringLength((System.Int32)128),
		AB_Length(128, "BasicLengthError"),
		DataMember()]
		public System.String Namespace
		{
			get { return am_GetPropertyValue<System.String>(NamespaceProperty); }
			set { am_SetPropertyValue(NamespaceProperty, value); }
		}
		
		#endregion
		
		#region Property "PublicKeyToken"
		
		/// <summary>
		/// Printed after "PublicKeyToken=" as the last segment of GetFullTypeName.
		/// </summary>
		public static AB_PropertyMetadata<System.String> PublicKeyTokenProperty;
		
		[Display(Name = "PUBLICKEYTOKEN", ResourceType = typeof(DescriptionResource)),
		System.ComponentModel.DataAnnotations.StringLength((System.Int32)128),
		AB_Length(128, "BasicLengthError"),
		DataMember()]
		public System.String PublicKeyToken
		{
			get { return am_GetPropertyValue<System.String>(PublicKeyTokenProperty); }
			set { am_SetPropertyValue(PublicKeyTokenProperty, value); }
		}
		
		#endregion
		
		#region Property "Culture"
		
		/// <summary>
		/// Printed after "Culture=" in GetFullTypeName; its metadata is created with
		/// DescriptionResource.CULTURE1.
		/// </summary>
		public static AB_PropertyMetadata<System.String> CultureProperty;
		
		[Display(Name = "CULTURE", ResourceType = typeof(DescriptionResource)),
		System.ComponentModel.DataAnnotations.StringLength((System.Int32)128),
		AB_Length(128, "BasicLengthError"),
		DataMember()]
		public System.String Culture
		{
			get { return am_GetPropertyValue<System.String>(CultureProperty); }
			set { am_SetPropertyValue(CultureProperty, value); }
		}
		
		#endregion
		
		#region Property "CreateDate"
		
		/// <summary>
		/// The DisplayFormat "{0:d}" renders the short date pattern of the current culture, and
		/// ApplyFormatInEditMode uses the same format in edit fields; DataType.Date marks it as a
		/// date with no time part.
		/// </summary>
		public static AB_PropertyMetadata<Nullable<System.DateTime>> CreateDateProperty;
		
		[Display(Name = "CREATEDATE", ResourceType = typeof(DescriptionResource)),
		AB_ApplyDateFormat(),
		DataType(DataType.Date),
		DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true),
		DataMember(),
		AB_CreateDate()]
		public Nullable<System.DateTime> CreateDate
		{
			get { return am_GetPropertyValue<Nullable<System.DateTime>>(CreateDateProperty); }
			set { am_SetPropertyValue(CreateDateProperty, value); }
		}
		
		#endregion
		
		#region Property "CreateJob"
		
		/// <summary>
		/// The job fields are limited to 10 characters, and the job number fields below to 6.
		/// </summary>
		public static AB_PropertyMetadata<System.String> CreateJobProperty;
		
		[Display(Name = "CREATEJOB", ResourceType = typeof(DescriptionResource)),
		System.ComponentModel.DataAnnotations.StringLength((System.Int32)10),
		AB_Length(10, "BasicLengthError"),
		DataMember()]
		public System.String CreateJob
		{
			get { return am_GetPropertyValue<System.String>(CreateJobProperty); }
			set { am_SetPropertyValue(CreateJobProperty, value); }
		}
		
		#endregion
		
		#region Property "CreateJobNumber"
		
		public static AB_PropertyMetadata<System.String> CreateJobNumberProperty;
		
		[Display(Name = "CREATEJOBNUMBER", ResourceType = typeof(DescriptionResource)),
		System.ComponentModel.DataAnnotations.StringLength((System.Int32)6),
		AB_Length(6, "BasicLengthError"),
		DataMember()]
		public System.String CreateJobNumber
		{
			get { return am_GetPropertyValue<System.String>(CreateJobNumberProperty); }
			set { am_SetPropertyValue(CreateJobNumberProperty, value); }
		}
		
		#endregion
		
		#region Property "CreateSystemUser"
		
		public static AB_PropertyMetadata<System.String> CreateSystemUserProperty;
		
		[Display(Name = "CREATESYSTEMUSER", ResourceType = typeof(DescriptionResource)),
		System.ComponentModel.DataAnnotations.StringLength((System.Int32)10),
		AB_Length(10, "BasicLengthError"),
		DataMember()]
		public System.String CreateSystemUser
		{
			get { return am_GetPropertyValue<System.String>(CreateSystemUserProperty); }
			set { am_SetPropertyValue(CreateSystemUserProperty, value); }
		}
		
		#endregion
		
		#region Property "CreateTime"
		
		/// <summary>
		/// The time of creation is kept as a TimeSpan separate from CreateDate, and it has no
		/// length attribute.
		/// </summary>
		public static AB_PropertyMetadata<Nullable<System.TimeSpan>> CreateTimeProperty;
		
		[Display(Name = "CREATETIME", ResourceType = typeof(DescriptionResource)),
		DataMember(),
		AB_CreateTime()]
		public Nullable<System.TimeSpan> CreateTime
		{
			get { return am_GetPropertyValue<Nullable<System.TimeSpan>>(CreateTimeProperty); }
			set { am_SetPropertyValue(CreateTimeProperty, value); }
		}
		
		#endregion
		
		#region Property "CreateUser"
		
		/// <summary>
		/// The user fields allow 128 characters, whereas the system-user fields allow only 10.
		/// </summary>
		public static AB_PropertyMetadata<System.String> CreateUserProperty;
		
		[Display(Name = "CREATEUSER", ResourceType = typeof(DescriptionResource)),
		System.ComponentModel.DataAnnotations.StringLength((System.Int32)128),
		AB_Length(128, "BasicLengthError"),
		DataMember(),
		AB_CreateUser()]
		public System.String CreateUser
		{
			get { return am_GetPropertyValue<System.String>(CreateUserProperty); }
			set { am_SetPropertyValue(CreateUserProperty, value); }
		}
		
		#endregion
		
		#region Property "LastChangedDate"
		
		/// <summary>
		/// Carries the same date display and edit format as CreateDate.
		/// </summary>
		public static AB_PropertyMetadata<Nullable<System.DateTime>> LastChangedDateProperty;
		
		[Display(Name = "LASTCHANGEDDATE", ResourceType = typeof(DescriptionResource)),
		AB_ApplyDateFormat(),
		DataType(DataType.Date),
		DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true),
		DataMember(),
		AB_LastChangeDate()]
		public Nullable<System.DateTime> LastChangedDate
		{
			get { return am_GetPropertyValue<Nullable<System.DateTime>>(LastChangedDateProperty); }
			set { am_SetPropertyValue(LastChangedDateProperty, value); }
		}
		
		#endregion
		
		#region Property "LastChangedJob"
		
		public static AB_PropertyMetadata<System.String> LastChangedJobProperty;
		
		[Display(Name = "LASTCHANGEDJOB", ResourceType = typeof(DescriptionResource)),
		System.ComponentModel.DataAnnotations.StringLength((System.Int32)10),
		AB_Length(10, "BasicLengthError"),
		DataMember()]
		public System.String LastChangedJob
		{
			get { return am_GetPropertyValue<System.String>(LastChangedJobProperty); }
			set { am_SetPropertyValue(LastChangedJobProperty, value); }
		}
		
		#endregion
		
		#region Property "LastChnagedJobNumber"
		
		/// <summary>
		/// The property, its metadata field, the name string passed in the static constructor, and
		/// the resource key all use this exact spelling.
		/// </summary>
		public static AB_PropertyMetadata<System.String> LastChnagedJobNumberProperty;
		
		[Display(Name = "LASTCHNAGEDJOBNUMBER", ResourceType = typeof(DescriptionResource)),
		System.ComponentModel.DataAnnotations.StringLength((System.Int32)6),
		AB_Length(6, "BasicLengthError"),
		DataMember()]
		public System.String LastChnagedJobNumber
		{
			get { return am_GetPropertyValue<System.String>(LastChnagedJobNumberProperty); }
			set { am_SetPropertyValue(LastChnagedJobNumberProperty, value); }
		}
		
		#endregion
		
		#region Property "LastChangedSystemUser"
		
		public static AB_PropertyMetadata<System.String> LastChangedSystemUserProperty;
		
		[Display(Name = "LASTCHANGEDSYSTEMUSER", ResourceType = typeof(DescriptionResource)),
		System.ComponentModel.DataAnnotations.StringLength((System.Int32)10),
		AB_Length(10, "BasicLengthError"),
		DataMember()]
		public System.String LastChangedSystemUser
		{
			get { return am_GetPropertyValue<System.String>(LastChangedSystemUserProperty); }
			set { am_SetPropertyValue(LastChangedSystemUserProperty, value); }
		}
		
		#endregion
		
		#region Property "LastChangedTime"
		
		public static AB_PropertyMetadata<Nullable<System.TimeSpan>> LastChangedTimeProperty;
		
		/// <summary>
		/// Paired with LastChangedDate in the same way that CreateTime is paired with CreateDate.
		/// </summary>
		[Display(Name = "LASTCHANGEDTIME", ResourceType = typeof(DescriptionResource)),
		DataMember(),
		AB_LastChangeTime()]
		public Nullable<System.TimeSpan> LastChangedTime
		{
			get { return am_GetPropertyValue<Nullable<System.TimeSpan>>(LastChangedTimeProperty); }
			set { am_SetPropertyValue(LastChangedTimeProperty, value); }
		}
		
		#endregion
		
		#region Property "LastChangedUser"
		
		public static AB_PropertyMetadata<System.String> LastChangedUserProperty;
		
		[Display(Name = "LASTCHANGEDUSER", ResourceType = typeof(DescriptionResource)),
		System.ComponentModel.DataAnnotations.StringLength((System.Int32)128),
		AB_Length(128, "BasicLengthError"),
		DataMember(),
		AB_LastChangeUser()]
		public System.String LastChangedUser
		{
			get { return am_GetPropertyValue<System.String>(LastChangedUserProperty); }
			set { am_SetPropertyValue(LastChangedUserProperty, value); }
		}
		
		#endregion
		
		#region Property "Fieldupdateaccessidentifier"
		
		/// <summary>
		/// A nullable decimal with only Display and DataMember; no length or required attribute
		/// applies to it.
		/// </summary>
		public static AB_PropertyMetadata<Nullable<System.Decimal>> FieldupdateaccessidentifierProperty;
		
		[Display(Name = "FIELDUPDATEACCESSIDENTIFIER", ResourceType = typeof(DescriptionResource)),
		DataMember()]
		public Nullable<System.Decimal> Fieldupdateaccessidentifier
		{
			get { return am_GetPropertyValue<Nullable<System.Decimal>>(FieldupdateaccessidentifierProperty); }
			set { am_SetPropertyValue(FieldupdateaccessidentifierProperty, value); }
		}
		
		#endregion
		
		/// <summary>
		/// Each metadata object takes the property name as a string, a localized description, and
		/// null as its last argument. The string must match the property it serves.
		/// </summary>
		static AB_AssemblyExtensionEntity()
		{
			ReferenceIDProperty = am_CreatePropertyMetaData<Nullable<System.Int32>>("ReferenceID", DescriptionResource.REFERENCEID, null);
			ReferenceTypeProperty = am_CreatePropertyMetaData<System.String>("ReferenceType", DescriptionResource.REFERENCETYPE, null);
			AssemblyTagProperty = am_CreatePropertyMetaData<System.String>("AssemblyTag", DescriptionResource.ASSEMBLYTAG, null);
			AssemblyNameProperty = am_CreatePropertyMetaData<System.String>("AssemblyName", DescriptionResource.ASSEMBLYNAME, null);
			AssemblyVersionProperty = am_CreatePropertyMetaData<System.String>("AssemblyVersion", DescriptionResource.ASSEMBLYVERSION, null);
			NamespaceProperty = am_CreatePropertyMetaData<System.String>("Namespace", DescriptionResource.NAMESPACE, null);
			PublicKeyTokenProperty = am_CreatePropertyMetaData<System.String>("PublicKeyToken", DescriptionResource.PUBLICKEYTOKEN, null);
			CultureProperty = am_CreatePropertyMetaData<System.String>("Culture", DescriptionResource.CULTURE1, null);
			CreateDateProperty = am_CreatePropertyMetaData<Nullable<System.DateTime>>("CreateDate", DescriptionResource.CREATEDATE, null);
			CreateJobProperty = am_CreatePropertyMetaData<System.String>("CreateJob", DescriptionResource.CREATEJOB, null);
			CreateJobNumberProperty = am_CreatePropertyMetaData<System.String>("CreateJobNumber", DescriptionResource.CREATEJOBNUMBER, null);
			CreateSystemUserProperty = am_CreatePropertyMetaData<System.String>("CreateSystemUser", DescriptionResource.CREATESYSTEMUSER, null);
			CreateTimeProperty = am_CreatePropertyMetaData<Nullable<System.TimeSpan>>("CreateTime", DescriptionResource.CREATETIME, null);
			CreateUserProperty = am_CreatePropertyMetaData<System.String>("CreateUser", DescriptionResource.CREATEUSER, null);
			LastChangedDateProperty = am_CreatePropertyMetaData<Nullable<System.DateTime>>("LastChangedDate", DescriptionResource.LASTCHANGEDDATE, null);
			LastChangedJobProperty = am_CreatePropertyMetaData<System.String>("LastChangedJob", DescriptionResource.LASTCHANGEDJOB, null);
			LastChnagedJobNumberProperty = am_CreatePropertyMetaData<System.String>("LastChnagedJobNumber", DescriptionResource.LASTCHNAGEDJOBNUMBER, null);
			LastChangedSystemUserProperty = am_CreatePropertyMetaData<System.String>("LastChangedSystemUser", DescriptionResource.LASTCHANGEDSYSTEMUSER, null);
			LastChangedTimeProperty = am_CreatePropertyMetaData<Nullable<System.TimeSpan>>("LastChangedTime", DescriptionResource.LASTCHANGEDTIME, null);
			LastChangedUserProperty = am_CreatePropertyMetaData<System.String>("LastChangedUser", DescriptionResource.LASTCHANGEDUSER, null);
			FieldupdateaccessidentifierProperty = am_CreatePropertyMetaData<Nullable<System.Decimal>>("Fieldupdateaccessidentifier", DescriptionResource.FIELDUPDATEACCESSIDENTIFIER, null);
			// Runs last, after every metadata field above has been assigned.
			RG_DoStaticInit();
		}
		
		private static void RG_DoStaticInit()
		{
			// Passes the entity type together with both MessageResource types and both
			// DescriptionResource types, local and shared, and receives the entity info through
			// the out parameter into _EntityInfo.
			am_GetPropertyInfo(typeof(AB_AssemblyExtensionEntity), typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.DescriptionResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);
		}
		
		/// <summary>
		/// Returns the one static entity info object built in the static constructor, so all
		/// instances share it.
		/// </summary>
		public override AB_EntityInfo ap_EntityInfo
		{
			get { return _EntityInfo; }
		}
		
		/// <summary>
		/// A non-empty title stored on the base class always wins; only a null or empty stored
		/// title triggers the default built below.
		/// </summary>
		public override string ap_Title
		{
			get
			{
				if (string.IsNullOrEmpty(base.ap_Title))
				{
					StringBuilder r = new StringBuilder();
        
					// Picks the leading word from the title mode. For example, Edit mode with
					// AssemblyTag "Core" and AssemblyName "Lib" yields MessageResource.TitleOpen +
					// " Core - Lib". A mode that matches no case adds no leading word.
					switch (ap_TitleMode)
					{
						case AB_TitleMode.New:
						// Clone and Copy fall through and share the New title text.
						case AB_TitleMode.Clone:
						case AB_TitleMode.Copy:
							r.AppendFormat("{0}", MessageResource.TitleNew);
							break;
						case AB_TitleMode.Display:
							r.AppendFormat("{0}", MessageResource.TitleDisplay);
							break;
						case AB_TitleMode.Edit:
							r.AppendFormat("{0}", MessageResource.TitleOpen);
							break;
						case AB_TitleMode.Subbrowser:
							r.AppendFormat("{0}", MessageResource.TitleSubbrowser);
							break;
						// This case adds a trailing space after TitleOpen, which the Edit case
						// does not. With a tag, two spaces then come before it.
						case AB_TitleMode.None:
							r.AppendFormat("{0} ", MessageResource.TitleOpen);
							break;
					}
        
					// Blank or whitespace-only tags are skipped, so no stray separator appears.
					if (!string.IsNullOrWhiteSpace(AssemblyTag))
					{
						r.AppendFormat(" {0}", AssemblyTag);
					}
        
					// The " - " separator is added only when a name is present. With a name but no
					// tag, this gives the mode text followed by " - Lib".
					if (!string.IsNullOrWhiteSpace(AssemblyName))
					{
						r.AppendFormat(" - {0}", AssemblyName);
					}
				   
					return r.ToString();
				}
				else
					return base.ap_Title;
			}
			// The value is stored on the base class. Setting null or empty brings back the built
			// default on the next read.
			set
			{
				base.ap_Title = value;
			}
		} //ap_Title
		
		/// <summary>
		/// Falls back to the title wrapped in double quotes, so it follows any title set explicitly
		/// as well as the built one.
		/// </summary>
		public override string ap_MessageField
		{
			get 
			{
				if (string.IsNullOrEmpty(base.ap_MessageField))
				{
					// For example, a title of Open Core gives "\"Open Core\"" with literal quote
					// marks.
					return "\"" + ap_Title + "\"";
				}
				else
					return base.ap_MessageField;
			}
			set
			{
				base.ap_MessageField = value;
			}
		} //ap_MessageField
		
		/// <summary>
		/// Falls back to the fixed text "Assembly Extension - " with a trailing separator, which
		/// includes no field of the entity.
		/// </summary>
		public override string ap_UniqueName
		{
			get
			{
				if (string.IsNullOrEmpty(base.ap_UniqueName))
				{
					return "Assembly Extension - ";
				}
				else
					return base.ap_UniqueName;
			}
			// A non-empty value set here replaces the fixed default for every later read.
			set
			{
				base.ap_UniqueName = value;
			}
		}
	
	}
}
