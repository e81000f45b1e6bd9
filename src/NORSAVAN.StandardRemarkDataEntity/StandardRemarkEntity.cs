/*
 * Holds one standard remark record as a serializable entity whose values are kept by the base
 * class through static property-metadata handles, not in instance fields. Each public property
 * reads and writes through am_GetPropertyValue and am_SetPropertyValue with its matching handle.
 * Attributes on each property give its length limit, key role, default use, audit role and the
 * message key reported when it is in error. The static constructor passes the type and its
 * resource classes to am_GetPropertyInfo, which fills the entity info that every instance returns.
 * Setting Name carries the new text into Description and StandardSubject while they are unset or
 * still equal to the old name.
 */
namespace NORSAVAN.StandardRemarkDataEntity {
	using System;
    using System.Text;
	using OBMERA.Core.NORSAVAN.Base;
	using System.Runtime.Serialization;
	using NORSAVAN.AcceleratorShared.Properties;
	/// <summary>
	/// DataContract together with DataMember on each property decides which values serialization
	/// carries; a new property without DataMember is left out.
	/// </summary>
	[DataContract]
	public class StandardRemarkEntity : AB_BusinessObjectEntityBase
	{
		#region parameterها

		#region Property meta data

		/// <summary>
		/// Filled once by RG_DoStaticInit and shared by all instances; ap_EntityInfo returns it
		/// unchanged.
		/// </summary>
		private static AB_EntityInfo _EntityInfo;

		/// <summary>
		/// Each handle pairs a property name with a description from the shared DescriptionResource
		/// brought in by the using directive, since the local Properties.DescriptionResource is in
		/// a sub-namespace and not in scope unqualified. The name string must match the public
		/// property name exactly. The key's handle also carries a default of 0.
		/// </summary>
		public static readonly AB_PropertyMetadata<Int32?> StandardRemarkIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("StandardRemarkID", DescriptionResource.STANDARDREMARKID,0);
		/// <summary>
		/// This handle and RemarkTypeProperty below share the same REMARKTYPE description text, so
		/// both fields show the same label.
		/// </summary>
		public static readonly AB_PropertyMetadata<Int32?> RemarkTypeIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("RemarkTypeID", DescriptionResource.REMARKTYPE);
		public static readonly AB_PropertyMetadata<string> NameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Name", DescriptionResource.NAME);
		public static readonly AB_PropertyMetadata<string> DescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Description", DescriptionResource.DESCRIPTION);
		public static readonly AB_PropertyMetadata<string> StandardSubjectProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("StandardSubject", DescriptionResource.STANDARDSUBJECT);
		/// <summary>
		/// The three UC handles are separate stored values; nothing in this class fills them from
		/// Name, Description or StandardSubject.
		/// </summary>
		public static readonly AB_PropertyMetadata<string> NameUCProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("NameUC", DescriptionResource.NAMEUC);
		public static readonly AB_PropertyMetadata<string> DescriptionUCProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DescriptionUC", DescriptionResource.DESCRIPTIONUC);
		public static readonly AB_PropertyMetadata<string> StandardSubjectUCProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("StandardSubjectUC", DescriptionResource.STANDARDSUBJECTUC);
		public static readonly AB_PropertyMetadata<string> SystemFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SystemFlag", DescriptionResource.SYSTEMFLAG);
		public static readonly AB_PropertyMetadata<Int32?> CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("CreateDate", DescriptionResource.CREATEDATE);
		public static readonly AB_PropertyMetadata<Int32?> CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("CreateTime", DescriptionResource.CREATETIME);
		public static readonly AB_PropertyMetadata<string> CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateUser", DescriptionResource.CREATEUSER);
		public static readonly AB_PropertyMetadata<string> CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateSystemUser", DescriptionResource.CREATESYSTEMUSER);
		public static readonly AB_PropertyMetadata<string> CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJob", DescriptionResource.CREATEJOB);
		public static readonly AB_PropertyMetadata<string> CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJobNumber", DescriptionResource.CREATEJOBNUMBER);
		public static readonly AB_PropertyMetadata<Int32?> LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("LastChangeDate", DescriptionResource.LASTCHANGEDATE);
		public static readonly AB_PropertyMetadata<Int32?> LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("LastChangeTime", DescriptionResource.LASTCHANGETIME);
		public static readonly AB_PropertyMetadata<string> LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeUser", DescriptionResource.LASTCHANGEUSER);
		public static readonly AB_PropertyMetadata<string> LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeSystemUser", DescriptionResource.LASTCHANGESYSTEMUSER);
		public static readonly AB_PropertyMetadata<string> LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJob", DescriptionResource.LASTCHANGEJOB);
		public static readonly AB_PropertyMetadata<string> LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJobNumber", DescriptionResource.LASTCHANGEJOBNUMBER);
		/// <summary>
		/// DeleteFlag is the only property besides the key with a default in its metadata: the
		/// string "A".
		/// </summary>
		public static readonly AB_PropertyMetadata<string> DeleteFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DeleteFlag", DescriptionResource.DELETEFLAG,"A");
		public static readonly AB_PropertyMetadata<Int32?> DeleteChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("DeleteChangeDate", DescriptionResource.DELETECHANGEDATE);
		public static readonly AB_PropertyMetadata<Int32?> DeleteChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("DeleteChangeTime", DescriptionResource.DELETECHANGETIME);
		public static readonly AB_PropertyMetadata<string> DeleteChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DeleteChangeUser", DescriptionResource.DELETECHANGEUSER);
		public static readonly AB_PropertyMetadata<string> DeleteChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DeleteChangeSystemUser", DescriptionResource.DELETECHANGESYSTEMUSER);
		public static readonly AB_PropertyMetadata<string> DeleteChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DeleteChangeJob", DescriptionResource.DELETECHANGEJOB);
		public static readonly AB_PropertyMetadata<string> DeleteChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DeleteChangeJobNumber", DescriptionResource.DELETECHANGEJOBNUMBER);
		/// <summary>
		/// RemarkType and RemarkDescription are plain text values next to RemarkTypeID; this class
		/// does not link them to the ID.
		/// </summary>
		public static readonly AB_PropertyMetadata<string> RemarkTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("RemarkType", DescriptionResource.REMARKTYPE);
		public static readonly AB_PropertyMetadata<string> RemarkDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("RemarkDescription", DescriptionResource.REMARKDESCRIPTION);
		/// <summary>
		/// Uses the REMARKNOTES description although the property name ends in Raw.
		/// </summary>
		public static readonly AB_PropertyMetadata<string> RemarkNotesRawProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("RemarkNotesRaw", DescriptionResource.REMARKNOTES);
		#endregion

		#region Property defs

		/// <summary>
		/// The key property; its error message key has the same text as the
		/// VALIDATIONERRORSDETECTEDINONEORMOREFIELDSPLEASECORRECT entry in MessageResource,
		/// differing only in letter case. AB_DefaultValueUse ties the metadata default of 0 to the
		/// New record mode.
		/// </summary>
		[AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
		[AB_Key()]
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		public Int32? StandardRemarkID
		{
			get { return this.am_GetPropertyValue<Int32?>(StandardRemarkIDProperty); }
			set { this.am_SetPropertyValue<Int32?>(StandardRemarkIDProperty, value); }
		}



		/// <summary>
		/// Its message key matches the FWSKRTIDNOTANALLOWEDVALUEFILELOOKUP entry in MessageResource
		/// apart from letter case.
		/// </summary>
		[AB_FieldInErrorForMessage("FWSKRTIDnotanallowedvaluefilelookup")]
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		public Int32? RemarkTypeID
		{
			get { return this.am_GetPropertyValue<Int32?>(RemarkTypeIDProperty); }
			set { this.am_SetPropertyValue<Int32?>(RemarkTypeIDProperty, value); }
		}



		/// <summary>
		/// Its message key matches NAMECANNOTBEBLANK in MessageResource apart from letter case.
		/// </summary>
		[AB_FieldInErrorForMessage("NamecannotbeBlank")]
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		public string Name
		{
			get { return this.am_GetPropertyValue<string>(NameProperty); }
			set { 
                // Both checks read Name before it is stored, so they compare against the old name;
                // storing Name first would make every comparison use the new value and the follow
                // rule would fail. Example: Name "Late", Description "Late", Subject "Custom";
                // setting Name to "Late order" makes Description "Late order" and leaves Subject
                // "Custom". Two nulls count as equal, so on a fresh record both fields follow the
                // first name typed.
                if (Description == Name || Description == null) { Description = value; }
                if (StandardSubject == Name || StandardSubject == null) { StandardSubject = value; }
                // Stored last so that the two checks above still see the previous name.
                this.am_SetPropertyValue<string>(NameProperty, value); 
            }
		}



		/// <summary>
		/// Has no setter logic of its own; once it is set to text different from Name, later Name
		/// changes leave it alone.
		/// </summary>
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		public string Description
		{
			get { return this.am_GetPropertyValue<string>(DescriptionProperty); }
			set { this.am_SetPropertyValue<string>(DescriptionProperty, value); }
		}



		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		public string StandardSubject
		{
			get { return this.am_GetPropertyValue<string>(StandardSubjectProperty); }
			set { this.am_SetPropertyValue<string>(StandardSubjectProperty, value); }
		}



		/// <summary>
		/// Like the other text fields here, it is limited to 60 by AB_Length.
		/// </summary>
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		public string NameUC
		{
			get { return this.am_GetPropertyValue<string>(NameUCProperty); }
			set { this.am_SetPropertyValue<string>(NameUCProperty, value); }
		}



		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		public string DescriptionUC
		{
			get { return this.am_GetPropertyValue<string>(DescriptionUCProperty); }
			set { this.am_SetPropertyValue<string>(DescriptionUCProperty, value); }
		}



		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		public string StandardSubjectUC
		{
			get { return this.am_GetPropertyValue<string>(StandardSubjectUCProperty); }
			set { this.am_SetPropertyValue<string>(StandardSubjectUCProperty, value); }
		}



		/// <summary>
		/// SystemFlag and DeleteFlag are the only properties limited to a length of 1.
		/// </summary>
		[AB_Length(1, "BasicLengthError")]
		[DataMember]
		public string SystemFlag
		{
			get { return this.am_GetPropertyValue<string>(SystemFlagProperty); }
			set { this.am_SetPropertyValue<string>(SystemFlagProperty, value); }
		}



		/// <summary>
		/// CreateDate, CreateTime and CreateUser carry creation markers; CreateSystemUser,
		/// CreateJob and CreateJobNumber carry none and are only stored.
		/// </summary>
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		[AB_CreateDate()]
		public Int32? CreateDate
		{
			get { return this.am_GetPropertyValue<Int32?>(CreateDateProperty); }
			set { this.am_SetPropertyValue<Int32?>(CreateDateProperty, value); }
		}



		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		[AB_CreateTime()]
		public Int32? CreateTime
		{
			get { return this.am_GetPropertyValue<Int32?>(CreateTimeProperty); }
			set { this.am_SetPropertyValue<Int32?>(CreateTimeProperty, value); }
		}



		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		[AB_CreateUser()]
		public string CreateUser
		{
			get { return this.am_GetPropertyValue<string>(CreateUserProperty); }
			set { this.am_SetPropertyValue<string>(CreateUserProperty, value); }
		}



		/// <summary>
		/// No audit marker is applied to this property or the two that follow, so whatever sets
		/// them lies outside this class.
		/// </summary>
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string CreateSystemUser
		{
			get { return this.am_GetPropertyValue<string>(CreateSystemUserProperty); }
			set { this.am_SetPropertyValue<string>(CreateSystemUserProperty, value); }
		}



		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string CreateJob
		{
			get { return this.am_GetPropertyValue<string>(CreateJobProperty); }
			set { this.am_SetPropertyValue<string>(CreateJobProperty, value); }
		}



		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		public string CreateJobNumber
		{
			get { return this.am_GetPropertyValue<string>(CreateJobNumberProperty); }
			set { this.am_SetPropertyValue<string>(CreateJobNumberProperty, value); }
		}



		/// <summary>
		/// LastChangeDate, LastChangeTime and LastChangeUser carry change markers; the system user,
		/// job and job number beside them do not.
		/// </summary>
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		[AB_LastChangeDate()]
		public Int32? LastChangeDate
		{
			get { return this.am_GetPropertyValue<Int32?>(LastChangeDateProperty); }
			set { this.am_SetPropertyValue<Int32?>(LastChangeDateProperty, value); }
		}



		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		[AB_LastChangeTime()]
		public Int32? LastChangeTime
		{
			get { return this.am_GetPropertyValue<Int32?>(LastChangeTimeProperty); }
			set { this.am_SetPropertyValue<Int32?>(LastChangeTimeProperty, value); }
		}



		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		[AB_LastChangeUser()]
		public string LastChangeUser
		{
			get { return this.am_GetPropertyValue<string>(LastChangeUserProperty); }
			set { this.am_SetPropertyValue<string>(LastChangeUserProperty, value); }
		}



		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string LastChangeSystemUser
		{
			get { return this.am_GetPropertyValue<string>(LastChangeSystemUserProperty); }
			set { this.am_SetPropertyValue<string>(LastChangeSystemUserProperty, value); }
		}



		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string LastChangeJob
		{
			get { return this.am_GetPropertyValue<string>(LastChangeJobProperty); }
			set { this.am_SetPropertyValue<string>(LastChangeJobProperty, value); }
		}



		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		public string LastChangeJobNumber
		{
			get { return this.am_GetPropertyValue<string>(LastChangeJobNumberProperty); }
			set { this.am_SetPropertyValue<string>(LastChangeJobNumberProperty, value); }
		}



		/// <summary>
		/// Besides the key, this is the only property with a field-in-error message key;
		/// AB_DefaultValueUse(true) switches on the "A" default from its metadata.
		/// </summary>
		[AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
		[AB_Length(1, "BasicLengthError")]
		[DataMember]
		[AB_DefaultValueUse(true)]
		public string DeleteFlag
		{
			get { return this.am_GetPropertyValue<string>(DeleteFlagProperty); }
			set { this.am_SetPropertyValue<string>(DeleteFlagProperty, value); }
		}



		/// <summary>
		/// None of the Delete* audit properties carries a date, time or user marker, unlike the
		/// create and change groups.
		/// </summary>
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		public Int32? DeleteChangeDate
		{
			get { return this.am_GetPropertyValue<Int32?>(DeleteChangeDateProperty); }
			set { this.am_SetPropertyValue<Int32?>(DeleteChangeDateProperty, value); }
		}



		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		public Int32? DeleteChangeTime
		{
			get { return this.am_GetPropertyValue<Int32?>(DeleteChangeTimeProperty); }
			set { this.am_SetPropertyValue<Int32?>(DeleteChangeTimeProperty, value); }
		}



		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string DeleteChangeUser
		{
			get { return this.am_GetPropertyValue<string>(DeleteChangeUserProperty); }
			set { this.am_SetPropertyValue<string>(DeleteChangeUserProperty, value); }
		}



		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string DeleteChangeSystemUser
		{
			get { return this.am_GetPropertyValue<string>(DeleteChangeSystemUserProperty); }
			set { this.am_SetPropertyValue<string>(DeleteChangeSystemUserProperty, value); }
		}



		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string DeleteChangeJob
		{
			get { return this.am_GetPropertyValue<string>(DeleteChangeJobProperty); }
			set { this.am_SetPropertyValue<string>(DeleteChangeJobProperty, value); }
		}



		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		public string DeleteChangeJobNumber
		{
			get { return this.am_GetPropertyValue<string>(DeleteChangeJobNumberProperty); }
			set { this.am_SetPropertyValue<string>(DeleteChangeJobNumberProperty, value); }
		}



		/// <summary>
		/// RemarkType and RemarkDescription share the 60 limit used by the other text fields.
		/// </summary>
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		public string RemarkType
		{
			get { return this.am_GetPropertyValue<string>(RemarkTypeProperty); }
			set { this.am_SetPropertyValue<string>(RemarkTypeProperty, value); }
		}



		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		public string RemarkDescription
		{
			get { return this.am_GetPropertyValue<string>(RemarkDescriptionProperty); }
			set { this.am_SetPropertyValue<string>(RemarkDescriptionProperty, value); }
		}



		/// <summary>
		/// The only property with no AB_Length limit.
		/// </summary>
		[DataMember]
		public string RemarkNotesRaw
		{
			get { return this.am_GetPropertyValue<string>(RemarkNotesRawProperty); }
			set { this.am_SetPropertyValue<string>(RemarkNotesRawProperty, value); }
		}

		#endregion

		/// <summary>
		/// Returns the static info built once in RG_DoStaticInit, so every instance reports the
		/// same metadata.
		/// </summary>
		public override AB_EntityInfo ap_EntityInfo
		{
			get
			{
				return StandardRemarkEntity._EntityInfo;
			}
		}

		#endregion

		#region Construction Code

		/// <summary>
		/// In C# the static field initializers above run before this constructor body, so every
		/// metadata handle exists when RG_DoStaticInit reads the type.
		/// </summary>
		static StandardRemarkEntity()
		{
			RG_DoStaticInit();
		}

		private static void RG_DoStaticInit()
		{
			// Passes the local and the shared MessageResource and DescriptionResource types, then
			// writes the result into _EntityInfo through the out parameter.
			AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(StandardRemarkEntity), typeof(Properties.MessageResource), typeof(AcceleratorShared.Properties.MessageResource), typeof(Properties.DescriptionResource), typeof(AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);
		}

		/// <summary>
		/// Not readonly, but this class only reads it, through OBMERA_DaltavoBusinessObjectName.
		/// </summary>
		private static string _OBMERA_DaltavoBxName = "RFWSKBX1";

		public static string OBMERA_DaltavoBusinessObjectName
		{
			get
			{
				return _OBMERA_DaltavoBxName;
			}
		}
		#endregion

		#region Implementation Code

		/// <summary>
		/// A title assigned through the setter always wins; otherwise a title is built from the
		/// title mode and Name on every read and never stored.
		/// </summary>
		public override string ap_Title
		{
			get
			{
				if (String.IsNullOrEmpty(base.ap_Title))
				{
					StringBuilder sb = new StringBuilder();
					// The three new-record modes share one label; Display, Open and SubBrowser
					// each get their own shared MessageResource text.
					switch (base.ap_TitleMode)
					{
						case AB_TitleMode.New:
						case AB_TitleMode.ChildNew:
						case AB_TitleMode.SubBrowserNew:
							sb.AppendFormat("{0}", AcceleratorShared.Properties.MessageResource.TitleNew);
							break;
						case AB_TitleMode.Display:
							sb.AppendFormat("{0}", AcceleratorShared.Properties.MessageResource.TitleDisplay);
							break;
						case AB_TitleMode.Open:
							sb.AppendFormat("{0}", AcceleratorShared.Properties.MessageResource.TitleOpen);
							break;
						case AB_TitleMode.SubBrowser:
							sb.AppendFormat("{0}", AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
							break;
						// Any other mode falls back to the Open text.
						default:
							sb.AppendFormat("{0}", AcceleratorShared.Properties.MessageResource.TitleOpen);
							break;
					}
					// With a null or empty Name the title is the mode label alone. Example:
					// Display mode with Name "Late order" gives the TitleDisplay text, a space,
					// then "Late order".
					if (String.IsNullOrEmpty(Name) == false)
					{
						sb.AppendFormat(" {0}", Name);
					}
					return sb.ToString();
				}
				else
				{
					return base.ap_Title;
				}
			}
			// Storing any non-empty text here stops the built title for later reads.
			set { base.ap_Title = value; }
		}

		/// <summary>
		/// Falls back to the current title wrapped in double quotes, so it changes whenever the
		/// title mode or Name changes.
		/// </summary>
		public override string ap_MessageField
		{
			get
			{
				if (String.IsNullOrEmpty(base.ap_MessageField))
				{
					// Example: a built title ending in "Late order" is returned inside a pair of
					// double-quote characters.
					return "\"" + ap_Title + "\"";
				}
				else
				{
					return base.ap_MessageField;
				}
			}
			set { base.ap_MessageField = value; }
		}

		/// <summary>
		/// Only an empty or null base value brings in the fixed fallback name below.
		/// </summary>
		public override string ap_UniqueName
		{
			get
			{
				if (String.IsNullOrEmpty(base.ap_UniqueName))
				{
					// Returned on every read until a non-empty unique name is set.
					return "Standard Remarks - FWSK";
				}
				else
				{
					return base.ap_UniqueName;
				}
			}
			set { base.ap_UniqueName = value; }
		}

		#endregion

	}
}
