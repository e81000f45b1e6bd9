/*
 * Defines the stored record for one custom-field value, identified by a reference namespace, a
 * reference key and a field name, with creation, last-change and soft-delete audit columns. No
 * property has its own instance field. Each getter and setter passes a static AB_PropertyMetadata
 * object to the base class's am_GetPropertyValue or am_SetPropertyValue. The static constructor
 * creates all of those metadata objects and then loads the shared entity info that ap_EntityInfo
 * returns. The title, message and unique-name overrides build display text from the key properties
 * whenever no value has been set on the base.
 */
using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.NORSAVAN.AcceleratorCustomFieldShared;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity
{
	[DataContract]
	public class CF_CustomFieldValuesEntity : AB_BusinessObjectEntityBase
	{
		/// <summary>
		/// Shared by every instance. It is assigned only through the out argument of
		/// am_GetPropertyInfo in the static constructor.
		/// </summary>
		private static AB_EntityInfo _EntityInfo;
		#region Property Metadata

		/// <summary>
		/// These are the metadata keys for the properties below, and each accessor uses only its
		/// own key. Adding a property means adding a field here, creating it in the static
		/// constructor and wiring both of its accessors to it.
		/// </summary>
		public static AB_PropertyMetadata<string>ReferenceNamespaceProperty;
		public static AB_PropertyMetadata<string> ReferenceKeyProperty;
		public static AB_PropertyMetadata<string> FieldNameProperty;
		public static AB_PropertyMetadata<string>ValueProperty;
		public static AB_PropertyMetadata<int?>SequenceProperty;
		public static AB_PropertyMetadata<DateTime?>CreateDateTimeProperty;
		public static AB_PropertyMetadata<string>CreateUserProperty;
		public static AB_PropertyMetadata<DateTime?>LastChangeDateTimeProperty;
		public static AB_PropertyMetadata<string>LastChangeUserProperty;
		public static AB_PropertyMetadata<string>IsDeletedProperty;
		public static AB_PropertyMetadata<DateTime?>DeletedDateTimeProperty;
		public static AB_PropertyMetadata<string>DeletedUserProperty;
		public static AB_PropertyMetadata<string>FieldLabelProperty;
		#endregion

		#region Constructor
		public CF_CustomFieldValuesEntity() { } // Default comstructor
		#endregion

		#region Protected Property Overrides
				
		/// <summary>
		/// Returns the static info. The static constructor fills it, and the runtime runs that
		/// constructor before any instance is created.
		/// </summary>
		public override AB_EntityInfo ap_EntityInfo
		{
			get { return _EntityInfo; }
		}
		#endregion

		#region Static Initialization
		/// <summary>
		/// Runs once, before the first instance or static member is used. Each metadata object gets
		/// the same string as its property's name and a label from the shared DescriptionResource.
		/// The entity-info load comes last, after every metadata field has been assigned.
		/// </summary>
		static CF_CustomFieldValuesEntity()
		{
			//Initialize Property Meta Data
			ReferenceNamespaceProperty = am_CreatePropertyMetaData<string>("ReferenceNamespace", AcceleratorCustomFieldShared.Properties.DescriptionResource.REFERENCENAMESPACE, null);
			ReferenceKeyProperty = am_CreatePropertyMetaData<string>("ReferenceKey", AcceleratorCustomFieldShared.Properties.DescriptionResource.REFERENCEKEY, null);
			FieldNameProperty = am_CreatePropertyMetaData<string>("FieldName", AcceleratorCustomFieldShared.Properties.DescriptionResource.FIELDNAME, null);
			ValueProperty = am_CreatePropertyMetaData<string>("Value", AcceleratorCustomFieldShared.Properties.DescriptionResource.VALUE, null);
			SequenceProperty = am_CreatePropertyMetaData<int?>("Sequence", AcceleratorCustomFieldShared.Properties.DescriptionResource.SEQUENCE,null);
			CreateDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("CreateDateTime", AcceleratorCustomFieldShared.Properties.DescriptionResource.CREATEDATETIME,null);
			CreateUserProperty = am_CreatePropertyMetaData<string>("CreateUser", AcceleratorCustomFieldShared.Properties.DescriptionResource.CREATEUSER, null);
			LastChangeDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("LastChangeDateTime", AcceleratorCustomFieldShared.Properties.DescriptionResource.LASTCHANGEDATETIME,null);
			LastChangeUserProperty = am_CreatePropertyMetaData<string>("LastChangeUser", AcceleratorCustomFieldShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
			IsDeletedProperty = am_CreatePropertyMetaData<string>("IsDeleted", AcceleratorCustomFieldShared.Properties.DescriptionResource.ISDELETED, null);
			DeletedDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("DeletedDateTime", AcceleratorCustomFieldShared.Properties.DescriptionResource.DELETEDDATETIME,null);
			DeletedUserProperty = am_CreatePropertyMetaData<string>("DeletedUser", AcceleratorCustomFieldShared.Properties.DescriptionResource.DELETEDUSER, null);
			FieldLabelProperty = am_CreatePropertyMetaData<string>("FieldLabel", AcceleratorCustomFieldShared.Properties.DescriptionResource.FIELD, null);
			#region Entity Property Description Info

			//Load Entity Property Information
			// This call is generated automatically based on Localization Meta Data
			am_GetPropertyInfo(typeof(CF_CustomFieldValuesEntity), typeof(Properties.MessageResource),
				typeof(AcceleratorCustomFieldShared.Properties.MessageResource), typeof(Properties.DescriptionResource),
				typeof(AcceleratorCustomFieldShared.Properties.DescriptionResource), out _EntityInfo);
			#endregion

		}

		#endregion

		#region ReferenceNamespace Property

		/// <summary>
		/// This is the first of three AB_Key properties, with ReferenceKey and FieldName. It is
		/// required by both the framework attribute and the data annotation, capped at 1024
		/// characters by AB_Length, and searched by exact match by default.
		/// </summary>
		[AB_ReceivedBroadcastDataMember("ReferenceNamespace")]
		[AB_Key]
		[AB_DefaultStringSearchType(AB_StringSearchTypes.ExactMatch, " ")]
		[AB_RequiredField("BasicRequiredFieldError")]
		[Required]
		[Display(Name = "REFERENCENAMESPACE", ResourceType = typeof(AcceleratorCustomFieldShared.Properties.DescriptionResource))]
		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
		public string ReferenceNamespace
		{
			get { return am_GetPropertyValue(ReferenceNamespaceProperty); }
			set { am_SetPropertyValue(ReferenceNamespaceProperty, value); }
		}
		#endregion

		#region ReferenceKey Property

		/// <summary>
		/// The second key part follows the same rules as ReferenceNamespace. StringLength also
		/// enforces the 1024-character cap during data-annotation validation.
		/// </summary>
		[AB_ReceivedBroadcastDataMember("ReferenceKey")]
		[AB_Key]
		[AB_DefaultStringSearchType(AB_StringSearchTypes.ExactMatch, " ")]
		[AB_RequiredField("BasicRequiredFieldError")]
		[Required]
		[Display(Name = "REFERENCEKEY", ResourceType = typeof(AcceleratorCustomFieldShared.Properties.DescriptionResource))]
		[StringLength(1024)]
		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
		public string ReferenceKey
		{
			get { return am_GetPropertyValue(ReferenceKeyProperty); }
			set { am_SetPropertyValue(ReferenceKeyProperty, value); }
		}
		#endregion

		#region FieldName Property

		/// <summary>
		/// The third key part is limited to 100 characters. Two values for the same namespace,
		/// reference key and field name therefore share one key.
		/// </summary>
		[AB_ReceivedBroadcastDataMember("FieldName")]
		[AB_Key]
		[AB_DefaultStringSearchType(AB_StringSearchTypes.ExactMatch, " ")]
		[AB_RequiredField("BasicRequiredFieldError")]
		[Required]
		[Display(Name = "FIELDNAME", ResourceType = typeof(AcceleratorCustomFieldShared.Properties.DescriptionResource))]
		[StringLength(100)]
		[AB_Length(100, "BasicLengthError")]
		[DataMember]
		public string FieldName
		{
			get { return am_GetPropertyValue(FieldNameProperty); }
			set { am_SetPropertyValue(FieldNameProperty, value); }
		}
		#endregion

		#region Value Property

		/// <summary>
		/// Carries no required or length attribute, so null, empty and long strings all pass
		/// validation here.
		/// </summary>
		[Display(Name = "VALUE", ResourceType = typeof(AcceleratorCustomFieldShared.Properties.DescriptionResource))]
		[DataMember]
		public string Value
		{
			get { return am_GetPropertyValue(ValueProperty); }
			set { am_SetPropertyValue(ValueProperty, value); }
		}
		#endregion

		#region Sequence Property

		/// <summary>
		/// Marked AB_ReadOnly, yet the setter stays public because the DataContract serializer
		/// needs it to fill the member.
		/// </summary>
		[AB_ReadOnly]
		[Display(Name = "SEQUENCE", ResourceType = typeof(AcceleratorCustomFieldShared.Properties.DescriptionResource))]
		[DataMember]
		public int? Sequence
		{
			get { return am_GetPropertyValue(SequenceProperty); }
			set { am_SetPropertyValue(SequenceProperty, value); }
		}
		#endregion

		#region CreateDateTime Property

		/// <summary>
		/// AB_CreateDate here and AB_CreateUser on CreateUser tag the creation audit pair. The
		/// LastChange and Deleted pairs below follow the same pattern with their own attributes.
		/// </summary>
		[Display(Name = "CREATEDATETIME", ResourceType = typeof(AcceleratorCustomFieldShared.Properties.DescriptionResource))]
		[AB_CreateDate]
		[DataMember]
		public DateTime? CreateDateTime
		{
			get { return am_GetPropertyValue(CreateDateTimeProperty); }
			set { am_SetPropertyValue(CreateDateTimeProperty, value); }
		}
		#endregion

		#region CreateUser Property

		/// <summary>
		/// The user names in all three audit pairs are capped at 128 characters.
		/// </summary>
		[Display(Name = "CREATEUSER", ResourceType = typeof(AcceleratorCustomFieldShared.Properties.DescriptionResource))]
		[StringLength(128)]
		[AB_Length(128, "BasicLengthError")]
		[AB_CreateUser]
		[DataMember]
		public string CreateUser
		{
			get { return am_GetPropertyValue(CreateUserProperty); }
			set { am_SetPropertyValue(CreateUserProperty, value); }
		}
		#endregion

		#region LastChangeDateTime Property

		[Display(Name = "LASTCHANGEDATETIME", ResourceType = typeof(AcceleratorCustomFieldShared.Properties.DescriptionResource))]
		[AB_LastChangeDate]
		[DataMember]
		public DateTime? LastChangeDateTime
		{
			get { return am_GetPropertyValue(LastChangeDateTimeProperty); }
			set { am_SetPropertyValue(LastChangeDateTimeProperty, value); }
		}
		#endregion

		#region LastChangeUser Property

		[Display(Name = "LASTCHANGEUSER", ResourceType = typeof(AcceleratorCustomFieldShared.Properties.DescriptionResource))]
		[StringLength(128)]
		[AB_Length(128, "BasicLengthError")]
		[AB_LastChangeUser]
		[DataMember]
		public string LastChangeUser
		{
			get { return am_GetPropertyValue(LastChangeUserProperty); }
			set { am_SetPropertyValue(LastChangeUserProperty, value); }
		}
		#endregion

		#region IsDeleted Property

		/// <summary>
		/// The flag is a string of at most one character rather than a bool, checked by both
		/// StringLength and AB_Length.
		/// </summary>
		[Display(Name = "ISDELETED", ResourceType = typeof(AcceleratorCustomFieldShared.Properties.DescriptionResource))]
		[StringLength(1)]
		[AB_Length(1, "BasicLengthError")]
		[DataMember]
		public string IsDeleted
		{
			get { return am_GetPropertyValue(IsDeletedProperty); }
			set { am_SetPropertyValue(IsDeletedProperty, value); }
		}
		#endregion

		#region DeletedDateTime Property

		/// <summary>
		/// Tagged AB_DeletedDate. Together with DeletedUser it records the soft delete alongside
		/// IsDeleted.
		/// </summary>
		[Display(Name = "DELETEDDATETIME", ResourceType = typeof(AcceleratorCustomFieldShared.Properties.DescriptionResource))]
		[AB_DeletedDate]
		[DataMember]
		public DateTime? DeletedDateTime
		{
			get { return am_GetPropertyValue(DeletedDateTimeProperty); }
			set { am_SetPropertyValue(DeletedDateTimeProperty, value); }
		}
		#endregion

		#region DeletedUser Property

		[Display(Name = "DELETEDUSER", ResourceType = typeof(AcceleratorCustomFieldShared.Properties.DescriptionResource))]
		[StringLength(128)]
		[AB_Length(128, "BasicLengthError")]
		[AB_DeletedUser]
		[DataMember]
		public string DeletedUser
		{
			get { return am_GetPropertyValue(DeletedUserProperty); }
			set { am_SetPropertyValue(DeletedUserProperty, value); }
		}
		#endregion

		#region FieldLabel Property
		/// <summary>
		/// Read-only and capped at 100 characters like FieldName. Its label comes from the FIELD
		/// description entry.
		/// </summary>
		[AB_ReadOnly]
		[Display(Name = "FIELD", ResourceType = typeof(AcceleratorCustomFieldShared.Properties.DescriptionResource))]
		[StringLength(100)]
		[AB_Length(100, "BasicLengthError")]
		[DataMember]
		public string FieldLabel
		{
			get { return am_GetPropertyValue(FieldLabelProperty); }
			set { am_SetPropertyValue(FieldLabelProperty, value); }
		}
		#endregion

		#region Entity Extensions
		#region generate ap_Title
		/// <summary>
		/// Presentation Title
		/// 这个是用于页面显示的标题，如果不给出，按照如下格式组织：
		///	关键字段显示格式如下：“New - key1-key2-...-keyn”(新建状态) 或 “Open - key1-key2-...-keyn”(点击菜单"编辑"状态）
		/// </summary>
		public override string ap_Title
		{
			get
			{
				// A title is generated only while the base title is null or empty. Assigning a
				// non-empty title through the setter replaces the generated one, and assigning
				// null or empty turns generation back on.
				if (string.IsNullOrEmpty(base.ap_Title))
				{
					StringBuilder strBuilder = new StringBuilder();

					// New, Copy and Duplicate share the TITLENEW prefix. For any mode not listed
					// here no prefix is added, so a non-empty title then starts with " - ".
					switch (ap_TitleMode)
					{
						case AB_TitleMode.New:
						case AB_TitleMode.Copy:
						case AB_TitleMode.Duplicate:
							strBuilder.AppendFormat("{0}", AcceleratorCustomFieldShared.Properties.MessageResource.TITLENEW);
							break;
						case AB_TitleMode.Display:
							strBuilder.AppendFormat("{0}", AcceleratorCustomFieldShared.Properties.MessageResource.TITLEDISPLAY);
							break;
						case AB_TitleMode.Edit:
							strBuilder.AppendFormat("{0}", AcceleratorCustomFieldShared.Properties.MessageResource.TITLEOPEN);
							break;
						case AB_TitleMode.SubBrowser:
							strBuilder.AppendFormat("{0}", AcceleratorCustomFieldShared.Properties.MessageResource.TITLESUBBROWSER);
							break;
						case AB_TitleMode.Unspecified:
							strBuilder.AppendFormat("{0} ", AcceleratorCustomFieldShared.Properties.MessageResource.TITLEOPEN);
							break;
					}

					// Parts are appended in the order field name, reference key, namespace, which
					// is the reverse of the declaration order. Blank or whitespace-only parts are
					// skipped, so no empty separators appear. Example: Edit mode, FieldName
					// "Color", ReferenceKey "1001" and a blank namespace give the TITLEOPEN text
					// followed by " - Color - 1001".
					if (!String.IsNullOrWhiteSpace(this.FieldName))
					{
						strBuilder.AppendFormat(" - {0}", this.FieldName);
					}
					if (!String.IsNullOrWhiteSpace(this.ReferenceKey))
					{
						strBuilder.AppendFormat(" - {0}", this.ReferenceKey);
					}
					if (!String.IsNullOrWhiteSpace(this.ReferenceNamespace))
					{
						strBuilder.AppendFormat(" - {0}", this.ReferenceNamespace);
					}

					// The title is rebuilt on every read, so it follows later changes to the title
					// mode and the key properties.
					return strBuilder.ToString();
				}
				return base.ap_Title;
			}
			set
			{
				base.ap_Title = value;
			}
		}
		#endregion

		#region generate ap_MessageField
		/// <summary>
		/// 生成对象名称："xxxx", 取得ap_Title的值
		/// </summary>
		public override string ap_MessageField
		{
			get
			{
				// With no message field set, the result is the current title wrapped in double
				// quotes. For example, a title of New - Color becomes "New - Color" with the
				// quotes included. It therefore changes whenever the title changes.
				if (string.IsNullOrEmpty(base.ap_MessageField))
				{
					return "\"" + ap_Title + "\"";
				}
				return base.ap_MessageField;
			}
			set
			{
				base.ap_MessageField = value;
			}
		}
		#endregion

		#region ap_UniqueName
		public override string ap_UniqueName
		{
			get
			{
				// With no base value set, the result is a fixed text with no key values appended,
				// so every unnamed instance reports the same unique name.
				if (string.IsNullOrEmpty(base.ap_UniqueName))
				{
					return "CF_ Custom Field Values - ";
				}
				return base.ap_UniqueName;
			}
			set
			{
				base.ap_UniqueName = value;
			}
		}
		#endregion
		#endregion
	}
}
