/*
 * Defines the job record as a business-object entity whose field values are stored and read
 * through the shared base class rather than through fields of its own. The static constructor
 * first creates one metadata object per field, giving each a name, a description-resource string
 * and a default value. It then has the base class build the entity-wide info from this type and
 * four resource types, and keeps that info in a static field that every instance reports. Each
 * public property passes its get and set to base helpers keyed by its metadata object, and its
 * attributes declare serialization, validation limits and display-name resource keys. The title,
 * message-field and unique-name overrides produce text from the record mode and Title whenever the
 * base holds no value.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_JobDataEntity.Properties;
using OBMERA.JA.NORSAVAN;
using OBMERA.JA.NORSAVAN.AcceleratorJobManagementShared.Properties;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;

namespace OBMERA.JA.NORSAVAN.JA_JobDataEntity
{
    /// <summary>
    /// Instances share all type-level state (the metadata fields and _EntityInfo), which the static
    /// constructor sets up once before any instance or static member of this class is used.
    /// </summary>
    [DataContract]
    public class JA_JobEntity : AB_BusinessObjectEntityBase
    {
        /// <summary>                                                                                       
        /// Unique identifier for this object. (Can not be used for data binding.)                        
        /// </summary>                                                                                      
        public override AB_EntityInfo ap_EntityInfo { get { return _EntityInfo; } }

        /// <summary>
        /// Unique identifier shared by all instances of this data entity.
        /// </summary>
        static private AB_EntityInfo _EntityInfo;

        /// <summary>
        /// Database properties defined for this object.
        /// </summary>
        public static AB_PropertyMetadata<Guid?> JobIdProperty;
        /// <summary>
        /// These fields are assigned only in the static constructor shown here, and each public
        /// property below reads and writes through its matching field, so a field and its property
        /// must stay paired when either is renamed or retyped.
        /// </summary>
        public static AB_PropertyMetadata<Guid?> JobCategoryIdProperty;
        public static AB_PropertyMetadata<String> TitleProperty;
        public static AB_PropertyMetadata<String> DescriptionProperty;
        public static AB_PropertyMetadata<String> NAICSCodeProperty;
        public static AB_PropertyMetadata<String> DepartmentProperty;
        public static AB_PropertyMetadata<String> DepartmentHeadProperty;
        public static AB_PropertyMetadata<String> ImmediateSupervisorProperty;
        public static AB_PropertyMetadata<String> HumanResourcesContactProperty;
        public static AB_PropertyMetadata<String> QualificationsProperty;
        public static AB_PropertyMetadata<String> ResponsibilitiesProperty;
        public static AB_PropertyMetadata<String> ContactNameProperty;
        public static AB_PropertyMetadata<String> ContactPhoneNumberProperty;
        public static AB_PropertyMetadata<String> ContactEmailAddressProperty;
        public static AB_PropertyMetadata<String> InternalPostNotificationEmailsProperty;
        public static AB_PropertyMetadata<String> ExternalPostNotificationEmailsProperty;
        public static AB_PropertyMetadata<Boolean?> IsArchivedProperty;
        public static AB_PropertyMetadata<DateTime?> CreateDateTimeProperty;
        public static AB_PropertyMetadata<String> CreateUserProperty;
        public static AB_PropertyMetadata<DateTime?> LastChangeDateTimeProperty;
        public static AB_PropertyMetadata<String> LastChangeUserProperty;
        public static AB_PropertyMetadata<String> IsDeletedProperty;
        public static AB_PropertyMetadata<DateTime?> DeletedDateTimeProperty;
        public static AB_PropertyMetadata<String> DeletedUserProperty;
        public static AB_PropertyMetadata<String> JobCategoryProperty;

        /// <summary>
        /// Creates the property metadata for each database property.
        /// </summary>
        static JA_JobEntity()
        {
            // Each call passes the property name as a string that equals the C# property name, the
            // matching description-resource string, and a default value; a new field needs both a
            // declaration above and a call here.
            JobIdProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Guid?>("JobId", AcceleratorJobManagementShared.Properties.DescriptionResource.JOBID, null);
            JobCategoryIdProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Guid?>("JobCategoryId", AcceleratorJobManagementShared.Properties.DescriptionResource.JOBCATEGORYID, null);
            TitleProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("Title", AcceleratorJobManagementShared.Properties.DescriptionResource.TITLE, null);
            DescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("Description", AcceleratorJobManagementShared.Properties.DescriptionResource.DESCRIPTION, null);
            NAICSCodeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("NAICSCode", AcceleratorJobManagementShared.Properties.DescriptionResource.NAICSCODE, null);
            DepartmentProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("Department", AcceleratorJobManagementShared.Properties.DescriptionResource.DEPARTMENT, null);
            DepartmentHeadProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("DepartmentHead", AcceleratorJobManagementShared.Properties.DescriptionResource.DEPARTMENTHEAD, null);
            ImmediateSupervisorProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ImmediateSupervisor", AcceleratorJobManagementShared.Properties.DescriptionResource.IMMEDIATESUPERVISOR, null);
            HumanResourcesContactProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("HumanResourcesContact", AcceleratorJobManagementShared.Properties.DescriptionResource.HUMANRESOURCESCONTACT, null);
            QualificationsProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("Qualifications", AcceleratorJobManagementShared.Properties.DescriptionResource.QUALIFICATIONS, null);
            ResponsibilitiesProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("Responsibilities", AcceleratorJobManagementShared.Properties.DescriptionResource.RESPONSIBILITIES, null);
            ContactNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ContactName", AcceleratorJobManagementShared.Properties.DescriptionResource.CONTACTNAME, null);
            ContactPhoneNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ContactPhoneNumber", AcceleratorJobManagementShared.Properties.DescriptionResource.CONTACTPHONENUMBER, null);
            ContactEmailAddressProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ContactEmailAddress", AcceleratorJobManagementShared.Properties.DescriptionResource.CONTACTEMAILADDRESS, null);
            InternalPostNotificationEmailsProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("InternalPostNotificationEmails", AcceleratorJobManagementShared.Properties.DescriptionResource.INTERNALPOSTNOTIFICATIONEMAILS, null);
            ExternalPostNotificationEmailsProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ExternalPostNotificationEmails", AcceleratorJobManagementShared.Properties.DescriptionResource.EXTERNALPOSTNOTIFICATIONEMAILS, null);
            // This is the only metadata here created with a non-null default (false); every other
            // field defaults to null.
            IsArchivedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Boolean?>("IsArchived", AcceleratorJobManagementShared.Properties.DescriptionResource.ISARCHIVED, false);
            CreateDateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>("CreateDateTime", AcceleratorJobManagementShared.Properties.DescriptionResource.CREATEDATETIME, null);
            CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateUser", AcceleratorJobManagementShared.Properties.DescriptionResource.CREATEUSER, null);
            LastChangeDateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>("LastChangeDateTime", AcceleratorJobManagementShared.Properties.DescriptionResource.LASTCHANGEDATETIME, null);
            LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeUser", AcceleratorJobManagementShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
            // IsDeleted is created as a String field, not Boolean? like IsArchived, matching the
            // one-character string property declared below.
            IsDeletedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("IsDeleted", AcceleratorJobManagementShared.Properties.DescriptionResource.ISDELETED, null);
            DeletedDateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>("DeletedDateTime", AcceleratorJobManagementShared.Properties.DescriptionResource.DELETEDDATETIME, null);
            DeletedUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("DeletedUser", AcceleratorJobManagementShared.Properties.DescriptionResource.DELETEDUSER, null);
            JobCategoryProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("JobCategory", AcceleratorJobManagementShared.Properties.DescriptionResource.JOBCATEGORY, null);

            // Runs last, after every metadata field above has been assigned.
            RG_DoStaticInit();
        }

        /// <summary>
        /// Populates the metadata for the data entity and provides a unique identifier for this kind of data entity.
        /// Locally, data entities are to be accessed by their unique identifier.
        /// </summary>
        private static void RG_DoStaticInit()
        {
            // Hands over this type plus a message and a description resource type from both this
            // project and the shared project; this project's DescriptionResource defines only
            // ResourceManager and Culture, while the Display attributes and metadata strings in
            // this class all come from the shared DescriptionResource.
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(JA_JobEntity),
                typeof(JA_JobDataEntity.Properties.MessageResource),
                typeof(AcceleratorJobManagementShared.Properties.MessageResource),
                typeof(JA_JobDataEntity.Properties.DescriptionResource),
                typeof(AcceleratorJobManagementShared.Properties.DescriptionResource),
                out _EntityInfo);
        }
        
        /// <summary>
        /// Marked as the key with ap_AutoGenerateNewGuid set and with AB_DoNotCopy; being Guid? it
        /// reads as null until a value is set or supplied by the base class.
        /// </summary>
        [DataMember]
        [AB_Key(ap_AutoGenerateNewGuid = true)]
        [AB_DoNotCopy]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "JOBID")]
        public Guid? JobId
        {
            get
            {
                // Like every getter in this class, it keeps no backing field and returns whatever
                // the base class holds for the given metadata object, so a value set through the
                // base helpers is seen here too.
                return am_GetPropertyValue<Guid?>(JobIdProperty);
            }
            set
            {
                // Like every setter here, it passes the value unchanged to the base class; none of
                // the validation attributes on these properties is checked in this setter itself.
                am_SetPropertyValue<Guid?>(JobIdProperty, value);
            }
        }
        
        /// <summary>
        /// The string given to AB_ReceivedBroadcastDataMember equals the property name, so a rename
        /// must update both; nothing in this class links this id to the JobCategory text property,
        /// and setting one leaves the other as it was.
        /// </summary>
        [DataMember]
        [AB_ReceivedBroadcastDataMember("JobCategoryId")]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "JOBCATEGORYID")]
        public Guid? JobCategoryId
        {
            get
            {
                return am_GetPropertyValue<Guid?>(JobCategoryIdProperty);
            }
            set
            {
                am_SetPropertyValue<Guid?>(JobCategoryIdProperty, value);
            }
        }
        
        /// <summary>
        /// DataAnnotations Required rejects null, empty and whitespace-only strings by default, and
        /// AB_RequiredField adds the framework's own check with the "BasicRequiredFieldError"
        /// message key; no length limit is declared, and this value also feeds ap_Title.
        /// </summary>
        [DataMember]
        [AB_RequiredField("BasicRequiredFieldError")]
        [Required]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "TITLE")]
        public String Title
        {
            get
            {
                return am_GetPropertyValue<String>(TitleProperty);
            }
            set
            {
                am_SetPropertyValue<String>(TitleProperty, value);
            }
        }
        
        /// <summary>
        /// No length attribute is declared, so no maximum is set here; the same holds for
        /// Qualifications, Responsibilities and both notification-email properties.
        /// </summary>
        [DataMember]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "DESCRIPTION")]
        public String Description
        {
            get
            {
                return am_GetPropertyValue<String>(DescriptionProperty);
            }
            set
            {
                am_SetPropertyValue<String>(DescriptionProperty, value);
            }
        }
        
        /// <summary>
        /// The limit of 6 appears twice, in DataAnnotations StringLength and in AB_Length; changing
        /// one without the other makes the two validations disagree, and the same pairing is used
        /// on every length-limited property below.
        /// </summary>
        [DataMember]
        [StringLength(6)]
        [AB_Length(6, "BasicLengthError")]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "NAICSCODE")]
        public String NAICSCode
        {
            get
            {
                return am_GetPropertyValue<String>(NAICSCodeProperty);
            }
            set
            {
                am_SetPropertyValue<String>(NAICSCodeProperty, value);
            }
        }
        
        /// <summary>
        /// Limited to 100 characters, as are DepartmentHead, ImmediateSupervisor,
        /// HumanResourcesContact, ContactName and JobCategory.
        /// </summary>
        [DataMember]
        [StringLength(100)]
        [AB_Length(100, "BasicLengthError")]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "DEPARTMENT")]
        public String Department
        {
            get
            {
                return am_GetPropertyValue<String>(DepartmentProperty);
            }
            set
            {
                am_SetPropertyValue<String>(DepartmentProperty, value);
            }
        }
        
        [DataMember]
        [StringLength(100)]
        [AB_Length(100, "BasicLengthError")]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "DEPARTMENTHEAD")]
        public String DepartmentHead
        {
            get
            {
                return am_GetPropertyValue<String>(DepartmentHeadProperty);
            }
            set
            {
                am_SetPropertyValue<String>(DepartmentHeadProperty, value);
            }
        }
        
        [DataMember]
        [StringLength(100)]
        [AB_Length(100, "BasicLengthError")]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "IMMEDIATESUPERVISOR")]
        public String ImmediateSupervisor
        {
            get
            {
                return am_GetPropertyValue<String>(ImmediateSupervisorProperty);
            }
            set
            {
                am_SetPropertyValue<String>(ImmediateSupervisorProperty, value);
            }
        }
        
        [DataMember]
        [StringLength(100)]
        [AB_Length(100, "BasicLengthError")]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "HUMANRESOURCESCONTACT")]
        public String HumanResourcesContact
        {
            get
            {
                return am_GetPropertyValue<String>(HumanResourcesContactProperty);
            }
            set
            {
                am_SetPropertyValue<String>(HumanResourcesContactProperty, value);
            }
        }
        
        [DataMember]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "QUALIFICATIONS")]
        public String Qualifications
        {
            get
            {
                return am_GetPropertyValue<String>(QualificationsProperty);
            }
            set
            {
                am_SetPropertyValue<String>(QualificationsProperty, value);
            }
        }
        
        [DataMember]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "RESPONSIBILITIES")]
        public String Responsibilities
        {
            get
            {
                return am_GetPropertyValue<String>(ResponsibilitiesProperty);
            }
            set
            {
                am_SetPropertyValue<String>(ResponsibilitiesProperty, value);
            }
        }
        
        [DataMember]
        [StringLength(100)]
        [AB_Length(100, "BasicLengthError")]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "CONTACTNAME")]
        public String ContactName
        {
            get
            {
                return am_GetPropertyValue<String>(ContactNameProperty);
            }
            set
            {
                am_SetPropertyValue<String>(ContactNameProperty, value);
            }
        }
        
        /// <summary>
        /// Limited to 25 characters; no format check on the content is declared here.
        /// </summary>
        [DataMember]
        [StringLength(25)]
        [AB_Length(25, "BasicLengthError")]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "CONTACTPHONENUMBER")]
        public String ContactPhoneNumber
        {
            get
            {
                return am_GetPropertyValue<String>(ContactPhoneNumberProperty);
            }
            set
            {
                am_SetPropertyValue<String>(ContactPhoneNumberProperty, value);
            }
        }
        
        /// <summary>
        /// Limited to 300 characters, wider than the other contact fields; no address-format
        /// attribute is applied.
        /// </summary>
        [DataMember]
        [StringLength(300)]
        [AB_Length(300, "BasicLengthError")]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "CONTACTEMAILADDRESS")]
        public String ContactEmailAddress
        {
            get
            {
                return am_GetPropertyValue<String>(ContactEmailAddressProperty);
            }
            set
            {
                am_SetPropertyValue<String>(ContactEmailAddressProperty, value);
            }
        }
        
        /// <summary>
        /// Held as one string with no length or format attributes, so nothing in this class defines
        /// how several entries would be separated.
        /// </summary>
        [DataMember]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "INTERNALPOSTNOTIFICATIONEMAILS")]
        public String InternalPostNotificationEmails
        {
            get
            {
                return am_GetPropertyValue<String>(InternalPostNotificationEmailsProperty);
            }
            set
            {
                am_SetPropertyValue<String>(InternalPostNotificationEmailsProperty, value);
            }
        }
        
        [DataMember]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "EXTERNALPOSTNOTIFICATIONEMAILS")]
        public String ExternalPostNotificationEmails
        {
            get
            {
                return am_GetPropertyValue<String>(ExternalPostNotificationEmailsProperty);
            }
            set
            {
                am_SetPropertyValue<String>(ExternalPostNotificationEmailsProperty, value);
            }
        }
        
        /// <summary>
        /// Its metadata default is false, and AB_DefaultValueUse ties that default to
        /// AB_RecordMode.Add; being Boolean? it can still hold null.
        /// </summary>
        [DataMember]
        [AB_DefaultValueUse(AB_RecordMode.Add)]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "ISARCHIVED")]
        public Boolean? IsArchived
        {
            get
            {
                return am_GetPropertyValue<Boolean?>(IsArchivedProperty);
            }
            set
            {
                am_SetPropertyValue<Boolean?>(IsArchivedProperty, value);
            }
        }
        
        /// <summary>
        /// Marked with AB_CreateDate; the setter is a plain pass-through, so nothing in this class
        /// fills in the value itself.
        /// </summary>
        [DataMember]
        [AB_CreateDate]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "CREATEDATETIME")]
        public DateTime? CreateDateTime
        {
            get
            {
                return am_GetPropertyValue<DateTime?>(CreateDateTimeProperty);
            }
            set
            {
                am_SetPropertyValue<DateTime?>(CreateDateTimeProperty, value);
            }
        }
        
        /// <summary>
        /// Marked with AB_CreateUser and capped at 128 characters, the same cap as LastChangeUser
        /// and DeletedUser.
        /// </summary>
        [DataMember]
        [AB_CreateUser]
        [StringLength(128)]
        [AB_Length(128, "BasicLengthError")]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "CREATEUSER")]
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
        
        /// <summary>
        /// Marked with AB_LastChangeDate; like the other date stamps it is a nullable DateTime with
        /// a null metadata default.
        /// </summary>
        [DataMember]
        [AB_LastChangeDate]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "LASTCHANGEDATETIME")]
        public DateTime? LastChangeDateTime
        {
            get
            {
                return am_GetPropertyValue<DateTime?>(LastChangeDateTimeProperty);
            }
            set
            {
                am_SetPropertyValue<DateTime?>(LastChangeDateTimeProperty, value);
            }
        }
        
        [DataMember]
        [AB_LastChangeUser]
        [StringLength(128)]
        [AB_Length(128, "BasicLengthError")]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "LASTCHANGEUSER")]
        public String LastChangeUser
        {
            get
            {
                return am_GetPropertyValue<String>(LastChangeUserProperty);
            }
            set
            {
                am_SetPropertyValue<String>(LastChangeUserProperty, value);
            }
        }
        
        /// <summary>
        /// A String capped at one character rather than a Boolean, so any length-1 string passes
        /// the declared length checks.
        /// </summary>
        [DataMember]
        [StringLength(1)]
        [AB_Length(1, "BasicLengthError")]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "ISDELETED")]
        public String IsDeleted
        {
            get
            {
                return am_GetPropertyValue<String>(IsDeletedProperty);
            }
            set
            {
                am_SetPropertyValue<String>(IsDeletedProperty, value);
            }
        }
        
        /// <summary>
        /// Marked with AB_DeletedDate and paired with DeletedUser below; no code in this class sets
        /// either one when IsDeleted changes.
        /// </summary>
        [DataMember]
        [AB_DeletedDate]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "DELETEDDATETIME")]
        public DateTime? DeletedDateTime
        {
            get
            {
                return am_GetPropertyValue<DateTime?>(DeletedDateTimeProperty);
            }
            set
            {
                am_SetPropertyValue<DateTime?>(DeletedDateTimeProperty, value);
            }
        }
        
        [DataMember]
        [AB_DeletedUser]
        [StringLength(128)]
        [AB_Length(128, "BasicLengthError")]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "DELETEDUSER")]
        public String DeletedUser
        {
            get
            {
                return am_GetPropertyValue<String>(DeletedUserProperty);
            }
            set
            {
                am_SetPropertyValue<String>(DeletedUserProperty, value);
            }
        }
        
        /// <summary>
        /// A free-text category capped at 100 characters, separate from the JobCategoryId Guid.
        /// </summary>
        [DataMember]
        [StringLength(100)]
        [AB_Length(100, "BasicLengthError")]
        [Display(ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "JOBCATEGORY")]
        public String JobCategory
        {
            get
            {
                return am_GetPropertyValue<String>(JobCategoryProperty);
            }
            set
            {
                am_SetPropertyValue<String>(JobCategoryProperty, value);
            }
        }
        
        public override String ap_Title
        {
            get
            {
                // A title stored on the base class wins; only null or empty falls through to the
                // generated text, so a whitespace-only stored title is returned as is.
                if (String.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder builder = new StringBuilder();
                    
                    switch (ap_TitleMode)
                    {
                        // Add, Copy and Render share the same leading text (TITLENEW).
                        case AB_TitleMode.Add:
                        case AB_TitleMode.Copy:
                        case AB_TitleMode.Render:
                            builder.AppendFormat("{0}", AcceleratorJobManagementShared.Properties.MessageResource.TITLENEW);
                            break;
                        case AB_TitleMode.Display:
                            builder.AppendFormat("{0}", AcceleratorJobManagementShared.Properties.MessageResource.TITLEDISPLAY);
                            break;
                        case AB_TitleMode.Edit:
                            builder.AppendFormat("{0}", AcceleratorJobManagementShared.Properties.MessageResource.TITLEOPEN);
                            break;
                        case AB_TitleMode.SubBrowser:
                            builder.AppendFormat("{0}", AcceleratorJobManagementShared.Properties.MessageResource.TITLESUBBROWSER);
                            break;
                        default:
                            // Any mode not listed falls back to TITLEOPEN, as Edit does, but with
                            // a space appended after it.
                            builder.AppendFormat("{0} ", AcceleratorJobManagementShared.Properties.MessageResource.TITLEOPEN);
                            break;
                    }


                    // Title is appended only when it has non-whitespace content; for example, Edit
                    // mode with Title "Clerk" gives the TITLEOPEN text followed by " - Clerk",
                    // while Title "  " gives the TITLEOPEN text alone.
                    if (!String.IsNullOrWhiteSpace(Title)) builder.AppendFormat(" - {0}", Title);
                    
                    return builder.ToString();
                }
                
                return base.ap_Title;
            }
            set
            {
                // Setting null or an empty string makes the getter go back to building the title
                // from the mode and Title.
                base.ap_Title = value;
            }
        }
        
        public override String ap_MessageField
        {
            get
            {
                // When no message field is stored, the result is ap_Title in double quotes, so it
                // follows the same mode-based fallback; for Edit mode and Title "Clerk" it is a
                // quote, the TITLEOPEN text, " - Clerk", and a closing quote.
                if (String.IsNullOrEmpty(base.ap_MessageField)) return "\"" + ap_Title + "\"";
                
                return base.ap_MessageField;
            }
            set
            {
                base.ap_MessageField = value;
            }
        }
        
        public override String ap_UniqueName
        {
            get
            {
                // Without a stored value the fixed text "JA_ Job - " is returned; it contains
                // neither the key nor the title, so every job without a stored name gets the same
                // string.
                if (String.IsNullOrEmpty(base.ap_UniqueName)) return "JA_ Job - ";
                
                return base.ap_UniqueName;
            }
            set
            {
                // As with the other overrides, storing null or an empty string brings back the
                // fixed fallback on the next read.
                base.ap_UniqueName = value;
            }
        }
    } // End of class JA_JobEntity

} // End of namespace OBMERA.JA.NORSAVAN.JA_JobDataEntity
