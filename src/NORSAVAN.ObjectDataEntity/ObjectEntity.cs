/*
 * Describes one catalogued object as a serializable record whose values are kept in the base
 * class's property storage, reached through a metadata descriptor per property instead of through
 * backing fields. The static constructor registers every descriptor and then passes the type and
 * its four resource classes to the base class, which fills the shared entity info returned by
 * ap_EntityInfo. Each accessor reads or writes through its descriptor. The attributes on each
 * property carry its key, default, length and error-message rules. Computed members build an image
 * path, a display name, a numeric ID, a title that depends on the screen mode, and message text,
 * all from the stored values.
 */
using System;
using System.Runtime.Serialization;
using NORSAVAN.ObjectDataEntity.Properties;
using OBMERA.Core.NORSAVAN.Base;
using MessageResource = NORSAVAN.AcceleratorShared.Properties.MessageResource;
using DescriptionResource = NORSAVAN.AcceleratorShared.Properties.DescriptionResource;
using System.Linq;
using System.Collections.Generic;
using System.Text;

namespace NORSAVAN.ObjectDataEntity
{ 
	// Object Entity - FWOJ - RFWOJBX1
	[DataContract]
	public class ObjectEntity : AB_BusinessObjectEntityBase
	{ 
		/// <summary>
		/// Filled once by RG_DoStaticInit through an out argument and shared by every instance; it
		/// stays null until the static constructor has finished.
		/// </summary>
		static private AB_EntityInfo _EntityInfo;

		public override AB_EntityInfo ap_EntityInfo
		{ 
			get { return _EntityInfo; }  
		}

		/// <summary>
		/// One descriptor per property, all created in the static constructor. Each accessor below
		/// passes its own descriptor to am_GetPropertyValue or am_SetPropertyValue, so a property,
		/// its descriptor field and its line in the static constructor must be added or removed
		/// together.
		/// </summary>
		public static AB_PropertyMetadata<Boolean> IsSelectedProperty;
		public static AB_PropertyMetadata<Int32?> ObjectIDProperty;
		public static AB_PropertyMetadata<String> ObjectNameProperty;
		public static AB_PropertyMetadata<String> ObjectDescriptionProperty;
		public static AB_PropertyMetadata<DateTime?> CreateDateProperty;
		public static AB_PropertyMetadata<TimeSpan?> CreateTimeProperty;
		public static AB_PropertyMetadata<String> CreateUserProperty;
		public static AB_PropertyMetadata<String> CreateSystemUserProperty;
		public static AB_PropertyMetadata<String> CreateJobProperty;
		public static AB_PropertyMetadata<String> CreateJobNumberProperty;
		public static AB_PropertyMetadata<DateTime?> LastChangeDateProperty;
		public static AB_PropertyMetadata<TimeSpan?> LastChangeTimeProperty;
		public static AB_PropertyMetadata<String> LastChangeUserProperty;
		public static AB_PropertyMetadata<String> LastChangeSystemUserProperty;
		public static AB_PropertyMetadata<String> LastChangeJobProperty;
		public static AB_PropertyMetadata<String> LastChangeJobNumberProperty;
		public static AB_PropertyMetadata<String> DeleteFlagProperty;
		public static AB_PropertyMetadata<DateTime?> DeleteDateProperty;
		public static AB_PropertyMetadata<TimeSpan?> DeleteTimeProperty;
		public static AB_PropertyMetadata<String> DeleteUserProperty;
		public static AB_PropertyMetadata<String> DeleteSystemUserProperty;
		public static AB_PropertyMetadata<String> DeleteJobProperty;
		public static AB_PropertyMetadata<String> DeleteJobNumberProperty;

		/// <summary>
		/// Builds all twenty-three descriptors. Each one is keyed by nameof of its property and
		/// labelled from the shared DescriptionResource, except IsSelected, which gets an empty
		/// label. Only IsSelected, ObjectID and DeleteFlag pass a third argument (false, 0 and
		/// "A"); the rest pass none.
		/// </summary>
		static ObjectEntity()
		{ 
			IsSelectedProperty = am_CreatePropertyMetaData<Boolean>(nameof(ObjectEntity.IsSelected), string.Empty, false); 
			ObjectIDProperty = am_CreatePropertyMetaData<Int32?>(nameof(ObjectEntity.ObjectID), DescriptionResource.OBJECTID, 0); 
			ObjectNameProperty = am_CreatePropertyMetaData<String>(nameof(ObjectEntity.ObjectName), DescriptionResource.OBJECTNAME); 
			ObjectDescriptionProperty = am_CreatePropertyMetaData<String>(nameof(ObjectEntity.ObjectDescription), DescriptionResource.OBJECTDESCRIPTION); 
			CreateDateProperty = am_CreatePropertyMetaData<DateTime?>(nameof(ObjectEntity.CreateDate), DescriptionResource.CREATEDATE); 
			CreateTimeProperty = am_CreatePropertyMetaData<TimeSpan?>(nameof(ObjectEntity.CreateTime), DescriptionResource.CREATETIME); 
			CreateUserProperty = am_CreatePropertyMetaData<String>(nameof(ObjectEntity.CreateUser), DescriptionResource.CREATEUSER); 
			CreateSystemUserProperty = am_CreatePropertyMetaData<String>(nameof(ObjectEntity.CreateSystemUser), DescriptionResource.CREATESYSTEMUSER); 
			CreateJobProperty = am_CreatePropertyMetaData<String>(nameof(ObjectEntity.CreateJob), DescriptionResource.CREATEJOB); 
			CreateJobNumberProperty = am_CreatePropertyMetaData<String>(nameof(ObjectEntity.CreateJobNumber), DescriptionResource.CREATEJOBNUMBER); 
			LastChangeDateProperty = am_CreatePropertyMetaData<DateTime?>(nameof(ObjectEntity.LastChangeDate), DescriptionResource.LASTCHANGEDATE); 
			LastChangeTimeProperty = am_CreatePropertyMetaData<TimeSpan?>(nameof(ObjectEntity.LastChangeTime), DescriptionResource.LASTCHANGETIME); 
			LastChangeUserProperty = am_CreatePropertyMetaData<String>(nameof(ObjectEntity.LastChangeUser), DescriptionResource.LASTCHANGEUSER); 
			LastChangeSystemUserProperty = am_CreatePropertyMetaData<String>(nameof(ObjectEntity.LastChangeSystemUser), DescriptionResource.LASTCHANGESYSTEMUSER); 
			LastChangeJobProperty = am_CreatePropertyMetaData<String>(nameof(ObjectEntity.LastChangeJob), DescriptionResource.LASTCHANGEJOB); 
			LastChangeJobNumberProperty = am_CreatePropertyMetaData<String>(nameof(ObjectEntity.LastChangeJobNumber), DescriptionResource.LASTCHANGEJOBNUMBER); 
			DeleteFlagProperty = am_CreatePropertyMetaData<String>(nameof(ObjectEntity.DeleteFlag), DescriptionResource.DELETEFLAG, "A"); 
			DeleteDateProperty = am_CreatePropertyMetaData<DateTime?>(nameof(ObjectEntity.DeleteDate), DescriptionResource.DELETEDATE); 
			DeleteTimeProperty = am_CreatePropertyMetaData<TimeSpan?>(nameof(ObjectEntity.DeleteTime), DescriptionResource.DELETETIME); 
			DeleteUserProperty = am_CreatePropertyMetaData<String>(nameof(ObjectEntity.DeleteUser), DescriptionResource.DELETEUSER); 
			DeleteSystemUserProperty = am_CreatePropertyMetaData<String>(nameof(ObjectEntity.DeleteSystemUser), DescriptionResource.DELETESYSTEMUSER); 
			DeleteJobProperty = am_CreatePropertyMetaData<String>(nameof(ObjectEntity.DeleteJob), DescriptionResource.DELETEJOB); 
			DeleteJobNumberProperty = am_CreatePropertyMetaData<String>(nameof(ObjectEntity.DeleteJobNumber), DescriptionResource.DELETEJOBNUMBER); 
			// Called last, once every descriptor field above holds a value.
			RG_DoStaticInit();
		}

		/// <summary>
		/// Passes this type together with both the project's own MessageResource and
		/// DescriptionResource and the shared classes of the same names, and receives the entity
		/// info into _EntityInfo.
		/// </summary>
		private static void RG_DoStaticInit()
		{
			AB_BusinessObjectEntityBase.am_GetPropertyInfo(
				typeof(ObjectEntity), 
				typeof(Properties.MessageResource), 
				typeof(MessageResource),
				typeof(Properties.DescriptionResource), 
				typeof(DescriptionResource),
				out _EntityInfo);
		}

		// Calculated Properties
		[AB_VirtualMember]
		public String Image
		{ 
			// A fixed relative path, the same for every instance. Image, Name and ID have no
			// DataMember, so the data contract serializer leaves them out of the serialized
			// record.
			get { return "Images/Object.png"; } 
		}

		/// <summary>
		/// Mirrors ObjectName, so it is null whenever no name has been set.
		/// </summary>
		[AB_VirtualMember]
		public String Name
		{ 
			get { return this.ObjectName; } 
		}

		/// <summary>
		/// Uses GetValueOrDefault, so a record whose ObjectID is still null reports ID 0.
		/// </summary>
		[AB_VirtualMember]
		public Int32 ID
		{ 
			get { return this.ObjectID.GetValueOrDefault(); } 
		}

		// Regular properties
		[DataMember][AB_VirtualMember]
		public Boolean IsSelected
		{ 
			// Unlike the computed members above, IsSelected is a DataMember, so the selection
			// state is serialized with the record.
			get { return am_GetPropertyValue<Boolean>(IsSelectedProperty); } 
			set { am_SetPropertyValue<Boolean>(IsSelectedProperty, value); } 
		}

		/// <summary>
		/// ObjectID is the key field. Its error-message name matches the
		/// CANNOTDELETEOBJECTISREFERENCEDBYPROPERTYCODETABLE resource except for case.
		/// AB_DefaultValueUse names the create context for the default of 0 that the static
		/// constructor passes.
		/// </summary>
		[DataMember][AB_FieldInErrorForMessage("CannotdeleteObjectisreferencedbyPropertyCodeTable")][AB_Key][AB_DefaultValueUse(AB_RecordMode.CreateContext)][AB_Length(8,"BasicLengthError")]
		public Int32? ObjectID
		{ 
			get { return am_GetPropertyValue<Int32?>(ObjectIDProperty); } 
			set { am_SetPropertyValue<Int32?>(ObjectIDProperty, value); } 
		}

		/// <summary>
		/// 2147483647 is Int32.MaxValue, the largest value a string length can hold, for both
		/// ObjectName and ObjectDescription. The error-message name matches OBJECTNAMECANNOTBEBLANK
		/// except for case.
		/// </summary>
		[DataMember][AB_FieldInErrorForMessage("ObjectNamecannotbeblank")][AB_Length(2147483647,"BasicLengthError")]
		public String ObjectName
		{ 
			get { return am_GetPropertyValue<String>(ObjectNameProperty); } 
			set { am_SetPropertyValue<String>(ObjectNameProperty, value); } 
		}

		[DataMember][AB_Length(2147483647,"BasicLengthError")]
		public String ObjectDescription
		{ 
			get { return am_GetPropertyValue<String>(ObjectDescriptionProperty); } 
			set { am_SetPropertyValue<String>(ObjectDescriptionProperty, value); } 
		}

		/// <summary>
		/// The audit fields from here down all follow one pattern: a DataMember with a length rule
		/// and no default. The create, last-change and delete groups each hold a date, time, user,
		/// system user, job and job number.
		/// </summary>
		[DataMember][AB_Length(10,"BasicLengthError")]
		public DateTime? CreateDate
		{ 
			get { return am_GetPropertyValue<DateTime?>(CreateDateProperty); } 
			set { am_SetPropertyValue<DateTime?>(CreateDateProperty, value); } 
		}

		[DataMember][AB_Length(8,"BasicLengthError")]
		public TimeSpan? CreateTime
		{ 
			get { return am_GetPropertyValue<TimeSpan?>(CreateTimeProperty); } 
			set { am_SetPropertyValue<TimeSpan?>(CreateTimeProperty, value); } 
		}

		[DataMember][AB_Length(10,"BasicLengthError")]
		public String CreateUser
		{ 
			get { return am_GetPropertyValue<String>(CreateUserProperty); } 
			set { am_SetPropertyValue<String>(CreateUserProperty, value); } 
		}

		[DataMember][AB_Length(10,"BasicLengthError")]
		public String CreateSystemUser
		{ 
			get { return am_GetPropertyValue<String>(CreateSystemUserProperty); } 
			set { am_SetPropertyValue<String>(CreateSystemUserProperty, value); } 
		}

		[DataMember][AB_Length(10,"BasicLengthError")]
		public String CreateJob
		{ 
			get { return am_GetPropertyValue<String>(CreateJobProperty); } 
			set { am_SetPropertyValue<String>(CreateJobProperty, value); } 
		}

		[DataMember][AB_Length(6,"BasicLengthError")]
		public String CreateJobNumber
		{ 
			get { return am_GetPropertyValue<String>(CreateJobNumberProperty); } 
			set { am_SetPropertyValue<String>(CreateJobNumberProperty, value); } 
		}

		[DataMember][AB_Length(10,"BasicLengthError")]
		public DateTime? LastChangeDate
		{ 
			get { return am_GetPropertyValue<DateTime?>(LastChangeDateProperty); } 
			set { am_SetPropertyValue<DateTime?>(LastChangeDateProperty, value); } 
		}

		[DataMember][AB_Length(8,"BasicLengthError")]
		public TimeSpan? LastChangeTime
		{ 
			get { return am_GetPropertyValue<TimeSpan?>(LastChangeTimeProperty); } 
			set { am_SetPropertyValue<TimeSpan?>(LastChangeTimeProperty, value); } 
		}

		[DataMember][AB_Length(10,"BasicLengthError")]
		public String LastChangeUser
		{ 
			get { return am_GetPropertyValue<String>(LastChangeUserProperty); } 
			set { am_SetPropertyValue<String>(LastChangeUserProperty, value); } 
		}

		[DataMember][AB_Length(10,"BasicLengthError")]
		public String LastChangeSystemUser
		{ 
			get { return am_GetPropertyValue<String>(LastChangeSystemUserProperty); } 
			set { am_SetPropertyValue<String>(LastChangeSystemUserProperty, value); } 
		}

		[DataMember][AB_Length(10,"BasicLengthError")]
		public String LastChangeJob
		{ 
			get { return am_GetPropertyValue<String>(LastChangeJobProperty); } 
			set { am_SetPropertyValue<String>(LastChangeJobProperty, value); } 
		}

		[DataMember][AB_Length(6,"BasicLengthError")]
		public String LastChangeJobNumber
		{ 
			get { return am_GetPropertyValue<String>(LastChangeJobNumberProperty); } 
			set { am_SetPropertyValue<String>(LastChangeJobNumberProperty, value); } 
		}

		/// <summary>
		/// DeleteFlag is the only audit field with AB_DefaultValueUse(true). Together with the "A"
		/// passed in the static constructor and a length of 1, this makes it a single-character
		/// field.
		/// </summary>
		[DataMember][AB_DefaultValueUse(true)][AB_Length(1,"BasicLengthError")]
		public String DeleteFlag
		{ 
			get { return am_GetPropertyValue<String>(DeleteFlagProperty); } 
			set { am_SetPropertyValue<String>(DeleteFlagProperty, value); } 
		}

		[DataMember][AB_Length(10,"BasicLengthError")]
		public DateTime? DeleteDate
		{ 
			get { return am_GetPropertyValue<DateTime?>(DeleteDateProperty); } 
			set { am_SetPropertyValue<DateTime?>(DeleteDateProperty, value); } 
		}

		[DataMember][AB_Length(8,"BasicLengthError")]
		public TimeSpan? DeleteTime
		{ 
			get { return am_GetPropertyValue<TimeSpan?>(DeleteTimeProperty); } 
			set { am_SetPropertyValue<TimeSpan?>(DeleteTimeProperty, value); } 
		}

		[DataMember][AB_Length(10,"BasicLengthError")]
		public String DeleteUser
		{ 
			get { return am_GetPropertyValue<String>(DeleteUserProperty); } 
			set { am_SetPropertyValue<String>(DeleteUserProperty, value); } 
		}

		[DataMember][AB_Length(10,"BasicLengthError")]
		public String DeleteSystemUser
		{ 
			get { return am_GetPropertyValue<String>(DeleteSystemUserProperty); } 
			set { am_SetPropertyValue<String>(DeleteSystemUserProperty, value); } 
		}

		[DataMember][AB_Length(10,"BasicLengthError")]
		public String DeleteJob
		{ 
			get { return am_GetPropertyValue<String>(DeleteJobProperty); } 
			set { am_SetPropertyValue<String>(DeleteJobProperty, value); } 
		}

		[DataMember][AB_Length(6,"BasicLengthError")]
		public String DeleteJobNumber
		{ 
			get { return am_GetPropertyValue<String>(DeleteJobNumberProperty); } 
			set { am_SetPropertyValue<String>(DeleteJobNumberProperty, value); } 
		}

		// Methods
		static private String _DaltavoBxName = "RFWOJBX1";

		/// <summary>
		/// Returns the static _DaltavoBxName. That field is not readonly, so any code in this class
		/// can change the value every caller sees.
		/// </summary>
		public static string ap_DaltavoBusinessObjectName 
		{
			get { return _DaltavoBxName; }
		}

		public override String ap_Title
		{ 
			get 
			{ 
				// A non-empty title stored through the setter is returned as is. Storing null or
				// an empty string brings back the computed title.
				if (string.IsNullOrEmpty(base.ap_Title))
				{ 
					StringBuilder builder = new StringBuilder();
					// Copy, Reuse and Add share the TitleNew prefix. A mode not listed here adds
					// no prefix, so the title is ObjectName alone. Example: in Display mode with
					// ObjectName "Pump", the result is the TitleDisplay text, a space, then
					// "Pump".
					switch (base.ap_TitleMode)
					{ 
						case AB_TitleMode.Copy:
						case AB_TitleMode.Reuse:
						case AB_TitleMode.Add:
							builder.AppendFormat("{0} ", MessageResource.TitleNew);
							break;

						case AB_TitleMode.Display:
							builder.AppendFormat("{0} ", MessageResource.TitleDisplay);
							break;
							
						case AB_TitleMode.Update:
							builder.AppendFormat("{0} ", MessageResource.TitleOpen);
							break;
							
						case AB_TitleMode.Subbrowse:
							builder.AppendFormat("{0} ", MessageResource.TitleSubbrowser);
							break;
					}
                    // Appending a null ObjectName adds nothing, which leaves only the prefix and
                    // its trailing space.
                    builder.Append(this.ObjectName);
					return builder.ToString();
				}
				return base.ap_Title;
			}
			set { base.ap_Title = value; }
		}

		public override String ap_MessageField 
		{
			get
			{
				// When nothing is stored, builds text such as {ModuleName} "Pump" for ObjectName
				// "Pump". The {ModuleName} placeholder is left in the text unchanged, and a null
				// name gives empty quotes.
				if (String.IsNullOrEmpty(base.ap_MessageField))
				{ 	
					return "{ModuleName} \"" + this.ObjectName + "\"";
				}
				return base.ap_MessageField;
			}
			set { base.ap_MessageField = value; }
		}

		public override string ap_UniqueName
		{
			get 
			{ 
				// The getter always returns this fixed text. A value written through the setter is
				// stored in the base class, but this property never returns it.
				return "Object - FWOJ" ;
			}
			set { base.ap_UniqueName = value; } 
		}

	}
}
