/*
 * Defines an entity whose values are not held in its own fields: each public property reads and
 * writes through am_GetPropertyValue and am_SetPropertyValue, passing its own static metadata
 * object as the key. The static constructor creates every metadata object, giving each a property
 * name, a resource description and sometimes a default value. It then passes the type and four
 * resource types to am_GetPropertyInfo, which returns the entity info that ap_EntityInfo hands out
 * for every instance. Attributes on each property set its key role, length limit, copy and default
 * behaviour, audit role and short DataContract member name. Overrides supply a title and message
 * text built from Name when the base value is empty, return a fixed unique name, and build type
 * names for other layers from one module string.
 */
namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
	// Framework version: 7.1.0.0
	using System;
	using System.Runtime.Serialization;
	using System.Text;
	using OBMERA.Core.NORSAVAN.Base;

	/// <summary>
	/// BO-Code: SBInterface
	/// </summary>
	[DataContract]
	public class AB_StandardBaseInterfaceEntity:AB_CachedFrameworkEntity, AB_IResolveAssemblies
	{
		/// <summary>
		/// Shared by all instances and assigned only through the out parameter of
		/// am_GetPropertyInfo at the end of the static constructor; ap_EntityInfo returns whatever
		/// that call produced.
		/// </summary>
		private static AB_EntityInfo _EntityInfo;

		/// <summary>
		/// Returns the static entity info rather than per-instance data, so every instance of this
		/// class reports the same metadata.
		/// </summary>
		public override AB_EntityInfo ap_EntityInfo
		{
			get
			{
				return _EntityInfo;
			}
		}

		/// <summary>
		/// Each metadata field is the key its property uses to reach the base-class value store.
		/// These fields are assigned once in the static constructor, so any code that reads them
		/// runs after that constructor has finished.
		/// </summary>
		public static AB_PropertyMetadata<string> ReferenceIDProperty;
		public static AB_PropertyMetadata<string> ReferenceExtensionProperty;
		public static AB_PropertyMetadata<int> SequenceProperty;
		public static AB_PropertyMetadata<int> DisplaySequenceProperty;
		public static AB_PropertyMetadata<string> NameProperty;
		public static AB_PropertyMetadata<string> DescriptionProperty;
		public static AB_PropertyMetadata<int> ModuleNumberProperty;
		public static AB_PropertyMetadata<string> ParentComponentProperty;
		public static AB_PropertyMetadata<string> ImageProperty;
		public static AB_PropertyMetadata<string> SystemFlagProperty;
		public static AB_PropertyMetadata<int?> SystemNumberProperty;
		public static AB_PropertyMetadata<int?> ApplicationNumberProperty;
		public static AB_PropertyMetadata<string> ActiveFlagProperty;
		public static AB_PropertyMetadata<int?> ActiveChangeDateProperty;
		public static AB_PropertyMetadata<int?> ActiveChangeTimeProperty;
		public static AB_PropertyMetadata<string> ActiveChangeUserProperty;
		public static AB_PropertyMetadata<string> ActiveChangeSystemUserProperty;
		public static AB_PropertyMetadata<string> ActiveChangeJobProperty;
		public static AB_PropertyMetadata<string> ActiveChangeJobNumberProperty;
		public static AB_PropertyMetadata<int?> CreateDateProperty;
		public static AB_PropertyMetadata<int?> CreateTimeProperty;
		public static AB_PropertyMetadata<string> CreateUserProperty;
		public static AB_PropertyMetadata<string> CreateSystemUserProperty;
		public static AB_PropertyMetadata<string> CreateJobProperty;
		public static AB_PropertyMetadata<string> CreateJobNumberProperty;
		public static AB_PropertyMetadata<int?> LastChangeDateProperty;
		public static AB_PropertyMetadata<int?> LastChangeTimeProperty;
		public static AB_PropertyMetadata<string> LastChangeUserProperty;
		public static AB_PropertyMetadata<string> LastChangeSystemUserProperty;
		public static AB_PropertyMetadata<string> LastChangeJobProperty;
		public static AB_PropertyMetadata<string> LastChangeJobNumberProperty;
		public static AB_PropertyMetadata<string> ModulenameProperty;
		public static AB_PropertyMetadata<string> ModuledescriptionProperty;
		public static AB_PropertyMetadata<string> RunTriggerFlagYNProperty;
		/// <summary>
		/// The order matters: every metadata object is created before the final am_GetPropertyInfo
		/// call, and _EntityInfo is set only by that last call.
		/// </summary>
		static AB_StandardBaseInterfaceEntity()
		{
			// The two-argument overload passes a property name and a resource description with no
			// default, unlike the three-argument calls below that also pass a default value.
			ReferenceIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "ReferenceID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REFERENCEID );
			// The third argument gives a default; here ReferenceExtension starts as an empty
			// string, while ReferenceID has none.
			ReferenceExtensionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "ReferenceExtension", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REFERENCEEXTENSION, "" );
			// Sequence, DisplaySequence and ModuleNumber are given 0 as their default; the
			// nullable int properties pass no default at all.
			SequenceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>( "Sequence", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SEQUENCENUMBER, 0 );
			DisplaySequenceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>( "DisplaySequence", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DISPLAYSEQUENCE, 0 );
			NameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "Name", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.NAME );
			DescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "Description", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DESCRIPTION );
			ModuleNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>( "ModuleNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.MODULENUMBER, 0 );
			ParentComponentProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "ParentComponent", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PARENTCOMPONENT );
			// Image is the only property whose description is the literal "Image" instead of a
			// DescriptionResource entry; its default is an empty string.
			ImageProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "Image", "Image", "" );
			SystemFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "SystemFlag", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMFLAG );
			SystemNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>( "SystemNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMNUMBER );
			ApplicationNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>( "ApplicationNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.APPLICATIONNUMBER );
			// ActiveFlag gets "A" as its default, and its property also carries
			// AB_DefaultValueUse(true), as Image does.
			ActiveFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "ActiveFlag", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVEFLAG, "A" );
			ActiveChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>( "ActiveChangeDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEDATE );
			ActiveChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>( "ActiveChangeTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGETIME );
			ActiveChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "ActiveChangeUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEUSER );
			ActiveChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "ActiveChangeSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGESYSTEMUSER );
			ActiveChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "ActiveChangeJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOB );
			ActiveChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "ActiveChangeJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOBNUMBER );
			CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>( "CreateDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE );
			CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>( "CreateTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME );
			CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "CreateUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER );
			CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "CreateSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER );
			CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "CreateJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB );
			CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "CreateJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER );
			LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>( "LastChangeDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE );
			LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>( "LastChangeTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME );
			LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "LastChangeUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER );
			LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "LastChangeSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER );
			LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "LastChangeJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB );
			LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "LastChangeJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER );
			ModulenameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "Modulename", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.MODULENAME );
			ModuledescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "Moduledescription", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.MODULEDESCRIPTION );
			RunTriggerFlagYNProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>( "RunTriggerFlagYN", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.RUNTRIGGERFLAGYN );
			// Passes the entity type with this assembly's message and description resources and
			// the shared ones, and receives the entity info through the out parameter.
			AB_BusinessObjectEntityBase.am_GetPropertyInfo( typeof(AB_StandardBaseInterfaceEntity), typeof( OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource ), typeof( global::NORSAVAN.AcceleratorShared.Properties.MessageResource ), typeof( global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource ), typeof( OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.DescriptionResource ), out _EntityInfo );
		}

		#region Status Code Methods

		#endregion

		#region Action Code Methods

		#endregion

		#region Properties

		#region ReferenceID

		/// <summary>
		/// ReferenceID, ReferenceExtension and Sequence are the three properties marked AB_Key. The
		/// DataMember name sets the serialized member name, so renaming the C# property does not
		/// change the wire format, but changing "aaa" would.
		/// </summary>
		[AB_Key]
		[AB_Length( 100, "BasicLengthError" )]
		[DataMember( Name = "aaa")]
		public string ReferenceID
		{
			get
			{
				return am_GetPropertyValue<string>( ReferenceIDProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( ReferenceIDProperty, value ); 
			}
		}

		#endregion


		#region ReferenceExtension

		/// <summary>
		/// Second key part. Its default use is tied to AB_RecordMode.CopyNew, while Image and
		/// ActiveFlag pass true instead.
		/// </summary>
		[AB_Key]
		[AB_Length( 100, "BasicLengthError" )]
		[AB_DefaultValueUse( AB_RecordMode.CopyNew )]
		[DataMember( Name = "aab")]
		public string ReferenceExtension
		{
			get
			{
				return am_GetPropertyValue<string>( ReferenceExtensionProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( ReferenceExtensionProperty, value ); 
			}
		}

		#endregion


		#region Sequence

		/// <summary>
		/// Third key part. It is also marked AB_DoNotCopy, the only property here with that
		/// attribute, and its length limit of 3 is given in digits for an int.
		/// </summary>
		[AB_Key]
		[AB_DoNotCopy]
		[AB_Length( 3, "BasicLengthError" )]
		[DataMember( Name = "aac")]
		public int Sequence
		{
			get
			{
				return am_GetPropertyValue<int>( SequenceProperty );
			}
			set 
			{ 
				am_SetPropertyValue<int>( SequenceProperty, value ); 
			}
		}

		#endregion


		#region DisplaySequence

		/// <summary>
		/// Has the same length limit as Sequence but is not a key and carries no copy rule.
		/// </summary>
		[AB_Length( 3, "BasicLengthError" )]
		[DataMember( Name = "aad")]
		public int DisplaySequence
		{
			get
			{
				return am_GetPropertyValue<int>( DisplaySequenceProperty );
			}
			set 
			{ 
				am_SetPropertyValue<int>( DisplaySequenceProperty, value ); 
			}
		}

		#endregion


		#region Name

		/// <summary>
		/// Name feeds ap_Title, ap_MessageField and ModDD_ModuleName, so changing its meaning
		/// affects all three.
		/// </summary>
		[AB_Length( 60, "BasicLengthError" )]
		[DataMember( Name = "aae")]
		public string Name
		{
			get
			{
				return am_GetPropertyValue<string>( NameProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( NameProperty, value ); 
			}
		}

		#endregion


		#region Description

		[AB_Length( 60, "BasicLengthError" )]
		[DataMember( Name = "aaf")]
		public string Description
		{
			get
			{
				return am_GetPropertyValue<string>( DescriptionProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( DescriptionProperty, value ); 
			}
		}

		#endregion


		#region ModDD_ModuleName

		/// <summary>
		/// Has no DataMember attribute, so DataContract serialization skips it; it has no store of
		/// its own and reads straight from Name.
		/// </summary>
		[AB_VirtualMember]
		public string ModDD_ModuleName
		{
			get
			{
				return Name;
			}
			set
            {
                // The write reaches Name only when ap_ChangedProperties exists and already holds
                // ModuleNumber's property name; otherwise the value is dropped without error.
                // ModuleNumber must therefore be recorded as changed before this setter runs, or
                // the assignment has no effect.
                if ( ap_ChangedProperties != null && ap_ChangedProperties.ContainsKey( ModuleNumberProperty.ap_PropertyName) )
                {
                    Name = value;
                }
            }
        }

		#endregion


		#region ModDD_ModuleDescription

		/// <summary>
		/// Works like ModDD_ModuleName but pairs with Description: the getter returns Description,
		/// and the property is not serialized.
		/// </summary>
		[AB_VirtualMember]
		public string ModDD_ModuleDescription
		{
			get
			{
				return Description;
			}
			set
            {
                // Uses the same gate on ModuleNumber as ModDD_ModuleName, so Description is
                // overwritten only after a ModuleNumber change has been recorded.
                if ( ap_ChangedProperties != null && ap_ChangedProperties.ContainsKey( ModuleNumberProperty.ap_PropertyName) )
                {
                    Description = value;
                }
            }
        }

		#endregion


		#region ModuleNumber

		/// <summary>
		/// Other setters check this property's name in ap_ChangedProperties, so a change here
		/// decides whether the ModDD_ setters can write at all.
		/// </summary>
		[AB_Length( 8, "BasicLengthError" )]
		[DataMember( Name = "aag")]
		public int ModuleNumber
		{
			get
			{
				return am_GetPropertyValue<int>( ModuleNumberProperty );
			}
			set 
			{ 
				am_SetPropertyValue<int>( ModuleNumberProperty, value ); 
			}
		}

		#endregion


		#region ParentComponent

		[AB_Length( 128, "BasicLengthError" )]
		[DataMember( Name = "aah")]
		public string ParentComponent
		{
			get
			{
				return am_GetPropertyValue<string>( ParentComponentProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( ParentComponentProperty, value ); 
			}
		}

		#endregion


		#region Image

		/// <summary>
		/// Image has no length attribute, so no length limit is declared for it.
		/// </summary>
		[AB_DefaultValueUse( true )]
		[DataMember( Name = "aai")]
		public string Image
		{
			get
			{
				string value = am_GetPropertyValue<string>( ImageProperty );
				return value;
			}
			set 
			{ 
				am_SetPropertyValue<string>( ImageProperty, value ); 
			}
		}

		#endregion


		#region SystemFlag

		[AB_Length( 1, "BasicLengthError" )]
		[DataMember( Name = "aaj")]
		public string SystemFlag
		{
			get
			{
				return am_GetPropertyValue<string>( SystemFlagProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( SystemFlagProperty, value ); 
			}
		}

		#endregion


		#region SystemNumber

		/// <summary>
		/// SystemNumber and ActiveFlag are the two properties carrying AB_FieldInErrorForMessage,
		/// both with the same message key.
		/// </summary>
		[AB_FieldInErrorForMessage( "Validationerrorsdetectedinoneormorefieldspleasecorrect" )]
		[AB_Length( 8, "BasicLengthError" )]
		[DataMember( Name = "aak")]
		public int? SystemNumber
		{
			get
			{
				return am_GetPropertyValue<int?>( SystemNumberProperty );
			}
			set 
			{ 
				am_SetPropertyValue<int?>( SystemNumberProperty, value ); 
			}
		}

		#endregion


		#region ApplicationNumber

		[AB_Length( 8, "BasicLengthError" )]
		[DataMember( Name = "aal")]
		public int? ApplicationNumber
		{
			get
			{
				return am_GetPropertyValue<int?>( ApplicationNumberProperty );
			}
			set 
			{ 
				am_SetPropertyValue<int?>( ApplicationNumberProperty, value ); 
			}
		}

		#endregion


		#region ActiveFlag

		/// <summary>
		/// A one-character flag whose metadata default is "A", as set in the static constructor.
		/// </summary>
		[AB_FieldInErrorForMessage( "Validationerrorsdetectedinoneormorefieldspleasecorrect" )]
		[AB_Length( 1, "BasicLengthError" )]
		[AB_DefaultValueUse( true )]
		[DataMember( Name = "aam")]
		public string ActiveFlag
		{
			get
			{
				return am_GetPropertyValue<string>( ActiveFlagProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( ActiveFlagProperty, value ); 
			}
		}

		#endregion


		#region ActiveChangeDate

		/// <summary>
		/// ActiveChangeDate, ActiveChangeTime and ActiveChangeUser carry the AB_Deleted* markers;
		/// the system user, job and job number fields beside them carry no such marker.
		/// </summary>
		[AB_Length( 8, "BasicLengthError" )]
		[AB_DeletedDate]
		[DataMember( Name = "aan")]
		public int? ActiveChangeDate
		{
			get
			{
				return am_GetPropertyValue<int?>( ActiveChangeDateProperty );
			}
			set 
			{ 
				am_SetPropertyValue<int?>( ActiveChangeDateProperty, value ); 
			}
		}

		#endregion


		#region ActiveChangeTime

		[AB_Length( 6, "BasicLengthError" )]
		[AB_DeletedTime]
		[DataMember( Name = "aao")]
		public int? ActiveChangeTime
		{
			get
			{
				return am_GetPropertyValue<int?>( ActiveChangeTimeProperty );
			}
			set 
			{ 
				am_SetPropertyValue<int?>( ActiveChangeTimeProperty, value ); 
			}
		}

		#endregion


		#region ActiveChangeUser

		[AB_Length( 10, "BasicLengthError" )]
		[AB_DeletedUser]
		[DataMember( Name = "aap")]
		public string ActiveChangeUser
		{
			get
			{
				return am_GetPropertyValue<string>( ActiveChangeUserProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( ActiveChangeUserProperty, value ); 
			}
		}

		#endregion


		#region ActiveChangeSystemUser

		[AB_Length( 10, "BasicLengthError" )]
		[DataMember( Name = "aaq")]
		public string ActiveChangeSystemUser
		{
			get
			{
				return am_GetPropertyValue<string>( ActiveChangeSystemUserProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( ActiveChangeSystemUserProperty, value ); 
			}
		}

		#endregion


		#region ActiveChangeJob

		[AB_Length( 10, "BasicLengthError" )]
		[DataMember( Name = "aar")]
		public string ActiveChangeJob
		{
			get
			{
				return am_GetPropertyValue<string>( ActiveChangeJobProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( ActiveChangeJobProperty, value ); 
			}
		}

		#endregion


		#region ActiveChangeJobNumber

		[AB_Length( 6, "BasicLengthError" )]
		[DataMember( Name = "aas")]
		public string ActiveChangeJobNumber
		{
			get
			{
				return am_GetPropertyValue<string>( ActiveChangeJobNumberProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( ActiveChangeJobNumberProperty, value ); 
			}
		}

		#endregion


		#region CreateDate

		/// <summary>
		/// Among the Create* fields only the date, time and user carry AB_Create* markers; the
		/// other three have only a length limit and a DataMember name.
		/// </summary>
		[AB_Length( 8, "BasicLengthError" )]
		[AB_CreateDate]
		[DataMember( Name = "aat")]
		public int? CreateDate
		{
			get
			{
				return am_GetPropertyValue<int?>( CreateDateProperty );
			}
			set 
			{ 
				am_SetPropertyValue<int?>( CreateDateProperty, value ); 
			}
		}

		#endregion


		#region CreateTime

		[AB_Length( 6, "BasicLengthError" )]
		[AB_CreateTime]
		[DataMember( Name = "aau")]
		public int? CreateTime
		{
			get
			{
				return am_GetPropertyValue<int?>( CreateTimeProperty );
			}
			set 
			{ 
				am_SetPropertyValue<int?>( CreateTimeProperty, value ); 
			}
		}

		#endregion


		#region CreateUser

		[AB_Length( 10, "BasicLengthError" )]
		[AB_CreateUser]
		[DataMember( Name = "aav")]
		public string CreateUser
		{
			get
			{
				return am_GetPropertyValue<string>( CreateUserProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( CreateUserProperty, value ); 
			}
		}

		#endregion


		#region CreateSystemUser

		[AB_Length( 10, "BasicLengthError" )]
		[DataMember( Name = "aaw")]
		public string CreateSystemUser
		{
			get
			{
				return am_GetPropertyValue<string>( CreateSystemUserProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( CreateSystemUserProperty, value ); 
			}
		}

		#endregion


		#region CreateJob

		[AB_Length( 10, "BasicLengthError" )]
		[DataMember( Name = "aax")]
		public string CreateJob
		{
			get
			{
				return am_GetPropertyValue<string>( CreateJobProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( CreateJobProperty, value ); 
			}
		}

		#endregion


		#region CreateJobNumber

		[AB_Length( 6, "BasicLengthError" )]
		[DataMember( Name = "aay")]
		public string CreateJobNumber
		{
			get
			{
				return am_GetPropertyValue<string>( CreateJobNumberProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( CreateJobNumberProperty, value ); 
			}
		}

		#endregion


		#region LastChangeDate

		/// <summary>
		/// Follows the same pattern as the Create* group, with AB_LastChange* markers on date, time
		/// and user only.
		/// </summary>
		[AB_Length( 8, "BasicLengthError" )]
		[AB_LastChangeDate]
		[DataMember( Name = "aaz")]
		public int? LastChangeDate
		{
			get
			{
				return am_GetPropertyValue<int?>( LastChangeDateProperty );
			}
			set 
			{ 
				am_SetPropertyValue<int?>( LastChangeDateProperty, value ); 
			}
		}

		#endregion


		#region LastChangeTime

		[AB_Length( 6, "BasicLengthError" )]
		[AB_LastChangeTime]
		[DataMember( Name = "aba")]
		public int? LastChangeTime
		{
			get
			{
				return am_GetPropertyValue<int?>( LastChangeTimeProperty );
			}
			set 
			{ 
				am_SetPropertyValue<int?>( LastChangeTimeProperty, value ); 
			}
		}

		#endregion


		#region LastChangeUser

		[AB_Length( 10, "BasicLengthError" )]
		[AB_LastChangeUser]
		[DataMember( Name = "abb")]
		public string LastChangeUser
		{
			get
			{
				return am_GetPropertyValue<string>( LastChangeUserProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( LastChangeUserProperty, value ); 
			}
		}

		#endregion


		#region LastChangeSystemUser

		[AB_Length( 10, "BasicLengthError" )]
		[DataMember( Name = "abc")]
		public string LastChangeSystemUser
		{
			get
			{
				return am_GetPropertyValue<string>( LastChangeSystemUserProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( LastChangeSystemUserProperty, value ); 
			}
		}

		#endregion


		#region LastChangeJob

		[AB_Length( 10, "BasicLengthError" )]
		[DataMember( Name = "abd")]
		public string LastChangeJob
		{
			get
			{
				return am_GetPropertyValue<string>( LastChangeJobProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( LastChangeJobProperty, value ); 
			}
		}

		#endregion


		#region LastChangeJobNumber

		[AB_Length( 6, "BasicLengthError" )]
		[DataMember( Name = "abe")]
		public string LastChangeJobNumber
		{
			get
			{
				return am_GetPropertyValue<string>( LastChangeJobNumberProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( LastChangeJobNumberProperty, value ); 
			}
		}

		#endregion


		#region Modulename

		[AB_Length( 60, "BasicLengthError" )]
		[DataMember( Name = "abf")]
		public string Modulename
		{
			get
			{
				return am_GetPropertyValue<string>( ModulenameProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( ModulenameProperty, value ); 
			}
		}

		#endregion


		#region Moduledescription

		[AB_Length( 60, "BasicLengthError" )]
		[DataMember( Name = "abg")]
		public string Moduledescription
		{
			get
			{
				return am_GetPropertyValue<string>( ModuledescriptionProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( ModuledescriptionProperty, value ); 
			}
		}

		#endregion


		#region RunTriggerFlagYN

		/// <summary>
		/// A one-character flag limited by AB_Length, with no default given in its metadata.
		/// </summary>
		[AB_Length( 1, "BasicLengthError" )]
		[DataMember( Name = "abh")]
		public string RunTriggerFlagYN
		{
			get
			{
				return am_GetPropertyValue<string>( RunTriggerFlagYNProperty );
			}
			set 
			{ 
				am_SetPropertyValue<string>( RunTriggerFlagYNProperty, value ); 
			}
		}

		#endregion


		#endregion

		#region ap_DaltavoBusinessObjectName

		/// <summary>
		/// Exposed only through the read-only static property below; it is not part of instance
		/// state and is not serialized.
		/// </summary>
		private static string _DaltavoBxName = "RFWSBBX1";

		public static string ap_DaltavoBusinessObjectName
		{
			get
			{
				return _DaltavoBxName;
			}
		}

		#endregion

		#region ap_Title

		/// <summary>
		/// Returns a stored title if one was set; otherwise it builds a mode prefix plus Name each
		/// time it is read.
		/// </summary>
		public override string ap_Title
		{
			get
			{
				// Any non-empty value assigned through the setter takes priority, so the computed
				// title appears only while the base title is null or empty.
				if ( string.IsNullOrEmpty( base.ap_Title ) )
				{
					StringBuilder titleBuilder = new StringBuilder();

					// Modes not listed in the switch add no prefix, so the title is just Name; for
					// example, with Name "Orders" the result is "Orders".
					switch ( ap_TitleMode )
					{
						// New, Copy and CopyWithoutReferenceID all share the TitleNew prefix, so
						// these three modes produce the same title.
						case AB_TitleMode.New:
						case AB_TitleMode.Copy:
						case AB_TitleMode.CopyWithoutReferenceID:
							titleBuilder.AppendFormat( "{0} ", NORSAVAN.FrameworkEntity.Properties.MessageResource.TitleNew );
							break;
						// In Display mode with Name "Orders", the result is the TitleDisplay text,
						// a space, then "Orders".
						case AB_TitleMode.Display:
							titleBuilder.AppendFormat( "{0} ", NORSAVAN.FrameworkEntity.Properties.MessageResource.TitleDisplay );
							break;
						case AB_TitleMode.Open:
							titleBuilder.AppendFormat( "{0} ", NORSAVAN.FrameworkEntity.Properties.MessageResource.TitleOpen );
							break;
						case AB_TitleMode.Subbrowser:
							titleBuilder.AppendFormat( "{0} ", NORSAVAN.FrameworkEntity.Properties.MessageResource.TitleSubbrowser );
							break;
					}


					// A null Name appends nothing, so a listed mode gives its prefix with a
					// trailing space, and an unlisted mode gives an empty string.
					titleBuilder.Append( Name );

					return titleBuilder.ToString();
				}
				else
					return base.ap_Title;
			}
			// Setting the title to null or an empty string brings the computed title back.
			set
			{
				base.ap_Title = value;
			}
		}
		#endregion

		#region ap_MessageField

		/// <summary>
		/// Falls back to text built from Name only while the base value is null or empty, in the
		/// same way as ap_Title.
		/// </summary>
		public override string ap_MessageField
		{
			get
			{
				if ( string.IsNullOrEmpty( base.ap_MessageField ) )
				{
					// The braces and placeholder are plain text here, not a format call. With Name
					// "Orders" this returns {ModuleName} "Orders", and a null Name gives
					// {ModuleName} "".
					return "{ModuleName} \"" + Name + "\"";
				}
				else
					return base.ap_MessageField;
			}
			set
			{
				base.ap_MessageField = value;
			}
		}
		#endregion

		#region ap_UniqueName

		/// <summary>
		/// Returns a fixed string on every read.
		/// </summary>
		public override string ap_UniqueName
		{
			get
			{

				return "Standard Base Interface - FWSB";
			}
			// Passes the value on to the base, but the getter above never reads
			// base.ap_UniqueName, so setting it does not change what this property returns.
			set
			{
				base.ap_UniqueName = value;
			}
		}
		#endregion


		#region AB_IResolveAssemblies Members

		/// <summary>
		/// The single module string shared by all four type-name builders below, so changing it
		/// moves every resolved name at once.
		/// </summary>
		private const string ModuleUniquePart = "SBInterface";

		/// <summary>
		/// Explicit interface members are reachable only through an AB_IResolveAssemblies
		/// reference. Each one passes the module string, a layer name and a suffix to
		/// AsmResolveHelper.GetAsmName.
		/// </summary>
		string AB_IResolveAssemblies.ap_BusinessProcessTypeName
		{
			get 
			{
				return AsmResolveHelper.GetAsmName( ModuleUniquePart, "BusinessProcess", "BP" );
			}
		}

		string AB_IResolveAssemblies.ap_DalTypeName
		{
			get 
			{
				// Unlike the other three builders, the data-access layer uses a suffix,
				// "DALForSQL", that differs from its layer name.
				return AsmResolveHelper.GetAsmName( ModuleUniquePart, "DataAccessLayer", "DALForSQL" );
			}
		}

		string AB_IResolveAssemblies.ap_ViewModelTypeName
		{
			get 
			{
				return AsmResolveHelper.GetAsmName( ModuleUniquePart, "ViewModel", "ViewModel" );
			}
		}

		string AB_IResolveAssemblies.ap_DataMapsTypeName
		{
			get 
			{
				return AsmResolveHelper.GetAsmName( ModuleUniquePart, "DataMaps", "Maps" );
			}
		}

		#endregion

	}	// of class AB_StandardBaseInterfaceEntity
}	// namespace OBMERA.Core.NORSAVAN.FrameworkEntity
