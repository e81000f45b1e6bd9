/*
 * Defines a serializable application entity that keeps its 30 values in the base class helpers
 * instead of instance fields, reading and writing each one through a static metadata object of the
 * same type. The static constructor creates those metadata objects in declaration order. It then
 * calls RG_DoStaticInit, which has am_GetPropertyInfo fill the shared entity information from two
 * message resource classes and two description resource classes. ap_EntityInfo returns that shared
 * object. Most properties simply pass values through, but setting ApplicationName on a record in
 * EmptyNew mode can also copy the name into ApplicationDescription, and two overridden base
 * properties supply fallback text when the stored base value is null or empty.
 */
namespace NORSAVAN.ApplicationWinExtDataEntity
{
	using System;
	using System.Runtime.Serialization;
	using System.ComponentModel;
	using OBMERA.Core.NORSAVAN.Base;


	#region DataClasses

	/// <summary>
	/// A DataContractSerializer picks its members from [DataContract] together with the
	/// [DataMember] on each public data property, and the static metadata fields are never
	/// serialized. Length limits, required-field rules and the key marker are declared in the AB_
	/// attributes on each property rather than checked inside the setters.
	/// </summary>
	[DataContract]
	public class ApplicationWinExtEntity : AB_BusinessObjectEntityBase
	{
		/* *******************************************************************************************
			** Variable Constance name 
			** All property field of ApplicationWinExt 																
			** - FLDApplicationName	
			- FLDApplicationDescription
			** - FLDCreateDate	
			- FLDCreateTime	
			- FLDCreateUser	
			- FLDCreateSystemUser
			- FLDCreateJob
			- FLDCreateJobNumber
			- FLDLastChangeDate	
			- FLDLastChangeTime	
			- FLDLastChangeUser	
			- FLDLastChangeSystemUser
			- FLDLastChangeJob
			- FLDLastChangeJobNumber

   
		********************************************************************************************** */


		#region Field Level Property Information

		private static AB_EntityInfo _EntityInfo;

		/// <summary>
		/// Each static metadata field below is the key that the matching property passes to
		/// am_GetPropertyValue and am_SetPropertyValue, and its generic argument is the type that
		/// property declares. That is Nullable&lt;Int32&gt; for seven values and String for the
		/// other 23. The fields remain null until the static constructor assigns them.
		/// </summary>
		public static AB_PropertyMetadata<Nullable<Int32>> ApplicationNumberProperty;

		public static AB_PropertyMetadata<String> ApplicationNameProperty;

		public static AB_PropertyMetadata<String> ApplicationDescriptionProperty;

		public static AB_PropertyMetadata<String> ClosedImageProperty;

		public static AB_PropertyMetadata<String> OpenImageProperty;

		public static AB_PropertyMetadata<String> SmallBitmapProperty;

		public static AB_PropertyMetadata<String> ResizeSmallBitmapProperty;

		public static AB_PropertyMetadata<String> LargeBitmapProperty;

		public static AB_PropertyMetadata<String> ResizeLargeBitmapProperty;

		public static AB_PropertyMetadata<String> SecurityComponentProperty;

		public static AB_PropertyMetadata<String> SystemFlagProperty;

		/// <summary>
		/// The create, last-change and active-change groups each have the same six-field shape: a
		/// date and a time as nullable integers, then user, system user, job and job number as
		/// strings.
		/// </summary>
		public static AB_PropertyMetadata<Nullable<Int32>> CreateDateProperty;

		public static AB_PropertyMetadata<Nullable<Int32>> CreateTimeProperty;

		public static AB_PropertyMetadata<String> CreateUserProperty;

		public static AB_PropertyMetadata<String> CreateSystemUserProperty;

		public static AB_PropertyMetadata<String> CreateJobProperty;

		public static AB_PropertyMetadata<String> CreateJobNumberProperty;

		public static AB_PropertyMetadata<Nullable<Int32>> LastChangeDateProperty;

		public static AB_PropertyMetadata<Nullable<Int32>> LastChangeTimeProperty;

		public static AB_PropertyMetadata<String> LastChangeUserProperty;

		public static AB_PropertyMetadata<String> LastChangeSystemUserProperty;

		public static AB_PropertyMetadata<String> LastChangeJobProperty;

		public static AB_PropertyMetadata<String> LastChangeJobNumberProperty;

		public static AB_PropertyMetadata<String> ActiveFlagProperty;

		public static AB_PropertyMetadata<Nullable<Int32>> ActiveChangeDateProperty;

		public static AB_PropertyMetadata<Nullable<Int32>> ActiveChangeTimeProperty;

		public static AB_PropertyMetadata<String> ActiveChangeUserProperty;

		public static AB_PropertyMetadata<String> ActiveChangeSystemUserProperty;

		public static AB_PropertyMetadata<String> ActiveChangeJobProperty;

		public static AB_PropertyMetadata<String> ActiveChangeJobNumberProperty;

		/// <summary>
		/// Returns the single static entity information shared by all instances, which
		/// RG_DoStaticInit fills once through its out argument. If anything in the static
		/// constructor throws, the type cannot be initialized and later use raises
		/// TypeInitializationException.
		/// </summary>
		public override AB_EntityInfo ap_EntityInfo
		{
			get { return _EntityInfo; }
		}
		#endregion

		#region Technical Design Pattern

		/*	======================================================================================
			**	Description
			**	   Creates the metadata of every property in order and then
			**	   loads the entity information with its resources
		   ======================================================================================*/
		static ApplicationWinExtEntity()
		{
			// The first argument spells the public property name as a string, the second is a
			// description from the shared DescriptionResource, and the third is null for all 30
			// entries. Nothing in this code ties the string to the property at compile time, so
			// renaming one leaves the other unchanged.
			ApplicationNumberProperty = am_CreatePropertyMetaData<Nullable<Int32>>("ApplicationNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.APPLICATIONNUMBER, null);
			ApplicationNameProperty = am_CreatePropertyMetaData<String>("ApplicationName", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.APPLICATIONNAME, null);
			ApplicationDescriptionProperty = am_CreatePropertyMetaData<String>("ApplicationDescription", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.APPLICATIONDESCRIPTION, null);
			// This entry and the six after it, through SecurityComponent, pass an empty literal
			// instead of a DescriptionResource entry. From SystemFlag onward, the remaining 23
			// properties use shared resource descriptions.
			ClosedImageProperty = am_CreatePropertyMetaData<String>("ClosedImage", "", null);
			OpenImageProperty = am_CreatePropertyMetaData<String>("OpenImage", "", null);
			SmallBitmapProperty = am_CreatePropertyMetaData<String>("SmallBitmap", "", null);
			ResizeSmallBitmapProperty = am_CreatePropertyMetaData<String>("ResizeSmallBitmap", "", null);
			LargeBitmapProperty = am_CreatePropertyMetaData<String>("LargeBitmap", "", null);
			ResizeLargeBitmapProperty = am_CreatePropertyMetaData<String>("ResizeLargeBitmap", "", null);
			SecurityComponentProperty = am_CreatePropertyMetaData<String>("SecurityComponent", "", null);
			SystemFlagProperty = am_CreatePropertyMetaData<String>("SystemFlag", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMFLAG, null);
			// The audit entries follow the same create, last-change, active order in which the
			// fields and properties are declared, so the constructor's order matches declaration
			// order for all 30 entries.
			CreateDateProperty = am_CreatePropertyMetaData<Nullable<Int32>>("CreateDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, null);
			CreateTimeProperty = am_CreatePropertyMetaData<Nullable<Int32>>("CreateTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, null);
			CreateUserProperty = am_CreatePropertyMetaData<String>("CreateUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);
			CreateSystemUserProperty = am_CreatePropertyMetaData<String>("CreateSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null);
			CreateJobProperty = am_CreatePropertyMetaData<String>("CreateJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null);
			CreateJobNumberProperty = am_CreatePropertyMetaData<String>("CreateJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);
			LastChangeDateProperty = am_CreatePropertyMetaData<Nullable<Int32>>("LastChangeDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, null);
			LastChangeTimeProperty = am_CreatePropertyMetaData<Nullable<Int32>>("LastChangeTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, null);
			LastChangeUserProperty = am_CreatePropertyMetaData<String>("LastChangeUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
			LastChangeSystemUserProperty = am_CreatePropertyMetaData<String>("LastChangeSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER, null);
			LastChangeJobProperty = am_CreatePropertyMetaData<String>("LastChangeJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB, null);
			LastChangeJobNumberProperty = am_CreatePropertyMetaData<String>("LastChangeJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, null);
			// ActiveFlag and its six ActiveChange companions come last, matching their field
			// declarations above.
			ActiveFlagProperty = am_CreatePropertyMetaData<String>("ActiveFlag", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVEFLAG, null);
			ActiveChangeDateProperty = am_CreatePropertyMetaData<Nullable<Int32>>("ActiveChangeDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEDATE, null);
			ActiveChangeTimeProperty = am_CreatePropertyMetaData<Nullable<Int32>>("ActiveChangeTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGETIME, null);
			ActiveChangeUserProperty = am_CreatePropertyMetaData<String>("ActiveChangeUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEUSER, null);
			ActiveChangeSystemUserProperty = am_CreatePropertyMetaData<String>("ActiveChangeSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGESYSTEMUSER, null);
			ActiveChangeJobProperty = am_CreatePropertyMetaData<String>("ActiveChangeJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOB, null);
			ActiveChangeJobNumberProperty = am_CreatePropertyMetaData<String>("ActiveChangeJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOBNUMBER, null);

			// Runs last so that all 30 metadata fields are assigned before am_GetPropertyInfo
			// builds the entity information; if this call ran earlier, those fields would still be
			// null at that point.
			RG_DoStaticInit();
		}

		#region De-Serialization
		/*	======================================================================================
			**	Description                                                                        
			**	   Called at the end of the static constructor, after all
			**	   property metadata has been created, to load the entity
			**	   information with its message and description resources
		   ======================================================================================*/

		private static void RG_DoStaticInit()
		{
			// Passes the entity type, then the message resource types with this assembly's type
			// before the shared one, then the description resource types in the same order.
			// _EntityInfo receives the result through the out argument.
			am_GetPropertyInfo(typeof(ApplicationWinExtEntity),
				typeof(NORSAVAN.ApplicationWinExtDataEntity.Properties.MessageResource),
				typeof(NORSAVAN.AcceleratorShared.Properties.MessageResource),
				typeof(NORSAVAN.ApplicationWinExtDataEntity.Properties.DescriptionResource),
				typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource),
				out _EntityInfo);
		}
		#endregion

		#endregion


		#region Property Get & Set

		#region Key Property

		/*	================================================================================================
			**	System Surrogate Key
			==============================================================================================*/
		[AB_Key(ap_IsAutoGenerated = true)]
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		public System.Nullable<Int32> ApplicationNumber
		{
			get
			{
				return am_GetPropertyValue<System.Nullable<Int32>>(ApplicationNumberProperty);
			}
			set
			{
				// A plain pass-through with no checks; the key and length rules come only from the
				// attributes on the property.
				am_SetPropertyValue<System.Nullable<Int32>>(ApplicationNumberProperty, value);
			}
		}
		#endregion

		#region Attribute Property
		/*	================================================================================================
		**	Field Length 20
		**	 Data Entity Field of Name 
		==============================================================================================*/
		[AB_Length(20, "BasicLengthError")]
		[DataMember]
		[AB_RequiredField("BasicRequiredFieldError")]
		public String ApplicationName
		{
			get
			{
				return am_GetPropertyValue<String>(ApplicationNameProperty);
			}
			set
			{

				// The description auto-fill runs only while the record mode is EmptyNew; in any
				// other mode this setter just stores the name.
				if (this.ap_RecordMode == AB_RecordMode.EmptyNew)
				{
					// This test reads the current, old name, so it must run before the new name is
					// stored. The description is overwritten when it is null or empty, or when it
					// still equals the old name. Example: with both empty, setting the name to
					// "PAY" makes the description "PAY". Setting the name to "PAYROLL" next finds
					// the description "PAY" equal to the old name "PAY", so it becomes "PAYROLL".
					// Had the description been changed to "Payroll system", it would be left
					// alone.
					if ((string.IsNullOrEmpty(this.ApplicationDescription)) ||
						(this.ApplicationDescription == this.ApplicationName))
					{
						// This goes through the ApplicationDescription setter, which only stores
						// the value, so it does not call back into this setter. A name within its
						// 20 limit also fits the 60 limit on the description.
						this.ApplicationDescription = value;
					}
				}
				// Stored last so that the comparison above sees the previous name; swapping the
				// order would compare the description against the new value instead.
				am_SetPropertyValue<String>(ApplicationNameProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 60
		**	 Data Entity Field of Description 
		==============================================================================================*/
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		[AB_RequiredField("BasicRequiredFieldError")]
		public String ApplicationDescription
		{
			get
			{
				// This value can also be written by the ApplicationName setter during EmptyNew, so
				// what is read here may be a copy of the name rather than separately entered text.
				return am_GetPropertyValue<String>(ApplicationDescriptionProperty);
			}
			set
			{
				// A plain store with no link back to ApplicationName. Setting a description that
				// is non-empty and differs from the name stops later name changes from copying
				// over it, while a value equal to the name lets the copying go on.
				am_SetPropertyValue<String>(ApplicationDescriptionProperty, value);
			}
		}
		/*	================================================================================================
		**	Field Length 60
		**	 Data Entity Field of Closed Image 
		==============================================================================================*/
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		public String ClosedImage
		{
			get
			{
				// ClosedImage, OpenImage, SmallBitmap and LargeBitmap hold strings and contain no
				// logic beyond the metadata store.
				return am_GetPropertyValue<String>(ClosedImageProperty);
			}
			set
			{
				am_SetPropertyValue<String>(ClosedImageProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 60
		**	 Data Entity Field of Open Image 
		==============================================================================================*/
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		public String OpenImage
		{
			get
			{
				return am_GetPropertyValue<String>(OpenImageProperty);
			}
			set
			{
				am_SetPropertyValue<String>(OpenImageProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 60
		**	 Data Entity Field of Small Bitmap 
		==============================================================================================*/
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		public String SmallBitmap
		{
			get
			{
				return am_GetPropertyValue<String>(SmallBitmapProperty);
			}
			set
			{
				am_SetPropertyValue<String>(SmallBitmapProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 1
		**	 Data Entity Field of Resize Small Bitmap 
		==============================================================================================*/
		[AB_Length(1, "BasicLengthError")]
		[DataMember]
		public String ResizeSmallBitmap
		{
			get
			{
				// This one-character string, like ResizeLargeBitmap, SystemFlag and ActiveFlag, is
				// stored without any check on which character is given; the single-character limit
				// is declared only by attribute.
				return am_GetPropertyValue<String>(ResizeSmallBitmapProperty);
			}
			set
			{
				am_SetPropertyValue<String>(ResizeSmallBitmapProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 60
		**	 Data Entity Field of Large Bitmap 
		==============================================================================================*/
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		public String LargeBitmap
		{
			get
			{
				return am_GetPropertyValue<String>(LargeBitmapProperty);
			}
			set
			{
				am_SetPropertyValue<String>(LargeBitmapProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 1
		**	 Data Entity Field of Resize Large Bitmap 
		==============================================================================================*/
		[AB_Length(1, "BasicLengthError")]
		[DataMember]
		public String ResizeLargeBitmap
		{
			get
			{
				return am_GetPropertyValue<String>(ResizeLargeBitmapProperty);
			}
			set
			{
				am_SetPropertyValue<String>(ResizeLargeBitmapProperty, value);
			}
		}


		/*	================================================================================================
		**	Field Length 10
		**	 Data Entity Field of Security Component
		==============================================================================================*/
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public String SecurityComponent
		{
			get
			{
				// A pass-through like the image properties, and like them its metadata entry was
				// created without a resource description.
				return am_GetPropertyValue<String>(SecurityComponentProperty);
			}
			set
			{
				am_SetPropertyValue<String>(SecurityComponentProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 1
		**	 Data Entity Field of System Flag
		==============================================================================================*/
		[AB_Length(1, "BasicLengthError")]
		[DataMember]
		public String SystemFlag
		{
			get
			{
				return am_GetPropertyValue<String>(SystemFlagProperty);
			}
			set
			{
				// The setter accepts any string, including null, and leaves validation to the
				// declared attributes.
				am_SetPropertyValue<String>(SystemFlagProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 8
		**	 Data Entity Field of Create Date
		==============================================================================================*/
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		public System.Nullable<Int32> CreateDate
		{
			get
			{
				// Audit dates and times are nullable Int32 values, not DateTime, and this class
				// performs no calendar or clock check on them.
				return am_GetPropertyValue<System.Nullable<Int32>>(CreateDateProperty);
			}
			set
			{
				// Audit values are set like any other property; nothing in this class fills create
				// or change stamps automatically.
				am_SetPropertyValue<System.Nullable<Int32>>(CreateDateProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 6
		**	 Data Entity Field of Create Time
		==============================================================================================*/
		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		public System.Nullable<Int32> CreateTime
		{
			get
			{
				return am_GetPropertyValue<System.Nullable<Int32>>(CreateTimeProperty);
			}
			set
			{
				am_SetPropertyValue<System.Nullable<Int32>>(CreateTimeProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 10
		**	 Data Entity Field of Create User
		==============================================================================================*/
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public String CreateUser
		{
			get
			{
				return am_GetPropertyValue<String>(CreateUserProperty);
			}
			set
			{
				am_SetPropertyValue<String>(CreateUserProperty, value);
			}
		}
		/*	================================================================================================
		**	Field Length 10
		**	 Data Entity Field of Create System User
		==============================================================================================*/
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public String CreateSystemUser
		{
			get
			{
				return am_GetPropertyValue<String>(CreateSystemUserProperty);
			}
			set
			{
				am_SetPropertyValue<String>(CreateSystemUserProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 10
		**	 Data Entity Field of Create Job
		==============================================================================================*/
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public String CreateJob
		{
			get
			{
				return am_GetPropertyValue<String>(CreateJobProperty);
			}
			set
			{
				am_SetPropertyValue<String>(CreateJobProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 6
		**	 Data Entity Field of Create Job Number
		==============================================================================================*/
		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		public String CreateJobNumber
		{
			get
			{
				// Job numbers are strings, unlike the integer date and time fields beside them, so
				// the setter keeps leading zeros or other characters exactly as given.
				return am_GetPropertyValue<String>(CreateJobNumberProperty);
			}
			set
			{
				am_SetPropertyValue<String>(CreateJobNumberProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 8
		**	 Data Entity Field of Last Change Date
		==============================================================================================*/
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		public System.Nullable<Int32> LastChangeDate
		{
			get
			{
				// Same nullable Int32 shape as CreateDate; this class does not compare it with the
				// create stamp, so it never checks whether the change comes after the creation.
				return am_GetPropertyValue<System.Nullable<Int32>>(LastChangeDateProperty);
			}
			set
			{
				am_SetPropertyValue<System.Nullable<Int32>>(LastChangeDateProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 6
		**	 Data Entity Field of Last Change Time
		==============================================================================================*/
		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		public System.Nullable<Int32> LastChangeTime
		{
			get
			{
				return am_GetPropertyValue<System.Nullable<Int32>>(LastChangeTimeProperty);
			}
			set
			{
				am_SetPropertyValue<System.Nullable<Int32>>(LastChangeTimeProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 10
		**	 Data Entity Field of Last Change User
		==============================================================================================*/
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public String LastChangeUser
		{
			get
			{
				return am_GetPropertyValue<String>(LastChangeUserProperty);
			}
			set
			{
				// Stored independently of CreateUser; nothing here copies the creating user into
				// the last-change fields.
				am_SetPropertyValue<String>(LastChangeUserProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 10
		**	 Data Entity Field of Last Change System User
		==============================================================================================*/
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public String LastChangeSystemUser
		{
			get
			{
				return am_GetPropertyValue<String>(LastChangeSystemUserProperty);
			}
			set
			{
				am_SetPropertyValue<String>(LastChangeSystemUserProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 10
		**	 Data Entity Field of Last Change Job
		==============================================================================================*/
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public String LastChangeJob
		{
			get
			{
				return am_GetPropertyValue<String>(LastChangeJobProperty);
			}
			set
			{
				am_SetPropertyValue<String>(LastChangeJobProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 6
		**	 Data Entity Field of Last Change Job Number
		==============================================================================================*/
		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		public String LastChangeJobNumber
		{
			get
			{
				return am_GetPropertyValue<String>(LastChangeJobNumberProperty);
			}
			set
			{
				am_SetPropertyValue<String>(LastChangeJobNumberProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 1
		**	 Data Entity Field of Active Flag
		==============================================================================================*/
		[AB_Length(1, "BasicLengthError")]
		[DataMember]
		public String ActiveFlag
		{
			get
			{
				// Stored as a one-character string with no check on its value. The ActiveChange
				// properties below are separate and are not updated when this flag changes.
				return am_GetPropertyValue<String>(ActiveFlagProperty);
			}
			set
			{
				am_SetPropertyValue<String>(ActiveFlagProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 8
		**	 Data Entity Field of Active Change Date
		==============================================================================================*/
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		public System.Nullable<Int32> ActiveChangeDate
		{
			get
			{
				return am_GetPropertyValue<System.Nullable<Int32>>(ActiveChangeDateProperty);
			}
			set
			{
				// Set on its own like the other audit dates; no setter in this class writes it as
				// a side effect of changing ActiveFlag.
				am_SetPropertyValue<System.Nullable<Int32>>(ActiveChangeDateProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 6
		**	 Data Entity Field of Active Change Time
		==============================================================================================*/
		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		public System.Nullable<Int32> ActiveChangeTime
		{
			get
			{
				return am_GetPropertyValue<System.Nullable<Int32>>(ActiveChangeTimeProperty);
			}
			set
			{
				am_SetPropertyValue<System.Nullable<Int32>>(ActiveChangeTimeProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 10
		**	 Data Entity Field of Active Change User
		==============================================================================================*/
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public String ActiveChangeUser
		{
			get
			{
				return am_GetPropertyValue<String>(ActiveChangeUserProperty);
			}
			set
			{
				am_SetPropertyValue<String>(ActiveChangeUserProperty, value);
			}
		}
		/*	================================================================================================
		**	Field Length 10
		**	 Data Entity Field of Active Change System User
		==============================================================================================*/
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public String ActiveChangeSystemUser
		{
			get
			{
				return am_GetPropertyValue<String>(ActiveChangeSystemUserProperty);
			}
			set
			{
				am_SetPropertyValue<String>(ActiveChangeSystemUserProperty, value);
			}
		}
		/*	================================================================================================
		**	Field Length 10
		**	 Data Entity Field of Active Change Job
		==============================================================================================*/
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public String ActiveChangeJob
		{
			get
			{
				return am_GetPropertyValue<String>(ActiveChangeJobProperty);
			}
			set
			{
				am_SetPropertyValue<String>(ActiveChangeJobProperty, value);
			}
		}

		/*	================================================================================================
		**	Field Length 6
		**	 Data Entity Field of Active Change Job Number
		==============================================================================================*/
		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		public String ActiveChangeJobNumber
		{
			get
			{
				return am_GetPropertyValue<String>(ActiveChangeJobNumberProperty);
			}
			set
			{
				// This is the last of the 30 pass-through properties. A new one needs its own
				// static metadata field, an assignment in the static constructor before
				// RG_DoStaticInit, and a getter and setter keyed by that field.
				am_SetPropertyValue<String>(ActiveChangeJobNumberProperty, value);
			}
		}

		#endregion

		#endregion

		#region BO Level Property

		/// <summary>
		/// Text used to name the entity in messages: the stored base value when one is set,
		/// otherwise ap_Title wrapped in double quotes.
		/// </summary>
		public override string ap_MessageField
		{
			get
			{
				if (string.IsNullOrEmpty(base.ap_MessageField))
				{
					// Example: with no stored value and ap_Title equal to Application, the getter
					// returns "Application" including the quote characters. ap_Title is not
					// declared in this class.
					return "\"" + ap_Title + "\"";
				}
				else
				{
					return base.ap_MessageField;
				}
			}
			set
			{
				// Writes straight to the base, so setting null or an empty string brings back the
				// quoted-title fallback on the next read.
				base.ap_MessageField = value;
			}
		}

		/// <summary>
		/// Identifying name for the entity: the stored base value when one is set, otherwise a
		/// fixed literal.
		/// </summary>
		public override string ap_UniqueName
		{
			get
			{
				if (string.IsNullOrEmpty(base.ap_UniqueName))
				{
					// The fallback is the same literal for every instance and does not depend on
					// any property value.
					return "Application Win Ext - FWAW";
				}
				else
				{
					return base.ap_UniqueName;
				}
			}
			set
			{
				// Writes straight to the base, so null or an empty string makes the getter return
				// the literal again.
				base.ap_UniqueName = value;
			}
		}

		#endregion
	}
	#endregion
}
