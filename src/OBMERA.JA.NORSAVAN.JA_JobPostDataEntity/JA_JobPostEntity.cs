/*
 * Defines a serializable job-posting record whose values are kept and read through shared per-type
 * property metadata instead of backing fields. The static constructor registers one metadata
 * object per property. It then builds the shared entity info from this type and two resource sets,
 * so both exist before any instance is created. Each getter and setter hands its metadata object
 * to the base class helpers, while attributes carry the key, required rules, length limits and
 * audit roles. A computed posting label and three display overrides build fallback text whenever
 * the base class holds no value.
 */
using OBMERA.Core.NORSAVAN.Base;
// using OBMERA.Core.Common; -- no such namespace, and nothing here uses it
using OBMERA.JA.NORSAVAN.AcceleratorJobManagementShared.Properties;
using System;
using System.Text;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace OBMERA.JA.NORSAVAN.JA_JobPostDataEntity
{
	/// <summary>
	/// This type defines the ... business object and all its properties and methods.
	/// </summary>
	[DataContract]
	public class JA_JobPostEntity : AB_BusinessObjectEntityBase
	{
		#region Constructors
		/// <summary>
		/// Runs once, before the first instance is created or a static member is used. Every
		/// metadata field is assigned before RG_DoStaticInit, so the entity info is built only
		/// after all properties are registered. Each name string matches the C# property it backs.
		/// </summary>
		static JA_JobPostEntity()
		{
			JobPostIdProperty = am_CreatePropertyMetaData<Guid?>("JobPostId", DescriptionResource.JOBPOSTID, null);
			JobIdProperty = am_CreatePropertyMetaData<Guid?>("JobId", DescriptionResource.JOBID, null);
			JobPostLocationIdProperty = am_CreatePropertyMetaData<Guid?>("JobPostLocationId", DescriptionResource.JOBPOSTLOCATIONID, null);
			InternalPostDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("InternalPostDateTime", DescriptionResource.INTERNALPOSTDATETIME, null);
			ExternalPostDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("ExternalPostDateTime", DescriptionResource.EXTERNALPOSTDATETIME, null);
			PostEndDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("PostEndDateTime", DescriptionResource.POSTENDDATETIME, null);
			CreateDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("CreateDateTime", DescriptionResource.CREATEDATETIME, null);
			CreateUserProperty = am_CreatePropertyMetaData<string>("CreateUser", DescriptionResource.CREATEUSER, null);
			LastChangeDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("LastChangeDateTime", DescriptionResource.LASTCHANGEDATETIME, null);
			LastChangeUserProperty = am_CreatePropertyMetaData<string>("LastChangeUser", DescriptionResource.LASTCHANGEUSER, null);
			IsDeletedProperty = am_CreatePropertyMetaData<string>("IsDeleted", DescriptionResource.ISDELETED, null);
			DeletedDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("DeletedDateTime", DescriptionResource.DELETEDDATETIME, null);
			DeletedUserProperty = am_CreatePropertyMetaData<string>("DeletedUser", DescriptionResource.DELETEDUSER, null);
			JobTitleProperty = am_CreatePropertyMetaData<string>("JobTitle", DescriptionResource.JOBTITLE, null);
			JobDescriptionProperty = am_CreatePropertyMetaData<string>("JobDescription", DescriptionResource.JOBDESCRIPTION, null);
			LocationProperty = am_CreatePropertyMetaData<string>("Location", DescriptionResource.LOCATION, null);
			LocationAddressProperty = am_CreatePropertyMetaData<string>("LocationAddress", DescriptionResource.LOCATIONADDRESS, null);
			// The label is registered like the stored properties, but its getter below computes
			// the text and never reads this metadata.
			JobPostStringProperty = am_CreatePropertyMetaData<string>("JobPostString", DescriptionResource.JOBPOST, null);
			RG_DoStaticInit();
		}
		/// <summary>
		/// Adds nothing to the base constructor; property values start as whatever
		/// am_GetPropertyValue returns for unset metadata.
		/// </summary>
		public JA_JobPostEntity():base()
		{
		}
		#endregion Constructors
		#region Static Methods
		/// <summary>
		/// Passes this entity type together with this project's and the shared project's message
		/// and description resource types, and stores the result in _EntityInfo through the out
		/// parameter.
		/// </summary>
		static void RG_DoStaticInit()
		{
			am_GetPropertyInfo(typeof(JA_JobPostEntity), typeof(JA_JobPostDataEntity.Properties.MessageResource), typeof(AcceleratorJobManagementShared.Properties.MessageResource),
				typeof(JA_JobPostDataEntity.Properties.DescriptionResource), typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), out _EntityInfo);
		}
		#endregion Static Methods
		#region Fields
		/// <summary>
		/// The null initializer runs before the static constructor body, so it never overwrites the
		/// value RG_DoStaticInit writes.
		/// </summary>
		static AB_EntityInfo _EntityInfo = null;
		/// <summary>
		/// These metadata fields are shared by every instance and serve as the handles passed to
		/// am_GetPropertyValue and am_SetPropertyValue; they are assigned only in the static
		/// constructor.
		/// </summary>
		public static AB_PropertyMetadata<Guid?> JobPostIdProperty;
		public static AB_PropertyMetadata<Guid?> JobIdProperty;
		public static AB_PropertyMetadata<Guid?> JobPostLocationIdProperty;
		public static AB_PropertyMetadata<DateTime?> InternalPostDateTimeProperty;
		public static AB_PropertyMetadata<DateTime?> ExternalPostDateTimeProperty;
		public static AB_PropertyMetadata<DateTime?> PostEndDateTimeProperty;
		public static AB_PropertyMetadata<DateTime?> CreateDateTimeProperty;
		public static AB_PropertyMetadata<string> CreateUserProperty;
		public static AB_PropertyMetadata<DateTime?> LastChangeDateTimeProperty;
		public static AB_PropertyMetadata<string> LastChangeUserProperty;
		public static AB_PropertyMetadata<string> IsDeletedProperty;
		public static AB_PropertyMetadata<DateTime?> DeletedDateTimeProperty;
		public static AB_PropertyMetadata<string> DeletedUserProperty;
		public static AB_PropertyMetadata<string> JobTitleProperty;
		public static AB_PropertyMetadata<string> JobDescriptionProperty;
		public static AB_PropertyMetadata<string> LocationProperty;
		public static AB_PropertyMetadata<string> LocationAddressProperty;
		public static AB_PropertyMetadata<string> JobPostStringProperty;

		#endregion Fields
		#region Properties
		/// <summary>
		/// Every instance returns the same per-type object built once in RG_DoStaticInit.
		/// </summary>
		public override AB_EntityInfo ap_EntityInfo
		{
			get
			{
				return _EntityInfo;
			}
		}

		// Properties
		[AB_Key(ap_AutoGenerateNewGuid = true)]
		[AB_DoNotCopy]
		[Display(Name = "JOBPOSTID", ResourceType = typeof(DescriptionResource))]
		[DataMember]
		public Guid? JobPostId
		{
			// Key of the record, marked with AB_Key with ap_AutoGenerateNewGuid set, and with
			// AB_DoNotCopy.
			get
			{
				return am_GetPropertyValue(JobPostIdProperty);
			}
			set
			{
				am_SetPropertyValue(JobPostIdProperty, value);
			}
		}
		[AB_ReceivedBroadcastDataMember("JobId")]
		[AB_RequiredField]
		[Required]
		[Display(Name = "JOBID", ResourceType = typeof(DescriptionResource))]
		[DataMember]
		public Guid? JobId
		{
			// A null value fails the DataAnnotations Required check, and AB_RequiredField carries
			// the same rule for the base framework; the location id below follows the same
			// pattern.
			get
			{
				return am_GetPropertyValue(JobIdProperty);
			}
			set
			{
				am_SetPropertyValue(JobIdProperty, value);
			}
		}
		[AB_ReceivedBroadcastDataMember("JobPostLocationId")]
		[AB_RequiredField]
		[Required]
		[Display(Name = "JOBPOSTLOCATIONID", ResourceType = typeof(DescriptionResource))]
		[DataMember]
		public Guid? JobPostLocationId
		{
			get
			{
				return am_GetPropertyValue(JobPostLocationIdProperty);
			}
			set
			{
				am_SetPropertyValue(JobPostLocationIdProperty, value);
			}
		}
		[Display(Name = "INTERNALPOSTDATETIME", ResourceType = typeof(DescriptionResource))]
		[DataMember]
		public DateTime? InternalPostDateTime
		{
			// Optional; its date part is also the third piece of JobPostString.
			get
			{
				return am_GetPropertyValue(InternalPostDateTimeProperty);
			}
			set
			{
				am_SetPropertyValue(InternalPostDateTimeProperty, value);
			}
		}
		[AB_RequiredField]
		[Required]
		[Display(Name = "EXTERNALPOSTDATETIME", ResourceType = typeof(DescriptionResource))]
		[DataMember]
		public DateTime? ExternalPostDateTime
		{
			// Unlike the internal and end dates, this date is required, so a null value fails
			// validation.
			get
			{
				return am_GetPropertyValue(ExternalPostDateTimeProperty);
			}
			set
			{
				am_SetPropertyValue(ExternalPostDateTimeProperty, value);
			}
		}
		[Display(Name = "POSTENDDATETIME", ResourceType = typeof(DescriptionResource))]
		[DataMember]
		public DateTime? PostEndDateTime
		{
			// Optional; nothing in this class compares it with the internal or external post
			// dates.
			get
			{
				return am_GetPropertyValue(PostEndDateTimeProperty);
			}
			set
			{
				am_SetPropertyValue(PostEndDateTimeProperty, value);
			}
		}
		[AB_CreateDate]
		[Display(Name = "CREATEDATETIME", ResourceType = typeof(DescriptionResource))]
		[DataMember]
		public DateTime? CreateDateTime
		{
			// The audit attributes on this and the next five members tag them as create, change
			// and delete stamps for the base framework.
			get
			{
				return am_GetPropertyValue(CreateDateTimeProperty);
			}
			set
			{
				am_SetPropertyValue(CreateDateTimeProperty, value);
			}
		}
		[AB_CreateUser]
		[Display(Name = "CREATEUSER", ResourceType = typeof(DescriptionResource))]
		[StringLength(128)]
		[AB_Length(128)]
		[DataMember]
		public string CreateUser
		{
			// DataAnnotations StringLength fails validation above 128 characters; AB_Length
			// carries the same limit.
			get
			{
				return am_GetPropertyValue(CreateUserProperty);
			}
			set
			{
				am_SetPropertyValue(CreateUserProperty, value);
			}
		}
		[AB_LastChangeDate]
		[Display(Name = "LASTCHANGEDATETIME", ResourceType = typeof(DescriptionResource))]
		[DataMember]
		public DateTime? LastChangeDateTime
		{
			get
			{
				return am_GetPropertyValue(LastChangeDateTimeProperty);
			}
			set
			{
				am_SetPropertyValue(LastChangeDateTimeProperty, value);
			}
		}
		[AB_LastChangeUser]
		[Display(Name = "LASTCHANGEUSER", ResourceType = typeof(DescriptionResource))]
		[StringLength(128)]
		[AB_Length(128)]
		[DataMember]
		public string LastChangeUser
		{
			get
			{
				return am_GetPropertyValue(LastChangeUserProperty);
			}
			set
			{
				am_SetPropertyValue(LastChangeUserProperty, value);
			}
		}
		[Display(Name = "ISDELETED", ResourceType = typeof(DescriptionResource))]
		[StringLength(1)]
		[AB_Length(1)]
		[DataMember]
		public string IsDeleted
		{
			// Limited to one character by both length attributes; a null value also fits.
			get
			{
				return am_GetPropertyValue(IsDeletedProperty);
			}
			set
			{
				am_SetPropertyValue(IsDeletedProperty, value);
			}
		}
		[AB_DeletedDate]
		[Display(Name = "DELETEDDATETIME", ResourceType = typeof(DescriptionResource))]
		[DataMember]
		public DateTime? DeletedDateTime
		{
			get
			{
				return am_GetPropertyValue(DeletedDateTimeProperty);
			}
			set
			{
				am_SetPropertyValue(DeletedDateTimeProperty, value);
			}
		}
		[AB_DeletedUser]
		[Display(Name = "DELETEDUSER", ResourceType = typeof(DescriptionResource))]
		[StringLength(128)]
		[AB_Length(128)]
		[DataMember]
		public string DeletedUser
		{
			get
			{
				return am_GetPropertyValue(DeletedUserProperty);
			}
			set
			{
				am_SetPropertyValue(DeletedUserProperty, value);
			}
		}
		[Display(Name = "JOBTITLE", ResourceType = typeof(DescriptionResource))]
		[DataMember]
		public string JobTitle
		{
			// Title and description carry no length attributes, unlike Location (100) and
			// LocationAddress (300).
			get
			{
				return am_GetPropertyValue(JobTitleProperty);
			}
			set
			{
				am_SetPropertyValue(JobTitleProperty, value);
			}
		}
		[Display(Name = "JOBDESCRIPTION", ResourceType = typeof(DescriptionResource))]
		[DataMember]
		public string JobDescription
		{
			get
			{
				return am_GetPropertyValue(JobDescriptionProperty);
			}
			set
			{
				am_SetPropertyValue(JobDescriptionProperty, value);
			}
		}
		[Display(Name = "LOCATION", ResourceType = typeof(DescriptionResource))]
		[StringLength(100)]
		[AB_Length(100)]
		[DataMember]
		public string Location
		{
			get
			{
				return am_GetPropertyValue(LocationProperty);
			}
			set
			{
				am_SetPropertyValue(LocationProperty, value);
			}
		}
		[Display(Name = "LOCATIONADDRESS", ResourceType = typeof(DescriptionResource))]
		[StringLength(300)]
		[AB_Length(300)]
		[DataMember]
		public string LocationAddress
		{
			get
			{
				return am_GetPropertyValue(LocationAddressProperty);
			}
			set
			{
				am_SetPropertyValue(LocationAddressProperty, value);
			}
		}
		[AB_VirtualMember]
		public string JobPostString
		{
			// Read-only and without DataMember, so DataContractSerializer leaves it out; it is
			// rebuilt from the current values on each read.
			get
			{
				// String.Format writes null arguments as empty text. For example, title Nurse,
				// location Denver and no internal date give "Nurse - Denver, ". With a date, the
				// date follows the comma in the current culture's short date format.
				return String.Format("{0} - {1}, {2}",
						JobTitle, Location, InternalPostDateTime.HasValue ? InternalPostDateTime.Value.ToShortDateString() : null);
			}
		}
		// Extended Titles
		public override string ap_Title
		{
			// A title set through the setter always wins; the mode-based text is built only while
			// the base value is null or empty.
			get
			{
				// See if we have the base title
				if (String.IsNullOrEmpty(base.ap_Title))
				{
					System.Text.StringBuilder titleBuilder = new System.Text.StringBuilder();
					// There is no default branch, so any mode not listed returns an empty string.
					switch (ap_TitleMode)
					{
						// New, Delete and SaveAsNew all fall through to the same TITLENEW text.
						case AB_TitleMode.New:
						case AB_TitleMode.Delete:
						case AB_TitleMode.SaveAsNew:
							titleBuilder.AppendFormat("{0}", MessageResource.TITLENEW);
							break;
						case AB_TitleMode.Display:
							titleBuilder.AppendFormat("{0}", MessageResource.TITLEDISPLAY);
							break;
						case AB_TitleMode.Open:
							titleBuilder.AppendFormat("{0}", MessageResource.TITLEOPEN);
							break;
						case AB_TitleMode.SubBrowser:
							titleBuilder.AppendFormat("{0}", MessageResource.TITLESUBBROWSER);
							break;
						case AB_TitleMode.None:
							// Same resource as Open, but followed by a space.
							titleBuilder.AppendFormat("{0} ", MessageResource.TITLEOPEN);
							break;
					}
					return titleBuilder.ToString();
				}
				return base.ap_Title;
			}
			set
			{
				// Assigning null or an empty string makes the getter fall back to the mode-based
				// text again.
				base.ap_Title = value;
			}
		}

		// Extended MessageField
		public override string ap_MessageField
		{
			// Without a stored value, the current title is wrapped in double quotes. For example,
			// a title of Open gives "\"Open\"", and an empty title gives two quote marks.
			get
			{
				if (String.IsNullOrEmpty(base.ap_MessageField))
					return "\"" + ap_Title + "\"";
				return base.ap_MessageField;
			}
			set
			{
				base.ap_MessageField = value;
			}
		}
		// Extended UniqueName
		public override string ap_UniqueName
		{
			// Without a stored value, the fixed text "JA_ Job Post - " is returned for every
			// instance.
			get
			{
				// See if we have the base value
				if (String.IsNullOrEmpty(base.ap_UniqueName))
					return "JA_ Job Post - ";
				return base.ap_UniqueName;
			}
			set
			{
				// Assigning null or an empty string restores the fixed fallback text.
				base.ap_UniqueName = value;
			}
		}
		#endregion Properties
	}
}
