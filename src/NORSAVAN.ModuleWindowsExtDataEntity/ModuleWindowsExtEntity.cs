/*
 * Describes one record of extra window settings for a module as a serializable entity whose values
 * live behind per-field metadata objects rather than in fields of this class. The static
 * constructor first creates one metadata object per field, then builds the shared entity info from
 * this type together with the module's own and the shared message and description resources. Every
 * public property reads and writes its value through base-class helpers keyed by its metadata
 * object. The attributes on each property carry its length rule, key flag and data-contract
 * membership. Two overrides supply fallbacks: a quoted title for the message field, and a fixed
 * unique name when none has been set.
 */
namespace NORSAVAN.ModuleWindowsExtDataEntity
{
    using System.Reflection;
    using System.Runtime.Serialization;

    using OBMERA.Core.NORSAVAN.Base;
    using NORSAVAN.AcceleratorShared;
    using SharedDescriptions = NORSAVAN.AcceleratorShared.Properties.DescriptionResource;

    /// <summary>
    /// ModuleWindowsExtEntity
    /// </summary>
    [DataContract]
    public class ModuleWindowsExtEntity : OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Current Entity Info object reference
        /// </summary>
        private static AB_EntityInfo _EntityInfo;

        #region Entity MetaData

        /// <summary>
        /// Module Number
        /// </summary>
        public static AB_PropertyMetadata<int?> ModuleNumberProperty;

        /// <summary>
        /// Image Name
        /// </summary>
        public static AB_PropertyMetadata<string> ImageProperty;

        /// <summary>
        /// Small Bitmap Name
        /// </summary>
        public static AB_PropertyMetadata<string> SmallBitmapProperty;

        /// <summary>
        /// Resize Small bitmap flag
        /// </summary>
        public static AB_PropertyMetadata<string> ResizeSmallBitmapProperty;

        /// <summary>
        /// Large Bitmap Name
        /// </summary>
        public static AB_PropertyMetadata<string> LargeBitmapProperty;

        /// <summary>
        /// Resize large bitmap flag
        /// </summary>
        public static AB_PropertyMetadata<string> ResizeLargeBitmapProperty;

        /// <summary>
        /// Security component
        /// </summary>
        public static AB_PropertyMetadata<string> SecurityComponentProperty;

        /// <summary>
        /// Default Command ID
        /// </summary>
        public static AB_PropertyMetadata<string> DefaultCommandIDProperty;

        /// <summary>
        /// System Flag
        /// </summary>
        public static AB_PropertyMetadata<string> SystemFlagProperty;

        /// <summary>
        /// Controller Name
        /// </summary>
        public static AB_PropertyMetadata<string> BxControllerNameProperty;

        /// <summary>
        /// Detail Name
        /// </summary>
        public static AB_PropertyMetadata<string> DetailNameProperty;

        /// <summary>
        /// Create date
        /// </summary>
        public static AB_PropertyMetadata<int?> CreateDateProperty;

        /// <summary>
        /// Create time
        /// </summary>
        public static AB_PropertyMetadata<int?> CreateTimeProperty;

        /// <summary>
        /// Create user
        /// </summary>
        public static AB_PropertyMetadata<string> CreateUserProperty;

        /// <summary>
        /// Create user as system level
        /// </summary>
        public static AB_PropertyMetadata<string> CreateSystemUserProperty;

        /// <summary>
        /// Create job
        /// </summary>
        public static AB_PropertyMetadata<string> CreateJobProperty;

        /// <summary>
        /// Create job number
        /// </summary>
        public static AB_PropertyMetadata<string> CreateJobNumberProperty;

        /// <summary>
        /// Last change date
        /// </summary>
        public static AB_PropertyMetadata<int?> LastChangeDateProperty;

        /// <summary>
        /// Last change time
        /// </summary>
        public static AB_PropertyMetadata<int?> LastChangeTimeProperty;

        /// <summary>
        /// Last change user
        /// </summary>
        public static AB_PropertyMetadata<string> LastChangeUserProperty;

        /// <summary>
        /// Last change user as system level
        /// </summary>
        public static AB_PropertyMetadata<string> LastChangeSystemUserProperty;

        /// <summary>
        /// Last change job
        /// </summary>
        public static AB_PropertyMetadata<string> LastChangeJobProperty;

        /// <summary>
        /// Last change job number
        /// </summary>
        public static AB_PropertyMetadata<string> LastChangeJobNumberProperty;

        /// <summary>
        /// Active flag
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveFlagProperty;

        /// <summary>
        /// Active change date
        /// </summary>
        public static AB_PropertyMetadata<int?> ActiveChangeDateProperty;

        /// <summary>
        /// Active change time
        /// </summary>
        public static AB_PropertyMetadata<int?> ActiveChangeTimeProperty;

        /// <summary>
        /// Active change user
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveChangeUserProperty;

        /// <summary>
        /// Active change user as system level
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveChangeSystemUserProperty;

        /// <summary>
        /// Active change job
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveChangeJobProperty;

        /// <summary>
        /// Active change job number
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveChangeJobNumberProperty;

        #endregion Entity MetaData

        /// <summary>
        /// Sets up the meta data of all properties, then the entity info.
        /// </summary>
        static ModuleWindowsExtEntity()
        {
            // Each call passes the property's name as a string, a description and null. The string
            // spells the matching public property exactly, so renaming one side without the other
            // leaves the two out of step. ModuleNumber takes its description from the shared
            // resource class.
            ModuleNumberProperty = am_CreatePropertyMetaData<int?>("ModuleNumber", SharedDescriptions.MODULENUMBER, null);
            // The window-setting fields from here through DetailName pass an empty description
            // instead of a shared resource entry. In this group, only ModuleNumber and SystemFlag
            // use shared descriptions.
            ImageProperty = am_CreatePropertyMetaData<string>("Image", "", null);
            SmallBitmapProperty = am_CreatePropertyMetaData<string>("SmallBitmap", "", null);
            ResizeSmallBitmapProperty = am_CreatePropertyMetaData<string>("ResizeSmallBitmap", "", null);
            LargeBitmapProperty = am_CreatePropertyMetaData<string>("LargeBitmap", "", null);
            ResizeLargeBitmapProperty = am_CreatePropertyMetaData<string>("ResizeLargeBitmap", "", null);
            SecurityComponentProperty = am_CreatePropertyMetaData<string>("SecurityComponent", "", null);
            DefaultCommandIDProperty = am_CreatePropertyMetaData<string>("DefaultCommandID", "", null);
            // SystemFlag is the only field in the window-setting group, besides ModuleNumber,
            // whose description comes from the shared resources.
            SystemFlagProperty = am_CreatePropertyMetaData<string>("SystemFlag", SharedDescriptions.SYSTEMFLAG, null);
            BxControllerNameProperty = am_CreatePropertyMetaData<string>("BxControllerName", "", null);
            DetailNameProperty = am_CreatePropertyMetaData<string>("DetailName", "", null);

            // The create and last-change groups follow the same six-field pattern. Each has a date
            // and a time as int?, then the user, the system-level user, the job and the job number
            // as strings. Every field in them is described by a shared resource entry.
            CreateDateProperty = am_CreatePropertyMetaData<int?>("CreateDate", SharedDescriptions.CREATEDATE, null);
            CreateTimeProperty = am_CreatePropertyMetaData<int?>("CreateTime", SharedDescriptions.CREATETIME, null);
            CreateUserProperty = am_CreatePropertyMetaData<string>("CreateUser", SharedDescriptions.CREATEUSER, null);
            CreateSystemUserProperty = am_CreatePropertyMetaData<string>("CreateSystemUser", SharedDescriptions.CREATESYSTEMUSER, null);
            CreateJobProperty = am_CreatePropertyMetaData<string>("CreateJob", SharedDescriptions.CREATEJOB, null);
            CreateJobNumberProperty = am_CreatePropertyMetaData<string>("CreateJobNumber", SharedDescriptions.CREATEJOBNUMBER, null);

            // The last-change group repeats the create group field for field, with the same types,
            // the same kind of shared descriptions and, further down, the same length rules.
            LastChangeDateProperty = am_CreatePropertyMetaData<int?>("LastChangeDate", SharedDescriptions.LASTCHANGEDATE, null);
            LastChangeTimeProperty = am_CreatePropertyMetaData<int?>("LastChangeTime", SharedDescriptions.LASTCHANGETIME, null);
            LastChangeUserProperty = am_CreatePropertyMetaData<string>("LastChangeUser", SharedDescriptions.LASTCHANGEUSER, null);
            LastChangeSystemUserProperty = am_CreatePropertyMetaData<string>("LastChangeSystemUser", SharedDescriptions.LASTCHANGESYSTEMUSER, null);
            LastChangeJobProperty = am_CreatePropertyMetaData<string>("LastChangeJob", SharedDescriptions.LASTCHANGEJOB, null);
            LastChangeJobNumberProperty = am_CreatePropertyMetaData<string>("LastChangeJobNumber", SharedDescriptions.LASTCHANGEJOBNUMBER, null);

            // ActiveFlag leads the active group. The six fields after it mirror the create and
            // last-change audit fields.
            ActiveFlagProperty = am_CreatePropertyMetaData<string>("ActiveFlag", SharedDescriptions.ACTIVEFLAG, null);
            ActiveChangeDateProperty = am_CreatePropertyMetaData<int?>("ActiveChangeDate", SharedDescriptions.ACTIVECHANGEDATE, null);
            ActiveChangeTimeProperty = am_CreatePropertyMetaData<int?>("ActiveChangeTime", SharedDescriptions.ACTIVECHANGETIME, null);
            ActiveChangeUserProperty = am_CreatePropertyMetaData<string>("ActiveChangeUser", SharedDescriptions.ACTIVECHANGEUSER, null);
            ActiveChangeSystemUserProperty = am_CreatePropertyMetaData<string>("ActiveChangeSystemUser", SharedDescriptions.ACTIVECHANGESYSTEMUSER, null);
            ActiveChangeJobProperty = am_CreatePropertyMetaData<string>("ActiveChangeJob", SharedDescriptions.ACTIVECHANGEJOB, null);
            ActiveChangeJobNumberProperty = am_CreatePropertyMetaData<string>("ActiveChangeJobNumber", SharedDescriptions.ACTIVECHANGEJOBNUMBER, null);

            // This call comes last so that the entity info is built only after every metadata
            // field above has been assigned. A new metadata field assigned after this call would
            // still be null when the info is built.
            RG_DoStaticInit();
        }

        /// <summary>
        /// Returns Entity Layout Info instance
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            // Returns the single static instance shared by every entity of this type, rather than
            // a per-object value. It is filled once by RG_DoStaticInit during static construction.
            get { return _EntityInfo; }
        }

        /// <summary>
        /// Called from the static constructor after setting up all Entities meta data,
        /// to build the entity info.
        /// </summary>
        private static void RG_DoStaticInit()
        {
            // Passes this entity type, then the module's message resource and its shared
            // counterpart, then the module's description resource and its shared counterpart. The
            // finished entity info is received through the out parameter directly into the static
            // field that ap_EntityInfo returns.
            am_GetPropertyInfo(
                typeof(ModuleWindowsExtEntity),
                typeof(NORSAVAN.ModuleWindowsExtDataEntity.Properties.MessageResource),
                typeof(NORSAVAN.AcceleratorShared.Properties.MessageResource),
                typeof(NORSAVAN.ModuleWindowsExtDataEntity.Properties.DescriptionResource),
                typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource),
                out _EntityInfo);
        }


        /// <summary>
        /// Module Number
        /// </summary>
        [AB_Key(ap_IsAutoGenerated = true)]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public int? ModuleNumber
        {
            // ModuleNumber is marked as the key, with ap_IsAutoGenerated set, and its length rule
            // is 8. Because it is int?, it can hold null. No field in this class stores the value;
            // the base-class helper looks it up by its metadata object.
            get { return this.am_GetPropertyValue(ModuleNumberProperty); }
            // Writes use the same metadata object as the getter. If getter and setter named
            // different Property fields, a value set here would not be the one read back.
            set { this.am_SetPropertyValue(ModuleNumberProperty, value); }
        }

        /// <summary>
        /// Image Name
        /// </summary>
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string Image
        {
            // Image, SmallBitmap and LargeBitmap share a length rule of 60 with the
            // BasicLengthError message key.
            get { return this.am_GetPropertyValue(ImageProperty); }
            set { this.am_SetPropertyValue(ImageProperty, value); }
        }

        /// <summary>
        /// Small Bitmap Name
        /// </summary>
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string SmallBitmap
        {
            // Same pattern as Image: the value is reached only through SmallBitmapProperty, so
            // that field must already be assigned. The static constructor guarantees this before
            // any instance exists.
            get { return this.am_GetPropertyValue(SmallBitmapProperty); }
            set { this.am_SetPropertyValue(SmallBitmapProperty, value); }
        }

        /// <summary>
        /// Resize Small bitmap flag
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public string ResizeSmallBitmap
        {
            // The two resize flags have a length rule of 1, as do SystemFlag and ActiveFlag, so
            // each allows at most one character under that rule.
            get { return this.am_GetPropertyValue(ResizeSmallBitmapProperty); }
            set { this.am_SetPropertyValue(ResizeSmallBitmapProperty, value); }
        }

        /// <summary>
        /// Large Bitmap Name
        /// </summary>
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string LargeBitmap
        {
            // LargeBitmap pairs with ResizeLargeBitmap below, just as SmallBitmap pairs with
            // ResizeSmallBitmap above; each name field is followed by its own flag.
            get { return this.am_GetPropertyValue(LargeBitmapProperty); }
            set { this.am_SetPropertyValue(LargeBitmapProperty, value); }
        }

        /// <summary>
        /// Resize large bitmap flag
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public string ResizeLargeBitmap
        {
            get { return this.am_GetPropertyValue(ResizeLargeBitmapProperty); }
            set { this.am_SetPropertyValue(ResizeLargeBitmapProperty, value); }
        }

        /// <summary>
        /// Security component
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string SecurityComponent
        {
            // SecurityComponent has a length rule of 10, the same as BxControllerName and the user
            // and job name fields further down.
            get { return this.am_GetPropertyValue(SecurityComponentProperty); }
            set { this.am_SetPropertyValue(SecurityComponentProperty, value); }
        }

        /// <summary>
        /// Default Command ID
        /// </summary>
        [AB_Length(20, "BasicLengthError")]
        [DataMember]
        public string DefaultCommandID
        {
            // DefaultCommandID allows a length of 20, twice that of the security component and
            // controller name.
            get { return this.am_GetPropertyValue(DefaultCommandIDProperty); }
            set { this.am_SetPropertyValue(DefaultCommandIDProperty, value); }
        }

        /// <summary>
        /// System Flag
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public string SystemFlag
        {
            // SystemFlag is one of the four single-character flags on this entity.
            get { return this.am_GetPropertyValue(SystemFlagProperty); }
            set { this.am_SetPropertyValue(SystemFlagProperty, value); }
        }

        /// <summary>
        /// Controller Name
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string BxControllerName
        {
            // BxControllerName keeps its odd prefix both in the property name and in the metadata
            // name string, and the two must match exactly.
            get { return this.am_GetPropertyValue(BxControllerNameProperty); }
            set { this.am_SetPropertyValue(BxControllerNameProperty, value); }
        }

        /// <summary>
        /// Detail Name
        /// </summary>
        [AB_Length(200, "BasicLengthError")]
        [DataMember]
        public string DetailName
        {
            // DetailName has the widest length rule on the entity, 200, compared with 60 for the
            // image and bitmap names.
            get { return this.am_GetPropertyValue(DetailNameProperty); }
            set { this.am_SetPropertyValue(DetailNameProperty, value); }
        }

        /// <summary>
        /// Create date
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public int? CreateDate
        {
            // The date fields are int? with a length rule of 8, the same rule as ModuleNumber. As
            // nullable values, they can be left unset.
            get { return this.am_GetPropertyValue(CreateDateProperty); }
            set { this.am_SetPropertyValue(CreateDateProperty, value); }
        }

        /// <summary>
        /// Create time
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public int? CreateTime
        {
            // The time fields are int? with a length rule of 6, shorter than the 8 used for the
            // matching date fields.
            get { return this.am_GetPropertyValue(CreateTimeProperty); }
            set { this.am_SetPropertyValue(CreateTimeProperty, value); }
        }

        /// <summary>
        /// Create user
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateUser
        {
            get { return this.am_GetPropertyValue(CreateUserProperty); }
            set { this.am_SetPropertyValue(CreateUserProperty, value); }
        }

        /// <summary>
        /// Create user as system level
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateSystemUser
        {
            // The system-level user has the same length rule, 10, as the plain user field. The two
            // are kept as separate values with separate metadata.
            get { return this.am_GetPropertyValue(CreateSystemUserProperty); }
            set { this.am_SetPropertyValue(CreateSystemUserProperty, value); }
        }

        /// <summary>
        /// Create job
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateJob
        {
            get { return this.am_GetPropertyValue(CreateJobProperty); }
            set { this.am_SetPropertyValue(CreateJobProperty, value); }
        }

        /// <summary>
        /// Create job number
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string CreateJobNumber
        {
            // Job numbers are strings with a length rule of 6, shorter than the 10 allowed for job
            // and user names.
            get { return this.am_GetPropertyValue(CreateJobNumberProperty); }
            set { this.am_SetPropertyValue(CreateJobNumberProperty, value); }
        }

        /// <summary>
        /// Last change date
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public int? LastChangeDate
        {
            // The last-change date and time use the same int? types and the same length rules, 8
            // and 6, as their create counterparts.
            get { return this.am_GetPropertyValue(LastChangeDateProperty); }
            set { this.am_SetPropertyValue(LastChangeDateProperty, value); }
        }

        /// <summary>
        /// Last change time
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public int? LastChangeTime
        {
            get { return this.am_GetPropertyValue(LastChangeTimeProperty); }
            set { this.am_SetPropertyValue(LastChangeTimeProperty, value); }
        }

        /// <summary>
        /// Last change user
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangeUser
        {
            get { return this.am_GetPropertyValue(LastChangeUserProperty); }
            set { this.am_SetPropertyValue(LastChangeUserProperty, value); }
        }

        /// <summary>
        /// Last change user as system level
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangeSystemUser
        {
            get { return this.am_GetPropertyValue(LastChangeSystemUserProperty); }
            set { this.am_SetPropertyValue(LastChangeSystemUserProperty, value); }
        }

        /// <summary>
        /// Last change job
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangeJob
        {
            get { return this.am_GetPropertyValue(LastChangeJobProperty); }
            set { this.am_SetPropertyValue(LastChangeJobProperty, value); }
        }

        /// <summary>
        /// Last change job number
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string LastChangeJobNumber
        {
            // The last-change job number keeps the create group's rule of 6 characters.
            get { return this.am_GetPropertyValue(LastChangeJobNumberProperty); }
            set { this.am_SetPropertyValue(LastChangeJobNumberProperty, value); }
        }

        /// <summary>
        /// Active flag
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public string ActiveFlag
        {
            // ActiveFlag allows one character, like the other flags. The six active-change fields
            // below record audit values alongside it.
            get { return this.am_GetPropertyValue(ActiveFlagProperty); }
            set { this.am_SetPropertyValue(ActiveFlagProperty, value); }
        }

        /// <summary>
        /// Active change date
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public int? ActiveChangeDate
        {
            // The active-change date and time again use int? with length rules of 8 and 6,
            // matching the other two audit groups.
            get { return this.am_GetPropertyValue(ActiveChangeDateProperty); }
            set { this.am_SetPropertyValue(ActiveChangeDateProperty, value); }
        }

        /// <summary>
        /// Active change time
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public int? ActiveChangeTime
        {
            get { return this.am_GetPropertyValue(ActiveChangeTimeProperty); }
            set { this.am_SetPropertyValue(ActiveChangeTimeProperty, value); }
        }

        /// <summary>
        /// Active change user
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string ActiveChangeUser
        {
            get { return this.am_GetPropertyValue(ActiveChangeUserProperty); }
            set { this.am_SetPropertyValue(ActiveChangeUserProperty, value); }
        }

        /// <summary>
        /// Active change user as system level
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string ActiveChangeSystemUser
        {
            get { return this.am_GetPropertyValue(ActiveChangeSystemUserProperty); }
            set { this.am_SetPropertyValue(ActiveChangeSystemUserProperty, value); }
        }

        /// <summary>
        /// Active change job
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string ActiveChangeJob
        {
            get { return this.am_GetPropertyValue(ActiveChangeJobProperty); }
            set { this.am_SetPropertyValue(ActiveChangeJobProperty, value); }
        }

        /// <summary>
        /// Active change job number
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string ActiveChangeJobNumber
        {
            // The active-change job number is the last data member of the entity, with a length
            // rule of 6 like the other job numbers.
            get { return this.am_GetPropertyValue(ActiveChangeJobNumberProperty); }
            set { this.am_SetPropertyValue(ActiveChangeJobNumberProperty, value); }
        }

        /// <summary>
        /// Error Field
        /// </summary>
        public override string ap_MessageField
        {
            get
            {
                // If no message field has been stored in the base, either because it is null or
                // because it is an empty string, the getter falls back to the entity title
                // instead.
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    // For example, with a title of Windows this returns Windows wrapped in double
                    // quotes. If ap_Title is null, string concatenation treats it as empty, and
                    // the result is just two quote characters.
                    return "\"" + ap_Title + "\"";
                }

                // A stored non-empty value is returned exactly as set, with no quotes added.
                return base.ap_MessageField;
            }

            set
            {
                // Stores the value directly into the base. Setting null or an empty string makes
                // the getter fall back to the quoted title again.
                base.ap_MessageField = value;
            }
        }

        /// <summary>
        /// Gets or sets the Unique Name
        /// </summary>
        public override string ap_UniqueName
        {
            get
            {
                // The same null-or-empty test as the message field decides between the stored
                // value and the fixed fallback.
                if (string.IsNullOrEmpty(base.ap_UniqueName))
                {
                    // This fixed name is returned whenever the base value is null or empty, so
                    // every instance without its own unique name reports the same text.
                    return "Module Windows Ext - FWMW";
                }

                // A stored non-empty unique name always wins over the fixed fallback.
                return base.ap_UniqueName;
            }

            set
            {
                // Setting null or an empty string does not clear the name as seen through the
                // getter; it brings back the fixed fallback.
                base.ap_UniqueName = value;
            }
        }
    }
}
