/*
 * Holds one note record as a serializable entity that keeps no backing fields of its own: every
 * property getter and setter goes through am_GetPropertyValue and am_SetPropertyValue, keyed by a
 * static metadata object. The static constructor builds those metadata objects, one per property,
 * and then calls RG_DoStaticInit to fill the entity info that ap_EntityInfo hands out. Assigning
 * StandardRemarkSelected copies a subject, note text and type ID from another entity into this
 * one. The title, message field and unique name overrides return any non-empty value held by the
 * base class and otherwise compute a fallback. Two resource classes give lazily created
 * ResourceManager access to this assembly's description and message strings.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
namespace NORSAVAN.RemarkDataEntity
{
#pragma warning disable 0414, 0649, 1591

    /// <summary>
    /// Under data contract serialization only members marked DataMember are written, so the
    /// selected standard remark and all static metadata stay out of the serialized form.
    /// </summary>
    [DataContract()]
    public class RemarkEntity : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Filled once by RG_DoStaticInit at the end of the static constructor and shared by every
        /// instance through ap_EntityInfo.
        /// </summary>
        static private AB_EntityInfo _EntityInfo;
        /// <summary>
        /// Each metadata field is the key one property passes to the base get and set methods. C#
        /// runs the explicit static constructor before any instance is made or any static member is
        /// touched, so property code never reads these while unassigned.
        /// </summary>
        static public AB_PropertyMetadata<int?> RemarkIDProperty;
        static public AB_PropertyMetadata<string> FileObjectNameProperty;
        static public AB_PropertyMetadata<string> FileObjectKeyProperty;
        static public AB_PropertyMetadata<int?> RemarkTypeIDProperty;
        static public AB_PropertyMetadata<string> SubjectProperty;
        static public AB_PropertyMetadata<string> SubjectUCProperty;
        static public AB_PropertyMetadata<string> BusinessObjectNameProperty;
        static public AB_PropertyMetadata<int?> CreateDateProperty;
        static public AB_PropertyMetadata<int?> CreateTimeProperty;
        static public AB_PropertyMetadata<string> CreateUserProperty;
        static public AB_PropertyMetadata<string> CreateSystemUserProperty;
        static public AB_PropertyMetadata<string> CreateJobProperty;
        static public AB_PropertyMetadata<string> CreateJobNumberProperty;
        static public AB_PropertyMetadata<int?> LastChangeDateProperty;
        static public AB_PropertyMetadata<int?> LastChangeTimeProperty;
        static public AB_PropertyMetadata<string> LastChangeUserProperty;
        static public AB_PropertyMetadata<string> LastChangeSystemUserProperty;
        static public AB_PropertyMetadata<string> LastChangeJobProperty;
        static public AB_PropertyMetadata<string> LastChangeJobNumberProperty;
        static public AB_PropertyMetadata<int?> CreateDate2Property;
        static public AB_PropertyMetadata<int?> LastChangeDate2Property;
        /// <summary>
        /// RemarkType, RemarkDescription and RemarkNotesRaw are plain stored values here; nothing
        /// in this class fills them from RemarkTypeID.
        /// </summary>
        static public AB_PropertyMetadata<string> RemarkTypeProperty;
        static public AB_PropertyMetadata<string> RemarkDescriptionProperty;
        static public AB_PropertyMetadata<string> RemarkNotesRawProperty;

        /// <summary>
        /// Returns the shared static info, so every instance reports the same entity info object.
        /// </summary>
        override public AB_EntityInfo ap_EntityInfo => _EntityInfo;

        /// <summary>
        /// Holds whatever entity was last assigned to StandardRemarkSelected; only that property's
        /// getter reads it back.
        /// </summary>
        AB_BusinessObjectEntityBase _standardRemarkSelected;

        /// <summary>
        /// Assigns every metadata field first and calls RG_DoStaticInit last, so am_GetPropertyInfo
        /// runs only after all metadata fields hold their objects.
        /// </summary>
        static RemarkEntity()
        {
            // The name comes from nameof, so renaming a property keeps its metadata name in step.
            // RemarkID passes 0 as the third argument, where the other int? fields pass
            // default(int?), which is null.
            RemarkIDProperty = am_CreatePropertyMetaData<int?>(nameof(RemarkID), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REMARKID, 0);
            FileObjectNameProperty = am_CreatePropertyMetaData<string>(nameof(FileObjectName), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FILEOBJECTNAME);
            FileObjectKeyProperty = am_CreatePropertyMetaData<string>(nameof(FileObjectKey), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FILEOBJECTKEY);
            RemarkTypeIDProperty = am_CreatePropertyMetaData<int?>(nameof(RemarkTypeID), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REMARKTYPEID, default(int?));
            SubjectProperty = am_CreatePropertyMetaData<string>(nameof(Subject), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SUBJECT);
            SubjectUCProperty = am_CreatePropertyMetaData<string>(nameof(SubjectUC), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SUBJECTUC);
            BusinessObjectNameProperty = am_CreatePropertyMetaData<string>(nameof(BusinessObjectName), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.BUSINESSOBJECTNAME);
            CreateDateProperty = am_CreatePropertyMetaData<int?>(nameof(CreateDate), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, default(int?));
            CreateTimeProperty = am_CreatePropertyMetaData<int?>(nameof(CreateTime), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, default(int?));
            CreateUserProperty = am_CreatePropertyMetaData<string>(nameof(CreateUser), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER);
            CreateSystemUserProperty = am_CreatePropertyMetaData<string>(nameof(CreateSystemUser), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER);
            CreateJobProperty = am_CreatePropertyMetaData<string>(nameof(CreateJob), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB);
            CreateJobNumberProperty = am_CreatePropertyMetaData<string>(nameof(CreateJobNumber), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER);
            LastChangeDateProperty = am_CreatePropertyMetaData<int?>(nameof(LastChangeDate), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, default(int?));
            LastChangeTimeProperty = am_CreatePropertyMetaData<int?>(nameof(LastChangeTime), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, default(int?));
            LastChangeUserProperty = am_CreatePropertyMetaData<string>(nameof(LastChangeUser), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER);
            LastChangeSystemUserProperty = am_CreatePropertyMetaData<string>(nameof(LastChangeSystemUser), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER);
            LastChangeJobProperty = am_CreatePropertyMetaData<string>(nameof(LastChangeJob), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB);
            LastChangeJobNumberProperty = am_CreatePropertyMetaData<string>(nameof(LastChangeJobNumber), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER);
            CreateDate2Property = am_CreatePropertyMetaData<int?>(nameof(CreateDate2), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE2, default(int?));
            LastChangeDate2Property = am_CreatePropertyMetaData<int?>(nameof(LastChangeDate2), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE2, default(int?));
            RemarkTypeProperty = am_CreatePropertyMetaData<string>(nameof(RemarkType), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REMARKTYPE);
            RemarkDescriptionProperty = am_CreatePropertyMetaData<string>(nameof(RemarkDescription), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REMARKDESCRIPTION);
            // This metadata takes its description from the REMARKNOTES entry rather than from an
            // entry named after the property.
            RemarkNotesRawProperty = am_CreatePropertyMetaData<string>(nameof(RemarkNotesRaw), NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REMARKNOTES);

            RG_DoStaticInit();
        }

        /// <summary>
        /// Does no work of its own; by the time an instance exists the static constructor has
        /// finished, so all metadata fields and the entity info are set.
        /// </summary>
        public RemarkEntity()
        {
        }

        static void RG_DoStaticInit()
        {
            // Passes the entity type together with this assembly's and the shared message and
            // description resource types, and receives the built info through the out parameter
            // straight into _EntityInfo.
            am_GetPropertyInfo(typeof(RemarkEntity), typeof(NORSAVAN.RemarkDataEntity.Properties.MessageResource), typeof(NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(NORSAVAN.RemarkDataEntity.Properties.DescriptionResource), typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);
        }

        /// <summary>
        /// RemarkID is the only property marked AB_Key, and its AB_DefaultValueUse attribute lists
        /// the New record mode alone.
        /// </summary>
        [AB_Key]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        [AB_DefaultValueUse(new AB_RecordMode[] { AB_RecordMode.New })]
        public int? RemarkID
        {
            // The value is kept by the base class under RemarkIDProperty; this class holds no
            // field for it, and the same holds for every property below.
            get { return am_GetPropertyValue<int?>(RemarkIDProperty); }
            set { am_SetPropertyValue<int?>(RemarkIDProperty, value); }
        }

        /// <summary>
        /// FileObjectName and FileObjectKey carry attributes naming ap_UniqueName and ap_UniqueKey
        /// as plain strings, so renaming those members does not update these attributes.
        /// </summary>
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        [AB_ReceivedBroadcastDataMember("ap_UniqueName")]
        public string FileObjectName
        {
            get { return am_GetPropertyValue<string>(FileObjectNameProperty); }
            set { am_SetPropertyValue<string>(FileObjectNameProperty, value); }
        }

        [AB_Length(180, "BasicLengthError")]
        [DataMember]
        [AB_ReceivedBroadcastDataMember("ap_UniqueKey")]
        public string FileObjectKey
        {
            get { return am_GetPropertyValue<string>(FileObjectKeyProperty); }
            set { am_SetPropertyValue<string>(FileObjectKeyProperty, value); }
        }

        /// <summary>
        /// The attribute argument names a message; MessageResource below exposes a key
        /// FWRKRTIDNOTANALLOWEDVALUEFILELOOKUP that differs from it only in letter case.
        /// </summary>
        [AB_FieldInErrorForMessage("FWRKRTIDnotanallowedvaluefilelookup")]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public int? RemarkTypeID
        {
            get { return am_GetPropertyValue<int?>(RemarkTypeIDProperty); }
            set { am_SetPropertyValue<int?>(RemarkTypeIDProperty, value); }
        }

        /// <summary>
        /// Subject is what ap_Title appends to the generated title, and selecting a standard remark
        /// overwrites it. Its attribute names a message matching the SUBJECTCANNOTBEBLANK key apart
        /// from case.
        /// </summary>
        [AB_FieldInErrorForMessage("SubjectcannotbeBlank")]
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string Subject
        {
            get { return am_GetPropertyValue<string>(SubjectProperty); }
            set { am_SetPropertyValue<string>(SubjectProperty, value); }
        }

        /// <summary>
        /// SubjectUC has its own stored value; nothing in this class derives it from Subject, so
        /// setting Subject leaves it unchanged.
        /// </summary>
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string SubjectUC
        {
            get { return am_GetPropertyValue<string>(SubjectUCProperty); }
            set { am_SetPropertyValue<string>(SubjectUCProperty, value); }
        }

        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string BusinessObjectName
        {
            get { return am_GetPropertyValue<string>(BusinessObjectNameProperty); }
            set { am_SetPropertyValue<string>(BusinessObjectNameProperty, value); }
        }

        /// <summary>
        /// CreateDate, CreateTime, CreateUser and the three matching LastChange properties each
        /// carry a marker attribute naming their role; the system user, job and job number fields
        /// beside them carry none.
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        [AB_CreateDate]
        public int? CreateDate
        {
            get { return am_GetPropertyValue<int?>(CreateDateProperty); }
            set { am_SetPropertyValue<int?>(CreateDateProperty, value); }
        }

        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        [AB_CreateTime]
        public int? CreateTime
        {
            get { return am_GetPropertyValue<int?>(CreateTimeProperty); }
            set { am_SetPropertyValue<int?>(CreateTimeProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        [AB_CreateUser]
        public string CreateUser
        {
            get { return am_GetPropertyValue<string>(CreateUserProperty); }
            set { am_SetPropertyValue<string>(CreateUserProperty, value); }
        }

        /// <summary>
        /// The system user, job and job number fields have only a length attribute and DataMember,
        /// so this class never sets them itself.
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateSystemUser
        {
            get { return am_GetPropertyValue<string>(CreateSystemUserProperty); }
            set { am_SetPropertyValue<string>(CreateSystemUserProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateJob
        {
            get { return am_GetPropertyValue<string>(CreateJobProperty); }
            set { am_SetPropertyValue<string>(CreateJobProperty, value); }
        }

        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string CreateJobNumber
        {
            get { return am_GetPropertyValue<string>(CreateJobNumberProperty); }
            set { am_SetPropertyValue<string>(CreateJobNumberProperty, value); }
        }

        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        [AB_LastChangeDate]
        public int? LastChangeDate
        {
            get { return am_GetPropertyValue<int?>(LastChangeDateProperty); }
            set { am_SetPropertyValue<int?>(LastChangeDateProperty, value); }
        }

        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        [AB_LastChangeTime]
        public int? LastChangeTime
        {
            get { return am_GetPropertyValue<int?>(LastChangeTimeProperty); }
            set { am_SetPropertyValue<int?>(LastChangeTimeProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        [AB_LastChangeUser]
        public string LastChangeUser
        {
            get { return am_GetPropertyValue<string>(LastChangeUserProperty); }
            set { am_SetPropertyValue<string>(LastChangeUserProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangeSystemUser
        {
            get { return am_GetPropertyValue<string>(LastChangeSystemUserProperty); }
            set { am_SetPropertyValue<string>(LastChangeSystemUserProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangeJob
        {
            get { return am_GetPropertyValue<string>(LastChangeJobProperty); }
            set { am_SetPropertyValue<string>(LastChangeJobProperty, value); }
        }

        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string LastChangeJobNumber
        {
            get { return am_GetPropertyValue<string>(LastChangeJobNumberProperty); }
            set { am_SetPropertyValue<string>(LastChangeJobNumberProperty, value); }
        }

        /// <summary>
        /// CreateDate2 and LastChangeDate2 are separate int? values with length 6 and no marker
        /// attribute, unlike CreateDate and LastChangeDate with length 8.
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public int? CreateDate2
        {
            get { return am_GetPropertyValue<int?>(CreateDate2Property); }
            set { am_SetPropertyValue<int?>(CreateDate2Property, value); }
        }

        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public int? LastChangeDate2
        {
            get { return am_GetPropertyValue<int?>(LastChangeDate2Property); }
            set { am_SetPropertyValue<int?>(LastChangeDate2Property, value); }
        }

        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string RemarkType
        {
            get { return am_GetPropertyValue<string>(RemarkTypeProperty); }
            set { am_SetPropertyValue<string>(RemarkTypeProperty, value); }
        }

        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string RemarkDescription
        {
            get { return am_GetPropertyValue<string>(RemarkDescriptionProperty); }
            set { am_SetPropertyValue<string>(RemarkDescriptionProperty, value); }
        }

        /// <summary>
        /// RemarkNotesRaw is the one DataMember string without a length attribute, and
        /// StandardRemarkSelected fills it from the selected entity's entry of the same name.
        /// </summary>
        [DataMember]
        public string RemarkNotesRaw
        {
            get { return am_GetPropertyValue<string>(RemarkNotesRawProperty); }
            set { am_SetPropertyValue<string>(RemarkNotesRawProperty, value); }
        }

        /// <summary>
        /// Has no DataMember attribute, so the selection itself is not serialized; only the three
        /// values it copies travel with the entity.
        /// </summary>
        public AB_BusinessObjectEntityBase StandardRemarkSelected
        {
            get
            {
                return _standardRemarkSelected;
            }
            set
            {
                // The reference is stored before the copies run, so the getter returns the new
                // selection even if a copy below throws.
                _standardRemarkSelected = value;

                // Assigning null only clears the stored reference; Subject, RemarkNotesRaw and
                // RemarkTypeID keep whatever they held.
                if (value != null)
                {
                    // Each value goes through the ordinary property setter, in the order subject,
                    // note text, type ID. The subject is read from the StandardSubject key, while
                    // the other two keys match this entity's own property names.
                    Subject = _standardRemarkSelected["StandardSubject"];
                    RemarkNotesRaw = _standardRemarkSelected["RemarkNotesRaw"];
                    // The indexer result is assigned to a string property above and to an int?
                    // property here.
                    RemarkTypeID = _standardRemarkSelected["RemarkTypeID"];
                }
            }
        }

        /// <summary>
        /// Only the read-only static property below reads this field; nothing in this class assigns
        /// it again.
        /// </summary>
        static string _OBMERA_DaltavoBxName = "RFWRKBX1";

        /// <summary>
        /// The name of the corresponding Business Object.
        /// </summary>
        public static string OBMERA_DaltavoBusinessObjectName
        {
            get
            {
                return _OBMERA_DaltavoBxName;
            }
        }

        /// <summary>
        /// Recomputed on every read while the base title is empty, so it follows later changes to
        /// ap_TitleMode and Subject.
        /// </summary>
        public override string ap_Title
        {
            get
            {
                // A non-empty title stored through the setter always wins over the generated one.
                if (String.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder title = new StringBuilder();

                    // New, Copy and Create share the TitleNew text. OpenOrAdd and any mode not
                    // listed both start with TitleOpen, but the default branch adds a trailing
                    // space after it.
                    switch (ap_TitleMode)
                    {
                        case AB_TitleMode.New:
                        case AB_TitleMode.Copy:
                        case AB_TitleMode.Create:
                            {
                                title.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleNew);
                                break;
                            }
                        case AB_TitleMode.Display:
                            {
                                title.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleDisplay);
                                break;
                            }
                        case AB_TitleMode.OpenOrAdd:
                            {
                                title.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                                break;
                            }
                        // SubBrowser is the only mode with its own TitleSubbrowser text.
                        case AB_TitleMode.SubBrowser:
                            {
                                title.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
                                break;
                            }
                        default:
                            {
                                title.AppendFormat("{0} ", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                                break;
                            }
                    }

                    // With Subject null or empty the title is the mode text alone; otherwise a
                    // space and the subject follow. For example, Display mode with Subject Order
                    // 12 gives TitleDisplay, a space, then Order 12.
                    if (!String.IsNullOrEmpty(Subject))
                    {
                        title.AppendFormat(" {0}", Subject);
                    }

                    return title.ToString();
                }
                else
                {
                    return base.ap_Title;
                }
            }
            set
            {
                // Stores into the base, which the getter returns whenever it reads back non-empty;
                // storing null or an empty string brings back the generated title.
                base.ap_Title = value;
            }
        }

        public override string ap_MessageField
        {
            get
            {
                // A stored message field wins; only an empty or null one falls through to the
                // quoted title.
                if (!String.IsNullOrEmpty(base.ap_MessageField))
                {
                    return base.ap_MessageField;
                }
                else
                {
                    // Calls the overridden ap_Title, so with no stored title the quoted text is
                    // the generated one. A title of Display Order 12 comes back as that text with
                    // a double quote character at each end.
                    return "\"" + ap_Title + "\"";
                }
            }
            set
            {
                // Storing null or an empty string here restores the quoted-title fallback on the
                // next read.
                base.ap_MessageField = value;
            }
        }

        public override string ap_UniqueName
        {
            get
            {
                // A non-empty name stored through the setter is returned as is.
                if (!String.IsNullOrEmpty(base.ap_UniqueName))
                {
                    return base.ap_UniqueName;
                }
                else
                {
                    // Returns a fixed name while the base value is empty; every instance without a
                    // stored name reports this same text.
                    return "Remark - FWRK";
                }
            }
            set
            {
                base.ap_UniqueName = value;
            }
        }
    }
}

namespace NORSAVAN.RemarkDataEntity.Properties
{
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // This class was auto-generated by the StronglyTypedResourceBuilder
    // class via a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class DescriptionResource {
        
        /// <summary>
        /// Built on first use by the ResourceManager getter and reused for every later lookup
        /// through this class.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null until Culture is set; lookups with a null culture use the current thread's
        /// CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DescriptionResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager searches under this base name in this class's assembly; if no
                // resources exist under that name, a string lookup throws
                // MissingManifestResourceException.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NORSAVAN.RemarkDataEntity.Properties.DescriptionResource", typeof(DescriptionResource).Assembly);
                    // Stored in the static field so later calls skip construction and return the
                    // same manager.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // The field is static, so setting it changes the culture for every later lookup
            // through this class on every thread.
            set {
                resourceCulture = value;
            }
        }
    }
}

namespace NORSAVAN.RemarkDataEntity.Properties
{
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // This class was auto-generated by the StronglyTypedResourceBuilder
    // class via a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MessageResource {
        
        /// <summary>
        /// Same lazy manager and optional culture arrangement as DescriptionResource, but for this
        /// assembly's message strings.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MessageResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name points at the message resources, so this manager never reads
                    // the description strings.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NORSAVAN.RemarkDataEntity.Properties.MessageResource", typeof(MessageResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // Also static, so one assignment applies to both message properties below for all
                // callers.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remark Type (RMKTYP) is not a valid value..
        /// </summary>
        public static string FWRKRTIDNOTANALLOWEDVALUEFILELOOKUP {
            get {
                // Looks up the key under resourceCulture; GetString returns null when no culture
                // searched, including the neutral fallback, has the key.
                return ResourceManager.GetString("FWRKRTIDNOTANALLOWEDVALUEFILELOOKUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject (RMKSUBJD)  cannot be Blank..
        /// </summary>
        public static string SUBJECTCANNOTBEBLANK {
            get {
                // Same lookup for the subject message; callers receive null rather than an
                // exception when the key is missing but the resource set exists.
                return ResourceManager.GetString("SUBJECTCANNOTBEBLANK", resourceCulture);
            }
        }
    }
}
