/*
 * Defines one work-history entry as a serializable record. Its properties have no fields of their
 * own; they read and write through per-property metadata objects held in public static fields. The
 * static constructor creates every metadata object and then builds the shared entity info from the
 * class's attributes and resource types, so each property's display name, length limit, required
 * rule and audit role is declared once, as attributes. The title, message field and unique name
 * overrides return a stored value when one was assigned and otherwise compute a fallback, with the
 * title built from the title mode and the employer name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using System.Text;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataEntity.Properties;
using AcceleratorJobManagementSharedDescriptionResource = OBMERA.JA.NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource;
using AcceleratorJobManagementSharedMessageResource = OBMERA.JA.NORSAVAN.AcceleratorJobManagementShared.Properties.MessageResource;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataEntity
	{ 
    /// <summary>
    /// DataContract means serialization takes only members marked DataMember. Every public instance
    /// property here carries it, while the static metadata fields and entity info are never
    /// serialized because static fields are not part of a data contract.
    /// </summary>
    [DataContract]
    public class JA_ApplicantExperienceEntity : AB_BusinessObjectEntityBase
        {

        #region EntityInfo
        /// <summary>
        /// Shared by all instances and written once, through the out parameter in RG_DoStaticInit;
        /// ap_EntityInfo returns this same object for every record.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;

        //
        // Static Constructor
        //
        static JA_ApplicantExperienceEntity()
            {
            // Each metadata object is built from the property's name as a string plus its
            // description resource, and each string is spelled exactly like the property it backs,
            // so renaming a property means changing this literal too. A new property needs both a
            // static field and a line here, since its getter and setter pass that field straight
            // to the base class.
            ApplicantExperienceIdProperty = am_CreatePropertyMetaData<Guid?>("ApplicantExperienceId", AcceleratorJobManagementSharedDescriptionResource.APPLICANTEXPERIENCEID);
            ApplicantIdProperty = am_CreatePropertyMetaData<Guid?>("ApplicantId", AcceleratorJobManagementSharedDescriptionResource.APPLICANTID);
            // Only the two bool? flags get a third argument, false, and they are also the only
            // properties marked AB_DefaultValueUse(AB_RecordMode.Insert).
            IsCurrentEmployerProperty = am_CreatePropertyMetaData<bool?>("IsCurrentEmployer", AcceleratorJobManagementSharedDescriptionResource.ISCURRENTEMPLOYER, false);
            CompanyProperty = am_CreatePropertyMetaData<string>("Company", AcceleratorJobManagementSharedDescriptionResource.COMPANY);
            PhoneProperty = am_CreatePropertyMetaData<string>("Phone", AcceleratorJobManagementSharedDescriptionResource.PHONE);
            AddressProperty = am_CreatePropertyMetaData<string>("Address", AcceleratorJobManagementSharedDescriptionResource.ADDRESS);
            SupervisorProperty = am_CreatePropertyMetaData<string>("Supervisor", AcceleratorJobManagementSharedDescriptionResource.SUPERVISOR);
            JobTitleProperty = am_CreatePropertyMetaData<string>("JobTitle", AcceleratorJobManagementSharedDescriptionResource.JOBTITLE);
            StartingSalaryProperty = am_CreatePropertyMetaData<string>("StartingSalary", AcceleratorJobManagementSharedDescriptionResource.STARTINGSALARY);
            EndingSalaryProperty = am_CreatePropertyMetaData<string>("EndingSalary", AcceleratorJobManagementSharedDescriptionResource.ENDINGSALARY);
            ResponsibilitiesProperty = am_CreatePropertyMetaData<string>("Responsibilities", AcceleratorJobManagementSharedDescriptionResource.RESPONSIBILITIES);
            StartDateProperty = am_CreatePropertyMetaData<DateTime?>("StartDate", AcceleratorJobManagementSharedDescriptionResource.STARTDATE);
            EndDateProperty = am_CreatePropertyMetaData<DateTime?>("EndDate", AcceleratorJobManagementSharedDescriptionResource.ENDDATE);
            ReasonForLeavingProperty = am_CreatePropertyMetaData<string>("ReasonForLeaving", AcceleratorJobManagementSharedDescriptionResource.REASONFORLEAVING);
            CanContactSupervisorProperty = am_CreatePropertyMetaData<bool?>("CanContactSupervisor", AcceleratorJobManagementSharedDescriptionResource.CANCONTACTSUPERVISOR, false);
            // From here through DeletedUser the fields back the audit and deletion columns; all of
            // them except IsDeleted carry a framework attribute naming their role as a create,
            // last change or deleted date or user.
            CreateDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("CreateDateTime", AcceleratorJobManagementSharedDescriptionResource.CREATEDATETIME);
            CreateUserProperty = am_CreatePropertyMetaData<string>("CreateUser", AcceleratorJobManagementSharedDescriptionResource.CREATEUSER);
            LastChangeDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("LastChangeDateTime", AcceleratorJobManagementSharedDescriptionResource.LASTCHANGEDATETIME);
            LastChangeUserProperty = am_CreatePropertyMetaData<string>("LastChangeUser", AcceleratorJobManagementSharedDescriptionResource.LASTCHANGEUSER);
            // IsDeleted is a string capped at one character rather than a bool, so any check on it
            // compares text.
            IsDeletedProperty = am_CreatePropertyMetaData<string>("IsDeleted", AcceleratorJobManagementSharedDescriptionResource.ISDELETED);
            DeletedDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("DeletedDateTime", AcceleratorJobManagementSharedDescriptionResource.DELETEDDATETIME);
            DeletedUserProperty = am_CreatePropertyMetaData<string>("DeletedUser", AcceleratorJobManagementSharedDescriptionResource.DELETEDUSER);
            // Sequence is the only int? property; no length, range or required rule is attached to
            // it here.
            SequenceProperty = am_CreatePropertyMetaData<int?>("Sequence", AcceleratorJobManagementSharedDescriptionResource.SEQUENCE);
            // Runs last, after every metadata field above has been assigned; moving it earlier
            // would build the entity info while some of those static fields are still null.
            RG_DoStaticInit();
            }

        //
        // Returns the EntityInfo.
        //
        public override AB_EntityInfo ap_EntityInfo => _EntityInfo;

        //
        // DoStaticInit
        //   Builds various information about the Attributes
        //   to object.
        //
        static void RG_DoStaticInit()
            {
            // Passes the entity type together with this project's own message and description
            // resources and the shared ones, and receives the built entity info through out into
            // _EntityInfo. Every Display attribute in this class names only the shared description
            // resource.
            am_GetPropertyInfo(typeof(JA_ApplicantExperienceEntity), typeof(MessageResource), typeof(AcceleratorJobManagementSharedMessageResource), typeof(DescriptionResource), typeof(AcceleratorJobManagementSharedDescriptionResource), out _EntityInfo);
            }

        #endregion

        #region Properties

        #region ApplicantExperienceId
        /// <summary>
        /// ApplicantExperienceId<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<Guid?> ApplicantExperienceIdProperty;

        /// <summary>
        /// Marked as the key with ap_AutoGenerateNewGuid set, and the only property also flagged
        /// AB_DoNotCopy.
        /// </summary>
        [AB_Key(ap_AutoGenerateNewGuid = true)] // Attribute
        [AB_DoNotCopy] // Attribute
        [Display(Name = "APPLICANTEXPERIENCEID", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display

        [DataMember] // Attribute
        public Guid? ApplicantExperienceId
            {
            // Every accessor in the class follows this pattern: the value lives in the base class
            // under the metadata key, so there is no backing field to read or initialize directly.
            get { return am_GetPropertyValue(ApplicantExperienceIdProperty); }
            set { am_SetPropertyValue(ApplicantExperienceIdProperty, value); }
            }
        #endregion

        #region ApplicantId
        /// <summary>
        /// ApplicantId<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<Guid?> ApplicantIdProperty;

        /// <summary>
        /// ApplicantId is the only required property, reported with the BasicRequiredFieldError
        /// message key; AB_ReceivedBroadcastDataMember names the same "ApplicantId" member.
        /// </summary>
        [AB_RequiredField("BasicRequiredFieldError")] // Attribute
        [AB_ReceivedBroadcastDataMember("ApplicantId")] // Attribute
        [Display(Name = "APPLICANTID", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display

        [DataMember] // Attribute
        public Guid? ApplicantId
            {
            get { return am_GetPropertyValue(ApplicantIdProperty); }
            set { am_SetPropertyValue(ApplicantIdProperty, value); }
            }
        #endregion

        #region IsCurrentEmployer
        /// <summary>
        /// IsCurrentEmployer<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<bool?> IsCurrentEmployerProperty;

        /// <summary>
        /// Paired with the false passed when this property's metadata was created.
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.Insert)] // Attribute
        [Display(Name = "ISCURRENTEMPLOYER", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display

        [DataMember] // Attribute
        public bool? IsCurrentEmployer
            {
            get { return am_GetPropertyValue(IsCurrentEmployerProperty); }
            set { am_SetPropertyValue(IsCurrentEmployerProperty, value); }
            }
        #endregion

        #region Company
        /// <summary>
        /// Company<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<string> CompanyProperty;

        /// <summary>
        /// Two limits of 100 characters sit here: the DataAnnotations StringLength and the
        /// framework's AB_Length with the BasicLengthError message key. The numbers must be changed
        /// together or the two checks disagree. Company is also the text appended to the computed
        /// title.
        /// </summary>
        [Display(Name = "COMPANY", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display
        [StringLength(100)] // Attribute - StringLength
        [AB_Length(100, "BasicLengthError")] // Attribute

        [DataMember] // Attribute
        public string Company
            {
            get { return am_GetPropertyValue(CompanyProperty); }
            set { am_SetPropertyValue(CompanyProperty, value); }
            }
        #endregion

        #region Phone
        /// <summary>
        /// Phone<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<string> PhoneProperty;

        /// <summary>
        /// Phone is free text of at most 25 characters; no format check is applied beyond length.
        /// </summary>
        [Display(Name = "PHONE", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display
        [StringLength(25)] // Attribute - StringLength
        [AB_Length(25, "BasicLengthError")] // Attribute

        [DataMember] // Attribute
        public string Phone
            {
            get { return am_GetPropertyValue(PhoneProperty); }
            set { am_SetPropertyValue(PhoneProperty, value); }
            }
        #endregion

        #region Address
        /// <summary>
        /// Address<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<string> AddressProperty;

        /// <summary>
        /// Same paired 100-character limits as Company.
        /// </summary>
        [Display(Name = "ADDRESS", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display
        [StringLength(100)] // Attribute - StringLength
        [AB_Length(100, "BasicLengthError")] // Attribute

        [DataMember] // Attribute
        public string Address
            {
            get { return am_GetPropertyValue(AddressProperty); }
            set { am_SetPropertyValue(AddressProperty, value); }
            }
        #endregion

        #region Supervisor
        /// <summary>
        /// Supervisor<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<string> SupervisorProperty;

        /// <summary>
        /// Supervisor holds up to 100 characters; CanContactSupervisor below is a separate flag,
        /// and nothing here ties the two together.
        /// </summary>
        [Display(Name = "SUPERVISOR", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display
        [StringLength(100)] // Attribute - StringLength
        [AB_Length(100, "BasicLengthError")] // Attribute

        [DataMember] // Attribute
        public string Supervisor
            {
            get { return am_GetPropertyValue(SupervisorProperty); }
            set { am_SetPropertyValue(SupervisorProperty, value); }
            }
        #endregion

        #region JobTitle
        /// <summary>
        /// JobTitle<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<string> JobTitleProperty;

        /// <summary>
        /// Same paired 100-character limits.
        /// </summary>
        [Display(Name = "JOBTITLE", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display
        [StringLength(100)] // Attribute - StringLength
        [AB_Length(100, "BasicLengthError")] // Attribute

        [DataMember] // Attribute
        public string JobTitle
            {
            get { return am_GetPropertyValue(JobTitleProperty); }
            set { am_SetPropertyValue(JobTitleProperty, value); }
            }
        #endregion

        #region StartingSalary
        /// <summary>
        /// StartingSalary<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<string> StartingSalaryProperty;

        /// <summary>
        /// Salaries are stored as strings of at most 25 characters, so this class never parses or
        /// compares them as numbers; StartingSalary and EndingSalary are independent values.
        /// </summary>
        [Display(Name = "STARTINGSALARY", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display
        [StringLength(25)] // Attribute - StringLength
        [AB_Length(25, "BasicLengthError")] // Attribute

        [DataMember] // Attribute
        public string StartingSalary
            {
            get { return am_GetPropertyValue(StartingSalaryProperty); }
            set { am_SetPropertyValue(StartingSalaryProperty, value); }
            }
        #endregion

        #region EndingSalary
        /// <summary>
        /// EndingSalary<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<string> EndingSalaryProperty;

        [Display(Name = "ENDINGSALARY", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display
        [StringLength(25)] // Attribute - StringLength
        [AB_Length(25, "BasicLengthError")] // Attribute

        [DataMember] // Attribute
        public string EndingSalary
            {
            get { return am_GetPropertyValue(EndingSalaryProperty); }
            set { am_SetPropertyValue(EndingSalaryProperty, value); }
            }
        #endregion

        #region Responsibilities
        /// <summary>
        /// Responsibilities<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<string> ResponsibilitiesProperty;

        /// <summary>
        /// Responsibilities has no length attribute, only a multi-line text hint for editors, so
        /// neither length check applies to it.
        /// </summary>
        [Display(Name = "RESPONSIBILITIES", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display
        [DataType(DataType.MultilineText)] // Attribute - DataType

        [DataMember] // Attribute
        public string Responsibilities
            {
            get { return am_GetPropertyValue(ResponsibilitiesProperty); }
            set { am_SetPropertyValue(ResponsibilitiesProperty, value); }
            }
        #endregion

        #region StartDate
        /// <summary>
        /// StartDate<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<DateTime?> StartDateProperty;

        /// <summary>
        /// Both dates use the "{0:d}" short date pattern of the current culture, in edit mode as
        /// well as in display. No check in this class requires StartDate to precede EndDate.
        /// </summary>
        [Display(Name = "STARTDATE", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display
        [AB_ApplyDateFormat] // Attribute
        [DataType(DataType.Date)] // Attribute - DataType
        [DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true)] // Attribute - DisplayFormat

        [DataMember] // Attribute
        public DateTime? StartDate
            {
            get { return am_GetPropertyValue(StartDateProperty); }
            set { am_SetPropertyValue(StartDateProperty, value); }
            }
        #endregion

        #region EndDate
        /// <summary>
        /// EndDate<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<DateTime?> EndDateProperty;

        /// <summary>
        /// EndDate may be null; nothing here requires it to follow StartDate or links it to
        /// IsCurrentEmployer.
        /// </summary>
        [Display(Name = "ENDDATE", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display
        [AB_ApplyDateFormat] // Attribute
        [DataType(DataType.Date)] // Attribute - DataType
        [DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true)] // Attribute - DisplayFormat

        [DataMember] // Attribute
        public DateTime? EndDate
            {
            get { return am_GetPropertyValue(EndDateProperty); }
            set { am_SetPropertyValue(EndDateProperty, value); }
            }
        #endregion

        #region ReasonForLeaving
        /// <summary>
        /// ReasonForLeaving<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<string> ReasonForLeavingProperty;

        /// <summary>
        /// Like Responsibilities, this is multi-line text with no length limit.
        /// </summary>
        [Display(Name = "REASONFORLEAVING", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display
        [DataType(DataType.MultilineText)] // Attribute - DataType

        [DataMember] // Attribute
        public string ReasonForLeaving
            {
            get { return am_GetPropertyValue(ReasonForLeavingProperty); }
            set { am_SetPropertyValue(ReasonForLeavingProperty, value); }
            }
        #endregion

        #region CanContactSupervisor
        /// <summary>
        /// CanContactSupervisor<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<bool?> CanContactSupervisorProperty;

        /// <summary>
        /// The second of the two flags that have a false third metadata argument and the
        /// insert-mode default marking.
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.Insert)] // Attribute
        [Display(Name = "CANCONTACTSUPERVISOR", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display

        [DataMember] // Attribute
        public bool? CanContactSupervisor
            {
            get { return am_GetPropertyValue(CanContactSupervisorProperty); }
            set { am_SetPropertyValue(CanContactSupervisorProperty, value); }
            }
        #endregion

        #region CreateDateTime
        /// <summary>
        /// CreateDateTime<br />
        /// Public for change tracking to work correctly
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<DateTime?> CreateDateTimeProperty;

        /// <summary>
        /// CreateDateTime and LastChangeDateTime carry no length or required rule; their roles come
        /// only from AB_CreateDate and AB_LastChangeDate.
        /// </summary>
        [AB_CreateDate] // Attribute
        [Display(Name = "CREATEDATETIME", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display

        [DataMember] // Attribute
        public DateTime? CreateDateTime
            {
            get { return am_GetPropertyValue(CreateDateTimeProperty); }
            set { am_SetPropertyValue(CreateDateTimeProperty, value); }
            }
        #endregion

        #region CreateUser
        /// <summary>
        /// CreateUser<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<string> CreateUserProperty;

        /// <summary>
        /// User names are limited to 128 characters by the same paired checks, as are
        /// LastChangeUser and DeletedUser.
        /// </summary>
        [AB_CreateUser] // Attribute
        [Display(Name = "CREATEUSER", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display
        [StringLength(128)] // Attribute - StringLength
        [AB_Length(128, "BasicLengthError")] // Attribute

        [DataMember] // Attribute
        public string CreateUser
            {
            get { return am_GetPropertyValue(CreateUserProperty); }
            set { am_SetPropertyValue(CreateUserProperty, value); }
            }
        #endregion

        #region LastChangeDateTime
        /// <summary>
        /// LastChangeDateTime<br />
        /// Public for change tracking to work correctly
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<DateTime?> LastChangeDateTimeProperty;

        [AB_LastChangeDate] // Attribute
        [Display(Name = "LASTCHANGEDATETIME", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display

        [DataMember] // Attribute
        public DateTime? LastChangeDateTime
            {
            get { return am_GetPropertyValue(LastChangeDateTimeProperty); }
            set { am_SetPropertyValue(LastChangeDateTimeProperty, value); }
            }
        #endregion

        #region LastChangeUser
        /// <summary>
        /// LastChangeUser<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<string> LastChangeUserProperty;

        [AB_LastChangeUser] // Attribute
        [Display(Name = "LASTCHANGEUSER", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display
        [StringLength(128)] // Attribute - StringLength
        [AB_Length(128, "BasicLengthError")] // Attribute

        [DataMember] // Attribute
        public string LastChangeUser
            {
            get { return am_GetPropertyValue(LastChangeUserProperty); }
            set { am_SetPropertyValue(LastChangeUserProperty, value); }
            }
        #endregion

        #region IsDeleted
        /// <summary>
        /// IsDeleted<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<string> IsDeletedProperty;

        /// <summary>
        /// A one-character limit, enforced by both StringLength and AB_Length.
        /// </summary>
        [Display(Name = "ISDELETED", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display
        [StringLength(1)] // Attribute - StringLength
        [AB_Length(1, "BasicLengthError")] // Attribute

        [DataMember] // Attribute
        public string IsDeleted
            {
            get { return am_GetPropertyValue(IsDeletedProperty); }
            set { am_SetPropertyValue(IsDeletedProperty, value); }
            }
        #endregion

        #region DeletedDateTime
        /// <summary>
        /// DeletedDateTime<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<DateTime?> DeletedDateTimeProperty;

        /// <summary>
        /// DeletedDateTime and DeletedUser are separate values from IsDeleted; nothing in this
        /// class sets one when another changes.
        /// </summary>
        [AB_DeletedDate] // Attribute
        [Display(Name = "DELETEDDATETIME", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display

        [DataMember] // Attribute
        public DateTime? DeletedDateTime
            {
            get { return am_GetPropertyValue(DeletedDateTimeProperty); }
            set { am_SetPropertyValue(DeletedDateTimeProperty, value); }
            }
        #endregion

        #region DeletedUser
        /// <summary>
        /// DeletedUser<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<string> DeletedUserProperty;

        [AB_DeletedUser] // Attribute
        [Display(Name = "DELETEDUSER", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display
        [StringLength(128)] // Attribute - StringLength
        [AB_Length(128, "BasicLengthError")] // Attribute

        [DataMember] // Attribute
        public string DeletedUser
            {
            get { return am_GetPropertyValue(DeletedUserProperty); }
            set { am_SetPropertyValue(DeletedUserProperty, value); }
            }
        #endregion

        #region Sequence
        /// <summary>
        /// Sequence<br />
        /// </summary>
        // Metadata
        public static AB_PropertyMetadata<int?> SequenceProperty;

        /// <summary>
        /// Sequence carries only a display name.
        /// </summary>
        [Display(Name = "SEQUENCE", ResourceType = typeof(AcceleratorJobManagementSharedDescriptionResource))] // Attribute - Display

        [DataMember] // Attribute
        public int? Sequence
            {
            get { return am_GetPropertyValue(SequenceProperty); }
            set { am_SetPropertyValue(SequenceProperty, value); }
            }
        #endregion

        #region Data Contract and Related APIs

        #region Title and MessageField
        /// <summary>
        /// Returns a stored title when one is set; otherwise it builds one from the title mode and
        /// Company, rebuilding on every read. Example: in Display mode with Company "Baker Supply",
        /// the result is the TITLEDISPLAY text followed by " - Baker Supply"; with Company blank,
        /// it is the TITLEDISPLAY text alone.
        /// </summary>
        public override string ap_Title
            {
            get
                {
                // The test is IsNullOrEmpty, so assigning an empty string brings back the computed
                // title.
                if (String.IsNullOrEmpty(base.ap_Title))
                    {
                    var titleString = new StringBuilder();
                    // There is no default branch. A mode not listed appends nothing, leaving only
                    // the company part, or an empty string if Company is blank too.
                    switch (base.ap_TitleMode)
                        {
                        // New, Copy and SaveCopy fall through to share the TITLENEW text.
                        case AB_TitleMode.New:
                        case AB_TitleMode.Copy:
                        case AB_TitleMode.SaveCopy:
                            titleString.AppendFormat("{0}", AcceleratorJobManagementSharedMessageResource.TITLENEW);
                            break;

                        case AB_TitleMode.Display:
                            titleString.AppendFormat("{0}", AcceleratorJobManagementSharedMessageResource.TITLEDISPLAY);
                            break;

                        case AB_TitleMode.Open:
                            titleString.AppendFormat("{0}", AcceleratorJobManagementSharedMessageResource.TITLEOPEN);
                            break;

                        case AB_TitleMode.SubBrowser:
                            titleString.AppendFormat("{0}", AcceleratorJobManagementSharedMessageResource.TITLESUBBROWSER);
                            break;

                        // None reuses the TITLEOPEN text, with a trailing space added by its
                        // format string.
                        case AB_TitleMode.None:
                            titleString.AppendFormat("{0} ", AcceleratorJobManagementSharedMessageResource.TITLEOPEN);
                            break;
                        }
                    // Uses IsNullOrWhiteSpace, unlike the outer check, so a Company of only spaces
                    // adds no suffix; otherwise Company is appended as stored, untrimmed.
                    if (!String.IsNullOrWhiteSpace(Company))
                        {
                        titleString.AppendFormat(" - {0}", Company);
                        }

                    // The built string is returned without being saved to the base, so later
                    // changes to Company or the title mode show on the next read.
                    return titleString.ToString();
                    }

                // A non-empty stored title wins over everything computed above.
                return base.ap_Title;
                }

            set
                {
                // Storing a non-empty value here fixes the title; setting null or an empty string
                // returns it to the computed form.
                base.ap_Title = value;
                }
            }

        /// <summary>
        /// Falls back to the title wrapped in double quotes. The title is read through the
        /// overridden ap_Title, so the computed title is used when nothing was stored. Example:
        /// Open mode with Company "Baker Supply" gives the TITLEOPEN text and " - Baker Supply",
        /// all inside quotes.
        /// </summary>
        public override string ap_MessageField
            {
            get
                {
                if (String.IsNullOrEmpty(base.ap_MessageField))
                    {
                    return "\"" + ap_Title + "\"";
                    }

                return base.ap_MessageField;
                }
            set
                {
                // As with the title, a null or empty value here makes the getter use the quoted
                // title again.
                base.ap_MessageField = value;
                }
            }

        /// <summary>
        /// Without a stored value, every record returns the same fixed literal, which ends in " - "
        /// and includes nothing from the record itself, so records differ here only when a caller
        /// assigns a value.
        /// </summary>
        public override string ap_UniqueName
            {
            get
                {
                if (String.IsNullOrEmpty(base.ap_UniqueName))
                    {
                    return "JA_ Applicant Experience - ";
                    }

                return base.ap_UniqueName;
                }
            set
                {
                base.ap_UniqueName = value;
                }
            }
        #endregion

        #endregion

        #endregion

        } // Class

	} // Namespace
