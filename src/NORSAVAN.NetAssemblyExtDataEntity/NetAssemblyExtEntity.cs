/*
 * Defines a serializable entity with nineteen values: a reference ID and type, five assembly
 * descriptor strings (name, version, namespace, public key token, culture), and six create and six
 * last-changed strings. Values are kept in the base class's property store rather than in fields
 * of this class. Each property has a static metadata object, built once in the static constructor,
 * which its getter and setter hand to the base class's get and set helpers. Once every metadata
 * object exists, the static constructor gathers entity info from this type and four resource
 * classes and exposes it through ap_EntityInfo. Two overrides return fallback text when the base
 * class holds no message field or unique name.
 */
namespace NORSAVAN.NetAssemblyExtDataEntity
{
    using OBMERA.Core.NORSAVAN.Base;
    using System.Runtime.Serialization;
    using NORSAVAN.AcceleratorShared;

    /// <summary>
    /// Under the DataContract serializer only members marked DataMember are written and read, so
    /// the nineteen properties travel but the ap_ overrides of this class do not.
    /// </summary>
    [DataContract]
    public class NetAssemblyExtEntity : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Shared by all instances and assigned only through the out argument in RG_DoStaticInit,
        /// so it holds nothing until the static constructor reaches its last step.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;

        /// <summary>
        /// Each metadata field is the handle every instance uses to reach one value in the base
        /// store. They are static and not readonly, so all getters and setters of a property read
        /// the same field at every call.
        /// </summary>
        public static AB_PropertyMetadata<int?> ReferenceIDProperty;
        public static AB_PropertyMetadata<string> ReferenceTypeProperty;
        public static AB_PropertyMetadata<string> AssemblyNameProperty;
        public static AB_PropertyMetadata<string> AssemblyVersionProperty;
        public static AB_PropertyMetadata<string> NamespaceProperty;
        public static AB_PropertyMetadata<string> PublicKeyTokenProperty;
        public static AB_PropertyMetadata<string> CultureProperty;
        public static AB_PropertyMetadata<string> CreateDateProperty;
        public static AB_PropertyMetadata<string> CreateJobProperty;
        public static AB_PropertyMetadata<string> CreateJobNumberProperty;
        public static AB_PropertyMetadata<string> CreateSystemUserProperty;
        public static AB_PropertyMetadata<string> CreateTimeProperty;
        public static AB_PropertyMetadata<string> CreateUserProperty;
        public static AB_PropertyMetadata<string> LastChangedDateProperty;
        public static AB_PropertyMetadata<string> LastChangedJobProperty;
        public static AB_PropertyMetadata<string> LastChnagedJobNumberProperty;
        public static AB_PropertyMetadata<string> LastChangedSystemUserProperty;
        public static AB_PropertyMetadata<string> LastChangedTimeProperty;
        public static AB_PropertyMetadata<string> LastChangedUserProperty;

        /// <summary>
        /// Every instance returns the same static object, because entity info describes the type
        /// rather than any one row.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            get { return _EntityInfo; }
        }

        /// <summary>
        /// Passes the entity type together with this assembly's and the shared assembly's message
        /// and description resource classes, and receives the gathered entity info through the out
        /// parameter into _EntityInfo.
        /// </summary>
        private static void RG_DoStaticInit()
        {
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(NetAssemblyExtEntity), typeof(NORSAVAN.NetAssemblyExtDataEntity.Properties.MessageResource), typeof(NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(NORSAVAN.NetAssemblyExtDataEntity.Properties.DescriptionResource), typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);
        }

        /// <summary>
        /// By C# rules this runs once, before the first instance is created or any static member is
        /// used, so every property accessor and ap_EntityInfo find their static fields already
        /// assigned.
        /// </summary>
        static NetAssemblyExtEntity()
        {
            // The default is null rather than zero, so a new entity carries no reference ID until
            // one is set.
            ReferenceIDProperty = ReferenceIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ReferenceID", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REFERENCEID, default(int?));
            ReferenceTypeProperty = ReferenceTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ReferenceType", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REFERENCETYPE, null);
            // The five assembly descriptor properties, from here through Culture, pass an empty
            // description instead of a shared resource string; every other property uses a
            // DescriptionResource entry.
            AssemblyNameProperty = AssemblyNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("AssemblyName", "", null);
            AssemblyVersionProperty = AssemblyVersionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("AssemblyVersion", "", null);
            NamespaceProperty = NamespaceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Namespace", "", null);
            PublicKeyTokenProperty = PublicKeyTokenProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("PublicKeyToken", "", null);
            CultureProperty = CultureProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Culture", "", null);
            // The twelve create and last-changed properties, from here to the end of the block,
            // are all strings with a null default and a description from the shared resource
            // class.
            CreateDateProperty = CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, null);
            CreateJobProperty = CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null);
            CreateJobNumberProperty = CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);
            CreateSystemUserProperty = CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null);
            CreateTimeProperty = CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, null);
            CreateUserProperty = CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);
            LastChangedDateProperty = LastChangedDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangedDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDDATE, null);
            LastChangedJobProperty = LastChangedJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangedJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDJOB, null);
            LastChnagedJobNumberProperty = LastChnagedJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChnagedJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHNAGEDJOBNUMBER, null);
            LastChangedSystemUserProperty = LastChangedSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangedSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDSYSTEMUSER, null);
            LastChangedTimeProperty = LastChangedTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangedTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDTIME, null);
            LastChangedUserProperty = LastChangedUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangedUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDUSER, null);
            // Called last so that all nineteen metadata fields are assigned before the type is
            // handed to the base class for inspection.
            RG_DoStaticInit();
        }

        /// <summary>
        /// ReferenceID and ReferenceType both carry AB_Key with ap_IsAutoGenerated set, so the key
        /// is made of the two together. The declared length limit here is 8.
        /// </summary>
        [AB_Key(ap_IsAutoGenerated = true)]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public int? ReferenceID
        {
            // No backing field: the value is read from the base store by way of the metadata
            // object, and the setter below writes through the same object.
            get { return this.am_GetPropertyValue<int?>(ReferenceIDProperty); }

            set { this.am_SetPropertyValue<int?>(ReferenceIDProperty, value); }
        }
        /// <summary>
        /// The second key part, with a declared limit of 60 characters.
        /// </summary>
        [AB_Key(ap_IsAutoGenerated = true)]
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string ReferenceType
        {
            get { return this.am_GetPropertyValue<string>(ReferenceTypeProperty); }

            set { this.am_SetPropertyValue<string>(ReferenceTypeProperty, value); }
        }
        /// <summary>
        /// Each of the five assembly descriptor strings, this one through Culture, declares the
        /// same 128-character limit.
        /// </summary>
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string AssemblyName
        {
            get { return this.am_GetPropertyValue<string>(AssemblyNameProperty); }

            set { this.am_SetPropertyValue<string>(AssemblyNameProperty, value); }
        }
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string AssemblyVersion
        {
            get { return this.am_GetPropertyValue<string>(AssemblyVersionProperty); }

            set { this.am_SetPropertyValue<string>(AssemblyVersionProperty, value); }
        }
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string Namespace
        {
            get { return this.am_GetPropertyValue<string>(NamespaceProperty); }

            set { this.am_SetPropertyValue<string>(NamespaceProperty, value); }
        }
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string PublicKeyToken
        {
            get { return this.am_GetPropertyValue<string>(PublicKeyTokenProperty); }

            set { this.am_SetPropertyValue<string>(PublicKeyTokenProperty, value); }
        }
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string Culture
        {
            get { return this.am_GetPropertyValue<string>(CultureProperty); }

            set { this.am_SetPropertyValue<string>(CultureProperty, value); }
        }
        /// <summary>
        /// Date and time values are stored as strings with short limits: 4 for this date and 3 for
        /// CreateTime. The LastChanged pair further down declares the same 4 and 3.
        /// </summary>
        [AB_Length(4, "BasicLengthError")]
        [DataMember]
        public string CreateDate
        {
            get { return this.am_GetPropertyValue<string>(CreateDateProperty); }

            set { this.am_SetPropertyValue<string>(CreateDateProperty, value); }
        }
        /// <summary>
        /// Job, system user and user strings are limited to 10 characters and job numbers to 6. The
        /// LastChanged group repeats these limits.
        /// </summary>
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
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateSystemUser
        {
            get { return this.am_GetPropertyValue<string>(CreateSystemUserProperty); }

            set { this.am_SetPropertyValue<string>(CreateSystemUserProperty, value); }
        }
        [AB_Length(3, "BasicLengthError")]
        [DataMember]
        public string CreateTime
        {
            get { return this.am_GetPropertyValue<string>(CreateTimeProperty); }

            set { this.am_SetPropertyValue<string>(CreateTimeProperty, value); }
        }
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateUser
        {
            get { return this.am_GetPropertyValue<string>(CreateUserProperty); }

            set { this.am_SetPropertyValue<string>(CreateUserProperty, value); }
        }
        /// <summary>
        /// The LastChanged properties mirror the Create properties one for one in type and length
        /// limit.
        /// </summary>
        [AB_Length(4, "BasicLengthError")]
        [DataMember]
        public string LastChangedDate
        {
            get { return this.am_GetPropertyValue<string>(LastChangedDateProperty); }

            set { this.am_SetPropertyValue<string>(LastChangedDateProperty, value); }
        }
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangedJob
        {
            get { return this.am_GetPropertyValue<string>(LastChangedJobProperty); }

            set { this.am_SetPropertyValue<string>(LastChangedJobProperty, value); }
        }
        /// <summary>
        /// The same 6-character job number limit as CreateJobNumber.
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string LastChnagedJobNumber
        {
            get { return this.am_GetPropertyValue<string>(LastChnagedJobNumberProperty); }

            set { this.am_SetPropertyValue<string>(LastChnagedJobNumberProperty, value); }
        }
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangedSystemUser
        {
            get { return this.am_GetPropertyValue<string>(LastChangedSystemUserProperty); }

            set { this.am_SetPropertyValue<string>(LastChangedSystemUserProperty, value); }
        }
        [AB_Length(3, "BasicLengthError")]
        [DataMember]
        public string LastChangedTime
        {
            get { return this.am_GetPropertyValue<string>(LastChangedTimeProperty); }

            set { this.am_SetPropertyValue<string>(LastChangedTimeProperty, value); }
        }
        /// <summary>
        /// Closes the LastChanged group with the same 10-character limit as CreateUser.
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangedUser
        {
            get { return this.am_GetPropertyValue<string>(LastChangedUserProperty); }

            set { this.am_SetPropertyValue<string>(LastChangedUserProperty, value); }
        }

        /// <summary>
        /// The getter never returns null or empty: with nothing stored in the base class it builds
        /// a value from ap_Title.
        /// </summary>
        public override string ap_MessageField
        {
            get
            {
                // Wraps the title in double quotes; a title of Assemblies gives "Assemblies",
                // quotes included, and an empty title gives just the two quote marks.
                if (string.IsNullOrEmpty(base.ap_MessageField))
                    return "\"" + ap_Title + "\"";
                return base.ap_MessageField;
            }
            // Stores the value as given, so setting null or empty brings back the quoted-title
            // fallback on the next read rather than clearing the value.
            set { base.ap_MessageField = value; }
        }
        /// <summary>
        /// As with ap_MessageField, the getter falls back when the base class holds nothing.
        /// </summary>
        public override string ap_UniqueName
        {
            get
            {
                // With no name stored in the base class, returns a fixed literal, so every such
                // instance reports the same unique name.
                if (string.IsNullOrEmpty(base.ap_UniqueName))
                    return "Net Assembly Ext - FWAS";
                return base.ap_UniqueName;
            }
            // Setting null or empty makes the getter return the fixed literal again.
            set { base.ap_UniqueName = value; }
        }

    }
}
