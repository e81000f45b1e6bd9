/*
 * Defines a job application record whose values are read and written only through base-class
 * helpers, each keyed by a static metadata descriptor built here. The static constructor gathers
 * entity info from this type and four resource types into a shared field, which every instance
 * exposes through ap_EntityInfo. Attributes on each property set validation rules, serialization,
 * display labels and date formats. Title, message field and unique name fall back to computed text
 * whenever the base value is empty, and the message field reuses the computed title.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ValidationAttributes;
using OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity.Properties;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using MR = OBMERA.JA.NORSAVAN.AcceleratorJobManagementShared.Properties.MessageResource;
using DR = OBMERA.JA.NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource;

namespace OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity

{
    /// <summary>
    /// This entity holds the the Job Application Data in the system
    /// </summary>
    [DataContract]
    public class JA_JobApplicationEntity : AB_BusinessObjectEntityBase
    {
    #region Entity Info

        /// <summary>
        /// Shared by every instance and filled once, through the out parameter in RG_DoStaticInit;
        /// nothing else in this class assigns it.
        /// </summary>
        static AB_EntityInfo _EntityInfo;

        #region Property Metadata

        /// <summary>
        /// Each descriptor pairs a property name, taken with nameof so a rename keeps it in step,
        /// with a description resource key; every property below must use its own descriptor, or it
        /// would read and write another property's value.
        /// </summary>
        public static AB_PropertyMetadata<Guid?> ApplicationIdProperty =
                        am_CreatePropertyMetaData<Guid?>(nameof(ApplicationId), DR.APPLICATIONID);

        public static AB_PropertyMetadata<Guid?> ApplicantIdProperty =
                        am_CreatePropertyMetaData<Guid?>(nameof(ApplicantId), DR.APPLICANTID);

        public static AB_PropertyMetadata<string> ReferredToJobByProperty =
                        am_CreatePropertyMetaData<string>(nameof(ReferredToJobBy), DR.REFERREDTOJOBBY);

        /// <summary>
        /// This is the only descriptor given a third argument, false; its property also carries
        /// AB_DefaultValueUse with AB_RecordMode.Create.
        /// </summary>
        public static AB_PropertyMetadata<bool?> HasAppliedPreviouslyProperty =
                        am_CreatePropertyMetaData<bool?>(nameof(HasAppliedPreviously), DR.HASAPPLIEDPREVIOUSLY, false);

        public static AB_PropertyMetadata<DateTime?> PreviousApplicationDateProperty =
                        am_CreatePropertyMetaData<DateTime?>(nameof(PreviousApplicationDate), DR.PREVIOUSAPPLICATIONDATE);

        public static AB_PropertyMetadata<DateTime?> AvailableStartDateProperty =
                        am_CreatePropertyMetaData<DateTime?>(nameof(AvailableStartDate), DR.AVAILABLESTARTDATE);

        public static AB_PropertyMetadata<string> DesiredSalaryProperty =
                        am_CreatePropertyMetaData<string>(nameof(DesiredSalary), DR.DESIREDSALARY);

        public static AB_PropertyMetadata<Guid?> JobPostIdProperty =
                        am_CreatePropertyMetaData<Guid?>(nameof(JobPostId), DR.JOBPOSTID);

        public static AB_PropertyMetadata<string> SignatureProperty =
                        am_CreatePropertyMetaData<string>(nameof(Signature), DR.SIGNATURE);

        public static AB_PropertyMetadata<DateTime?> SignatureDateProperty =
                        am_CreatePropertyMetaData<DateTime?>(nameof(SignatureDate), DR.SIGNATUREDATE);

        public static AB_PropertyMetadata<DateTime?> CreateDateTimeProperty =
                        am_CreatePropertyMetaData<DateTime?>(nameof(CreateDateTime), DR.CREATEDATETIME);

        public static AB_PropertyMetadata<string> CreateUserProperty =
                        am_CreatePropertyMetaData<string>(nameof(CreateUser), DR.CREATEUSER);

        public static AB_PropertyMetadata<DateTime?> LastChangeDateTimeProperty =
                        am_CreatePropertyMetaData<DateTime?>(nameof(LastChangeDateTime), DR.LASTCHANGEDATETIME);

        public static AB_PropertyMetadata<string> LastChangeUserProperty =
                        am_CreatePropertyMetaData<string>(nameof(LastChangeUser), DR.LASTCHANGEUSER);

        /// <summary>
        /// The soft-delete flag is held as a string, limited to one character by the attributes on
        /// IsDeleted, not as a bool.
        /// </summary>
        public static AB_PropertyMetadata<string> IsDeletedProperty =
                        am_CreatePropertyMetaData<string>(nameof(IsDeleted), DR.ISDELETED);

        public static AB_PropertyMetadata<DateTime?> DeletedDateTimeProperty =
                        am_CreatePropertyMetaData<DateTime?>(nameof(DeletedDateTime), DR.DELETEDDATETIME);

        public static AB_PropertyMetadata<string> DeletedUserProperty =
                        am_CreatePropertyMetaData<string>(nameof(DeletedUser), DR.DELETEDUSER);

        public static AB_PropertyMetadata<string> LocationProperty =
                        am_CreatePropertyMetaData<string>(nameof(Location), DR.LOCATION);

        public static AB_PropertyMetadata<string> JobTitleProperty =
                        am_CreatePropertyMetaData<string>(nameof(JobTitle), DR.JOBTITLE);

        public static AB_PropertyMetadata<Guid?> JobIdProperty =
                        am_CreatePropertyMetaData<Guid?>(nameof(JobId), DR.JOBID);

        public static AB_PropertyMetadata<Guid?> JobPostLocationIdProperty =
                        am_CreatePropertyMetaData<Guid?>(nameof(JobPostLocationId), DR.JOBPOSTLOCATIONID);

        public static AB_PropertyMetadata<string> FirstNameProperty =
                        am_CreatePropertyMetaData<string>(nameof(FirstName), DR.FIRSTNAME);

        public static AB_PropertyMetadata<string> LastNameProperty =
                        am_CreatePropertyMetaData<string>(nameof(LastName), DR.LASTNAME);

        public static AB_PropertyMetadata<string> EmailAddressProperty =
                        am_CreatePropertyMetaData<string>(nameof(EmailAddress), DR.EMAILADDRESS);

        public static AB_PropertyMetadata<DateTime?> InternalPostDateTimeProperty =
                        am_CreatePropertyMetaData<DateTime?>(nameof(InternalPostDateTime), DR.INTERNALPOSTDATETIME);

        public static AB_PropertyMetadata<DateTime?> ExternalPostDateTimeProperty =
                        am_CreatePropertyMetaData<DateTime?>(nameof(ExternalPostDateTime), DR.EXTERNALPOSTDATETIME);

        /// <summary>
        /// FullName has a descriptor like the stored fields, but its property below is computed and
        /// never calls the get or set helpers with it.
        /// </summary>
        public static AB_PropertyMetadata<string> FullNameProperty =
                        am_CreatePropertyMetaData<string>(nameof(FullName), DR.FULLNAME);

        #endregion Property Metadata

        /// <summary>
        /// C# runs all static field initializers before the static constructor body, so every
        /// descriptor above exists by the time RG_DoStaticInit gathers property info.
        /// </summary>
        static JA_JobApplicationEntity()
        {
            RG_DoStaticInit();
        }

        /// <summary>
        /// Returns the one static info object, so every instance reports the same entity info.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo { get { return _EntityInfo; } }

        //static do static Init
        private static void RG_DoStaticInit()
        {
            // Passes this entity type with the message and description resource types of both this
            // project and the shared project, and receives the built info into _EntityInfo.
            am_GetPropertyInfo(typeof(JA_JobApplicationEntity),
                typeof(JA_JobApplicationDataEntity.Properties.MessageResource),
                typeof(AcceleratorJobManagementShared.Properties.MessageResource),
                typeof(JA_JobApplicationDataEntity.Properties.DescriptionResource),
                typeof(AcceleratorJobManagementShared.Properties.DescriptionResource),
                out _EntityInfo);
        }

    #endregion Entity Info

    #region Properties
        [AB_Key(ap_AutoGenerateNewGuid = true)]
        [AB_DoNotCopy]
        [Display(Name = nameof(DR.APPLICATIONID), ResourceType = typeof(DR))]
        [DataMember]
        public Guid? ApplicationId
        {
            // The getter and setter delegate storage to the base class; the same get and set pair,
            // each with its own descriptor, is repeated for every stored property below.
            get { return am_GetPropertyValue(ApplicationIdProperty); }
            set { am_SetPropertyValue(ApplicationIdProperty, value); }
        }

        /// <summary>
        /// The broadcast member name is a string literal rather than nameof, so renaming the
        /// property does not update it; the same holds for JobPostId, JobId and JobPostLocationId.
        /// </summary>
        [AB_ReceivedBroadcastDataMember("ApplicantId")]
        [AB_RequiredField]
        [Required]
        [Display(Name = nameof(DR.APPLICANTID), ResourceType = typeof(DR))]
        [DataMember]
        public Guid? ApplicantId
        {
            get { return am_GetPropertyValue(ApplicantIdProperty); }
            set { am_SetPropertyValue(ApplicantIdProperty, value); }
        }

        [Display(Name = nameof(DR.REFERREDTOJOBBY), ResourceType = typeof(DR))]
        [DataMember]
        public string ReferredToJobBy
        {
            get { return am_GetPropertyValue(ReferredToJobByProperty); }
            set { am_SetPropertyValue(ReferredToJobByProperty, value); }
        }

        [AB_DefaultValueUse(AB_RecordMode.Create)]
        [Display(Name = nameof(DR.HASAPPLIEDPREVIOUSLY), ResourceType = typeof(DR))]
        [DataMember]
        public bool? HasAppliedPreviously
        {
            get { return am_GetPropertyValue(HasAppliedPreviouslyProperty); }
            set { am_SetPropertyValue(HasAppliedPreviouslyProperty, value); }
        }

        [Display(Name = nameof(DR.PREVIOUSAPPLICATIONDATE), ResourceType = typeof(DR))]
        [AB_ApplyDateFormat]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:M/dd/yyyy}", ApplyFormatInEditMode = true)]
        [AB_RequiredIf(nameof(HasAppliedPreviously), OtherPropertyValue = "[Tt]rue", ErrorMessageResourceType = typeof(MR), ErrorMessageResourceName = nameof(MR.FIELD_IS_REQUIRED))]
        [AB_DateRange(MaxDatePropertyName = nameof(MaxPreviousApplicationDate))]
        [DataMember]
        public DateTime? PreviousApplicationDate
        {
            get { return am_GetPropertyValue(PreviousApplicationDateProperty); }
            set { am_SetPropertyValue(PreviousApplicationDateProperty, value); }

        }
        /// <summary>
        /// Recomputed from the local clock on every read and cut to midnight, so a read at 15:40
        /// gives today at 00:00 and a previous application dated tomorrow falls outside the range;
        /// it has no DataMember, so it is not serialized.
        /// </summary>
        public DateTime MaxPreviousApplicationDate => DateTime.Now.Date;

        [Display(Name = nameof(DR.AVAILABLESTARTDATE), ResourceType = typeof(DR))]
        [AB_ApplyDateFormat]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:M/dd/yyyy}", ApplyFormatInEditMode = true)]
        [AB_DateRange(MinDatePropertyName = nameof(MinAvailableStartDate))]
        [DataMember]
        public DateTime? AvailableStartDate
        {
            get { return am_GetPropertyValue(AvailableStartDateProperty); }
            set { am_SetPropertyValue(AvailableStartDateProperty, value); }
        }
        /// <summary>
        /// Like MaxPreviousApplicationDate, this is today's date at midnight from the local clock,
        /// read fresh each time and not serialized.
        /// </summary>
        public DateTime MinAvailableStartDate => DateTime.Now.Date;

        [Display(Name = nameof(DR.DESIREDSALARY), ResourceType = typeof(DR))]
        [StringLength(100)]
        [AB_Length(100)]
        [DataMember]
        public string DesiredSalary
        {
            get { return am_GetPropertyValue(DesiredSalaryProperty); }
            set { am_SetPropertyValue(DesiredSalaryProperty, value); }
        }

        [AB_ReceivedBroadcastDataMember("JobPostId")]
        [Display(Name = nameof(DR.JOBPOSTID), ResourceType = typeof(DR))]
        [DataMember]
        public Guid? JobPostId
        {
            get { return am_GetPropertyValue(JobPostIdProperty); }
            set { am_SetPropertyValue(JobPostIdProperty, value); }
        }

        [Display(Name = nameof(DR.SIGNATURE), ResourceType = typeof(DR))]
        [StringLength(100)]
        [AB_Length(100)]
        [Required(ErrorMessageResourceType = typeof(MR), ErrorMessageResourceName = nameof(MR.FIELD_IS_REQUIRED))]
        [DataMember]
        public string Signature
        {
            get { return am_GetPropertyValue(SignatureProperty); }
            set { am_SetPropertyValue(SignatureProperty, value); }
        }

        [Display(Name = nameof(DR.SIGNATUREDATE), ResourceType = typeof(DR))]
        [AB_ApplyDateFormat]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true)]
        [Required(ErrorMessageResourceType = typeof(MR), ErrorMessageResourceName = nameof(MR.FIELD_IS_REQUIRED))]
        [DataMember]
        public DateTime? SignatureDate
        {
            get { return am_GetPropertyValue(SignatureDateProperty); }
            set { am_SetPropertyValue(SignatureDateProperty, value); }
        }

        /// <summary>
        /// Create and last-change audit fields are tagged by attribute only; nothing in this class
        /// assigns them.
        /// </summary>
        [AB_CreateDate]
        [Display(Name = nameof(DR.CREATEDATETIME), ResourceType = typeof(DR))]
        [DataMember]
        public DateTime? CreateDateTime
        {
            get { return am_GetPropertyValue(CreateDateTimeProperty); }
            set { am_SetPropertyValue(CreateDateTimeProperty, value); }
        }

        [AB_CreateUser]
        [Display(Name = nameof(DR.CREATEUSER), ResourceType = typeof(DR))]
        [StringLength(128)]
        [AB_Length(128)]
        [DataMember]
        public string CreateUser
        {
            get { return am_GetPropertyValue(CreateUserProperty); }
            set { am_SetPropertyValue(CreateUserProperty, value); }
        }

        [AB_LastChangeDate]
        [Display(Name = nameof(DR.LASTCHANGEDATETIME), ResourceType = typeof(DR))]
        [DataMember]
        public DateTime? LastChangeDateTime
        {
            get { return am_GetPropertyValue(LastChangeDateTimeProperty); }
            set { am_SetPropertyValue(LastChangeDateTimeProperty, value); }
        }

        [AB_LastChangeUser]
        [Display(Name = nameof(DR.LASTCHANGEUSER), ResourceType = typeof(DR))]
        [StringLength(128)]
        [AB_Length(128)]
        [DataMember]
        public string LastChangeUser
        {
            get { return am_GetPropertyValue(LastChangeUserProperty); }
            set { am_SetPropertyValue(LastChangeUserProperty, value); }
        }

        [Display(Name = nameof(DR.ISDELETED), ResourceType = typeof(DR))]
        [StringLength(1)]
        [AB_Length(1)]
        [DataMember]
        public string IsDeleted
        {
            get { return am_GetPropertyValue(IsDeletedProperty); }
            set { am_SetPropertyValue(IsDeletedProperty, value); }
        }

        /// <summary>
        /// DeletedDateTime and DeletedUser carry deletion attributes, while the IsDeleted flag
        /// above has none.
        /// </summary>
        [AB_DeletedDate]
        [Display(Name = nameof(DR.DELETEDDATETIME), ResourceType = typeof(DR))]
        [DataMember]
        public DateTime? DeletedDateTime
        {
            get { return am_GetPropertyValue(DeletedDateTimeProperty); }
            set { am_SetPropertyValue(DeletedDateTimeProperty, value); }
        }

        [AB_DeletedUser]
        [Display(Name = nameof(DR.DELETEDUSER), ResourceType = typeof(DR))]
        [StringLength(128)]
        [AB_Length(128)]
        [DataMember]
        public string DeletedUser
        {
            get { return am_GetPropertyValue(DeletedUserProperty); }
            set { am_SetPropertyValue(DeletedUserProperty, value); }
        }

        [Display(Name = nameof(DR.LOCATION), ResourceType = typeof(DR))]
        [StringLength(100)]
        [AB_Length(100)]
        [DataMember]
        public string Location
        {
            get { return am_GetPropertyValue(LocationProperty); }
            set { am_SetPropertyValue(LocationProperty, value); }

        }

        [Display(Name = nameof(DR.JOBTITLE), ResourceType = typeof(DR))]
        [DataMember]
        public string JobTitle
        {
            get { return am_GetPropertyValue(JobTitleProperty); }
            set { am_SetPropertyValue(JobTitleProperty, value); }
        }

        [AB_ReceivedBroadcastDataMember("JobId")]
        [Display(Name = nameof(DR.JOBID), ResourceType = typeof(DR))]
        [DataMember]
        public Guid? JobId
        {
            get { return am_GetPropertyValue(JobIdProperty); }
            set { am_SetPropertyValue(JobIdProperty, value); }
        }

        [AB_ReceivedBroadcastDataMember("JobPostLocationId")]
        [Display(Name = nameof(DR.JOBPOSTLOCATIONID), ResourceType = typeof(DR))]
        [DataMember]
        public Guid? JobPostLocationId
        {
            get { return am_GetPropertyValue(JobPostLocationIdProperty); }
            set { am_SetPropertyValue(JobPostLocationIdProperty, value); }
        }

        /// <summary>
        /// First and last names are each limited to 50 characters; FullName joins them below.
        /// </summary>
        [Display(Name = nameof(DR.FIRSTNAME), ResourceType = typeof(DR))]
        [StringLength(50)]
        [AB_Length(50)]
        [DataMember]
        public string FirstName { get { return am_GetPropertyValue(FirstNameProperty); } set { am_SetPropertyValue(FirstNameProperty, value); } }

        [Display(Name = nameof(DR.LASTNAME), ResourceType = typeof(DR))]
        [StringLength(50)]
        [AB_Length(50)]
        [DataMember]
        public string LastName { get { return am_GetPropertyValue(LastNameProperty); } set { am_SetPropertyValue(LastNameProperty, value); } }

        [Display(Name = nameof(DR.EMAILADDRESS), ResourceType = typeof(DR))]
        [StringLength(300)]
        [AB_Length(300)]
        [DataMember]
        public string EmailAddress
        {
            get { return am_GetPropertyValue(EmailAddressProperty); }
            set { am_SetPropertyValue(EmailAddressProperty, value); }
        }

        [Display(Name = nameof(DR.INTERNALPOSTDATETIME), ResourceType = typeof(DR))]
        [DataMember]
        public DateTime? InternalPostDateTime
        {
            get { return am_GetPropertyValue(InternalPostDateTimeProperty); }
            set { am_SetPropertyValue(InternalPostDateTimeProperty, value); }
        }

        [Display(Name = nameof(DR.EXTERNALPOSTDATETIME), ResourceType = typeof(DR))]
        [DataMember]
        public DateTime? ExternalPostDateTime
        {
            get { return am_GetPropertyValue(ExternalPostDateTimeProperty); }
            set { am_SetPropertyValue(ExternalPostDateTimeProperty, value); }
        }

        /// <summary>
        /// Computed on each read with no setter and no DataMember; LastName B and FirstName A give
        /// "B, A", and null parts become empty, so with both null the result is ", ".
        /// </summary>
        [AB_VirtualMember]
        public string FullName { get { return $"{LastName}, {FirstName}"; } }

    #endregion Properties

    #region MetaData

        /// <summary>
        /// Builds a title only when the base title is empty: a prefix chosen by ap_TitleMode, then
        /// " - JobTitle" and " - Location" for each one that is not blank, so Display mode with job
        /// title Clerk and a blank location gives TITLEDISPLAY followed by " - Clerk". The built
        /// text is not stored and is rebuilt on every read.
        /// </summary>
        public override string ap_Title
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    System.Text.StringBuilder sbTitle = new System.Text.StringBuilder();

                    switch (this.ap_TitleMode)
                    {
                        // The three creation-style modes fall through to the same TITLENEW prefix.
                        case AB_TitleMode.Create:
                        case AB_TitleMode.IndependentCreate:
                        case AB_TitleMode.Master:
                            sbTitle.AppendFormat("{0}", MR.TITLENEW);

                            break;

                        case AB_TitleMode.Display:
                            sbTitle.AppendFormat("{0}", MR.TITLEDISPLAY);
                            break;

                        case AB_TitleMode.Edit:
                            sbTitle.AppendFormat("{0}", MR.TITLEOPEN);
                            break;

                        case AB_TitleMode.SubBrowser:
                            sbTitle.AppendFormat("{0}", MR.TITLESUBBROWSER);
                            break;

                        case AB_TitleMode.None:
                            // Unlike the Edit case, this format adds a space after the text, so a
                            // following job title gives two spaces before the dash.
                            sbTitle.AppendFormat("{0} ", MR.TITLEOPEN);
                            break;

                        // Any other mode adds no prefix, so the title starts with " - " when a job
                        // title or location is present, or is empty when both are blank.
                        default:
                            break;
                    }

                    if (!string.IsNullOrWhiteSpace(this.JobTitle))
                    {
                        sbTitle.AppendFormat(" - {0}", this.JobTitle);
                    }

                    if (!string.IsNullOrWhiteSpace(this.Location))
                    {
                        sbTitle.AppendFormat(" - {0}", this.Location);
                    }

                    return sbTitle.ToString();
                }
                return base.ap_Title;
            }
            // Assigning a non-empty value makes the getter return it in place of the computed
            // text; assigning null or empty brings the computed title back.
            set => base.ap_Title = value;
        }

        public override string ap_MessageField
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    // Wraps the current ap_Title in double quotes, so it follows the title's own
                    // fallback; the title from the example above would show as "TITLEDISPLAY -
                    // Clerk" inside quotes.
                    return "\"" + ap_Title + "\"";
                }
                return base.ap_MessageField;
            }
            set => base.ap_MessageField = value;
        }

        public override string ap_UniqueName
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_UniqueName))
                {
                    // The fallback is fixed text ending in " - " with nothing appended after it,
                    // so every record without its own unique name reports the same value.
                    return "JA_ Job Application - ";
                }
                return base.ap_UniqueName;
            }
            set => base.ap_UniqueName = value;
        }

    #endregion MetaData
    }
}
