/*
 * Defines a customer record whose values are held by the base business-object class and reached
 * through one static metadata object per property, so every property getter and setter passes its
 * metadata field to am_GetPropertyValue or am_SetPropertyValue instead of using a backing field.
 * The static metadata fields are built first, then the static constructor hands the entity type
 * and four resource types to am_GetPropertyInfo, which fills the shared entity info that every
 * instance returns from ap_EntityInfo. Data-annotation attributes on each property carry required
 * flags, lengths, display names and scaffolding visibility. Three overrides build a title, a
 * message field and a unique name whenever the base holds none.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Text;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.OrderDataEntity;
using NORSAVAN.IBMBootstrapDemoShared.Properties;

namespace NORSAVAN.CustomerDataEntity
{
    /// <summary>
    /// Customer entity
    /// </summary>
    [DataContract]
    public class CustomerEntity : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Each metadata field pairs a property name, taken through nameof so it follows a rename
        /// of that property, with its description resource text; the matching property passes this
        /// object to the base accessors, so a property and its field must change together, and the
        /// type argument here (int? for InternalID) must match the one used in that property's
        /// getter.
        /// </summary>
        public static AB_PropertyMetadata<int?> InternalIDProperty = am_CreatePropertyMetaData<int?>(nameof(InternalID), DescriptionResource.INTERNALID);
        public static AB_PropertyMetadata<int?> ParentInternalIDProperty = am_CreatePropertyMetaData<int?>(nameof(ParentInternalID), DescriptionResource.PARENTINTERNALID);
        public static AB_PropertyMetadata<string> ParentRelationshipProperty = am_CreatePropertyMetaData<string>(nameof(ParentRelationship), DescriptionResource.PARENTRELATIONSHIP);
        /// <summary>
        /// Name is described with the COMPANYNAME resource rather than an entry named after the
        /// property, matching the Display name used on the Name property itself.
        /// </summary>
        public static AB_PropertyMetadata<string> NameProperty = am_CreatePropertyMetaData<string>(nameof(Name), DescriptionResource.COMPANYNAME);
        public static AB_PropertyMetadata<string> LegalNameProperty = am_CreatePropertyMetaData<string>(nameof(LegalName), DescriptionResource.LEGALNAME);
        public static AB_PropertyMetadata<string> ContactLastNameProperty = am_CreatePropertyMetaData<string>(nameof(ContactLastName), DescriptionResource.CONTACTLASTNAME);
        public static AB_PropertyMetadata<string> ContactFirstNameProperty = am_CreatePropertyMetaData<string>(nameof(ContactFirstName) , DescriptionResource.CONTACTFIRSTNAME);
        public static AB_PropertyMetadata<string> ContactMiddleNameProperty = am_CreatePropertyMetaData<string>(nameof(ContactMiddleName), DescriptionResource.CONTACTMIDDLENAME);
        public static AB_PropertyMetadata<string> ContactNickNameProperty = am_CreatePropertyMetaData<string>(nameof(ContactNickName), DescriptionResource.CONTACTNICKNAME);
        /// <summary>
        /// The three billing address fields, the postal code and the country are separate string
        /// values; nothing in this class combines them into one address.
        /// </summary>
        public static AB_PropertyMetadata<string> BillingAddress1Property = am_CreatePropertyMetaData<string>(nameof(BillingAddress1), DescriptionResource.BILLINGADDRESS1);
        public static AB_PropertyMetadata<string> BillingAddress2Property = am_CreatePropertyMetaData<string>(nameof(BillingAddress2), DescriptionResource.BILLINGADDRESS2);
        public static AB_PropertyMetadata<string> BillingAddress3Property = am_CreatePropertyMetaData<string>(nameof(BillingAddress3), DescriptionResource.BILLINGADDRESS3);
        public static AB_PropertyMetadata<string> BillingPostalCodeProperty = am_CreatePropertyMetaData<string>(nameof(BillingPostalCode), DescriptionResource.BILLINGPOSTALCODE);
        public static AB_PropertyMetadata<string> BillingCountryProperty = am_CreatePropertyMetaData<string>(nameof(BillingCountry), DescriptionResource.BILLINGCOUNTRY);
        public static AB_PropertyMetadata<string> TelephoneProperty = am_CreatePropertyMetaData<string>(nameof(Telephone), DescriptionResource.TELEPHONE);
        public static AB_PropertyMetadata<string> EmailProperty = am_CreatePropertyMetaData<string>(nameof(Email), DescriptionResource.EMAIL);
        public static AB_PropertyMetadata<string> MemoProperty = am_CreatePropertyMetaData<string>(nameof(Memo), DescriptionResource.MEMO);
        public static AB_PropertyMetadata<int?> PurchasePointsProperty = am_CreatePropertyMetaData<int?>(nameof(PurchasePoints), DescriptionResource.PURCHASEPOINTS);
        /// <summary>
        /// The creation and last-change audit values are plain nullable integers and strings rather
        /// than DateTime values; the date and time halves of each pair are stored separately as
        /// int?.
        /// </summary>
        public static AB_PropertyMetadata<int?> CreateDateProperty = am_CreatePropertyMetaData<int?>(nameof(CreateDate), DescriptionResource.CREATEDATE);
        public static AB_PropertyMetadata<int?> CreateTimeProperty = am_CreatePropertyMetaData<int?>(nameof(CreateTime), DescriptionResource.CREATETIME);
        public static AB_PropertyMetadata<string> CreateUserProperty = am_CreatePropertyMetaData<string>(nameof(CreateUser), DescriptionResource.CREATEUSER);
        public static AB_PropertyMetadata<string> CreateJobProperty = am_CreatePropertyMetaData<string>(nameof(CreateJob), DescriptionResource.CREATEJOB);
        public static AB_PropertyMetadata<string> CreateJobNumberProperty = am_CreatePropertyMetaData<string>(nameof(CreateJobNumber), DescriptionResource.CREATEJOBNUMBER);
        public static AB_PropertyMetadata<int?> LastChangeDateProperty = am_CreatePropertyMetaData<int?>(nameof(LastChangeDate), DescriptionResource.LASTCHANGEDATE);
        public static AB_PropertyMetadata<int?> LastChangeTimeProperty = am_CreatePropertyMetaData<int?>(nameof(LastChangeTime), DescriptionResource.LASTCHANGETIME);
        public static AB_PropertyMetadata<string> LastChangeUserProperty = am_CreatePropertyMetaData<string>(nameof(LastChangeUser), DescriptionResource.LASTCHANGEUSER);
        public static AB_PropertyMetadata<string> LastChangeJobProperty = am_CreatePropertyMetaData<string>(nameof(LastChangeJob), DescriptionResource.LASTCHANGEJOB);
        public static AB_PropertyMetadata<string> LastChangeJobNumberProperty = am_CreatePropertyMetaData<string>(nameof(LastChangeJobNumber), DescriptionResource.LASTCHANGEJOBNUMBER);
        /// <summary>
        /// Shared by all instances; assigned once through the out parameter of am_GetPropertyInfo
        /// during static initialization and only read afterwards by ap_EntityInfo.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;
        /// <summary>
        /// Returns the type-wide entity info, so every CustomerEntity instance reports the same
        /// object rather than one of its own.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo => _EntityInfo;
        /// <summary>
        /// C# runs all the static field initializers above, in declaration order, before this
        /// constructor body, so every metadata field already exists when RG_DoStaticInit runs; the
        /// runtime runs this constructor once, before the first instance is created or a static
        /// member is used.
        /// </summary>
        static CustomerEntity()
        {
            RG_DoStaticInit();
        }
        static void RG_DoStaticInit()
        {
            // Fills _EntityInfo from the entity type plus the message and description resource
            // types of both this project and the shared project, the local type first in each
            // pair.
            am_GetPropertyInfo(typeof(CustomerEntity), typeof(Properties.MessageResource), typeof(IBMBootstrapDemoShared.Properties.MessageResource), typeof(Properties.DescriptionResource), typeof(IBMBootstrapDemoShared.Properties.DescriptionResource), out _EntityInfo);
        }
        /// <summary>
        /// INTERNALID
        /// </summary>
        [ScaffoldColumn(false)]
        [Key]
        [AB_Key]
        [AB_AutoIncrementAttribute]
        [AB_DoNotCopy]
        [Display(Name = "INTERNALID", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(8)]
        [DataMember]
        public int? InternalID
        {
            // The value lives in the base store keyed by InternalIDProperty, not in a field of
            // this class; the DataAnnotations Key attribute marks it as the entity key, it also
            // carries the AB_Key, AB_AutoIncrement and AB_DoNotCopy markers, and
            // ScaffoldColumn(false) keeps it off generated forms.
            get => am_GetPropertyValue<int?>(InternalIDProperty);
            set => am_SetPropertyValue(InternalIDProperty, value);
        }
        /// <summary>
        /// PARENTINTERNALID
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "PARENTINTERNALID", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(8)]
        [DataMember]
        public int? ParentInternalID
        {
            // Hidden from scaffolding and stored as int? with AB_Length 8, the same type and
            // length as InternalID; it is optional, carrying neither Required nor
            // AB_RequiredField.
            get => am_GetPropertyValue<int?>(ParentInternalIDProperty);
            set => am_SetPropertyValue(ParentInternalIDProperty, value);
        }
        /// <summary>
        /// PARENTRELATIONSHIP
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "PARENTRELATIONSHIP", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(20)]
        [AB_Length(20)]
        [DataMember]
        public string ParentRelationship
        {
            // ParentRelationship is hidden from scaffolding and limited to 20 characters by both
            // StringLength and AB_Length.
            get => am_GetPropertyValue<string>(ParentRelationshipProperty);
            set => am_SetPropertyValue(ParentRelationshipProperty, value);
        }
        /// <summary>
        /// COMPANYNAME
        /// </summary>
        [Display(Name = "COMPANYNAME", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50)]
        [AB_RequiredField]
        [Required]
        [DataMember]
        public string Name
        {
            // One of three required properties, with ContactLastName and Email; Required in
            // DataAnnotations validation rejects null, empty and whitespace-only strings, and
            // StringLength(50) rejects a value of 51 characters or more.
            get => am_GetPropertyValue<string>(NameProperty);
            set => am_SetPropertyValue(NameProperty, value);
        }
        /// <summary>
        /// LEGALNAME
        /// </summary>
        [Display(Name = "LEGALNAME", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50)]
        [DataMember]
        public string LegalName
        {
            // LegalName has the same 50-character limit as Name but no Required attribute, so it
            // may stay null.
            get => am_GetPropertyValue<string>(LegalNameProperty);
            set => am_SetPropertyValue(LegalNameProperty, value);
        }
        /// <summary>
        /// CONTACTLASTNAME
        /// </summary>
        [Display(Name = "CONTACTLASTNAME", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50)]
        [AB_RequiredField]
        [Required]
        [DataMember]
        public string ContactLastName
        {
            // Required like Name and Email, while the other contact name parts are optional; a
            // customer whose contact has only a first name fails validation.
            get => am_GetPropertyValue<string>(ContactLastNameProperty);
            set => am_SetPropertyValue(ContactLastNameProperty, value);
        }
        /// <summary>
        /// CONTACTFIRSTNAME
        /// </summary>
        [Display(Name = "CONTACTFIRSTNAME", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50)]
        [DataMember]
        public string ContactFirstName
        {
            // ContactFirstName stays visible to scaffolding, unlike the middle name and nickname
            // below, which are hidden.
            get => am_GetPropertyValue<string>(ContactFirstNameProperty);
            set => am_SetPropertyValue(ContactFirstNameProperty, value);
        }
        /// <summary>
        /// CONTACTMIDDLENAME
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "CONTACTMIDDLENAME", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50)]
        [DataMember]
        public string ContactMiddleName
        {
            // Hidden from scaffolding, so it can only be filled by code or by a form that adds it
            // explicitly.
            get => am_GetPropertyValue<string>(ContactMiddleNameProperty);
            set => am_SetPropertyValue(ContactMiddleNameProperty, value);
        }
        /// <summary>
        /// CONTACTNICKNAME
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "CONTACTNICKNAME", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50)]
        [DataMember]
        public string ContactNickName
        {
            get => am_GetPropertyValue<string>(ContactNickNameProperty);
            set => am_SetPropertyValue(ContactNickNameProperty, value);
        }
        /// <summary>
        /// BILLINGADDRESS1
        /// </summary>
        [Display(Name = "BILLINGADDRESS1", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(30)]
        [AB_Length(30)]
        [DataMember]
        public string BillingAddress1
        {
            // Each of the three billing address lines is capped at 30 characters by StringLength
            // and AB_Length, shorter than the 50 allowed for names, so a 35-character street line
            // fails validation.
            get => am_GetPropertyValue<string>(BillingAddress1Property);
            set => am_SetPropertyValue(BillingAddress1Property, value);
        }
        /// <summary>
        /// BILLINGADDRESS2
        /// </summary>
        [Display(Name = "BILLINGADDRESS2", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(30)]
        [AB_Length(30)]
        [DataMember]
        public string BillingAddress2
        {
            get => am_GetPropertyValue<string>(BillingAddress2Property);
            set => am_SetPropertyValue(BillingAddress2Property, value);
        }
        /// <summary>
        /// BILLINGADDRESS3
        /// </summary>
        [Display(Name = "BILLINGADDRESS3", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(30)]
        [AB_Length(30)]
        [DataMember]
        public string BillingAddress3
        {
            get => am_GetPropertyValue<string>(BillingAddress3Property);
            set => am_SetPropertyValue(BillingAddress3Property, value);
        }
        /// <summary>
        /// BILLINGPOSTALCODE
        /// </summary>
        [Display(Name = "BILLINGPOSTALCODE", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(10)]
        [AB_Length(10)]
        [DataMember]
        public string BillingPostalCode
        {
            // Postal code is capped at 10 characters; no format check is applied, so any text up
            // to that length passes.
            get => am_GetPropertyValue<string>(BillingPostalCodeProperty);
            set => am_SetPropertyValue(BillingPostalCodeProperty, value);
        }
        /// <summary>
        /// BILLINGCOUNTRY
        /// </summary>
        [Display(Name = "BILLINGCOUNTRY", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50)]
        [DataMember]
        public string BillingCountry
        {
            // BillingCountry is free text of up to 50 characters; no list of allowed values is
            // checked here.
            get => am_GetPropertyValue<string>(BillingCountryProperty);
            set => am_SetPropertyValue(BillingCountryProperty, value);
        }
        /// <summary>
        /// TELEPHONE
        /// </summary>
        [Phone]
        [Display(Name = "TELEPHONE", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(20)]
        [AB_Length(20)]
        [DataMember]
        public string Telephone
        {
            // The Phone attribute accepts null, so an empty telephone passes because the property
            // is not Required, while a value longer than 20 characters fails StringLength.
            get => am_GetPropertyValue<string>(TelephoneProperty);
            set => am_SetPropertyValue(TelephoneProperty, value);
        }
        /// <summary>
        /// EMAIL
        /// </summary>
        [EmailAddress]
        [Display(Name = "EMAIL", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50)]
        [AB_RequiredField]
        [Required]
        [DataMember]
        public string Email
        {
            // Email must pass both checks: EmailAddress accepts null on its own, so it is Required
            // that rejects a missing address, and a present value must also look like an email
            // address and fit in 50 characters.
            get => am_GetPropertyValue<string>(EmailProperty);
            set => am_SetPropertyValue(EmailProperty, value);
        }
        /// <summary>
        /// MEMO
        /// </summary>
        [Display(Name = "MEMO", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(100)]
        [AB_Length(100)]
        [DataMember]
        public string Memo
        {
            // Memo allows the longest text of all properties here, 100 characters, and is
            // optional.
            get => am_GetPropertyValue<string>(MemoProperty);
            set => am_SetPropertyValue(MemoProperty, value);
        }
        /// <summary>
        /// PURCHASEPOINTS
        /// </summary>
        [Display(Name = "PURCHASEPOINTS", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(8)]
        [DataMember]
        public int? PurchasePoints
        {
            // Shown on forms, unlike the hidden audit integers, and carries no Required or Range
            // attribute, so null and negative values both pass validation here.
            get => am_GetPropertyValue<int?>(PurchasePointsProperty);
            set => am_SetPropertyValue(PurchasePointsProperty, value);
        }
        /// <summary>
        /// CREATEDATE
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "CREATEDATE", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(8)]
        [DataMember]
        public int? CreateDate
        {
            // CreateDate and the other audit properties below are hidden from scaffolding, so
            // generated forms neither show nor post them.
            get => am_GetPropertyValue<int?>(CreateDateProperty);
            set => am_SetPropertyValue(CreateDateProperty, value);
        }
        /// <summary>
        /// CREATETIME
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "CREATETIME", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(6)]
        [DataMember]
        public int? CreateTime
        {
            // AB_Length is 6 here against 8 for CreateDate; the time is kept as its own integer
            // rather than merged with the date.
            get => am_GetPropertyValue<int?>(CreateTimeProperty);
            set => am_SetPropertyValue(CreateTimeProperty, value);
        }
        /// <summary>
        /// CREATEUSER
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "CREATEUSER", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(10)]
        [AB_Length(10)]
        [DataMember]
        public string CreateUser
        {
            // CreateUser and CreateJob are limited to 10 characters and CreateJobNumber to 6, each
            // by both StringLength and AB_Length.
            get => am_GetPropertyValue<string>(CreateUserProperty);
            set => am_SetPropertyValue(CreateUserProperty, value);
        }
        /// <summary>
        /// CREATEJOB
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "CREATEJOB", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(10)]
        [AB_Length(10)]
        [DataMember]
        public string CreateJob
        {
            get => am_GetPropertyValue<string>(CreateJobProperty);
            set => am_SetPropertyValue(CreateJobProperty, value);
        }
        /// <summary>
        /// CREATEJOBNUMBER
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "CREATEJOBNUMBER", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(6)]
        [AB_Length(6)]
        [DataMember]
        public string CreateJobNumber
        {
            get => am_GetPropertyValue<string>(CreateJobNumberProperty);
            set => am_SetPropertyValue(CreateJobNumberProperty, value);
        }
        /// <summary>
        /// LASTCHANGEDATE
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "LASTCHANGEDATE", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(8)]
        [DataMember]
        public int? LastChangeDate
        {
            // The last-change properties repeat the creation set one for one, with the same types
            // and lengths, hidden from scaffolding in the same way.
            get => am_GetPropertyValue<int?>(LastChangeDateProperty);
            set => am_SetPropertyValue(LastChangeDateProperty, value);
        }
        /// <summary>
        /// LASTCHANGETIME
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "LASTCHANGETIME", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [AB_Length(6)]
        [DataMember]
        public int? LastChangeTime
        {
            get => am_GetPropertyValue<int?>(LastChangeTimeProperty);
            set => am_SetPropertyValue(LastChangeTimeProperty, value);
        }
        /// <summary>
        /// LASTCHANGEUSER
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "LASTCHANGEUSER", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(10)]
        [AB_Length(10)]
        [DataMember]
        public string LastChangeUser
        {
            get => am_GetPropertyValue<string>(LastChangeUserProperty);
            set => am_SetPropertyValue(LastChangeUserProperty, value);
        }
        /// <summary>
        /// LASTCHANGEJOB
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "LASTCHANGEJOB", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(10)]
        [AB_Length(10)]
        [DataMember]
        public string LastChangeJob
        {
            get => am_GetPropertyValue<string>(LastChangeJobProperty);
            set => am_SetPropertyValue(LastChangeJobProperty, value);
        }
        /// <summary>
        /// LASTCHANGEJOBNUMBER
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "LASTCHANGEJOBNUMBER", ResourceType = typeof(IBMBootstrapDemoShared.Properties.DescriptionResource))]
        [StringLength(6)]
        [AB_Length(6)]
        [DataMember]
        public string LastChangeJobNumber
        {
            get => am_GetPropertyValue<string>(LastChangeJobNumberProperty);
            set => am_SetPropertyValue(LastChangeJobNumberProperty, value);
        }
        /// <summary>
        /// Properties equal to key of type int?
        /// Type equals int? because key may be null.
        /// </summary>
        [ScaffoldColumn(false)]
        public int? ParentKey
        {
            // Any assigned value is discarded and the getter always returns null, so ParentKey
            // stays null whatever a caller sets; it has no DataMember attribute and is left out of
            // data contract serialization.
            set { }
            get { return null; }
        }
        /// <summary>
        /// ParentTitle uesd only for creation of child entities.
        /// </summary>
        [ScaffoldColumn(false)]
        [DataMember]
        public string ParentTitle { get; set; }
        /// <summary>
        /// ParentName uesd only for creation of child entities.
        /// </summary>
        [ScaffoldColumn(false)]
        [DataMember]
        public string ParentName { get; set; }
        /// <summary>
        /// Order collection as child compenent
        /// </summary>
        [DataMember]
        public ObservableCollection<OrderEntity> OrderEntityCollection { get; set; }
        /// <summary>
        /// Specifies the title of the entity as it is displayed in BO explorer tree.
        /// </summary>
        public override string ap_Title
        {
            get
            {
                // The fallback title is built only when the base holds a null or empty title; once
                // a non-empty title is set, it is returned unchanged whatever ap_TitleMode is.
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    // Create and return the default title as follows
                    StringBuilder sb = new StringBuilder();
                    // Maps the current mode to one shared message resource; each branch appends a
                    // single value through the {0} format, so the result is that resource text as
                    // it stands, with nothing from the customer's own data.
                    switch (ap_TitleMode)
                    {
                        case AB_TitleMode.Display:
                            sb.AppendFormat("{0}", IBMBootstrapDemoShared.Properties.MessageResource.TITLEDISPLAY);
                            break;
                        case AB_TitleMode.Open:
                            sb.AppendFormat("{0}", IBMBootstrapDemoShared.Properties.MessageResource.TITLEOPEN);
                            break;
                        // New, Copy and NewChild fall through to one branch, so copying a customer
                        // shows the same TITLENEW text as creating one.
                        case AB_TitleMode.New:
                        case AB_TitleMode.Copy:
                        case AB_TitleMode.NewChild:
                            sb.AppendFormat("{0}", IBMBootstrapDemoShared.Properties.MessageResource.TITLENEW);
                            break;
                        case AB_TitleMode.SubBrowserHeader:
                            sb.AppendFormat("{0}", IBMBootstrapDemoShared.Properties.MessageResource.TITLESUBBROWSER);
                            break;
                        // Any other mode uses the open text followed by one space, so its result
                        // differs from the Open case by that trailing space.
                        default:
                            sb.AppendFormat("{0} ", IBMBootstrapDemoShared.Properties.MessageResource.TITLEOPEN);
                            break;
                    }
                    // The computed title is not stored in the base, so it is rebuilt on each read
                    // and follows later changes of ap_TitleMode.
                    return sb.ToString();
                }
                return base.ap_Title;
            }
            // Stores the value in the base; assigning null or an empty string later brings the
            // mode-based fallback back.
            set { base.ap_Title = value; }
        }
        /// <summary>
        /// Specifies the field within the entity that should be displayed in all feedback messages.
        /// </summary>
        public override string ap_MessageField
        {
            get
            {
                // With no message field set, the current title is wrapped in double quotes: a
                // title of Customer 12 gives "Customer 12" with the quote characters included, and
                // the result has at least the two quotes even when the title is empty.
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    // Create and return a string representation of the title.
                    return "\"" + ap_Title + "\"";
                }
                return base.ap_MessageField;
            }
            // Setting a non-empty value replaces the quoted-title fallback; setting null or an
            // empty string restores it.
            set { base.ap_MessageField = value; }
        }
        /// <summary>
        /// Returns the unique name of the entity which is used when saving a layout.
        /// The unique name must not contain any operator symbols such as (+-/*?"#).
        /// </summary>
        public override string ap_UniqueName
        {
            get
            {
                // With no stored unique name, every instance returns the same fixed text, so
                // anything saved under this name is shared by all customers until a specific name
                // is set through the setter.
                if (string.IsNullOrEmpty(base.ap_UniqueName))
                {
                    return "Customer - ";
                }
                return base.ap_UniqueName;
            }
            // Stores the value in the base; the getter returns it unchanged whenever it is
            // non-empty.
            set { base.ap_UniqueName = value; }
        }
    }        
}
