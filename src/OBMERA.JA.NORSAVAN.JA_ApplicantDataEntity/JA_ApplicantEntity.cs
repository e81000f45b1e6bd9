using System;
using System.Text;

//auto generated class

namespace OBMERA.JA.NORSAVAN.JA_ApplicantDataEntity
{
    using OBMERA.Core.NORSAVAN.Base;
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;
    using OBMERA.JA.NORSAVAN.AcceleratorJobManagementShared.Properties;
    using OBMERA.Core.NORSAVAN.ValidationAttributes;

    /// <summary>
    /// class JA_Applicant
    ///     ClassType = Entity - used to derive Application Business Object (AB_BusinessObjectEntityBase)
    ///     ClassNamespace = OBMERA.JA.NORSAVAN.JA_ApplicantDataEntity
    ///     ClassName = JA_Applicant
    ///     TableName = JA_Applicant
    ///     TableSchema = dbo
    /// </summary>
    [DataContract]
    public class JA_ApplicantEntity : AB_BusinessObjectEntityBase
    {
        #region Static Declarations

        /// <summary>
        /// _EntityInfo is a static AB_EntityInfo object that defines the 
        /// entities properties and provides basic functionalty for the properties. 
        /// This class instance is returned by the readonly ap_EntityInfo property. 
        /// </summary>
        /// <remarks>
        /// When RG_DoStaticInit is called, it uses reflection to find the 
        /// XXXXXXProperty static members of the entity and initializes the 
        /// _EntityInfo with information about the entities properties using the 
        /// am_GetPropertyInfo method.
        /// </remarks>
        private static AB_EntityInfo _EntityInfo;
        /// <summary>
        /// ApplicantId property is a AB_PropertyMetadata<Guid?> object that 
        /// contains data to define the behavior of the ApplicantId 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<Guid?> ApplicantIdProperty;
        /// <summary>
        /// FirstName property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the FirstName 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> FirstNameProperty;
        /// <summary>
        /// MiddleName property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the MiddleName 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> MiddleNameProperty;
        /// <summary>
        /// LastName property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the LastName 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> LastNameProperty;
        /// <summary>
        /// PreferredName property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the PreferredName 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> PreferredNameProperty;
        /// <summary>
        /// NameSuffix property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the NameSuffix 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> NameSuffixProperty;
        /// <summary>
        /// AddressLine1 property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the AddressLine1 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> AddressLine1Property;
        /// <summary>
        /// AddressLine2 property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the AddressLine2 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> AddressLine2Property;
        /// <summary>
        /// City property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the City 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> CityProperty;
        /// <summary>
        /// State property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the State 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> StateProperty;
        /// <summary>
        /// ZipCode property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the ZipCode 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> ZipCodeProperty;
        /// <summary>
        /// Country property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the Country 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> CountryProperty;
        /// <summary>
        /// PhoneNumber property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the PhoneNumber 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> PhoneNumberProperty;
        /// <summary>
        /// BestContactTime property is a AB_PropertyMetadata<TimeSpan?> object that 
        /// contains data to define the behavior of the BestContactTime 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<TimeSpan?> BestContactTimeProperty;
        /// <summary>
        /// EmailAddress property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the EmailAddress 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> EmailAddressProperty;
        /// <summary>
        /// EmploymentType property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the EmploymentType 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> EmploymentTypeProperty;
        /// <summary>
        /// U18HasWorkEligiblty property is a AB_PropertyMetadata<Boolean?> object that 
        /// contains data to define the behavior of the U18HasWorkEligiblty 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<Boolean?> U18HasWorkEligibltyProperty;
        /// <summary>
        /// IsPreviousEmployee property is a AB_PropertyMetadata<Boolean?> object that 
        /// contains data to define the behavior of the IsPreviousEmployee 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<Boolean?> IsPreviousEmployeeProperty;
        /// <summary>
        /// PreviousEmploymentStartDate property is a AB_PropertyMetadata<DateTime?> object that 
        /// contains data to define the behavior of the PreviousEmploymentStartDate 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<DateTime?> PreviousEmploymentStartDateProperty;
        /// <summary>
        /// PreviousEmploymentEndDate property is a AB_PropertyMetadata<DateTime?> object that 
        /// contains data to define the behavior of the PreviousEmploymentEndDate 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<DateTime?> PreviousEmploymentEndDateProperty;
        /// <summary>
        /// HasRelativesEmployedByUs property is a AB_PropertyMetadata<Boolean?> object that 
        /// contains data to define the behavior of the HasRelativesEmployedByUs 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<Boolean?> HasRelativesEmployedByUsProperty;
        /// <summary>
        /// EmployedRelatives property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the EmployedRelatives 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> EmployedRelativesProperty;
        /// <summary>
        /// HasFriendsEmployedByUs property is a AB_PropertyMetadata<Boolean?> object that 
        /// contains data to define the behavior of the HasFriendsEmployedByUs 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<Boolean?> HasFriendsEmployedByUsProperty;
        /// <summary>
        /// EmployedFriends property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the EmployedFriends 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> EmployedFriendsProperty;
        /// <summary>
        /// IsAbleToWorkOvertime property is a AB_PropertyMetadata<Boolean?> object that 
        /// contains data to define the behavior of the IsAbleToWorkOvertime 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<Boolean?> IsAbleToWorkOvertimeProperty;
        /// <summary>
        /// IsAbleToTravel property is a AB_PropertyMetadata<Boolean?> object that 
        /// contains data to define the behavior of the IsAbleToTravel 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<Boolean?> IsAbleToTravelProperty;
        /// <summary>
        /// UnableToTravelReason property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the UnableToTravelReason 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> UnableToTravelReasonProperty;
        /// <summary>
        /// IsUSCitizen property is a AB_PropertyMetadata<Boolean?> object that 
        /// contains data to define the behavior of the IsUSCitizen 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<Boolean?> IsUSCitizenProperty;
        /// <summary>
        /// IsAuthorizedToWorkInUS property is a AB_PropertyMetadata<Boolean?> object that 
        /// contains data to define the behavior of the IsAuthorizedToWorkInUS 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<Boolean?> IsAuthorizedToWorkInUSProperty;
        /// <summary>
        /// HasDriversLicense property is a AB_PropertyMetadata<Boolean?> object that 
        /// contains data to define the behavior of the HasDriversLicense 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<Boolean?> HasDriversLicenseProperty;
        /// <summary>
        /// HasCDLLicense property is a AB_PropertyMetadata<Boolean?> object that 
        /// contains data to define the behavior of the HasCDLLicense 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<Boolean?> HasCDLLicenseProperty;
        /// <summary>
        /// IsCurrentlyEmployed property is a AB_PropertyMetadata<Boolean?> object that 
        /// contains data to define the behavior of the IsCurrentlyEmployed 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<Boolean?> IsCurrentlyEmployedProperty;
        /// <summary>
        /// IsCurrentlyLayedOff property is a AB_PropertyMetadata<Boolean?> object that 
        /// contains data to define the behavior of the IsCurrentlyLayedOff 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<Boolean?> IsCurrentlyLayedOffProperty;
        /// <summary>
        /// IsConvictedFelon property is a AB_PropertyMetadata<Boolean?> object that 
        /// contains data to define the behavior of the IsConvictedFelon 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<Boolean?> IsConvictedFelonProperty;
        /// <summary>
        /// FelonyConvictionExplanation property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the FelonyConvictionExplanation 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> FelonyConvictionExplanationProperty;
        /// <summary>
        /// IsConvictedOfJobRelatedCrime property is a AB_PropertyMetadata<Boolean?> object that 
        /// contains data to define the behavior of the IsConvictedOfJobRelatedCrime 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<Boolean?> IsConvictedOfJobRelatedCrimeProperty;
        /// <summary>
        /// OtherActivitiesOrOffices property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the OtherActivitiesOrOffices 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> OtherActivitiesOrOfficesProperty;
        /// <summary>
        /// OtherQualifications property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the OtherQualifications 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> OtherQualificationsProperty;
        /// <summary>
        /// SpecializedSkills property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the SpecializedSkills 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> SpecializedSkillsProperty;
        /// <summary>
        /// OtherInformation property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the OtherInformation 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> OtherInformationProperty;
        /// <summary>
        /// Languages property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the Languages 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> LanguagesProperty;
        /// <summary>
        /// MilitaryBranch property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the MilitaryBranch 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> MilitaryBranchProperty;
        /// <summary>
        /// MilitaryStart property is a AB_PropertyMetadata<DateTime?> object that 
        /// contains data to define the behavior of the MilitaryStart 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<DateTime?> MilitaryStartProperty;
        /// <summary>
        /// MilitaryDischarge property is a AB_PropertyMetadata<DateTime?> object that 
        /// contains data to define the behavior of the MilitaryDischarge 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<DateTime?> MilitaryDischargeProperty;
        /// <summary>
        /// MilitaryRankAtDischarge property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the MilitaryRankAtDischarge 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> MilitaryRankAtDischargeProperty;
        /// <summary>
        /// MilitaryDischargeType property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the MilitaryDischargeType 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> MilitaryDischargeTypeProperty;
        /// <summary>
        /// DishonorableDischargeExplanation property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the DishonorableDischargeExplanation 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> DishonorableDischargeExplanationProperty;
        /// <summary>
        /// MilitaryJobRelatedTraining property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the MilitaryJobRelatedTraining 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> MilitaryJobRelatedTrainingProperty;
        /// <summary>
        /// ApplicantPassword property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the ApplicantPassword 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> ApplicantPasswordProperty;
        /// <summary>
        /// ApplicantCreateDateTime property is a AB_PropertyMetadata<DateTime?> object that 
        /// contains data to define the behavior of the ApplicantCreateDateTime 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<DateTime?> ApplicantCreateDateTimeProperty;
        /// <summary>
        /// ApplicantLastChangeDateTIme property is a AB_PropertyMetadata<DateTime?> object that 
        /// contains data to define the behavior of the ApplicantLastChangeDateTIme 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<DateTime?> ApplicantLastChangeDateTImeProperty;
        /// <summary>
        /// CreateDateTime property is a AB_PropertyMetadata<DateTime?> object that 
        /// contains data to define the behavior of the CreateDateTime 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<DateTime?> CreateDateTimeProperty;
        /// <summary>
        /// CreateUser property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the CreateUser 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> CreateUserProperty;
        /// <summary>
        /// LastChangeDateTime property is a AB_PropertyMetadata<DateTime?> object that 
        /// contains data to define the behavior of the LastChangeDateTime 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<DateTime?> LastChangeDateTimeProperty;
        /// <summary>
        /// LastChangeUser property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the LastChangeUser 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> LastChangeUserProperty;
        /// <summary>
        /// IsDeleted property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the IsDeleted 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> IsDeletedProperty;
        /// <summary>
        /// DeletedDateTime property is a AB_PropertyMetadata<DateTime?> object that 
        /// contains data to define the behavior of the DeletedDateTime 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<DateTime?> DeletedDateTimeProperty;
        /// <summary>
        /// DeletedUser property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the DeletedUser 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> DeletedUserProperty;
        /// <summary>
        /// ApplicantString property is a AB_PropertyMetadata<String> object that 
        /// contains data to define the behavior of the ApplicantString 
        /// property.
        /// </summary>
        public static AB_PropertyMetadata<String> ApplicantStringProperty;





        /// <summary>
        /// A reference to the Entity specific information
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            get
            {
                return _EntityInfo;
            }
        }

        /// <summary>
        /// static initializer to initialize xxxx property values and _EntityInfo
        /// the objects _EntityInfo object.
        /// </summary>
        private static void RG_DoStaticInit()
        {
            JA_ApplicantEntity.am_GetPropertyInfo(   typeof(JA_ApplicantEntity),
                                                    typeof(JA_ApplicantDataEntity.Properties.MessageResource),
                                                    typeof(AcceleratorJobManagementShared.Properties.MessageResource),
                                                    typeof(JA_ApplicantDataEntity.Properties.DescriptionResource),
                                                    typeof(AcceleratorJobManagementShared.Properties.DescriptionResource),
                                                    out _EntityInfo);

        }

        /// <summary>
        /// Creates the property metadata of every property and initializes _EntityInfo.
        /// </summary>
        static JA_ApplicantEntity()
        {
            ApplicantIdProperty = am_CreatePropertyMetaData<Guid?>("ApplicantId", DescriptionResource.APPLICANTID, null);
            FirstNameProperty = am_CreatePropertyMetaData<String>("FirstName", DescriptionResource.FIRSTNAME, null);
            MiddleNameProperty = am_CreatePropertyMetaData<String>("MiddleName", DescriptionResource.MIDDLENAME, null);
            LastNameProperty = am_CreatePropertyMetaData<String>("LastName", DescriptionResource.LASTNAME, null);
            PreferredNameProperty = am_CreatePropertyMetaData<String>("PreferredName", DescriptionResource.PREFERREDNAME, null);
            NameSuffixProperty = am_CreatePropertyMetaData<String>("NameSuffix", DescriptionResource.NAMESUFFIX, null);
            AddressLine1Property = am_CreatePropertyMetaData<String>("AddressLine1", DescriptionResource.ADDRESSLINE1, null);
            AddressLine2Property = am_CreatePropertyMetaData<String>("AddressLine2", DescriptionResource.ADDRESSLINE2, null);
            CityProperty = am_CreatePropertyMetaData<String>("City", DescriptionResource.CITY, null);
            StateProperty = am_CreatePropertyMetaData<String>("State", DescriptionResource.STATE, null);
            ZipCodeProperty = am_CreatePropertyMetaData<String>("ZipCode", DescriptionResource.ZIPCODE, null);
            CountryProperty = am_CreatePropertyMetaData<String>("Country", DescriptionResource.COUNTRY, null);
            PhoneNumberProperty = am_CreatePropertyMetaData<String>("PhoneNumber", DescriptionResource.PHONENUMBER, null);
            BestContactTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("BestContactTime", DescriptionResource.BESTCONTACTTIME, null);
            EmailAddressProperty = am_CreatePropertyMetaData<String>("EmailAddress", DescriptionResource.EMAILADDRESS, null);
            EmploymentTypeProperty = am_CreatePropertyMetaData<String>("EmploymentType", DescriptionResource.EMPLOYMENTTYPE, null);
            U18HasWorkEligibltyProperty = am_CreatePropertyMetaData<Boolean?>("U18HasWorkEligiblty", DescriptionResource.U18HASWORKELIGIBLTY, false);
            IsPreviousEmployeeProperty = am_CreatePropertyMetaData<Boolean?>("IsPreviousEmployee", DescriptionResource.ISPREVIOUSEMPLOYEE, false);
            PreviousEmploymentStartDateProperty = am_CreatePropertyMetaData<DateTime?>("PreviousEmploymentStartDate", DescriptionResource.PREVIOUSEMPLOYMENTSTARTDATE, null);
            PreviousEmploymentEndDateProperty = am_CreatePropertyMetaData<DateTime?>("PreviousEmploymentEndDate", DescriptionResource.PREVIOUSEMPLOYMENTENDDATE, null);
            HasRelativesEmployedByUsProperty = am_CreatePropertyMetaData<Boolean?>("HasRelativesEmployedByUs", DescriptionResource.HASRELATIVESEMPLOYEDBYUS, false);
            EmployedRelativesProperty = am_CreatePropertyMetaData<String>("EmployedRelatives", DescriptionResource.EMPLOYEDRELATIVES, null);
            HasFriendsEmployedByUsProperty = am_CreatePropertyMetaData<Boolean?>("HasFriendsEmployedByUs", DescriptionResource.HASFRIENDSEMPLOYEDBYUS, false);
            EmployedFriendsProperty = am_CreatePropertyMetaData<String>("EmployedFriends", DescriptionResource.EMPLOYEDFRIENDS, null);
            IsAbleToWorkOvertimeProperty = am_CreatePropertyMetaData<Boolean?>("IsAbleToWorkOvertime", DescriptionResource.ISABLETOWORKOVERTIME, false);
            IsAbleToTravelProperty = am_CreatePropertyMetaData<Boolean?>("IsAbleToTravel", DescriptionResource.ISABLETOTRAVEL, false);
            UnableToTravelReasonProperty = am_CreatePropertyMetaData<String>("UnableToTravelReason", DescriptionResource.UNABLETOTRAVELREASON, null);
            IsUSCitizenProperty = am_CreatePropertyMetaData<Boolean?>("IsUSCitizen", DescriptionResource.ISUSCITIZEN, false);
            IsAuthorizedToWorkInUSProperty = am_CreatePropertyMetaData<Boolean?>("IsAuthorizedToWorkInUS", DescriptionResource.ISAUTHORIZEDTOWORKINUS, false);
            HasDriversLicenseProperty = am_CreatePropertyMetaData<Boolean?>("HasDriversLicense", DescriptionResource.HASDRIVERSLICENSE, false);
            HasCDLLicenseProperty = am_CreatePropertyMetaData<Boolean?>("HasCDLLicense", DescriptionResource.HASCDLLICENSE, false);
            IsCurrentlyEmployedProperty = am_CreatePropertyMetaData<Boolean?>("IsCurrentlyEmployed", DescriptionResource.ISCURRENTLYEMPLOYED, false);
            IsCurrentlyLayedOffProperty = am_CreatePropertyMetaData<Boolean?>("IsCurrentlyLayedOff", DescriptionResource.ISCURRENTLYLAYEDOFF, false);
            IsConvictedFelonProperty = am_CreatePropertyMetaData<Boolean?>("IsConvictedFelon", DescriptionResource.ISCONVICTEDFELON, false);
            FelonyConvictionExplanationProperty = am_CreatePropertyMetaData<String>("FelonyConvictionExplanation", DescriptionResource.FELONYCONVICTIONEXPLANATION, null);
            IsConvictedOfJobRelatedCrimeProperty = am_CreatePropertyMetaData<Boolean?>("IsConvictedOfJobRelatedCrime", DescriptionResource.ISCONVICTEDOFJOBRELATEDCRIME, false);
            OtherActivitiesOrOfficesProperty = am_CreatePropertyMetaData<String>("OtherActivitiesOrOffices", DescriptionResource.OTHERACTIVITIESOROFFICES, null);
            OtherQualificationsProperty = am_CreatePropertyMetaData<String>("OtherQualifications", DescriptionResource.OTHERQUALIFICATIONS, null);
            SpecializedSkillsProperty = am_CreatePropertyMetaData<String>("SpecializedSkills", DescriptionResource.SPECIALIZEDSKILLS, null);
            OtherInformationProperty = am_CreatePropertyMetaData<String>("OtherInformation", DescriptionResource.OTHERINFORMATION, null);
            LanguagesProperty = am_CreatePropertyMetaData<String>("Languages", DescriptionResource.LANGUAGES, null);
            MilitaryBranchProperty = am_CreatePropertyMetaData<String>("MilitaryBranch", DescriptionResource.MILITARYBRANCH, null);
            MilitaryStartProperty = am_CreatePropertyMetaData<DateTime?>("MilitaryStart", DescriptionResource.MILITARYSTART, null);
            MilitaryDischargeProperty = am_CreatePropertyMetaData<DateTime?>("MilitaryDischarge", DescriptionResource.MILITARYDISCHARGE, null);
            MilitaryRankAtDischargeProperty = am_CreatePropertyMetaData<String>("MilitaryRankAtDischarge", DescriptionResource.MILITARYRANKATDISCHARGE, null);
            MilitaryDischargeTypeProperty = am_CreatePropertyMetaData<String>("MilitaryDischargeType", DescriptionResource.MILITARYDISCHARGETYPE, null);
            DishonorableDischargeExplanationProperty = am_CreatePropertyMetaData<String>("DishonorableDischargeExplanation", DescriptionResource.DISHONORABLEDISCHARGEEXPLANATION, null);
            MilitaryJobRelatedTrainingProperty = am_CreatePropertyMetaData<String>("MilitaryJobRelatedTraining", DescriptionResource.MILITARYJOBRELATEDTRAINING, null);
            ApplicantPasswordProperty = am_CreatePropertyMetaData<String>("ApplicantPassword", DescriptionResource.APPLICANTPASSWORD, null);
            ApplicantCreateDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("ApplicantCreateDateTime", DescriptionResource.APPLICANTCREATEDATETIME, null);
            ApplicantLastChangeDateTImeProperty = am_CreatePropertyMetaData<DateTime?>("ApplicantLastChangeDateTIme", DescriptionResource.APPLICANTLASTCHANGEDATETIME, null);
            CreateDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("CreateDateTime", DescriptionResource.CREATEDATETIME, null);
            CreateUserProperty = am_CreatePropertyMetaData<String>("CreateUser", DescriptionResource.CREATEUSER, null);
            LastChangeDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("LastChangeDateTime", DescriptionResource.LASTCHANGEDATETIME, null);
            LastChangeUserProperty = am_CreatePropertyMetaData<String>("LastChangeUser", DescriptionResource.LASTCHANGEUSER, null);
            IsDeletedProperty = am_CreatePropertyMetaData<String>("IsDeleted", DescriptionResource.ISDELETED, null);
            DeletedDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("DeletedDateTime", DescriptionResource.DELETEDDATETIME, null);
            DeletedUserProperty = am_CreatePropertyMetaData<String>("DeletedUser", DescriptionResource.DELETEDUSER, null);
            ApplicantStringProperty = am_CreatePropertyMetaData<String>("ApplicantString", DescriptionResource.APPLICANT, null);
            RG_DoStaticInit();
        }
        #endregion

        /// <summary>
        ///  ApplicantId property
        /// </summary>
        [AB_Key(ap_AutoGenerateNewGuid = true)]
        [AB_DoNotCopy]
        [Display(Name = "APPLICANTID", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public Guid? ApplicantId
        {
            get
            {
               return am_GetPropertyValue<Guid?>(JA_ApplicantEntity.ApplicantIdProperty);
            }
            set
            {
               am_SetPropertyValue<Guid?>(JA_ApplicantEntity.ApplicantIdProperty, value);
            }
        }
        /// <summary>
        ///  FirstName property
        /// </summary>
        [AB_RequiredField("BasicRequiredFieldError")]
        [Required(ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [Display(Name = "FIRSTNAME", ResourceType = typeof(DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50, "BasicLengthError")]
        [DataMember]
        public string FirstName
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.FirstNameProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.FirstNameProperty, value);
            }
        }
        /// <summary>
        ///  MiddleName property
        /// </summary>
        [Display(Name = "MIDDLENAME", ResourceType = typeof(DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50, "BasicLengthError")]
        [DataMember]
        public string MiddleName
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.MiddleNameProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.MiddleNameProperty, value);
            }
        }
        /// <summary>
        ///  LastName property
        /// </summary>
        [AB_RequiredField("BasicRequiredFieldError")]
        [Required(ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [Display(Name = "LASTNAME", ResourceType = typeof(DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50, "BasicLengthError")]
        [DataMember]
        public string LastName
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.LastNameProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.LastNameProperty, value);
            }
        }
        /// <summary>
        ///  PreferredName property
        /// </summary>
        [Display(Name = "PREFERREDNAME", ResourceType = typeof(DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50, "BasicLengthError")]
        [DataMember]
        public string PreferredName
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.PreferredNameProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.PreferredNameProperty, value);
            }
        }
        /// <summary>
        ///  NameSuffix property
        /// </summary>
        [Display(Name = "NAMESUFFIX", ResourceType = typeof(DescriptionResource))]
        [StringLength(10)]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string NameSuffix
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.NameSuffixProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.NameSuffixProperty, value);
            }
        }
        /// <summary>
        ///  AddressLine1 property
        /// </summary>
        [Display(Name = "ADDRESSLINE1", ResourceType = typeof(DescriptionResource))]
        [StringLength(60)]
        [AB_Length(60, "BasicLengthError")]
        [Required(ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [DataMember]
        public string AddressLine1
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.AddressLine1Property);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.AddressLine1Property, value);
            }
        }
        /// <summary>
        ///  AddressLine2 property
        /// </summary>
        [Display(Name = "ADDRESSLINE2", ResourceType = typeof(DescriptionResource))]
        [StringLength(60)]
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string AddressLine2
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.AddressLine2Property);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.AddressLine2Property, value);
            }
        }
        /// <summary>
        ///  City property
        /// </summary>
        [Display(Name = "CITY", ResourceType = typeof(DescriptionResource))]
        [StringLength(35)]
        [AB_Length(35, "BasicLengthError")]
        [Required(ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [DataMember]
        public string City
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.CityProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.CityProperty, value);
            }
        }
        /// <summary>
        ///  State property
        /// </summary>
        [Display(Name = "STATE", ResourceType = typeof(DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50, "BasicLengthError")]
        [Required(ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [DataMember]
        public string State
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.StateProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.StateProperty, value);
            }
        }
        /// <summary>
        ///  ZipCode property
        /// </summary>
        [Display(Name = "ZIPCODE", ResourceType = typeof(DescriptionResource))]
        [StringLength(15)]
        [AB_Length(15, "BasicLengthError")]
        [Required(ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [DataMember]
        public string ZipCode
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.ZipCodeProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.ZipCodeProperty, value);
            }
        }
        /// <summary>
        ///  Country property
        /// </summary>
        [Display(Name = "COUNTRY", ResourceType = typeof(DescriptionResource))]
        [StringLength(70)]
        [AB_Length(70, "BasicLengthError")]
        [DataMember]
        public string Country
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.CountryProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.CountryProperty, value);
            }
        }
        /// <summary>
        ///  PhoneNumber property
        /// </summary>
        [Display(Name = "PHONENUMBER", ResourceType = typeof(DescriptionResource))]
        [StringLength(25)]
        [AB_Length(25, "BasicLengthError")]
        [Required(ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [DataMember]
        public string PhoneNumber
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.PhoneNumberProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.PhoneNumberProperty, value);
            }
        }
        /// <summary>
        ///  BestContactTime property
        /// </summary>
        [Display(Name = "BESTCONTACTTIME", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public TimeSpan? BestContactTime
        {
            get
            {
               return am_GetPropertyValue<TimeSpan?>(JA_ApplicantEntity.BestContactTimeProperty);
            }
            set
            {
               am_SetPropertyValue<TimeSpan?>(JA_ApplicantEntity.BestContactTimeProperty, value);
            }
        }
        /// <summary>
        ///  EmailAddress property
        /// </summary>
        [Display(Name = "EMAILADDRESS", ResourceType = typeof(DescriptionResource))]
        [StringLength(300)]
        [AB_Length(300, "BasicLengthError")]
        [Required(ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [DataMember]
        public string EmailAddress
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.EmailAddressProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.EmailAddressProperty, value);
            }
        }
        /// <summary>
        ///  EmploymentType property
        /// </summary>
        [Display(Name = "EMPLOYMENTTYPE", ResourceType = typeof(DescriptionResource))]
        [StringLength(25)]
        [AB_Length(25, "BasicLengthError")]
        [Required(ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [DataMember]
        public string EmploymentType
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.EmploymentTypeProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.EmploymentTypeProperty, value);
            }
        }
        /// <summary>
        ///  U18HasWorkEligiblty property
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [Display(Name = "U18HASWORKELIGIBLTY", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public Boolean? U18HasWorkEligiblty
        {
            get
            {
               return am_GetPropertyValue<Boolean?>(JA_ApplicantEntity.U18HasWorkEligibltyProperty);
            }
            set
            {
               am_SetPropertyValue<Boolean?>(JA_ApplicantEntity.U18HasWorkEligibltyProperty, value);
            }
        }
        /// <summary>
        ///  IsPreviousEmployee property
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [Display(Name = "ISPREVIOUSEMPLOYEE", ResourceType = typeof(DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [DataMember]
        public Boolean? IsPreviousEmployee
        {
            get
            {
               return am_GetPropertyValue<Boolean?>(JA_ApplicantEntity.IsPreviousEmployeeProperty);
            }
            set
            {
               am_SetPropertyValue<Boolean?>(JA_ApplicantEntity.IsPreviousEmployeeProperty, value);
            }
        }
        /// <summary>
        ///  PreviousEmploymentStartDate property
        /// </summary>
        [Display(Name = "PREVIOUSEMPLOYMENTSTARTDATE", ResourceType = typeof(DescriptionResource))]
        [AB_ApplyDateFormat]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:M/dd/yyyy}", ApplyFormatInEditMode = true)]
        [AB_RequiredIfAttribute("IsPreviousEmployee", OtherPropertyValue = "[Tt]rue", ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [AB_DateRangeAttribute(MaxDatePropertyName = "MaxPreviousEmploymentStartDate")]
        [DataMember]
        public DateTime? PreviousEmploymentStartDate
        {
            get
            {
               return am_GetPropertyValue<DateTime?>(JA_ApplicantEntity.PreviousEmploymentStartDateProperty);
            }
            set
            {
               am_SetPropertyValue<DateTime?>(JA_ApplicantEntity.PreviousEmploymentStartDateProperty, value);
            }
        }
        public DateTime MaxPreviousEmploymentStartDate
        {
            get
            {
               return DateTime.Now.Date;
            }
        }
        /// <summary>
        ///  PreviousEmploymentEndDate property
        /// </summary>
        [Display(Name = "PREVIOUSEMPLOYMENTENDDATE", ResourceType = typeof(DescriptionResource))]
        [AB_ApplyDateFormat]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:M/dd/yyyy}", ApplyFormatInEditMode = true)]
        [AB_RequiredIfAttribute("IsPreviousEmployee", OtherPropertyValue = "[Tt]rue", ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [AB_DateRangeAttribute(MaxDatePropertyName = "MaxPreviousEmploymentEndDate", MinDatePropertyName = "PreviousEmploymentStartDate")]
        [DataMember]
        public DateTime? PreviousEmploymentEndDate
        {
            get
            {
               return am_GetPropertyValue<DateTime?>(JA_ApplicantEntity.PreviousEmploymentEndDateProperty);
            }
            set
            {
               am_SetPropertyValue<DateTime?>(JA_ApplicantEntity.PreviousEmploymentEndDateProperty, value);
            }
        }
        public DateTime MaxPreviousEmploymentEndDate
        {
            get
            {
               return DateTime.Now.Date;
            }
        }
        /// <summary>
        ///  HasRelativesEmployedByUs property
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [Display(Name = "HASRELATIVESEMPLOYEDBYUS", ResourceType = typeof(DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [DataMember]
        public Boolean? HasRelativesEmployedByUs
        {
            get
            {
               return am_GetPropertyValue<Boolean?>(JA_ApplicantEntity.HasRelativesEmployedByUsProperty);
            }
            set
            {
               am_SetPropertyValue<Boolean?>(JA_ApplicantEntity.HasRelativesEmployedByUsProperty, value);
            }
        }
        /// <summary>
        ///  EmployedRelatives property
        /// </summary>
        [Display(Name = "EMPLOYEDRELATIVES", ResourceType = typeof(DescriptionResource))]
        [AB_RequiredIfAttribute("HasRelativesEmployedByUs", OtherPropertyValue = "[Tt]rue", ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "PROVIDE_NAMES_OF_RELATIVES")]
        [DataMember]
        public string EmployedRelatives
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.EmployedRelativesProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.EmployedRelativesProperty, value);
            }
        }
        /// <summary>
        ///  HasFriendsEmployedByUs property
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [Display(Name = "HASFRIENDSEMPLOYEDBYUS", ResourceType = typeof(DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [DataMember]
        public Boolean? HasFriendsEmployedByUs
        {
            get
            {
               return am_GetPropertyValue<Boolean?>(JA_ApplicantEntity.HasFriendsEmployedByUsProperty);
            }
            set
            {
               am_SetPropertyValue<Boolean?>(JA_ApplicantEntity.HasFriendsEmployedByUsProperty, value);
            }
        }
        /// <summary>
        ///  EmployedFriends property
        /// </summary>
        [Display(Name = "EMPLOYEDFRIENDS", ResourceType = typeof(DescriptionResource))]
        [AB_RequiredIfAttribute("HasFriendsEmployedByUs", OtherPropertyValue = "[Tt]rue", ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "PROVIDE_NAMES_OF_RELATIVES")]
        [DataMember]
        public string EmployedFriends
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.EmployedFriendsProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.EmployedFriendsProperty, value);
            }
        }
        /// <summary>
        ///  IsAbleToWorkOvertime property
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [Display(Name = "ISABLETOWORKOVERTIME", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public Boolean? IsAbleToWorkOvertime
        {
            get
            {
               return am_GetPropertyValue<Boolean?>(JA_ApplicantEntity.IsAbleToWorkOvertimeProperty);
            }
            set
            {
               am_SetPropertyValue<Boolean?>(JA_ApplicantEntity.IsAbleToWorkOvertimeProperty, value);
            }
        }
        /// <summary>
        ///  IsAbleToTravel property
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [Display(Name = "ISABLETOTRAVEL", ResourceType = typeof(DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [DataMember]
        public Boolean? IsAbleToTravel
        {
            get
            {
               return am_GetPropertyValue<Boolean?>(JA_ApplicantEntity.IsAbleToTravelProperty);
            }
            set
            {
               am_SetPropertyValue<Boolean?>(JA_ApplicantEntity.IsAbleToTravelProperty, value);
            }
        }
        /// <summary>
        ///  UnableToTravelReason property
        /// </summary>
        [Display(Name = "UNABLETOTRAVELREASON", ResourceType = typeof(DescriptionResource))]
        [DataType(DataType.MultilineText)]
        [DataMember]
        public string UnableToTravelReason
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.UnableToTravelReasonProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.UnableToTravelReasonProperty, value);
            }
        }
        /// <summary>
        ///  IsUSCitizen property
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [Display(Name = "ISUSCITIZEN", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public Boolean? IsUSCitizen
        {
            get
            {
               return am_GetPropertyValue<Boolean?>(JA_ApplicantEntity.IsUSCitizenProperty);
            }
            set
            {
               am_SetPropertyValue<Boolean?>(JA_ApplicantEntity.IsUSCitizenProperty, value);
            }
        }
        /// <summary>
        ///  IsAuthorizedToWorkInUS property
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [Display(Name = "ISAUTHORIZEDTOWORKINUS", ResourceType = typeof(DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [DataMember]
        public Boolean? IsAuthorizedToWorkInUS
        {
            get
            {
               return am_GetPropertyValue<Boolean?>(JA_ApplicantEntity.IsAuthorizedToWorkInUSProperty);
            }
            set
            {
               am_SetPropertyValue<Boolean?>(JA_ApplicantEntity.IsAuthorizedToWorkInUSProperty, value);
            }
        }
        /// <summary>
        ///  HasDriversLicense property
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [Display(Name = "HASDRIVERSLICENSE", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public Boolean? HasDriversLicense
        {
            get
            {
               return am_GetPropertyValue<Boolean?>(JA_ApplicantEntity.HasDriversLicenseProperty);
            }
            set
            {
               am_SetPropertyValue<Boolean?>(JA_ApplicantEntity.HasDriversLicenseProperty, value);
            }
        }
        /// <summary>
        ///  HasCDLLicense property
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [Display(Name = "HASCDLLICENSE", ResourceType = typeof(DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [DataMember]
        public Boolean? HasCDLLicense
        {
            get
            {
               return am_GetPropertyValue<Boolean?>(JA_ApplicantEntity.HasCDLLicenseProperty);
            }
            set
            {
               am_SetPropertyValue<Boolean?>(JA_ApplicantEntity.HasCDLLicenseProperty, value);
            }
        }
        /// <summary>
        ///  IsCurrentlyEmployed property
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [Display(Name = "ISCURRENTLYEMPLOYED", ResourceType = typeof(DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [DataMember]
        public Boolean? IsCurrentlyEmployed
        {
            get
            {
               return am_GetPropertyValue<Boolean?>(JA_ApplicantEntity.IsCurrentlyEmployedProperty);
            }
            set
            {
               am_SetPropertyValue<Boolean?>(JA_ApplicantEntity.IsCurrentlyEmployedProperty, value);
            }
        }
        /// <summary>
        ///  IsCurrentlyLayedOff property
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [Display(Name = "ISCURRENTLYLAYEDOFF", ResourceType = typeof(DescriptionResource))]
        [Required(ErrorMessageResourceType = typeof(AcceleratorJobManagementShared.Properties.MessageResource), ErrorMessageResourceName = "FIELD_IS_REQUIRED")]
        [DataMember]
        public Boolean? IsCurrentlyLayedOff
        {
            get
            {
               return am_GetPropertyValue<Boolean?>(JA_ApplicantEntity.IsCurrentlyLayedOffProperty);
            }
            set
            {
               am_SetPropertyValue<Boolean?>(JA_ApplicantEntity.IsCurrentlyLayedOffProperty, value);
            }
        }
        /// <summary>
        ///  IsConvictedFelon property
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [Display(Name = "ISCONVICTEDFELON", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public Boolean? IsConvictedFelon
        {
            get
            {
               return am_GetPropertyValue<Boolean?>(JA_ApplicantEntity.IsConvictedFelonProperty);
            }
            set
            {
               am_SetPropertyValue<Boolean?>(JA_ApplicantEntity.IsConvictedFelonProperty, value);
            }
        }
        /// <summary>
        ///  FelonyConvictionExplanation property
        /// </summary>
        [Display(Name = "FELONYCONVICTIONEXPLANATION", ResourceType = typeof(DescriptionResource))]
        [DataType(DataType.MultilineText)]
        [DataMember]
        public string FelonyConvictionExplanation
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.FelonyConvictionExplanationProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.FelonyConvictionExplanationProperty, value);
            }
        }
        /// <summary>
        ///  IsConvictedOfJobRelatedCrime property
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [Display(Name = "ISCONVICTEDOFJOBRELATEDCRIME", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public Boolean? IsConvictedOfJobRelatedCrime
        {
            get
            {
               return am_GetPropertyValue<Boolean?>(JA_ApplicantEntity.IsConvictedOfJobRelatedCrimeProperty);
            }
            set
            {
               am_SetPropertyValue<Boolean?>(JA_ApplicantEntity.IsConvictedOfJobRelatedCrimeProperty, value);
            }
        }
        /// <summary>
        ///  OtherActivitiesOrOffices property
        /// </summary>
        [Display(Name = "OTHERACTIVITIESOROFFICES", ResourceType = typeof(DescriptionResource))]
        [DataType(DataType.MultilineText)]
        [DataMember]
        public string OtherActivitiesOrOffices
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.OtherActivitiesOrOfficesProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.OtherActivitiesOrOfficesProperty, value);
            }
        }
        /// <summary>
        ///  OtherQualifications property
        /// </summary>
        [Display(Name = "OTHERQUALIFICATIONS", ResourceType = typeof(DescriptionResource))]
        [DataType(DataType.MultilineText)]
        [DataMember]
        public string OtherQualifications
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.OtherQualificationsProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.OtherQualificationsProperty, value);
            }
        }
        /// <summary>
        ///  SpecializedSkills property
        /// </summary>
        [Display(Name = "SPECIALIZEDSKILLS", ResourceType = typeof(DescriptionResource))]
        [DataType(DataType.MultilineText)]
        [DataMember]
        public string SpecializedSkills
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.SpecializedSkillsProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.SpecializedSkillsProperty, value);
            }
        }
        /// <summary>
        ///  OtherInformation property
        /// </summary>
        [Display(Name = "OTHERINFORMATION", ResourceType = typeof(DescriptionResource))]
        [DataType(DataType.MultilineText)]
        [DataMember]
        public string OtherInformation
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.OtherInformationProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.OtherInformationProperty, value);
            }
        }
        /// <summary>
        ///  Languages property
        /// </summary>
        [Display(Name = "LANGUAGES", ResourceType = typeof(DescriptionResource))]
        [DataType(DataType.MultilineText)]
        [DataMember]
        public string Languages
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.LanguagesProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.LanguagesProperty, value);
            }
        }
        /// <summary>
        ///  MilitaryBranch property
        /// </summary>
        [Display(Name = "MILITARYBRANCH", ResourceType = typeof(DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50, "BasicLengthError")]
        [DataMember]
        public string MilitaryBranch
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.MilitaryBranchProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.MilitaryBranchProperty, value);
            }
        }
        /// <summary>
        ///  MilitaryStart property
        /// </summary>
        [Display(Name = "MILITARYSTART", ResourceType = typeof(DescriptionResource))]
        [AB_ApplyDateFormat]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true)]
        [DataMember]
        public DateTime? MilitaryStart
        {
            get
            {
               return am_GetPropertyValue<DateTime?>(JA_ApplicantEntity.MilitaryStartProperty);
            }
            set
            {
               am_SetPropertyValue<DateTime?>(JA_ApplicantEntity.MilitaryStartProperty, value);
            }
        }
        /// <summary>
        ///  MilitaryDischarge property
        /// </summary>
        [Display(Name = "MILITARYDISCHARGE", ResourceType = typeof(DescriptionResource))]
        [AB_ApplyDateFormat]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:d}", ApplyFormatInEditMode = true)]
        [DataMember]
        public DateTime? MilitaryDischarge
        {
            get
            {
               return am_GetPropertyValue<DateTime?>(JA_ApplicantEntity.MilitaryDischargeProperty);
            }
            set
            {
               am_SetPropertyValue<DateTime?>(JA_ApplicantEntity.MilitaryDischargeProperty, value);
            }
        }
        /// <summary>
        ///  MilitaryRankAtDischarge property
        /// </summary>
        [Display(Name = "MILITARYRANKATDISCHARGE", ResourceType = typeof(DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50, "BasicLengthError")]
        [DataMember]
        public string MilitaryRankAtDischarge
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.MilitaryRankAtDischargeProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.MilitaryRankAtDischargeProperty, value);
            }
        }
        /// <summary>
        ///  MilitaryDischargeType property
        /// </summary>
        [Display(Name = "MILITARYDISCHARGETYPE", ResourceType = typeof(DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50, "BasicLengthError")]
        [DataMember]
        public string MilitaryDischargeType
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.MilitaryDischargeTypeProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.MilitaryDischargeTypeProperty, value);
            }
        }
        /// <summary>
        ///  DishonorableDischargeExplanation property
        /// </summary>
        [Display(Name = "DISHONORABLEDISCHARGEEXPLANATION", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public string DishonorableDischargeExplanation
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.DishonorableDischargeExplanationProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.DishonorableDischargeExplanationProperty, value);
            }
        }
        /// <summary>
        ///  MilitaryJobRelatedTraining property
        /// </summary>
        [Display(Name = "MILITARYJOBRELATEDTRAINING", ResourceType = typeof(DescriptionResource))]
        [DataType(DataType.MultilineText)]
        [DataMember]
        public string MilitaryJobRelatedTraining
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.MilitaryJobRelatedTrainingProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.MilitaryJobRelatedTrainingProperty, value);
            }
        }
        /// <summary>
        ///  ApplicantPassword property
        /// </summary>
        [Display(Name = "APPLICANTPASSWORD", ResourceType = typeof(DescriptionResource))]
        [StringLength(50)]
        [AB_Length(50, "BasicLengthError")]
        [DataMember]
        public string ApplicantPassword
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.ApplicantPasswordProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.ApplicantPasswordProperty, value);
            }
        }
        /// <summary>
        ///  ApplicantCreateDateTime property
        /// </summary>
        [Display(Name = "APPLICANTCREATEDATETIME", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public DateTime? ApplicantCreateDateTime
        {
            get
            {
               return am_GetPropertyValue<DateTime?>(JA_ApplicantEntity.ApplicantCreateDateTimeProperty);
            }
            set
            {
               am_SetPropertyValue<DateTime?>(JA_ApplicantEntity.ApplicantCreateDateTimeProperty, value);
            }
        }
        /// <summary>
        ///  ApplicantLastChangeDateTIme property
        /// </summary>
        [Display(Name = "APPLICANTLASTCHANGEDATETIME", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public DateTime? ApplicantLastChangeDateTIme
        {
            get
            {
               return am_GetPropertyValue<DateTime?>(JA_ApplicantEntity.ApplicantLastChangeDateTImeProperty);
            }
            set
            {
               am_SetPropertyValue<DateTime?>(JA_ApplicantEntity.ApplicantLastChangeDateTImeProperty, value);
            }
        }
        /// <summary>
        ///  CreateDateTime property
        /// </summary>
        [Display(Name = "CREATEDATETIME", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        [AB_CreateDate]
        public DateTime? CreateDateTime
        {
            get
            {
               return am_GetPropertyValue<DateTime?>(JA_ApplicantEntity.CreateDateTimeProperty);
            }
            set
            {
               am_SetPropertyValue<DateTime?>(JA_ApplicantEntity.CreateDateTimeProperty, value);
            }
        }
        /// <summary>
        ///  CreateUser property
        /// </summary>
        [Display(Name = "CREATEUSER", ResourceType = typeof(DescriptionResource))]
        [StringLength(128)]
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        [AB_CreateUser]
        public string CreateUser
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.CreateUserProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.CreateUserProperty, value);
            }
        }
        /// <summary>
        ///  LastChangeDateTime property
        /// </summary>
        [Display(Name = "LASTCHANGEDATETIME", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        [AB_LastChangeDate]
        public DateTime? LastChangeDateTime
        {
            get
            {
               return am_GetPropertyValue<DateTime?>(JA_ApplicantEntity.LastChangeDateTimeProperty);
            }
            set
            {
               am_SetPropertyValue<DateTime?>(JA_ApplicantEntity.LastChangeDateTimeProperty, value);
            }
        }
        /// <summary>
        ///  LastChangeUser property
        /// </summary>
        [Display(Name = "LASTCHANGEUSER", ResourceType = typeof(DescriptionResource))]
        [StringLength(128)]
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        [AB_LastChangeUser]
        public string LastChangeUser
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.LastChangeUserProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.LastChangeUserProperty, value);
            }
        }
        /// <summary>
        ///  IsDeleted property
        /// </summary>
        [Display(Name = "ISDELETED", ResourceType = typeof(DescriptionResource))]
        [StringLength(1)]
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public string IsDeleted
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.IsDeletedProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.IsDeletedProperty, value);
            }
        }
        /// <summary>
        ///  DeletedDateTime property
        /// </summary>
        [Display(Name = "DELETEDDATETIME", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        [AB_DeletedDate]
        public DateTime? DeletedDateTime
        {
            get
            {
               return am_GetPropertyValue<DateTime?>(JA_ApplicantEntity.DeletedDateTimeProperty);
            }
            set
            {
               am_SetPropertyValue<DateTime?>(JA_ApplicantEntity.DeletedDateTimeProperty, value);
            }
        }
        /// <summary>
        ///  DeletedUser property
        /// </summary>
        [Display(Name = "DELETEDUSER", ResourceType = typeof(DescriptionResource))]
        [StringLength(128)]
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        [AB_DeletedUser]
        public string DeletedUser
        {
            get
            {
               return am_GetPropertyValue<String>(JA_ApplicantEntity.DeletedUserProperty);
            }
            set
            {
               am_SetPropertyValue<String>(JA_ApplicantEntity.DeletedUserProperty, value);
            }
        }
        /// <summary>
        ///  ApplicantString property
        /// </summary>
        [AB_VirtualMember]
        public string ApplicantString
        {
            get
            {
                return string.Format("{0}, {1} - {2}", LastName, FirstName, EmailAddress);
            }
        }


        public override string ap_Title
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder rl_Title = new StringBuilder();
                    switch (this.ap_TitleMode)
                    {
                        case AB_TitleMode.ExpandedSave:
                        case AB_TitleMode.Expanded:
                        case AB_TitleMode.ExpandedDelete: rl_Title.AppendFormat("{0}", MessageResource.TITLENEW); break;
                        case AB_TitleMode.Browse: rl_Title.AppendFormat("{0}", MessageResource.TITLEDISPLAY); break;
                        case AB_TitleMode.Open: rl_Title.AppendFormat("{0}", MessageResource.TITLEOPEN); break;
                        case AB_TitleMode.SubBrowser: rl_Title.AppendFormat("{0}", MessageResource.TITLESUBBROWSER); break;
                        case AB_TitleMode.None: rl_Title.AppendFormat("{0} ", MessageResource.TITLEOPEN); break;
                        default: break;
                    }
                    if (!string.IsNullOrWhiteSpace(FirstName)) rl_Title.AppendFormat(" - {0}", FirstName);
                    if (!string.IsNullOrWhiteSpace(LastName)) rl_Title.AppendFormat(" - {0}", LastName);
                    return rl_Title.ToString();
                }
                else
                    return base.ap_Title;
            }
            set
            {
                base.ap_Title = value;
            }
        }

        public override string ap_MessageField
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_MessageField))
                    return "\"" + ap_Title + "\"";
                else
                    return base.ap_MessageField;
            }
            set
            {
                base.ap_MessageField = value;
            }
        }
        public override string ap_UniqueName
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_UniqueName))
                    return "JA_ Applicant - ";
                else
                    return base.ap_UniqueName;
            }
            set
            {
                base.ap_UniqueName = value;
            }
        }
    }
}
