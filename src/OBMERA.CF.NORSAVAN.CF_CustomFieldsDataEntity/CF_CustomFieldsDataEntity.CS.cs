/*
 * Stores one extra-field definition as a set of properties whose values live in the base entity.
 * Each getter and setter passes its own static metadata object to am_GetPropertyValue or
 * am_SetPropertyValue instead of using a backing field. Attributes on each property carry the
 * rules: required flags, length limits, the key, audit and delete stamps, and broadcast
 * membership. The static constructor hands the entity type and its local and shared resource
 * classes to the base class once, which fills the shared entity info. Display text falls back in a
 * chain: the message field uses the title, and the title is built from the screen mode and
 * FieldName whenever no explicit value was set.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.NORSAVAN.AcceleratorCustomFieldShared;
using OBMERA.CF.NORSAVAN.AcceleratorCustomFieldShared.Properties;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity
{
    #region CF_CustomFieldsEntity
    /// <summary>
    /// This is an entity type class for CF_CustomFields.
    /// </summary>
    /// <remarks>
    /// Each entity or row in the RFA_CUSTOMFIELDS table
    /// will be represented by an instance of this class.
    /// </remarks>
    [DataContract]
    public class CF_CustomFieldsEntity : AB_BusinessObjectEntityBase
    {
        #region Class Member Declarations
        /// <summary>
        /// Shared by every instance. It is only assigned through the out parameter in
        /// RG_DoStaticInit, which the static constructor runs before any instance can read it.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;
        #endregion

        #region Public EntityInfo
        /// <summary>
        /// Returns the one shared info object, so all instances report the same metadata and none
        /// of them can change it per row.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo { get { return _EntityInfo;} }
        #endregion

        #region AP_Title
        /// <summary>
        /// The AP_Title gets the title of the object.
        /// </summary>
        public override string ap_Title
        {
            // Builds a title only when the base holds none, and rebuilds it on every read, so a
            // change of ap_TitleMode or FieldName shows at once. For example, in Display mode with
            // FieldName Amount the result is the TITLEDISPLAY text followed by " - Amount". An
            // empty FieldName gives just the mode text.
            get
            {
                string rs_Title;

                // Once a non-empty title has been set through the setter, the mode-based text is
                // no longer used.
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder build_Title = new StringBuilder();

                    switch (ap_TitleMode)
                    {
                        // New, Modify and Copy share the TITLENEW text, so the built title does
                        // not tell these three modes apart.
                        case AB_TitleMode.New:
                        case AB_TitleMode.Modify:
                        case AB_TitleMode.Copy:
                            build_Title.AppendFormat("{0}", MessageResource.TITLENEW);
                            break;

                        case AB_TitleMode.Display:
                            build_Title.AppendFormat("{0}", MessageResource.TITLEDISPLAY);
                            break;

                        case AB_TitleMode.Open:
                            build_Title.AppendFormat("{0}", MessageResource.TITLEOPEN);
                            break;

                        case AB_TitleMode.SubBrowser:
                            build_Title.AppendFormat("{0}", MessageResource.TITLESUBBROWSER);
                            break;

                        // Unlike the other cases, this format ends with a space, so with FieldName
                        // Amount there are two spaces before the dash: the TITLEOPEN text, then "
                        // - Amount". A mode not listed in this switch leaves the builder empty,
                        // giving " - Amount" or an empty string.
                        case AB_TitleMode.None:
                            build_Title.AppendFormat("{0} ", MessageResource.TITLEOPEN);
                            break;
                    }

                    // Null, empty and whitespace-only names are all skipped, so no dangling dash
                    // is added to the mode text.
                    if (!String.IsNullOrWhiteSpace(FieldName))
                    {
                        build_Title.AppendFormat(" - {0}", FieldName);                      
                    }

                    rs_Title = build_Title.ToString();
                    return (rs_Title);

                }
                else
                {
                    return (base.ap_Title);
                }
            }

            // Writes through to the base. Setting null or an empty string brings back the built
            // title on the next read.
            set { base.ap_Title = value; }
        }
        #endregion

        #region AP_MessageField
        public override string ap_MessageField
        {
            // With no explicit message field, returns the current title wrapped in double quotes,
            // so a title of X - Amount becomes "X - Amount" with the quotes included. Because
            // ap_Title itself falls back, this also follows the mode and FieldName.
            get
            {
                if (String.IsNullOrEmpty(base.ap_MessageField))
                {
                    return ("\"" + ap_Title + "\"");
                }
                else
                {
                    return base.ap_MessageField;
                }
            }
            set { base.ap_MessageField = value; }
        }
        #endregion

        #region AP_UniqueName
        /// <summary>
        /// The AP_UniqueName gets/sets a unique name of the object.
        /// </summary>
        public override string ap_UniqueName
        {
            // The fallback is a fixed text that includes neither FieldName nor the key, so every
            // instance without an explicit unique name returns the same value.
            get
            {

                if (String.IsNullOrEmpty(base.ap_UniqueName))
                {
                    return ("CF_ Custom Fields - ");
                }
                else
                {
                    return (base.ap_UniqueName);
                }
            }
            set { base.ap_UniqueName = value; }
        }
        #endregion
        #region Public Entity Properties

        #region Custom Field Id Property
        /// <summary>
        /// The CustomFieldId Property is a reference to internal GUID (Globally Unique Identifier) object.
        /// </summary>
    public static AB_PropertyMetadata<Guid?> CustomFieldIdProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Guid?>("CustomFieldId", DescriptionResource.CUSTOMFIELDID);

    /// <summary>
    /// The record key. It is nullable, so an entity can exist before a value is assigned. It is the
    /// only property here carrying AB_Key with ap_AutoGenerateNewGuid set, and the only one with
    /// AB_DoNotCopy.
    /// </summary>
    [AB_Key(ap_AutoGenerateNewGuid = true), AB_DoNotCopy]
    [Display(Name="CUSTOMFIELDID", ResourceType = typeof(DescriptionResource))]
    [DataMember]
    public Guid? CustomFieldId
    {
        get { return base.am_GetPropertyValue<Guid?>(CustomFieldIdProperty); }
        set { base.am_SetPropertyValue(CustomFieldIdProperty, value); }
    }
        #endregion

        #region Reference Namepace Property
        /// <summary>
        /// The ReferenceNamespace Property is for CF_Reference_Namespace .
        /// </summary>
    public static AB_PropertyMetadata<string> ReferenceNamespaceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ReferenceNamespace", DescriptionResource.REFERENCENAMESPACE);

    /// <summary>
    /// Required twice over, by the framework AB_RequiredField with the BasicRequiredFieldError key
    /// and by DataAnnotations Required, but unlike the name and label it has no length limit. It is
    /// marked both as broadcast and as receiving broadcast data under its own name. It also gets a
    /// Custom default string search type with a single space as argument.
    /// </summary>
    [AB_DefaultStringSearchTypeAttribute(AB_StringSearchTypes.Custom, " "), AB_ReceivedBroadcastDataMember("ReferenceNamespace")]
    [AB_BroadcastMember(AB_DataShouldBePassed.Yes), AB_RequiredField("BasicRequiredFieldError")]
    [Required]
    [Display(Name = "REFERENCENAMESPACE", ResourceType = typeof(DescriptionResource)), DataMember]
    public string ReferenceNamespace
    {
        get { return base.am_GetPropertyValue<string>(ReferenceNamespaceProperty); }
        set { base.am_SetPropertyValue(ReferenceNamespaceProperty, value); }
    }
        #endregion

        #region Field Name Property
        /// <summary>
        /// The FieldName Property is for CF_Field_Name .
        /// </summary>
    public static AB_PropertyMetadata<string> FieldNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("FieldName", DescriptionResource.FIELDNAME);

    /// <summary>
    /// Each limit is stated twice, as StringLength for DataAnnotations and as AB_Length for the
    /// framework, so changing the 100 means editing both. FieldName is also read by ap_Title, so
    /// its value appears in the built title.
    /// </summary>
    [AB_BroadcastMember(AB_DataShouldBePassed.Yes), AB_RequiredField("BasicRequiredFieldError")]
    [Required]
    [Display(Name = "FIELDNAME", ResourceType = typeof(DescriptionResource)), DataMember]
        [StringLength(100), AB_Length(100, "BasicLengthError")]
    public string FieldName
    {
        get { return base.am_GetPropertyValue<string>(FieldNameProperty); }
        set { base.am_SetPropertyValue(FieldNameProperty, value); }
    }
        #endregion

        #region Field Label Property
        /// <summary>
        /// The FieldLabel Property is for CF_Field_label .
        /// </summary>
    public static AB_PropertyMetadata<string> FieldLabelProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("FieldLabel", DescriptionResource.FIELDLABEL);

    /// <summary>
    /// Same required rule and 100-character limit as FieldName, but it is not marked as a broadcast
    /// member.
    /// </summary>
    [AB_RequiredField("BasicRequiredFieldError")]
    [Required]
    [Display(Name = "FIELDLABEL", ResourceType = typeof(DescriptionResource)), DataMember]
        [StringLength(100), AB_Length(100, "BasicLengthError")]
    public string FieldLabel
    {
        get { return base.am_GetPropertyValue<string>(FieldLabelProperty); }
        set { base.am_SetPropertyValue(FieldLabelProperty, value); }
    }
        #endregion

        #region Field Description Property
        /// <summary>
        /// The Description Property is for CF_Description .
        /// </summary>
    public static AB_PropertyMetadata<string> DescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Description", DescriptionResource.DESCRIPTION);

    /// <summary>
    /// Carries no required or length attribute, so nothing in this class limits it. Null and empty
    /// values are accepted here.
    /// </summary>
    [DataMember, Display(Name = "DESCRIPTION", ResourceType = typeof(DescriptionResource))]
    public string Description
    {
        get { return base.am_GetPropertyValue<string>(DescriptionProperty); }
        set { base.am_SetPropertyValue(DescriptionProperty, value); }
    }
        #endregion

        #region Field HelpText Property
        /// <summary>
        /// The HelpText Property is for CF_Help_Text .
        /// </summary>
    public static AB_PropertyMetadata<string> HelpTextProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("HelpText", DescriptionResource.HELPTEXT);

    /// <summary>
    /// Like Description, free text with no validation attributes.
    /// </summary>
    [DataMember, Display(Name = "HELPTEXT", ResourceType = typeof(DescriptionResource))]
    public string HelpText
    {
        get { return base.am_GetPropertyValue<string>(HelpTextProperty); }
        set { base.am_SetPropertyValue(HelpTextProperty, value); }
    }
        #endregion

        #region DataType Property
        /// <summary>
        /// The DataType Property is for CF_Data_Type .
        /// </summary>
    public static AB_PropertyMetadata<string> DataTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DataType", DescriptionResource.DATATYPE);

    /// <summary>
    /// Held as a string of at most 50 characters and optional. Nothing here restricts it to a set
    /// of allowed values.
    /// </summary>
    [Display(Name = "DATATYPE", ResourceType = typeof(DescriptionResource)), DataMember]
        [StringLength(50), AB_Length(50, "BasicLengthError")]
    public string DataType
    {
        get { return base.am_GetPropertyValue<string>(DataTypeProperty); }
        set { base.am_SetPropertyValue(DataTypeProperty, value); }
    }
        #endregion

        #region Field Length Property
        /// <summary>
        /// The Length Property is for CF_Field_Length .
        /// </summary>
    public static AB_PropertyMetadata<int?> LengthProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("Length", DescriptionResource.LENGTH);

    /// <summary>
    /// A nullable integer, so null means no length was given. The only rule on it here is AB_Length
    /// with a limit of 10, and nothing in this class checks it against Decimals.
    /// </summary>
    [Display(Name = "LENGTH", ResourceType = typeof(DescriptionResource))]
    [DataMember, AB_Length(10, "BasicLengthError")]
    public int? Length
    {
        get { return base.am_GetPropertyValue<int?>(LengthProperty); }
        set { base.am_SetPropertyValue(LengthProperty, value); }
    }
        #endregion

        #region Field Decimals Property
        /// <summary>
        /// The Decimals Property is for CF_Decimal_Length .
        /// </summary>
    public static AB_PropertyMetadata<int?> DecimalsProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("Decimals", DescriptionResource.DECIMALS);

    /// <summary>
    /// Same nullable type and AB_Length rule as Length. Its value is not compared with Length
    /// anywhere in this class.
    /// </summary>
    [DataMember, AB_Length(10, "BasicLengthError")]
    [Display(Name = "DECIMALS", ResourceType = typeof(DescriptionResource))]
    public int? Decimals
    {
        get { return base.am_GetPropertyValue<int?>(DecimalsProperty); }
        set { base.am_SetPropertyValue(DecimalsProperty, value); }
    }
        #endregion

        #region Field Sequence Property
        /// <summary>
        /// The Sequence Property is for CF_Sequence .
        /// </summary>
    public static AB_PropertyMetadata<int?> SequenceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("Sequence", DescriptionResource.SEQUENCE);

    /// <summary>
    /// A nullable order value with only display and serialization attributes, so duplicates, gaps
    /// and null are not rejected here.
    /// </summary>
    [Display(Name = "SEQUENCE", ResourceType = typeof(DescriptionResource)), DataMember]
    public int? Sequence
    {
        get { return base.am_GetPropertyValue<int?>(SequenceProperty); }
        set { base.am_SetPropertyValue(SequenceProperty, value); }
    }
        #endregion

        #region CreateDateTime Property
        /// <summary>
        /// The CreateDateTime Property is for CF_CREATEDATETIME.
        /// </summary>
    public static AB_PropertyMetadata<DateTime?> CreateDateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>("CreateDateTime", DescriptionResource.CREATEDATETIME);

    /// <summary>
    /// The four audit properties from here on pair a date and a user for creation and for last
    /// change. AB_CreateDate, AB_CreateUser, AB_LastChangeDate and AB_LastChangeUser tag them for
    /// the framework. The user names are limited to 128 characters by both length attributes.
    /// </summary>
    [Display(Name = "CREATEDATETIME", ResourceType = typeof(DescriptionResource))]
    [AB_CreateDate]
    [DataMember]
    public DateTime? CreateDateTime
    {
        get { return base.am_GetPropertyValue<DateTime?>(CreateDateTimeProperty); }

        set { base.am_SetPropertyValue(CreateDateTimeProperty, value); }
    }
        #endregion

        #region CreateUser Property
        /// <summary>
        /// The CreateUser Property is for CF_CREATEUSER.
        /// </summary>
    public static AB_PropertyMetadata<string> CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateUser", DescriptionResource.CREATEUSER);

    [Display(Name = "CREATEUSER", ResourceType = typeof(DescriptionResource))]
    [StringLength(128), AB_Length(128, "BasicLengthError")]
    [AB_CreateUser]
    [DataMember]
    public string CreateUser
    {
        get { return base.am_GetPropertyValue<string>(CreateUserProperty); }

        set { base.am_SetPropertyValue(CreateUserProperty, value); }
    }
        #endregion

        #region LastChangeDateTime Property
        /// <summary>
        /// The LastChangeDateTime Property is for CF_LASTCHANGEDATETIME.
        /// </summary>
    public static AB_PropertyMetadata<DateTime?> LastChangeDateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>("LastChangeDateTime", DescriptionResource.LASTCHANGEDATETIME);

    [Display(Name = "LASTCHANGEDATETIME", ResourceType = typeof(DescriptionResource))]
    [AB_LastChangeDate]
    [DataMember]
    public DateTime? LastChangeDateTime
    {
        get { return base.am_GetPropertyValue<DateTime?>(LastChangeDateTimeProperty); }

        set { base.am_SetPropertyValue(LastChangeDateTimeProperty, value); }
    }
        #endregion

        #region LastChangeUser Property
        /// <summary>
        /// The LastChangeUser Property is for CF_LASTCHANGEUSER.
        /// </summary>
    public static AB_PropertyMetadata<string> LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeUser", DescriptionResource.LASTCHANGEUSER);

    [Display(Name = "LASTCHANGEUSER", ResourceType = typeof(DescriptionResource))]
    [StringLength(128), AB_Length(128, "BasicLengthError")]
    [AB_LastChangeUser]
    [DataMember]
    public string LastChangeUser
    {
        get { return base.am_GetPropertyValue<string>(LastChangeUserProperty); }

        set { base.am_SetPropertyValue(LastChangeUserProperty, value); }
    }
        #endregion

        #region IsDeleted Property
        /// <summary>
        /// The IsDeleted Property is for CF_ISDELETED.
        /// </summary>
    public static AB_PropertyMetadata<string> IsDeletedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("IsDeleted", DescriptionResource.ISDELETED);

    /// <summary>
    /// Stored as a one-character string rather than a bool, limited by both StringLength(1) and
    /// AB_Length(1). This class gives no meaning to any particular character.
    /// </summary>
    [Display(Name = "ISDELETED", ResourceType = typeof(DescriptionResource))]
    [StringLength(1), AB_Length(1, "BasicLengthError")]
    [DataMember]
    public string IsDeleted
    {
        get { return base.am_GetPropertyValue<string>(IsDeletedProperty); }

        set { base.am_SetPropertyValue(IsDeletedProperty, value); }
    }
        #endregion

        #region DeletedDateTime Property
        /// <summary>
        /// The DeletedDateTime Property is for CF_DELETEDDATETIME.
        /// </summary>
    public static AB_PropertyMetadata<DateTime?> DeletedDateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>("DeletedDateTime", DescriptionResource.DELETEDDATETIME);

    /// <summary>
    /// Together with DeletedUser below, holds when and by whom a row was marked deleted. Unlike
    /// IsDeleted, these two carry the AB_DeletedDate and AB_DeletedUser markers, and the user name
    /// has the same 128-character limit as the audit users.
    /// </summary>
    [Display(Name = "DELETEDDATETIME", ResourceType = typeof(DescriptionResource))]
    [AB_DeletedDate]
    [DataMember]
    public DateTime? DeletedDateTime
    {
        get { return base.am_GetPropertyValue<DateTime?>(DeletedDateTimeProperty); }

        set { base.am_SetPropertyValue(DeletedDateTimeProperty, value); }
    }
        #endregion

        #region DeletedUser Property
        /// <summary>
        /// The DeletedUser Property is for CF_DELETEDUSER.
        /// </summary>
    public static AB_PropertyMetadata<string> DeletedUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DeletedUser", DescriptionResource.DELETEDUSER);

    [Display(Name = "DELETEDUSER", ResourceType = typeof(DescriptionResource))]
    [StringLength(128), AB_Length(128, "BasicLengthError")]
    [AB_DeletedUser]
    [DataMember]
    public string DeletedUser
    {
        get { return base.am_GetPropertyValue<string>(DeletedUserProperty); }

        set { base.am_SetPropertyValue(DeletedUserProperty, value); }
    }
        #endregion
        #endregion

        #region Public Methods
        #region Static Constructor
    /// <summary>
    /// The runtime runs this once, before the first instance is created or any static member is
    /// used. Static field initializers run before this body, so every metadata object above already
    /// exists when RG_DoStaticInit is called.
    /// </summary>
    static CF_CustomFieldsEntity()
    {
        RG_DoStaticInit();
    }
        #endregion

        #region StaticInit
    private static void RG_DoStaticInit()
    {
        // Passes the entity type and then, in order, this assembly's message resource, the shared
        // message resource, this assembly's description resource and the shared description
        // resource. The result lands in _EntityInfo through the out parameter, the only place that
        // field is set.
        AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(CF_CustomFieldsEntity), typeof(Properties.MessageResource), typeof(AcceleratorCustomFieldShared.Properties.MessageResource), typeof(Properties.DescriptionResource), typeof(AcceleratorCustomFieldShared.Properties.DescriptionResource), out _EntityInfo);
    }
        #endregion

        #endregion
    }
        #endregion
}

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.Properties {
    /// <summary>
    /// Strongly typed wrapper over this assembly's DescriptionResource string table. As shown, the
    /// class holds no string members and only exposes the manager and the culture.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class DescriptionResource {
        /// <summary>
        /// Null until ResourceManager is first read, then the same manager is reused for the rest
        /// of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DescriptionResource() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Creates the manager on first access only. The base name string must match the
                // embedded resource name exactly, or lookups through the manager fail.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.Properties.DescriptionResource", typeof(DescriptionResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        /// <summary>
        /// Null by default. The value is only stored here and is not read anywhere inside this
        /// class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.Properties {

    /// <summary>
    /// Same pattern as DescriptionResource, over this assembly's MessageResource table.
    /// RG_DoStaticInit passes this type alongside the shared message resource.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MessageResource {
        /// <summary>
        /// Created on the first read of ResourceManager and kept afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MessageResource() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Same lazy creation. The base name must match the embedded MessageResource name
                // for lookups to succeed.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity.Properties.MessageResource", typeof(MessageResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        /// <summary>
        /// Null by default. It is stored only for callers, and nothing in this class reads it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
