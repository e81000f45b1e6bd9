using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Text;

namespace OBMERA.JA.NORSAVAN.JA_EEOLogDataEntity
{
	#region JA_EEOLogEntity Class

	/// <summary>
	/// Entity class generated for JA_EEOLog entities.
	/// </summary>

    [System.Runtime.Serialization.DataContractAttribute()]
	public class JA_EEOLogEntity : AB_BusinessObjectEntityBase
	{
		#region Entity Class Methods

        #region Entity Class Constructor

        /// <summary>
        /// Initializes the static members of the <see cref="JA_EEOLogEntity" />
        /// class.
        /// </summary>
        static JA_EEOLogEntity()
        {
            RG_DoStaticInit();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JA_EEOLogEntity" />
        /// class.
        /// </summary>
        public JA_EEOLogEntity() { }

        #endregion
        #region Abstract Class Implementation, Infrastructure

		/// <summary>
		/// Entity interface information instance.
		/// </summary>
		private static AB_EntityInfo _EntityInfo;

		/// <summary>
		/// Gets the entity interface information instance of the current entity class.
		/// </summary>
		/// <value>
		/// The entity interface information instance for the current entity class.
		/// </value>
		public override AB_EntityInfo ap_EntityInfo
		{
			get
			{
				return _EntityInfo;
			}
		}

		/// <summary>
		/// Static initialization method called by the static constructor.
		/// </summary>
		private static void RG_DoStaticInit()
		{
			AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(JA_EEOLogEntity), typeof(JA.NORSAVAN.JA_EEOLogDataEntity.Properties.MessageResource), typeof(JA.NORSAVAN.AcceleratorJobManagementShared.Properties.MessageResource), typeof(JA.NORSAVAN.JA_EEOLogDataEntity.Properties.DescriptionResource), typeof(JA.NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), out _EntityInfo);
		}

		#endregion
        #region Properties Implementation

		/// <summary>
		/// The meta data for the <see cref="EEOLogId" /> property.
		/// </summary>
		public static AB_PropertyMetadata<Guid?> EEOLogIdProperty = am_CreatePropertyMetaData<Guid?>("EEOLogId", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.EEOLOGID, null);
        /// <summary>
        /// Gets or sets the value of the EEOLogId property. The value of this
		/// property is associated with the database column EEOLogId.
        /// </summary>
		/// <value>The value of the EEOLogId property.</value>
        [System.Runtime.Serialization.DataMember(Name = "EEOLogId")]
        [AB_DoNotCopy()]
        [AB_Key(ap_AutoGenerateNewGuid = true)]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "EEOLOGID")]
		public Guid? EEOLogId
		{
			get
			{
				return this.am_GetPropertyValue<Guid?>(EEOLogIdProperty);
			}
			set
			{
				this.am_SetPropertyValue<Guid?>(EEOLogIdProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="ApplicationId" /> property.
		/// </summary>
		public static AB_PropertyMetadata<Guid?> ApplicationIdProperty = am_CreatePropertyMetaData<Guid?>("ApplicationId", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.APPLICATIONID, null);
        /// <summary>
        /// Gets or sets the value of the ApplicationId property. The value of this
		/// property is associated with the database column ApplicationId.
        /// </summary>
		/// <value>The value of the ApplicationId property.</value>
        [AB_ReceivedBroadcastDataMember("ApplicationId")]
        [System.Runtime.Serialization.DataMember(Name = "ApplicationId")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "APPLICATIONID")]
        [AB_RequiredField("BasicRequiredFieldError")]
		public Guid? ApplicationId
		{
			get
			{
				return this.am_GetPropertyValue<Guid?>(ApplicationIdProperty);
			}
			set
			{
				this.am_SetPropertyValue<Guid?>(ApplicationIdProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="ApplicantId" /> property.
		/// </summary>
		public static AB_PropertyMetadata<Guid?> ApplicantIdProperty = am_CreatePropertyMetaData<Guid?>("ApplicantId", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.APPLICANTID, null);
        /// <summary>
        /// Gets or sets the value of the ApplicantId property. The value of this
		/// property is associated with the database column ApplicantId.
        /// </summary>
		/// <value>The value of the ApplicantId property.</value>
        [System.Runtime.Serialization.DataMember(Name = "ApplicantId")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "APPLICANTID")]
        [AB_RequiredField("BasicRequiredFieldError")]
		public Guid? ApplicantId
		{
			get
			{
				return this.am_GetPropertyValue<Guid?>(ApplicantIdProperty);
			}
			set
			{
				this.am_SetPropertyValue<Guid?>(ApplicantIdProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="JobId" /> property.
		/// </summary>
		public static AB_PropertyMetadata<Guid?> JobIdProperty = am_CreatePropertyMetaData<Guid?>("JobId", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.JOBID, null);
        /// <summary>
        /// Gets or sets the value of the JobId property. The value of this
		/// property is associated with the database column JobId.
        /// </summary>
		/// <value>The value of the JobId property.</value>
        [AB_ReceivedBroadcastDataMember("JobId")]
        [System.Runtime.Serialization.DataMember(Name = "JobId")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "JOBID")]
        [AB_RequiredField("BasicRequiredFieldError")]
		public Guid? JobId
		{
			get
			{
				return this.am_GetPropertyValue<Guid?>(JobIdProperty);
			}
			set
			{
				this.am_SetPropertyValue<Guid?>(JobIdProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="JobTitle" /> property.
		/// </summary>
		public static AB_PropertyMetadata<string> JobTitleProperty = am_CreatePropertyMetaData<string>("JobTitle", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.JOBTITLE, null);
        /// <summary>
        /// Gets or sets the value of the JobTitle property. The value of this
		/// property is associated with the database column JobTitle.
        /// </summary>
		/// <value>The value of the JobTitle property.</value>
        [System.Runtime.Serialization.DataMember(Name = "JobTitle")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "JOBTITLE")]
        [AB_RequiredField("BasicRequiredFieldError")]
		public string JobTitle
		{
			get
			{
				return this.am_GetPropertyValue<string>(JobTitleProperty);
			}
			set
			{
				this.am_SetPropertyValue<string>(JobTitleProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="ReferredToJobBy" /> property.
		/// </summary>
		public static AB_PropertyMetadata<string> ReferredToJobByProperty = am_CreatePropertyMetaData<string>("ReferredToJobBy", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.REFERREDTOJOBBY, null);
        /// <summary>
        /// Gets or sets the value of the ReferredToJobBy property. The value of this
		/// property is associated with the database column ReferredToJobBy.
        /// </summary>
		/// <value>The value of the ReferredToJobBy property.</value>
        [System.Runtime.Serialization.DataMember(Name = "ReferredToJobBy")]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "REFERREDTOJOBBY")]
		public string ReferredToJobBy
		{
			get
			{
				return this.am_GetPropertyValue<string>(ReferredToJobByProperty);
			}
			set
			{
				this.am_SetPropertyValue<string>(ReferredToJobByProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="Gender" /> property.
		/// </summary>
		public static AB_PropertyMetadata<string> GenderProperty = am_CreatePropertyMetaData<string>("Gender", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.GENDER, null);
        /// <summary>
        /// Gets or sets the value of the Gender property. The value of this
		/// property is associated with the database column Gender.
        /// </summary>
		/// <value>The value of the Gender property.</value>
        [System.Runtime.Serialization.DataMember(Name = "Gender")]
        [System.ComponentModel.DataAnnotations.StringLength(6)]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "GENDER")]
        [AB_Length(6, "BasicLengthError")]
		public string Gender
		{
			get
			{
				return this.am_GetPropertyValue<string>(GenderProperty);
			}
			set
			{
				this.am_SetPropertyValue<string>(GenderProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="Race" /> property.
		/// </summary>
		public static AB_PropertyMetadata<string> RaceProperty = am_CreatePropertyMetaData<string>("Race", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.RACE, null);
        /// <summary>
        /// Gets or sets the value of the Race property. The value of this
		/// property is associated with the database column Race.
        /// </summary>
		/// <value>The value of the Race property.</value>
        [System.Runtime.Serialization.DataMember(Name = "Race")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "RACE")]
        [AB_Length(50, "BasicLengthError")]
		public string Race
		{
			get
			{
				return this.am_GetPropertyValue<string>(RaceProperty);
			}
			set
			{
				this.am_SetPropertyValue<string>(RaceProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="IsIndividualWithDisability" /> property.
		/// </summary>
		public static AB_PropertyMetadata<bool?> IsIndividualWithDisabilityProperty = am_CreatePropertyMetaData<bool?>("IsIndividualWithDisability", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.ISINDIVIDUALWITHDISABILITY, false);
        /// <summary>
        /// Gets or sets the value of the IsIndividualWithDisability property. The value of this
		/// property is associated with the database column IsIndividualWithDisability.
        /// </summary>
		/// <value>The value of the IsIndividualWithDisability property.</value>
        [System.Runtime.Serialization.DataMember(Name = "IsIndividualWithDisability")]
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "ISINDIVIDUALWITHDISABILITY")]
		public bool? IsIndividualWithDisability
		{
			get
			{
				return this.am_GetPropertyValue<bool?>(IsIndividualWithDisabilityProperty);
			}
			set
			{
				this.am_SetPropertyValue<bool?>(IsIndividualWithDisabilityProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="IsDisabledVeteran" /> property.
		/// </summary>
		public static AB_PropertyMetadata<bool?> IsDisabledVeteranProperty = am_CreatePropertyMetaData<bool?>("IsDisabledVeteran", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.ISDISABLEDVETERAN, false);
        /// <summary>
        /// Gets or sets the value of the IsDisabledVeteran property. The value of this
		/// property is associated with the database column IsDisabledVeteran.
        /// </summary>
		/// <value>The value of the IsDisabledVeteran property.</value>
        [System.Runtime.Serialization.DataMember(Name = "IsDisabledVeteran")]
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "ISDISABLEDVETERAN")]
		public bool? IsDisabledVeteran
		{
			get
			{
				return this.am_GetPropertyValue<bool?>(IsDisabledVeteranProperty);
			}
			set
			{
				this.am_SetPropertyValue<bool?>(IsDisabledVeteranProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="IsMedalOfHonorRecipient" /> property.
		/// </summary>
		public static AB_PropertyMetadata<bool?> IsMedalOfHonorRecipientProperty = am_CreatePropertyMetaData<bool?>("IsMedalOfHonorRecipient", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.ISMEDALOFHONORRECIPIENT, false);
        /// <summary>
        /// Gets or sets the value of the IsMedalOfHonorRecipient property. The value of this
		/// property is associated with the database column IsMedalOfHonorRecipient.
        /// </summary>
		/// <value>The value of the IsMedalOfHonorRecipient property.</value>
        [System.Runtime.Serialization.DataMember(Name = "IsMedalOfHonorRecipient")]
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "ISMEDALOFHONORRECIPIENT")]
		public bool? IsMedalOfHonorRecipient
		{
			get
			{
				return this.am_GetPropertyValue<bool?>(IsMedalOfHonorRecipientProperty);
			}
			set
			{
				this.am_SetPropertyValue<bool?>(IsMedalOfHonorRecipientProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="IsRecentlySeparatedVeteran" /> property.
		/// </summary>
		public static AB_PropertyMetadata<bool?> IsRecentlySeparatedVeteranProperty = am_CreatePropertyMetaData<bool?>("IsRecentlySeparatedVeteran", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.ISRECENTLYSEPARATEDVETERAN, false);
        /// <summary>
        /// Gets or sets the value of the IsRecentlySeparatedVeteran property. The value of this
		/// property is associated with the database column IsRecentlySeparatedVeteran.
        /// </summary>
		/// <value>The value of the IsRecentlySeparatedVeteran property.</value>
        [System.Runtime.Serialization.DataMember(Name = "IsRecentlySeparatedVeteran")]
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "ISRECENTLYSEPARATEDVETERAN")]
		public bool? IsRecentlySeparatedVeteran
		{
			get
			{
				return this.am_GetPropertyValue<bool?>(IsRecentlySeparatedVeteranProperty);
			}
			set
			{
				this.am_SetPropertyValue<bool?>(IsRecentlySeparatedVeteranProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="IsOtherQualifiedVeteran" /> property.
		/// </summary>
		public static AB_PropertyMetadata<bool?> IsOtherQualifiedVeteranProperty = am_CreatePropertyMetaData<bool?>("IsOtherQualifiedVeteran", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.ISOTHERQUALIFIEDVETERAN, false);
        /// <summary>
        /// Gets or sets the value of the IsOtherQualifiedVeteran property. The value of this
		/// property is associated with the database column IsOtherQualifiedVeteran.
        /// </summary>
		/// <value>The value of the IsOtherQualifiedVeteran property.</value>
        [System.Runtime.Serialization.DataMember(Name = "IsOtherQualifiedVeteran")]
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "ISOTHERQUALIFIEDVETERAN")]
		public bool? IsOtherQualifiedVeteran
		{
			get
			{
				return this.am_GetPropertyValue<bool?>(IsOtherQualifiedVeteranProperty);
			}
			set
			{
				this.am_SetPropertyValue<bool?>(IsOtherQualifiedVeteranProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="CreateDateTime" /> property.
		/// </summary>
		public static AB_PropertyMetadata<DateTime?> CreateDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("CreateDateTime", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.CREATEDATETIME, null);
        /// <summary>
        /// Gets or sets the value of the CreateDateTime property. The value of this
		/// property is associated with the database column CreateDateTime.
        /// </summary>
		/// <value>The value of the CreateDateTime property.</value>
        [AB_CreateDate()]
        [System.Runtime.Serialization.DataMember(Name = "CreateDateTime")]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "CREATEDATETIME")]
		public DateTime? CreateDateTime
		{
			get
			{
				return this.am_GetPropertyValue<DateTime?>(CreateDateTimeProperty);
			}
			set
			{
				this.am_SetPropertyValue<DateTime?>(CreateDateTimeProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="CreateUser" /> property.
		/// </summary>
		public static AB_PropertyMetadata<string> CreateUserProperty = am_CreatePropertyMetaData<string>("CreateUser", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.CREATEUSER, null);
        /// <summary>
        /// Gets or sets the value of the CreateUser property. The value of this
		/// property is associated with the database column CreateUser.
        /// </summary>
		/// <value>The value of the CreateUser property.</value>
        [AB_CreateUser()]
        [System.Runtime.Serialization.DataMember(Name = "CreateUser")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "CREATEUSER")]
        [AB_Length(128, "BasicLengthError")]
		public string CreateUser
		{
			get
			{
				return this.am_GetPropertyValue<string>(CreateUserProperty);
			}
			set
			{
				this.am_SetPropertyValue<string>(CreateUserProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="LastChangeDateTime" /> property.
		/// </summary>
		public static AB_PropertyMetadata<DateTime?> LastChangeDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("LastChangeDateTime", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.LASTCHANGEDATETIME, null);
        /// <summary>
        /// Gets or sets the value of the LastChangeDateTime property. The value of this
		/// property is associated with the database column LastChangeDateTime.
        /// </summary>
		/// <value>The value of the LastChangeDateTime property.</value>
        [AB_LastChangeDate()]
        [System.Runtime.Serialization.DataMember(Name = "LastChangeDateTime")]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "LASTCHANGEDATETIME")]
		public DateTime? LastChangeDateTime
		{
			get
			{
				return this.am_GetPropertyValue<DateTime?>(LastChangeDateTimeProperty);
			}
			set
			{
				this.am_SetPropertyValue<DateTime?>(LastChangeDateTimeProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="LastChangeUser" /> property.
		/// </summary>
		public static AB_PropertyMetadata<string> LastChangeUserProperty = am_CreatePropertyMetaData<string>("LastChangeUser", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
        /// <summary>
        /// Gets or sets the value of the LastChangeUser property. The value of this
		/// property is associated with the database column LastChangeUser.
        /// </summary>
		/// <value>The value of the LastChangeUser property.</value>
        [AB_LastChangeUser()]
        [System.Runtime.Serialization.DataMember(Name = "LastChangeUser")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "LASTCHANGEUSER")]
        [AB_Length(128, "BasicLengthError")]
		public string LastChangeUser
		{
			get
			{
				return this.am_GetPropertyValue<string>(LastChangeUserProperty);
			}
			set
			{
				this.am_SetPropertyValue<string>(LastChangeUserProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="IsDeleted" /> property.
		/// </summary>
		public static AB_PropertyMetadata<string> IsDeletedProperty = am_CreatePropertyMetaData<string>("IsDeleted", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.ISDELETED, null);
        /// <summary>
        /// Gets or sets the value of the IsDeleted property. The value of this
		/// property is associated with the database column IsDeleted.
        /// </summary>
		/// <value>The value of the IsDeleted property.</value>
        [System.Runtime.Serialization.DataMember(Name = "IsDeleted")]
        [System.ComponentModel.DataAnnotations.StringLength(1)]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "ISDELETED")]
        [AB_Length(1, "BasicLengthError")]
		public string IsDeleted
		{
			get
			{
				return this.am_GetPropertyValue<string>(IsDeletedProperty);
			}
			set
			{
				this.am_SetPropertyValue<string>(IsDeletedProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="DeletedDateTime" /> property.
		/// </summary>
		public static AB_PropertyMetadata<DateTime?> DeletedDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("DeletedDateTime", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.DELETEDDATETIME, null);
        /// <summary>
        /// Gets or sets the value of the DeletedDateTime property. The value of this
		/// property is associated with the database column DeletedDateTime.
        /// </summary>
		/// <value>The value of the DeletedDateTime property.</value>
        [AB_DeletedDate()]
        [System.Runtime.Serialization.DataMember(Name = "DeletedDateTime")]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "DELETEDDATETIME")]
		public DateTime? DeletedDateTime
		{
			get
			{
				return this.am_GetPropertyValue<DateTime?>(DeletedDateTimeProperty);
			}
			set
			{
				this.am_SetPropertyValue<DateTime?>(DeletedDateTimeProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="DeletedUser" /> property.
		/// </summary>
		public static AB_PropertyMetadata<string> DeletedUserProperty = am_CreatePropertyMetaData<string>("DeletedUser", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.DELETEDUSER, null);
        /// <summary>
        /// Gets or sets the value of the DeletedUser property. The value of this
		/// property is associated with the database column DeletedUser.
        /// </summary>
		/// <value>The value of the DeletedUser property.</value>
        [AB_DeletedUser()]
        [System.Runtime.Serialization.DataMember(Name = "DeletedUser")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "DELETEDUSER")]
        [AB_Length(128, "BasicLengthError")]
		public string DeletedUser
		{
			get
			{
				return this.am_GetPropertyValue<string>(DeletedUserProperty);
			}
			set
			{
				this.am_SetPropertyValue<string>(DeletedUserProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="FirstName" /> property.
		/// </summary>
		public static AB_PropertyMetadata<string> FirstNameProperty = am_CreatePropertyMetaData<string>("FirstName", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.FIRSTNAME, null);
        /// <summary>
        /// Gets or sets the value of the FirstName property. The value of this
		/// property is associated with the database column FirstName.
        /// </summary>
		/// <value>The value of the FirstName property.</value>
        [System.Runtime.Serialization.DataMember(Name = "FirstName")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "FIRSTNAME")]
        [AB_Length(50, "BasicLengthError")]
		public string FirstName
		{
			get
			{
				return this.am_GetPropertyValue<string>(FirstNameProperty);
			}
			set
			{
				this.am_SetPropertyValue<string>(FirstNameProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="MiddleName" /> property.
		/// </summary>
		public static AB_PropertyMetadata<string> MiddleNameProperty = am_CreatePropertyMetaData<string>("MiddleName", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.MIDDLENAME, null);
        /// <summary>
        /// Gets or sets the value of the MiddleName property. The value of this
		/// property is associated with the database column MiddleName.
        /// </summary>
		/// <value>The value of the MiddleName property.</value>
        [System.Runtime.Serialization.DataMember(Name = "MiddleName")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "MIDDLENAME")]
        [AB_Length(50, "BasicLengthError")]
		public string MiddleName
		{
			get
			{
				return this.am_GetPropertyValue<string>(MiddleNameProperty);
			}
			set
			{
				this.am_SetPropertyValue<string>(MiddleNameProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="LastName" /> property.
		/// </summary>
		public static AB_PropertyMetadata<string> LastNameProperty = am_CreatePropertyMetaData<string>("LastName", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.LASTNAME, null);
        /// <summary>
        /// Gets or sets the value of the LastName property. The value of this
		/// property is associated with the database column LastName.
        /// </summary>
		/// <value>The value of the LastName property.</value>
        [System.Runtime.Serialization.DataMember(Name = "LastName")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "LASTNAME")]
        [AB_Length(50, "BasicLengthError")]
		public string LastName
		{
			get
			{
				return this.am_GetPropertyValue<string>(LastNameProperty);
			}
			set
			{
				this.am_SetPropertyValue<string>(LastNameProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="EmailAddress" /> property.
		/// </summary>
		public static AB_PropertyMetadata<string> EmailAddressProperty = am_CreatePropertyMetaData<string>("EmailAddress", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.EMAILADDRESS, null);
        /// <summary>
        /// Gets or sets the value of the EmailAddress property. The value of this
		/// property is associated with the database column EmailAddress.
        /// </summary>
		/// <value>The value of the EmailAddress property.</value>
        [System.Runtime.Serialization.DataMember(Name = "EmailAddress")]
        [System.ComponentModel.DataAnnotations.StringLength(300)]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "EMAILADDRESS")]
        [AB_Length(300, "BasicLengthError")]
		public string EmailAddress
		{
			get
			{
				return this.am_GetPropertyValue<string>(EmailAddressProperty);
			}
			set
			{
				this.am_SetPropertyValue<string>(EmailAddressProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="JobPostId" /> property.
		/// </summary>
		public static AB_PropertyMetadata<Guid?> JobPostIdProperty = am_CreatePropertyMetaData<Guid?>("JobPostId", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.JOBPOSTID, null);
        /// <summary>
        /// Gets or sets the value of the JobPostId property. The value of this
		/// property is associated with the database column JobPostId.
        /// </summary>
		/// <value>The value of the JobPostId property.</value>
        [System.Runtime.Serialization.DataMember(Name = "JobPostId")]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "JOBPOSTID")]
		public Guid? JobPostId
		{
			get
			{
				return this.am_GetPropertyValue<Guid?>(JobPostIdProperty);
			}
			set
			{
				this.am_SetPropertyValue<Guid?>(JobPostIdProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="InternalPostDateTime" /> property.
		/// </summary>
		public static AB_PropertyMetadata<DateTime?> InternalPostDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("InternalPostDateTime", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.INTERNALPOSTDATETIME, null);
        /// <summary>
        /// Gets or sets the value of the InternalPostDateTime property. The value of this
		/// property is associated with the database column InternalPostDateTime.
        /// </summary>
		/// <value>The value of the InternalPostDateTime property.</value>
        [System.Runtime.Serialization.DataMember(Name = "InternalPostDateTime")]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "INTERNALPOSTDATETIME")]
		public DateTime? InternalPostDateTime
		{
			get
			{
				return this.am_GetPropertyValue<DateTime?>(InternalPostDateTimeProperty);
			}
			set
			{
				this.am_SetPropertyValue<DateTime?>(InternalPostDateTimeProperty, value);
			}
		}

		/// <summary>
		/// The meta data for the <see cref="ExternalPostDateTime" /> property.
		/// </summary>
		public static AB_PropertyMetadata<DateTime?> ExternalPostDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("ExternalPostDateTime", NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource.EXTERNALPOSTDATETIME, null);
        /// <summary>
        /// Gets or sets the value of the ExternalPostDateTime property. The value of this
		/// property is associated with the database column ExternalPostDateTime.
        /// </summary>
		/// <value>The value of the ExternalPostDateTime property.</value>
        [System.Runtime.Serialization.DataMember(Name = "ExternalPostDateTime")]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(NORSAVAN.AcceleratorJobManagementShared.Properties.DescriptionResource), Name = "EXTERNALPOSTDATETIME")]
		public DateTime? ExternalPostDateTime
		{
			get
			{
				return this.am_GetPropertyValue<DateTime?>(ExternalPostDateTimeProperty);
			}
			set
			{
				this.am_SetPropertyValue<DateTime?>(ExternalPostDateTimeProperty, value);
			}
		}


        #endregion
        #region Accessors

        /// <summary>
        /// Gets or sets the title for the entity instance.
        /// </summary>
        /// <value>A specialized title for the entity instance.</value>
        public override string ap_Title
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder sbTitle = new StringBuilder();
                    switch (this.ap_TitleMode)
                    {
                        case AB_TitleMode.CreateNew:
                        case AB_TitleMode.CreateSubDialog:
                        case AB_TitleMode.New:
                            {
                                sbTitle.AppendFormat("{0}", OBMERA.JA.NORSAVAN.AcceleratorJobManagementShared.Properties.MessageResource.TITLENEW);
                                break;
                            }
                        case AB_TitleMode.Display:
                            {
                                sbTitle.AppendFormat("{0}", OBMERA.JA.NORSAVAN.AcceleratorJobManagementShared.Properties.MessageResource.TITLEDISPLAY);
                                break;
                            }
                        case AB_TitleMode.OpenOrCreate:
                            {
                                sbTitle.AppendFormat("{0}", OBMERA.JA.NORSAVAN.AcceleratorJobManagementShared.Properties.MessageResource.TITLEOPEN);
                                break;
                            }
                        case AB_TitleMode.SubBrowser:
                            {
                                sbTitle.AppendFormat("{0}", OBMERA.JA.NORSAVAN.AcceleratorJobManagementShared.Properties.MessageResource.TITLESUBBROWSER);
                                break;
                            }
                        default:
                            {
                                sbTitle.AppendFormat("{0} ", OBMERA.JA.NORSAVAN.AcceleratorJobManagementShared.Properties.MessageResource.TITLEOPEN);
                                break;
                            }
                    }
                    if (!string.IsNullOrWhiteSpace(this.JobTitle))
                    {
                        sbTitle.AppendFormat(" - {0}", this.JobTitle);
                    }
                    return sbTitle.ToString();
                }
                return base.ap_Title;
            }
            set
            {
                base.ap_Title = value;
            }
        }

        /// <summary>
        /// Gets or sets the message field to use when formatting messages, defaults to a title.
        /// </summary>
        /// <value>The message field to use when formatting an exception or success message.</value>
        public override string ap_MessageField
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    return "\"" + this.ap_Title + "\"";
                }
                return base.ap_MessageField;
            }
            set
            {
                base.ap_MessageField = value;
            }
        }

        /// <summary>
        /// Gets or sets the unique logical name for the entity instance (relative to the module).
        /// </summary>
        /// <value>A unique logical name for the entity instance.</value>
        public override string ap_UniqueName
        {
            get
            {  
                if (string.IsNullOrEmpty(base.ap_UniqueName))
                {
                    return "JA_ EEO Log - ";
                }
                else
                {
                    return base.ap_UniqueName;
                }
            }
            set
            {
                base.ap_UniqueName = value;
            }
        }

        #endregion
		#endregion
	}

	#endregion
}
