/*
 * Describes one remark type record whose values all live in the framework's property store instead
 * of in C# fields. The static constructor registers one metadata object per property, then builds
 * the entity info that every instance shares from this type and its resource classes. Each
 * property getter and setter reads or writes through its metadata object, and attributes on the
 * properties carry the key, length, copy, default and audit-stamp rules for the framework to
 * apply. The RemarkType setter also updates Description for as long as the two have not diverged.
 * The title, message field and unique name overrides return a value set on the base when there is
 * one, and otherwise build a value, with the message field built from the title.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.RemarkTypeDataEntity.Properties;

namespace NORSAVAN.RemarkTypeDataEntity
{
		/// <summary>
		/// Entity RemarkTypeEntity contains all Remark Type related properties
		/// </summary>
		[DataContract]
		public class RemarkTypeEntity : AB_BusinessObjectEntityBase
		{
        /// <summary>
        /// Runs once, before the type is first used. Each call pairs a property name with its
        /// caption from the shared DescriptionResource and a third argument, which is 0 for the ID,
        /// "A" for DeleteFlag and null for every other property.
        /// </summary>
        static RemarkTypeEntity()
        {
			RemarkTypeIDProperty = am_CreatePropertyMetaData<int?>(nameof(RemarkTypeID),  AcceleratorShared.Properties.DescriptionResource.REMARKTYPEID, 0); 
			RemarkTypeProperty = am_CreatePropertyMetaData<string>(nameof(RemarkType),  AcceleratorShared.Properties.DescriptionResource.REMARKTYPE, null); 
			DescriptionProperty = am_CreatePropertyMetaData<string>(nameof(Description),  AcceleratorShared.Properties.DescriptionResource.DESCRIPTION, null); 
			RemarkTypeUCProperty = am_CreatePropertyMetaData<string>(nameof(RemarkTypeUC),  AcceleratorShared.Properties.DescriptionResource.REMARKTYPEUC, null); 
			DescriptionUCProperty = am_CreatePropertyMetaData<string>(nameof(DescriptionUC),  AcceleratorShared.Properties.DescriptionResource.DESCRIPTIONUC, null); 
			SystemFlagProperty = am_CreatePropertyMetaData<string>(nameof(SystemFlag),  AcceleratorShared.Properties.DescriptionResource.SYSTEMFLAG, null); 
			CreateDateProperty = am_CreatePropertyMetaData<int?>(nameof(CreateDate),  AcceleratorShared.Properties.DescriptionResource.CREATEDATE, null); 
			CreateTimeProperty = am_CreatePropertyMetaData<int?>(nameof(CreateTime),  AcceleratorShared.Properties.DescriptionResource.CREATETIME, null); 
			CreateUserProperty = am_CreatePropertyMetaData<string>(nameof(CreateUser),  AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null); 
			CreateSystemUserProperty = am_CreatePropertyMetaData<string>(nameof(CreateSystemUser),  AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null); 
			CreateJobProperty = am_CreatePropertyMetaData<string>(nameof(CreateJob),  AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null); 
			CreateJobNumberProperty = am_CreatePropertyMetaData<string>(nameof(CreateJobNumber),  AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null); 
			LastChangeDateProperty = am_CreatePropertyMetaData<int?>(nameof(LastChangeDate),  AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, null); 
			LastChangeTimeProperty = am_CreatePropertyMetaData<int?>(nameof(LastChangeTime),  AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, null); 
			LastChangeUserProperty = am_CreatePropertyMetaData<string>(nameof(LastChangeUser),  AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, null); 
			LastChangeSystemUserProperty = am_CreatePropertyMetaData<string>(nameof(LastChangeSystemUser),  AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER, null); 
			LastChangeJobProperty = am_CreatePropertyMetaData<string>(nameof(LastChangeJob),  AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB, null); 
			LastChangeJobNumberProperty = am_CreatePropertyMetaData<string>(nameof(LastChangeJobNumber),  AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, null); 
			DeleteFlagProperty = am_CreatePropertyMetaData<string>(nameof(DeleteFlag),  AcceleratorShared.Properties.DescriptionResource.DELETEFLAG, "A"); 
			DeleteChangeDateProperty = am_CreatePropertyMetaData<int?>(nameof(DeleteChangeDate),  AcceleratorShared.Properties.DescriptionResource.DELETECHANGEDATE, null); 
			DeleteChangeTimeProperty = am_CreatePropertyMetaData<int?>(nameof(DeleteChangeTime),  AcceleratorShared.Properties.DescriptionResource.DELETECHANGETIME, null); 
			DeleteChangeUserProperty = am_CreatePropertyMetaData<string>(nameof(DeleteChangeUser),  AcceleratorShared.Properties.DescriptionResource.DELETECHANGEUSER, null); 
			DeleteChangeSystemUserProperty = am_CreatePropertyMetaData<string>(nameof(DeleteChangeSystemUser),  AcceleratorShared.Properties.DescriptionResource.DELETECHANGESYSTEMUSER, null); 
			DeleteChangeJobProperty = am_CreatePropertyMetaData<string>(nameof(DeleteChangeJob),  AcceleratorShared.Properties.DescriptionResource.DELETECHANGEJOB, null); 
			DeleteChangeJobNumberProperty = am_CreatePropertyMetaData<string>(nameof(DeleteChangeJobNumber),  AcceleratorShared.Properties.DescriptionResource.DELETECHANGEJOBNUMBER, null); 
			// Stored as given and exposed unchanged through OBMERA_DaltavoBusinessObjectName, which is
			// the only member that reads it.
			_OBMERA_DaltavoBxName = "RFWRTBX1"; 
            // Called last, so every static metadata field above is already assigned when the
            // entity info is built from this type.
            RG_DoStaticInit();
		}

        /// <summary>
        /// Written only by the static constructor; being static, one value serves every instance.
        /// </summary>
        private static string _OBMERA_DaltavoBxName;

        // -----------------------------------------------------------------
        // Static initialization of the Entity
        // -----------------------------------------------------------------
        private static AB_EntityInfo _EntityInfo;
        /// <summary>
        /// Passes this project's MessageResource and DescriptionResource alongside the shared
        /// classes of the same names, and receives the shared entity info through the out
        /// parameter.
        /// </summary>
        private static void RG_DoStaticInit()
        {
            am_GetPropertyInfo(typeof(RemarkTypeEntity),
                               typeof(MessageResource), typeof(AcceleratorShared.Properties.MessageResource),
                               typeof(DescriptionResource), typeof(AcceleratorShared.Properties.DescriptionResource),
                               out _EntityInfo);
        }
        /// <summary>RemarkTypeID</summary>
		public static AB_PropertyMetadata<int?> RemarkTypeIDProperty;  
 
        /// <summary>
        /// The message name spells the CANNOTDELETEBECAUSEREMARKTYPEISREFERENCEDBYAREMARK key in
        /// MessageResource apart from letter case. Other attributes mark the ID as the key, declare
        /// a length of 8, exclude it with AB_DoNotCopy and tie its default value use to NewAsCopy
        /// mode.
        /// </summary>
        [AB_FieldInErrorForMessage("CannotDeletebecauseRemarkTypeisReferencedbyaRemark")] 
		[AB_Key] 
		[AB_Length(8, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		[AB_DefaultValueUse(AB_RecordMode.NewAsCopy)]
		[AB_DoNotCopy]
		public int? RemarkTypeID
		{ 
			// Like every property here, the value goes through the base class store under its
			// static metadata object, so there is no backing field to keep in step.
			get { return am_GetPropertyValue<int?>(RemarkTypeIDProperty); }
			set { am_SetPropertyValue<int?>(RemarkTypeIDProperty, value); }
		} 
		/// <summary>
		/// Returns the static info assigned in RG_DoStaticInit, so every instance hands back the
		/// same object.
		/// </summary>
		public override AB_EntityInfo ap_EntityInfo
        {
            get { return _EntityInfo; }
        }
        /// <summary>RemarkType</summary>
		public static AB_PropertyMetadata<string> RemarkTypeProperty;  
 
        /// <summary>
        /// The message name spells the REMARKTYPECANNOTBEBLANK key in MessageResource apart from
        /// letter case.
        /// </summary>
        [AB_FieldInErrorForMessage("RemarkTypecannotbeBlank")] 
		[AB_Length(60, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public string RemarkType 
		{ 
			get { return am_GetPropertyValue<string>(RemarkTypeProperty); } 
			set 
				{ 
					// Description follows RemarkType while it is null or still equal to the old
					// RemarkType, and it is written before the new value is stored so that the
					// check sees the old value. Example: with both null, setting "Fee" makes both
					// "Fee", and setting "Fees" next moves both; after Description is set to
					// "Billing", setting RemarkType to "Other" leaves Description as "Billing". An
					// empty Description stops the following unless RemarkType is also empty.
					if(Description == RemarkType || Description == null)
					{
						Description = value;
					}
				am_SetPropertyValue<string>(RemarkTypeProperty, value); } 
		} 
		/// <summary>Description</summary>
		public static AB_PropertyMetadata<string> DescriptionProperty;  
 
        /// <summary>
        /// Written both directly and by the RemarkType setter; once it differs from RemarkType,
        /// that setter no longer overwrites it.
        /// </summary>
        [AB_Length(60, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public string Description 
		{ 
			get { return am_GetPropertyValue<string>(DescriptionProperty); } 
			set { am_SetPropertyValue<string>(DescriptionProperty, value); } 
		} 
		/// <summary>RemarkTypeUC</summary>
		public static AB_PropertyMetadata<string> RemarkTypeUCProperty;  
 
        /// <summary>
        /// No code in this class fills the upper-case copies; they hold only what a caller sets.
        /// </summary>
        [AB_Length(60, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public string RemarkTypeUC 
		{ 
			get { return am_GetPropertyValue<string>(RemarkTypeUCProperty); } 
			set { am_SetPropertyValue<string>(RemarkTypeUCProperty, value); } 
		} 
		/// <summary>DescriptionUC</summary>
		public static AB_PropertyMetadata<string> DescriptionUCProperty;  
 
        [AB_Length(60, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public string DescriptionUC 
		{ 
			get { return am_GetPropertyValue<string>(DescriptionUCProperty); } 
			set { am_SetPropertyValue<string>(DescriptionUCProperty, value); } 
		} 
		/// <summary>SystemFlag</summary>
		public static AB_PropertyMetadata<string> SystemFlagProperty;  
 
        /// <summary>
        /// Declared with a length of 1, so the flag is a single character.
        /// </summary>
        [AB_Length(1, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public string SystemFlag 
		{ 
			get { return am_GetPropertyValue<string>(SystemFlagProperty); } 
			set { am_SetPropertyValue<string>(SystemFlagProperty, value); } 
		} 
		/// <summary>CreateDate</summary>
		public static AB_PropertyMetadata<int?> CreateDateProperty;  
 
        /// <summary>
        /// In each create, change and delete group, only the date, time and user carry a marker
        /// attribute; the system user, job and job number fields carry a length alone. Dates
        /// declare a length of 8 and times a length of 6.
        /// </summary>
        [AB_CreateDate] 
		[AB_Length(8, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public int? CreateDate 
		{ 
			get { return am_GetPropertyValue<int?>(CreateDateProperty); } 
			set { am_SetPropertyValue<int?>(CreateDateProperty, value); } 
		} 
		/// <summary>CreateTime</summary>
		public static AB_PropertyMetadata<int?> CreateTimeProperty;  
 
        [AB_CreateTime] 
		[AB_Length(6, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public int? CreateTime 
		{ 
			get { return am_GetPropertyValue<int?>(CreateTimeProperty); } 
			set { am_SetPropertyValue<int?>(CreateTimeProperty, value); } 
		} 
		/// <summary>CreateUser</summary>
		public static AB_PropertyMetadata<string> CreateUserProperty;  
 
        [AB_CreateUser] 
		[AB_Length(10, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public string CreateUser 
		{ 
			get { return am_GetPropertyValue<string>(CreateUserProperty); } 
			set { am_SetPropertyValue<string>(CreateUserProperty, value); } 
		} 
		/// <summary>CreateSystemUser</summary>
		public static AB_PropertyMetadata<string> CreateSystemUserProperty;  
 
        [AB_Length(10, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public string CreateSystemUser 
		{ 
			get { return am_GetPropertyValue<string>(CreateSystemUserProperty); } 
			set { am_SetPropertyValue<string>(CreateSystemUserProperty, value); } 
		} 
		/// <summary>CreateJob</summary>
		public static AB_PropertyMetadata<string> CreateJobProperty;  
 
        [AB_Length(10, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public string CreateJob 
		{ 
			get { return am_GetPropertyValue<string>(CreateJobProperty); } 
			set { am_SetPropertyValue<string>(CreateJobProperty, value); } 
		} 
		/// <summary>CreateJobNumber</summary>
		public static AB_PropertyMetadata<string> CreateJobNumberProperty;  
 
        [AB_Length(6, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public string CreateJobNumber 
		{ 
			get { return am_GetPropertyValue<string>(CreateJobNumberProperty); } 
			set { am_SetPropertyValue<string>(CreateJobNumberProperty, value); } 
		} 
		/// <summary>LastChangeDate</summary>
		public static AB_PropertyMetadata<int?> LastChangeDateProperty;  
 
        /// <summary>
        /// Same pattern as the create group, with the last-change markers on date, time and user.
        /// </summary>
        [AB_LastChangeDate] 
		[AB_Length(8, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public int? LastChangeDate 
		{ 
			get { return am_GetPropertyValue<int?>(LastChangeDateProperty); } 
			set { am_SetPropertyValue<int?>(LastChangeDateProperty, value); } 
		} 
		/// <summary>LastChangeTime</summary>
		public static AB_PropertyMetadata<int?> LastChangeTimeProperty;  
 
        [AB_LastChangeTime] 
		[AB_Length(6, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public int? LastChangeTime 
		{ 
			get { return am_GetPropertyValue<int?>(LastChangeTimeProperty); } 
			set { am_SetPropertyValue<int?>(LastChangeTimeProperty, value); } 
		} 
		/// <summary>LastChangeUser</summary>
		public static AB_PropertyMetadata<string> LastChangeUserProperty;  
 
        [AB_LastChangeUser] 
		[AB_Length(10, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public string LastChangeUser 
		{ 
			get { return am_GetPropertyValue<string>(LastChangeUserProperty); } 
			set { am_SetPropertyValue<string>(LastChangeUserProperty, value); } 
		} 
		/// <summary>LastChangeSystemUser</summary>
		public static AB_PropertyMetadata<string> LastChangeSystemUserProperty;  
 
        [AB_Length(10, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public string LastChangeSystemUser 
		{ 
			get { return am_GetPropertyValue<string>(LastChangeSystemUserProperty); } 
			set { am_SetPropertyValue<string>(LastChangeSystemUserProperty, value); } 
		} 
		/// <summary>LastChangeJob</summary>
		public static AB_PropertyMetadata<string> LastChangeJobProperty;  
 
        [AB_Length(10, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public string LastChangeJob 
		{ 
			get { return am_GetPropertyValue<string>(LastChangeJobProperty); } 
			set { am_SetPropertyValue<string>(LastChangeJobProperty, value); } 
		} 
		/// <summary>LastChangeJobNumber</summary>
		public static AB_PropertyMetadata<string> LastChangeJobNumberProperty;  
 
        [AB_Length(6, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public string LastChangeJobNumber 
		{ 
			get { return am_GetPropertyValue<string>(LastChangeJobNumberProperty); } 
			set { am_SetPropertyValue<string>(LastChangeJobNumberProperty, value); } 
		} 
		/// <summary>DeleteFlag</summary>
		public static AB_PropertyMetadata<string> DeleteFlagProperty;  
 
        /// <summary>
        /// The message name spells the VALIDATIONERRORSDETECTEDINONEORMOREFIELDSPLEASECORRECT key
        /// apart from letter case. AB_DefaultValueUse(true) pairs with the "A" passed as this
        /// property's third argument in the static constructor.
        /// </summary>
        [AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")] 
		[AB_Length(1, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		[AB_DefaultValueUse(true)] 
		public string DeleteFlag 
		{ 
			get { return am_GetPropertyValue<string>(DeleteFlagProperty); } 
			set { am_SetPropertyValue<string>(DeleteFlagProperty, value); } 
		} 
		/// <summary>DeleteChangeDate</summary>
		public static AB_PropertyMetadata<int?> DeleteChangeDateProperty;  
 
        /// <summary>
        /// The delete group follows the same layout, with the deleted markers on date, time and
        /// user.
        /// </summary>
        [AB_DeletedDate] 
		[AB_Length(8, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public int? DeleteChangeDate 
		{ 
			get { return am_GetPropertyValue<int?>(DeleteChangeDateProperty); } 
			set { am_SetPropertyValue<int?>(DeleteChangeDateProperty, value); } 
		} 
		/// <summary>DeleteChangeTime</summary>
		public static AB_PropertyMetadata<int?> DeleteChangeTimeProperty;  
 
        [AB_DeletedTime] 
		[AB_Length(6, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public int? DeleteChangeTime 
		{ 
			get { return am_GetPropertyValue<int?>(DeleteChangeTimeProperty); } 
			set { am_SetPropertyValue<int?>(DeleteChangeTimeProperty, value); } 
		} 
		/// <summary>DeleteChangeUser</summary>
		public static AB_PropertyMetadata<string> DeleteChangeUserProperty;  
 
        [AB_DeletedUser] 
		[AB_Length(10, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public string DeleteChangeUser 
		{ 
			get { return am_GetPropertyValue<string>(DeleteChangeUserProperty); } 
			set { am_SetPropertyValue<string>(DeleteChangeUserProperty, value); } 
		} 
		/// <summary>DeleteChangeSystemUser</summary>
		public static AB_PropertyMetadata<string> DeleteChangeSystemUserProperty;  
 
        [AB_Length(10, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public string DeleteChangeSystemUser 
		{ 
			get { return am_GetPropertyValue<string>(DeleteChangeSystemUserProperty); } 
			set { am_SetPropertyValue<string>(DeleteChangeSystemUserProperty, value); } 
		} 
		/// <summary>DeleteChangeJob</summary>
		public static AB_PropertyMetadata<string> DeleteChangeJobProperty;  
 
        [AB_Length(10, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public string DeleteChangeJob 
		{ 
			get { return am_GetPropertyValue<string>(DeleteChangeJobProperty); } 
			set { am_SetPropertyValue<string>(DeleteChangeJobProperty, value); } 
		} 
		/// <summary>DeleteChangeJobNumber</summary>
		public static AB_PropertyMetadata<string> DeleteChangeJobNumberProperty;  
 
        [AB_Length(6, nameof(OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile.BasicLengthError))] 
		[DataMember] 
		public string DeleteChangeJobNumber 
		{ 
			get { return am_GetPropertyValue<string>(DeleteChangeJobNumberProperty); } 
			set { am_SetPropertyValue<string>(DeleteChangeJobNumberProperty, value); } 
		} 
		/// <summary>
		/// Returns the name fixed in the static constructor; it is the same for every instance.
		/// </summary>
		public static string OBMERA_DaltavoBusinessObjectName { get { return _OBMERA_DaltavoBxName; } } 
		public override string ap_Title
		{ 
			get
			{
				// A non-empty title set on the base always wins. Otherwise a new string is built
				// on every read from the title mode and RemarkType, and the result is never stored
				// back on the base.
				if(string.IsNullOrEmpty(base.ap_Title))
				{
					StringBuilder b = new StringBuilder();
					// The three new modes share one caption, and any mode not listed falls back to
					// the open caption.
					switch(ap_TitleMode)
					{
						case AB_TitleMode.New:
						case AB_TitleMode.NewAsCopy:
						case AB_TitleMode.NewCopy:
						{
							b.AppendFormat("{0}", AcceleratorShared.Properties.MessageResource.TitleNew);
							break;
						}
						case AB_TitleMode.Display:
						{
							b.AppendFormat("{0}", AcceleratorShared.Properties.MessageResource.TitleDisplay);
							break;
						}
						case AB_TitleMode.Open:
						{
							b.AppendFormat("{0}", AcceleratorShared.Properties.MessageResource.TitleOpen);
							break;
						}
						case AB_TitleMode.Subbrowser:
						{
							b.AppendFormat("{0}", AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
							break;
						}
						default:
						{
							b.AppendFormat("{0}", AcceleratorShared.Properties.MessageResource.TitleOpen);
							break;
						}
					}
					// Example: in Display mode with RemarkType "Fee", the result is the display
					// caption, a space, then "Fee". With RemarkType null or empty, only the
					// caption is returned.
					if(!string.IsNullOrEmpty(RemarkType)) b.AppendFormat(" {0}", RemarkType);
					return b.ToString();
				}
				else
				{
					return base.ap_Title;
				}
			}
			// Setting null or empty brings back the built title on the next read.
			set { base.ap_Title = value; }
		}
		public override string ap_MessageField
		{
			get
			{
				// With no value set, the title is wrapped in double quotes. A built title such as
				// New Fee comes back as "New Fee" with the quotes, so it follows title mode and
				// RemarkType.
				if(string.IsNullOrEmpty(base.ap_MessageField))
				{
					return "\"" + this.ap_Title + "\"";
				}
				else
				{
					return base.ap_MessageField;
				}
			}
			set { base.ap_MessageField = value; }
		}
		public override string ap_UniqueName
		{
			get
			{
				// Falls back to a fixed literal whenever the base value is null or empty.
				if(string.IsNullOrEmpty(base.ap_UniqueName))
				{
					return "Remark Type - FWRT";
				}
				else
				{
					return base.ap_UniqueName;
				}
			}
			// A non-empty value set here replaces the fixed literal; null or empty brings the
			// literal back.
			set { base.ap_UniqueName = value; }
		}
} 
}
