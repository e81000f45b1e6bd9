/*
 * Defines a serializable record with 23 nullable fields: an ID, a name, a description, an active
 * flag, and create, last-changed and delete details (date, time, job, job number, system user,
 * user). Each property keeps no backing field of its own. Its getter and setter pass a shared
 * static metadata object to the base class helpers am_GetPropertyValue and am_SetPropertyValue,
 * which hold the actual value. The static constructor creates every metadata object first, then
 * calls RG_DoStaticInit to build the shared entity info from this type and four resource types.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using NORSAVAN.ClassDataEntity;
using NORSAVAN.ClassDataEntity.Properties;
using NORSAVAN.AcceleratorShared.Properties;

namespace NORSAVAN.ClassDataEntity {

/// <summary>
/// With DataContract, only members marked DataMember are serialized, so the 23 instance properties
/// travel while the static metadata fields and ap_EntityInfo do not.
/// </summary>
[DataContract()]
public  class   ClassEntity  :AB_BusinessObjectEntityBase {
	/// <summary>
	/// Filled once through the out parameter of am_GetPropertyInfo in RG_DoStaticInit and then
	/// shared by every instance.
	/// </summary>
	private static OBMERA.Core.NORSAVAN.Base.AB_EntityInfo _EntityInfo;
	/// <summary>
	/// Each metadata field is assigned exactly once in the static constructor, and the property of
	/// the same name uses it as the key for both its getter and setter, so a field and its property
	/// must stay paired.
	/// </summary>
	public static AB_PropertyMetadata<System.Nullable<System.Int64>> ClassIDProperty;
	public static AB_PropertyMetadata<System.String> NameProperty;
	public static AB_PropertyMetadata<System.String> DescriptionProperty;
	public static AB_PropertyMetadata<System.Nullable<System.Boolean>> ActiveFlagProperty;
	public static AB_PropertyMetadata<System.Nullable<System.DateTime>> CreateDateProperty;
	public static AB_PropertyMetadata<System.String> CreateJobProperty;
	public static AB_PropertyMetadata<System.String> CreateJobNumberProperty;
	public static AB_PropertyMetadata<System.String> CreateSystemUserProperty;
	public static AB_PropertyMetadata<System.Nullable<System.TimeSpan>> CreateTimeProperty;
	public static AB_PropertyMetadata<System.String> CreateUserProperty;
	public static AB_PropertyMetadata<System.Nullable<System.DateTime>> LastChangedDateProperty;
	public static AB_PropertyMetadata<System.String> LastChangedJobProperty;
	public static AB_PropertyMetadata<System.String> LastChnagedJobNumberProperty;
	public static AB_PropertyMetadata<System.String> LastChangedSystemUserProperty;
	public static AB_PropertyMetadata<System.Nullable<System.TimeSpan>> LastChangedTimeProperty;
	public static AB_PropertyMetadata<System.String> LastChangedUserProperty;
	public static AB_PropertyMetadata<System.Nullable<System.DateTime>> DeleteDateProperty;
	public static AB_PropertyMetadata<System.String> DeletedFlagProperty;
	public static AB_PropertyMetadata<System.String> DeletedJobProperty;
	public static AB_PropertyMetadata<System.String> DeletedJobNumberProperty;
	public static AB_PropertyMetadata<System.String> DeletedSystemUserProperty;
	public static AB_PropertyMetadata<System.Nullable<System.TimeSpan>> DeletedTimeProperty;
	public static AB_PropertyMetadata<System.String> DeletedUserProperty;
	/// <summary>
	/// Static, so every instance reports the same business object name.
	/// </summary>
	private static string _ap_DaltavoBxName;

	/// <summary>
	/// Returns the static _EntityInfo, so all instances share one entity info object. The static
	/// constructor runs before any instance exists, which means the field is already set when this
	/// is read.
	/// </summary>
	public  override  OBMERA.Core.NORSAVAN.Base.AB_EntityInfo                                 ap_EntityInfo { get { return _EntityInfo ;} }  

	/// <summary>
	/// The runtime runs this once, before the first instance is created or any static member is
	/// used. All metadata objects are therefore in place before any property getter or setter can
	/// run.
	/// </summary>
	static ClassEntity() { 
		// The arguments are the property name, its description from the shared
		// DescriptionResource, and a default value. ClassID gets 0 even though its type is
		// nullable, so its default differs from the null used by most fields.
		ClassIDProperty = am_CreatePropertyMetaData<System.Nullable<System.Int64>>("ClassID", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CLASSID, 0);
		NameProperty = am_CreatePropertyMetaData<System.String>("Name", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.NAME, null);
		DescriptionProperty = am_CreatePropertyMetaData<System.String>("Description", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DESCRIPTION, null);
		// ActiveFlag is the only field whose default is true, and this matches the
		// AB_DefaultValueUse(true) on the property.
		ActiveFlagProperty = am_CreatePropertyMetaData<System.Nullable<System.Boolean>>("ActiveFlag", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVEFLAG, true);
		// default(Nullable<DateTime>) is null, so every date and time field defaults to no value,
		// just like the string fields.
		CreateDateProperty = am_CreatePropertyMetaData<System.Nullable<System.DateTime>>("CreateDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, default(System.Nullable<System.DateTime>));
		CreateJobProperty = am_CreatePropertyMetaData<System.String>("CreateJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null);
		CreateJobNumberProperty = am_CreatePropertyMetaData<System.String>("CreateJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);
		CreateSystemUserProperty = am_CreatePropertyMetaData<System.String>("CreateSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null);
		CreateTimeProperty = am_CreatePropertyMetaData<System.Nullable<System.TimeSpan>>("CreateTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, default(System.Nullable<System.TimeSpan>));
		CreateUserProperty = am_CreatePropertyMetaData<System.String>("CreateUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);
		LastChangedDateProperty = am_CreatePropertyMetaData<System.Nullable<System.DateTime>>("LastChangedDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDDATE, default(System.Nullable<System.DateTime>));
		LastChangedJobProperty = am_CreatePropertyMetaData<System.String>("LastChangedJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDJOB, null);
		// The name string is spelled exactly like the property LastChnagedJobNumber. Changing one
		// without the other would break the pairing of name and property.
		LastChnagedJobNumberProperty = am_CreatePropertyMetaData<System.String>("LastChnagedJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHNAGEDJOBNUMBER, null);
		LastChangedSystemUserProperty = am_CreatePropertyMetaData<System.String>("LastChangedSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDSYSTEMUSER, null);
		LastChangedTimeProperty = am_CreatePropertyMetaData<System.Nullable<System.TimeSpan>>("LastChangedTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDTIME, default(System.Nullable<System.TimeSpan>));
		LastChangedUserProperty = am_CreatePropertyMetaData<System.String>("LastChangedUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDUSER, null);
		DeleteDateProperty = am_CreatePropertyMetaData<System.Nullable<System.DateTime>>("DeleteDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDATE, default(System.Nullable<System.DateTime>));
		// DeletedFlag is a string, unlike the Boolean ActiveFlag, and it defaults to null.
		DeletedFlagProperty = am_CreatePropertyMetaData<System.String>("DeletedFlag", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDFLAG, null);
		DeletedJobProperty = am_CreatePropertyMetaData<System.String>("DeletedJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDJOB, null);
		DeletedJobNumberProperty = am_CreatePropertyMetaData<System.String>("DeletedJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDJOBNUMBER, null);
		DeletedSystemUserProperty = am_CreatePropertyMetaData<System.String>("DeletedSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDSYSTEMUSER, null);
		DeletedTimeProperty = am_CreatePropertyMetaData<System.Nullable<System.TimeSpan>>("DeletedTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDTIME, default(System.Nullable<System.TimeSpan>));
		DeletedUserProperty = am_CreatePropertyMetaData<System.String>("DeletedUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDUSER, null);
		// Set before RG_DoStaticInit and only here, so ap_DaltavoBusinessObjectName returns this
		// value from the first access onward.
		_ap_DaltavoBxName = "FWCLRBX1";
		// Runs last, after every metadata field is assigned. Calling it earlier would hand
		// am_GetPropertyInfo a type whose metadata fields are still null.
		RG_DoStaticInit();
	} 

	private static void RG_DoStaticInit() { 
		// Passes this type together with the MessageResource and DescriptionResource types from
		// both this project and the shared project, and receives the built entity info into
		// _EntityInfo.
		am_GetPropertyInfo(typeof(ClassEntity), typeof(NORSAVAN.ClassDataEntity.Properties.MessageResource), typeof(NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(NORSAVAN.ClassDataEntity.Properties.DescriptionResource), typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource), out _EntityInfo) ; 
	} 

	/// <summary>
	/// Nothing is set here. Any starting values come from the defaults given to the metadata and
	/// from the base class.
	/// </summary>
	public ClassEntity() {}

	/// <summary>
	/// A static accessor: callers read it from the type and do not need an instance.
	/// </summary>
	public static string ap_DaltavoBusinessObjectName { get { return _ap_DaltavoBxName; } }


		/// <summary>
		/// ClassID is the only property marked AB_Key and AB_DoNotCopy, and its AB_DefaultValueUse
		/// names AB_RecordMode.Add rather than a plain value. It also carries a length limit of 8
		/// with the BasicLengthError key, even though its type is a 64-bit integer.
		/// </summary>
		[AB_Key()]
		[AB_Length(8, "BasicLengthError")]
		[DataMember()]
		[AB_DoNotCopy()]                          
		[AB_DefaultValueUse(AB_RecordMode.Add)]       
		public System.Nullable<System.Int64> ClassID {       
		    // Reads the value that the base class holds for ClassIDProperty. Every other getter
		    // follows this same pattern with its own metadata field.
		    get { return am_GetPropertyValue<System.Nullable<System.Int64>> (ClassIDProperty) ; }       
		     
			// Writes through the base class under the same metadata key the getter reads, so a
			// value set here is what the getter returns.
			set { am_SetPropertyValue<System.Nullable<System.Int64>> (ClassIDProperty, value) ; }       
		}        
 

		/// <summary>
		/// Name is the only property tied to the message key Namefieldcannotbeblank, and its length
		/// limit is 128.
		/// </summary>
		[AB_FieldInErrorForMessage("Namefieldcannotbeblank")]
		[AB_Length(128, "BasicLengthError")]
		[DataMember()]
		public  System.String Name {       
		    get { return am_GetPropertyValue<System.String> (NameProperty) ; }       
		     
			set { am_SetPropertyValue<System.String> (NameProperty, value) ; }       
		}        
 

		/// <summary>
		/// Description allows the longest value in the record, 1024, using the same
		/// BasicLengthError key as every other length limit.
		/// </summary>
		[AB_Length(1024, "BasicLengthError")]
		[DataMember()]
		public  System.String Description {       
		    get { return am_GetPropertyValue<System.String> (DescriptionProperty) ; }       
		     
			set { am_SetPropertyValue<System.String> (DescriptionProperty, value) ; }       
		}        
 

		/// <summary>
		/// ActiveFlag has a length limit of 1 and is the only property marked
		/// AB_DefaultValueUse(true).
		/// </summary>
		[AB_Length(1, "BasicLengthError")]
		[DataMember()]
		[AB_DefaultValueUse(true)]
		public System.Nullable<System.Boolean> ActiveFlag {       
		    get { return am_GetPropertyValue<System.Nullable<System.Boolean>> (ActiveFlagProperty) ; }       
		     
			set { am_SetPropertyValue<System.Nullable<System.Boolean>> (ActiveFlagProperty, value) ; }       
		}        
 

		/// <summary>
		/// The creation group uses these limits: 10 for CreateDate, CreateJob and CreateSystemUser,
		/// 6 for CreateJobNumber, 8 for CreateTime and 128 for CreateUser.
		/// </summary>
		[AB_Length(10, "BasicLengthError")]
		[DataMember()]
		public System.Nullable<System.DateTime> CreateDate {       
		    get { return am_GetPropertyValue<System.Nullable<System.DateTime>> (CreateDateProperty) ; }       
		     
			set { am_SetPropertyValue<System.Nullable<System.DateTime>> (CreateDateProperty, value) ; }       
		}        
 

		/// <summary>
		/// CreateJob is capped at 10, while the matching job number field below it is capped at 6.
		/// </summary>
		[AB_Length(10, "BasicLengthError")]
		[DataMember()]
		public  System.String CreateJob {       
		    get { return am_GetPropertyValue<System.String> (CreateJobProperty) ; }       
		     
			set { am_SetPropertyValue<System.String> (CreateJobProperty, value) ; }       
		}        
 

		/// <summary>
		/// The job number limit of 6 is the same for the create, last-changed and delete groups.
		/// </summary>
		[AB_Length(6, "BasicLengthError")]
		[DataMember()]
		public  System.String CreateJobNumber {       
		    get { return am_GetPropertyValue<System.String> (CreateJobNumberProperty) ; }       
		     
			set { am_SetPropertyValue<System.String> (CreateJobNumberProperty, value) ; }       
		}        
 

		[AB_Length(10, "BasicLengthError")]
		[DataMember()]
		public  System.String CreateSystemUser {       
		    get { return am_GetPropertyValue<System.String> (CreateSystemUserProperty) ; }       
		     
			set { am_SetPropertyValue<System.String> (CreateSystemUserProperty, value) ; }       
		}        
 

		/// <summary>
		/// All three time fields (CreateTime, LastChangedTime and DeletedTime) are nullable
		/// TimeSpan values with a limit of 8.
		/// </summary>
		[AB_Length(8, "BasicLengthError")]
		[DataMember()]
		public System.Nullable<System.TimeSpan> CreateTime {       
		    get { return am_GetPropertyValue<System.Nullable<System.TimeSpan>> (CreateTimeProperty) ; }       
		     
			set { am_SetPropertyValue<System.Nullable<System.TimeSpan>> (CreateTimeProperty, value) ; }       
		}        
 

		/// <summary>
		/// CreateUser allows 128, which is more than CreateSystemUser's limit of 10.
		/// </summary>
		[AB_Length(128, "BasicLengthError")]
		[DataMember()]
		public  System.String CreateUser {       
		    get { return am_GetPropertyValue<System.String> (CreateUserProperty) ; }       
		     
			set { am_SetPropertyValue<System.String> (CreateUserProperty, value) ; }       
		}        
 

		/// <summary>
		/// The last-changed group repeats the creation group's types and limits field for field:
		/// 10, 10, 6, 10, 8 and 128.
		/// </summary>
		[AB_Length(10, "BasicLengthError")]
		[DataMember()]
		public System.Nullable<System.DateTime> LastChangedDate {       
		    get { return am_GetPropertyValue<System.Nullable<System.DateTime>> (LastChangedDateProperty) ; }       
		     
			set { am_SetPropertyValue<System.Nullable<System.DateTime>> (LastChangedDateProperty, value) ; }       
		}        
 

		[AB_Length(10, "BasicLengthError")]
		[DataMember()]
		public  System.String LastChangedJob {       
		    get { return am_GetPropertyValue<System.String> (LastChangedJobProperty) ; }       
		     
			set { am_SetPropertyValue<System.String> (LastChangedJobProperty, value) ; }       
		}        
 

		/// <summary>
		/// This property keeps the spelling LastChnagedJobNumber, and its metadata field and name
		/// string use the same spelling.
		/// </summary>
		[AB_Length(6, "BasicLengthError")]
		[DataMember()]
		public  System.String LastChnagedJobNumber {       
		    get { return am_GetPropertyValue<System.String> (LastChnagedJobNumberProperty) ; }       
		     
			set { am_SetPropertyValue<System.String> (LastChnagedJobNumberProperty, value) ; }       
		}        
 

		[AB_Length(10, "BasicLengthError")]
		[DataMember()]
		public  System.String LastChangedSystemUser {       
		    get { return am_GetPropertyValue<System.String> (LastChangedSystemUserProperty) ; }       
		     
			set { am_SetPropertyValue<System.String> (LastChangedSystemUserProperty, value) ; }       
		}        
 

		/// <summary>
		/// Nullable TimeSpan with a limit of 8, like CreateTime.
		/// </summary>
		[AB_Length(8, "BasicLengthError")]
		[DataMember()]
		public System.Nullable<System.TimeSpan> LastChangedTime {       
		    get { return am_GetPropertyValue<System.Nullable<System.TimeSpan>> (LastChangedTimeProperty) ; }       
		     
			set { am_SetPropertyValue<System.Nullable<System.TimeSpan>> (LastChangedTimeProperty, value) ; }       
		}        
 

		/// <summary>
		/// LastChangedUser allows 128, the same as CreateUser.
		/// </summary>
		[AB_Length(128, "BasicLengthError")]
		[DataMember()]
		public  System.String LastChangedUser {       
		    get { return am_GetPropertyValue<System.String> (LastChangedUserProperty) ; }       
		     
			set { am_SetPropertyValue<System.String> (LastChangedUserProperty, value) ; }       
		}        
 

		/// <summary>
		/// The delete group has one extra field, DeletedFlag, and names its date DeleteDate rather
		/// than DeletedDate.
		/// </summary>
		[AB_Length(10, "BasicLengthError")]
		[DataMember()]
		public System.Nullable<System.DateTime> DeleteDate {       
		    get { return am_GetPropertyValue<System.Nullable<System.DateTime>> (DeleteDateProperty) ; }       
		     
			set { am_SetPropertyValue<System.Nullable<System.DateTime>> (DeleteDateProperty, value) ; }       
		}        
 

		/// <summary>
		/// DeletedFlag is a string capped at 1, while ActiveFlag holds a Boolean under the same
		/// limit.
		/// </summary>
		[AB_Length(1, "BasicLengthError")]
		[DataMember()]
		public  System.String DeletedFlag {       
		    get { return am_GetPropertyValue<System.String> (DeletedFlagProperty) ; }       
		     
			set { am_SetPropertyValue<System.String> (DeletedFlagProperty, value) ; }       
		}        
 

		[AB_Length(10, "BasicLengthError")]
		[DataMember()]
		public  System.String DeletedJob {       
		    get { return am_GetPropertyValue<System.String> (DeletedJobProperty) ; }       
		     
			set { am_SetPropertyValue<System.String> (DeletedJobProperty, value) ; }       
		}        
 

		/// <summary>
		/// Capped at 6, like the other two job number fields.
		/// </summary>
		[AB_Length(6, "BasicLengthError")]
		[DataMember()]
		public  System.String DeletedJobNumber {       
		    get { return am_GetPropertyValue<System.String> (DeletedJobNumberProperty) ; }       
		     
			set { am_SetPropertyValue<System.String> (DeletedJobNumberProperty, value) ; }       
		}        
 

		[AB_Length(10, "BasicLengthError")]
		[DataMember()]
		public  System.String DeletedSystemUser {       
		    get { return am_GetPropertyValue<System.String> (DeletedSystemUserProperty) ; }       
		     
			set { am_SetPropertyValue<System.String> (DeletedSystemUserProperty, value) ; }       
		}        
 

		/// <summary>
		/// Capped at 8, like the other time fields.
		/// </summary>
		[AB_Length(8, "BasicLengthError")]
		[DataMember()]
		public System.Nullable<System.TimeSpan> DeletedTime {       
		    get { return am_GetPropertyValue<System.Nullable<System.TimeSpan>> (DeletedTimeProperty) ; }       
		     
			set { am_SetPropertyValue<System.Nullable<System.TimeSpan>> (DeletedTimeProperty, value) ; }       
		}        
 

		/// <summary>
		/// DeletedUser is capped at 10, while CreateUser and LastChangedUser allow 128.
		/// </summary>
		[AB_Length(10, "BasicLengthError")]
		[DataMember()]
		public  System.String DeletedUser {       
		    get { return am_GetPropertyValue<System.String> (DeletedUserProperty) ; }       
		     
			set { am_SetPropertyValue<System.String> (DeletedUserProperty, value) ; }       
		}        
 
}
}
