/*
 * Defines one education entry of an applicant as a serializable record whose values live in the
 * base class's store, read and written through am_GetPropertyValue and am_SetPropertyValue rather
 * than backing fields. Each column has two parts: a public static AB_PropertyMetadata field made
 * by am_CreatePropertyMetaData, and a property whose attributes carry the display name, the
 * required and length rules and the DataMember marking. The static constructor passes the type and
 * its resource classes to am_GetPropertyInfo once, and every instance returns that shared result
 * from ap_EntityInfo. ap_Title, ap_MessageField and ap_UniqueName build fallback text when the
 * base holds nothing.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.AcceleratorJobManagementShared.Properties;
using System;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataEntity
{
    /// <summary>
    /// DataContract serialization includes only members marked DataMember, so the instance
    /// properties below are sent while the static metadata fields never are, since static fields
    /// are not serialized.
    /// </summary>
    [DataContract]
    public class JA_ApplicantEducationEntity : AB_BusinessObjectEntityBase
    {

        #region Inner class for integrity constraints

        /// <summary>
        /// Assigned once through the out parameter in RG_DoStaticInit and then shared by every
        /// instance, because it is static and has no setter here.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;

        /// <summary>
        /// Static field initializers run before a static constructor body, so every *Property
        /// metadata field declared further down already exists when RG_DoStaticInit hands the type
        /// to am_GetPropertyInfo.
        /// </summary>
        static JA_ApplicantEducationEntity()
        {
            RG_DoStaticInit();
        }

        private static void RG_DoStaticInit()
        {
            // Passes the entity type followed by two message resource types and two description
            // resource types; the shared _EntityInfo is the out result of this single call.
            am_GetPropertyInfo(typeof(JA_ApplicantEducationEntity), typeof(MessageResource), typeof(AcceleratorJobManagementShared.Properties.MessageResource), typeof(Properties.DescriptionResource), typeof(AcceleratorJobManagementShared.Properties.DescriptionResource), out _EntityInfo);
        }

        #endregion

        #region Local variables and corresponding properties
        /// <summary>
        /// Returns the one static AB_EntityInfo, so all instances report the same entity info and
        /// nothing here differs per object.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            get
            {
                return _EntityInfo;
            }
        }

        #region ApplicantEducationId - Applicant Education Id
        /// <summary>
        /// The literal "ApplicantEducationId" matches the property name only as text, with no
        /// nameof link, so renaming the property leaves this string as it was. The default is null,
        /// so a new entity has no key until one is assigned.
        /// </summary>
        public static AB_PropertyMetadata<Guid?> ApplicantEducationIdProperty = 
            am_CreatePropertyMetaData<Guid?>("ApplicantEducationId", DescriptionResource.APPLICANTEDUCATIONID
                                        ,default(Guid?)
                                        );

        /// <summary>
        /// Only the key carries AB_Key with ap_AutoGenerateNewGuid set, together with AB_DoNotCopy;
        /// unlike ApplicantId it has no AB_RequiredField.
        /// </summary>
        [Display(Name = "APPLICANTEDUCATIONID", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
        [AB_Key(ap_AutoGenerateNewGuid = true)]
        [AB_DoNotCopy]
        [DataMember()]
        public Guid? ApplicantEducationId
        {
            get
            {
                // Each getter and setter in this class passes its own static metadata field;
                // pointing one at another field's metadata would read or write the wrong column.
                return am_GetPropertyValue(ApplicantEducationIdProperty);
            }
            set
            {
                am_SetPropertyValue(ApplicantEducationIdProperty, value);
            }
        }
        #endregion

        #region ApplicantId - Applicant Id
        /// <summary>
        /// Links the entry to its applicant; the default is null, so the required check below fails
        /// until an applicant id is set.
        /// </summary>
        public static AB_PropertyMetadata<Guid?> ApplicantIdProperty = 
            am_CreatePropertyMetaData<Guid?>("ApplicantId", DescriptionResource.APPLICANTID
                                        ,default(Guid?)
                                        );

        /// <summary>
        /// AB_ReceivedBroadcastDataMember names "ApplicantId", and AB_RequiredField uses the
        /// BasicRequiredFieldError key, the same message key used by every required field in this
        /// class.
        /// </summary>
        [Display(Name = "APPLICANTID", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
        [AB_ReceivedBroadcastDataMember("ApplicantId")]
		[AB_RequiredField("BasicRequiredFieldError")]
        [DataMember()]
        public Guid? ApplicantId
        {
            get
            {
                return am_GetPropertyValue(ApplicantIdProperty);
            }
            set
            {
                am_SetPropertyValue(ApplicantIdProperty, value);
            }
        }
        #endregion

        #region EducationType - Education Type
        /// <summary>
        /// String columns default to null rather than to an empty string.
        /// </summary>
        public static AB_PropertyMetadata<string> EducationTypeProperty = 
            am_CreatePropertyMetaData<string>("EducationType", DescriptionResource.EDUCATIONTYPE
                                        ,null
                                        );

        /// <summary>
        /// The 50-character cap is declared twice, once as DataAnnotations StringLength and once as
        /// AB_Length with the BasicLengthError key; the two numbers match, so change both together.
        /// A value of 51 characters exceeds both.
        /// </summary>
        [Display(Name = "EDUCATIONTYPE", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
		[AB_RequiredField("BasicRequiredFieldError")]
        [StringLength(50 )]
		[AB_Length(50, "BasicLengthError")]
        [DataMember()]
        public string EducationType
        {
            get
            {
                return am_GetPropertyValue(EducationTypeProperty);
            }
            set
            {
                am_SetPropertyValue(EducationTypeProperty, value);
            }
        }
        #endregion

        #region Name - Name
        /// <summary>
        /// Name and EducationType are the two values ap_Title appends after its mode prefix.
        /// </summary>
        public static AB_PropertyMetadata<string> NameProperty = 
            am_CreatePropertyMetaData<string>("Name", DescriptionResource.NAME
                                        ,null
                                        );

        /// <summary>
        /// Required, with the same 100-character cap in StringLength and AB_Length.
        /// </summary>
        [Display(Name = "NAME", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
		[AB_RequiredField("BasicRequiredFieldError")]
        [StringLength(100 )]
		[AB_Length(100, "BasicLengthError")]
        [DataMember()]
        public string Name
        {
            get
            {
                return am_GetPropertyValue(NameProperty);
            }
            set
            {
                am_SetPropertyValue(NameProperty, value);
            }
        }
        #endregion

        #region Location - Location
        public static AB_PropertyMetadata<string> LocationProperty = 
            am_CreatePropertyMetaData<string>("Location", DescriptionResource.LOCATION
                                        ,null
                                        );

        /// <summary>
        /// Required like Name and capped at 100 characters in both length attributes.
        /// </summary>
        [Display(Name = "LOCATION", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
		[AB_RequiredField("BasicRequiredFieldError")]
        [StringLength(100 )]
		[AB_Length(100, "BasicLengthError")]
        [DataMember()]
        public string Location
        {
            get
            {
                return am_GetPropertyValue(LocationProperty);
            }
            set
            {
                am_SetPropertyValue(LocationProperty, value);
            }
        }
        #endregion

        #region EducationStart - Education Start
        /// <summary>
        /// EducationStart and EducationEnd are free text, not DateTime, so nothing in this class
        /// parses them or checks that the end comes after the start.
        /// </summary>
        public static AB_PropertyMetadata<string> EducationStartProperty = 
            am_CreatePropertyMetaData<string>("EducationStart", DescriptionResource.EDUCATIONSTART
                                        ,null
                                        );

        /// <summary>
        /// Optional, at most 25 characters, the same limit as EducationEnd, Grade and GradingScale.
        /// </summary>
        [Display(Name = "EDUCATIONSTART", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
        [StringLength(25 )]
		[AB_Length(25, "BasicLengthError")]
        [DataMember()]
        public string EducationStart
        {
            get
            {
                return am_GetPropertyValue(EducationStartProperty);
            }
            set
            {
                am_SetPropertyValue(EducationStartProperty, value);
            }
        }
        #endregion

        #region EducationEnd - Education End
        public static AB_PropertyMetadata<string> EducationEndProperty = 
            am_CreatePropertyMetaData<string>("EducationEnd", DescriptionResource.EDUCATIONEND
                                        ,null
                                        );

        [Display(Name = "EDUCATIONEND", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
        [StringLength(25 )]
		[AB_Length(25, "BasicLengthError")]
        [DataMember()]
        public string EducationEnd
        {
            get
            {
                return am_GetPropertyValue(EducationEndProperty);
            }
            set
            {
                am_SetPropertyValue(EducationEndProperty, value);
            }
        }
        #endregion

        #region Grade - Grade
        public static AB_PropertyMetadata<string> GradeProperty = 
            am_CreatePropertyMetaData<string>("Grade", DescriptionResource.GRADE
                                        ,null
                                        );

        /// <summary>
        /// Grade and GradingScale are separate optional 25-character strings; nothing here relates
        /// one to the other.
        /// </summary>
        [Display(Name = "GRADE", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
        [StringLength(25 )]
		[AB_Length(25, "BasicLengthError")]
        [DataMember()]
        public string Grade
        {
            get
            {
                return am_GetPropertyValue(GradeProperty);
            }
            set
            {
                am_SetPropertyValue(GradeProperty, value);
            }
        }
        #endregion

        #region GradingScale - Grading Scale
        public static AB_PropertyMetadata<string> GradingScaleProperty = 
            am_CreatePropertyMetaData<string>("GradingScale", DescriptionResource.GRADINGSCALE
                                        ,null
                                        );

        [Display(Name = "GRADINGSCALE", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
        [StringLength(25 )]
		[AB_Length(25, "BasicLengthError")]
        [DataMember()]
        public string GradingScale
        {
            get
            {
                return am_GetPropertyValue(GradingScaleProperty);
            }
            set
            {
                am_SetPropertyValue(GradingScaleProperty, value);
            }
        }
        #endregion

        #region CourseOfStudy - Course of Study
        public static AB_PropertyMetadata<string> CourseOfStudyProperty = 
            am_CreatePropertyMetaData<string>("CourseOfStudy", DescriptionResource.COURSEOFSTUDY
                                        ,null
                                        );

        /// <summary>
        /// Optional, at most 50 characters in both length attributes.
        /// </summary>
        [Display(Name = "COURSEOFSTUDY", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
        [StringLength(50 )]
		[AB_Length(50, "BasicLengthError")]
        [DataMember()]
        public string CourseOfStudy
        {
            get
            {
                return am_GetPropertyValue(CourseOfStudyProperty);
            }
            set
            {
                am_SetPropertyValue(CourseOfStudyProperty, value);
            }
        }
        #endregion

        #region YearsCompleted - Number of Years
        /// <summary>
        /// Nullable count that defaults to null, so an unset value stays distinct from zero.
        /// </summary>
        public static AB_PropertyMetadata<int?> YearsCompletedProperty = 
            am_CreatePropertyMetaData<int?>("YearsCompleted", DescriptionResource.YEARSCOMPLETED
                                        ,default(int?)
                                        );

        /// <summary>
        /// Unlike the string columns it has no StringLength; only AB_Length with 10 and the
        /// BasicLengthError key is declared on it.
        /// </summary>
        [Display(Name = "YEARSCOMPLETED", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
		[AB_Length(10, "BasicLengthError")]
        [DataMember()]
        public int? YearsCompleted
        {
            get
            {
                return am_GetPropertyValue(YearsCompletedProperty);
            }
            set
            {
                am_SetPropertyValue(YearsCompletedProperty, value);
            }
        }
        #endregion

        #region Degree - Degree
        public static AB_PropertyMetadata<string> DegreeProperty = 
            am_CreatePropertyMetaData<string>("Degree", DescriptionResource.DEGREE
                                        ,null
                                        );

        /// <summary>
        /// Optional, at most 50 characters in both length attributes.
        /// </summary>
        [Display(Name = "DEGREE", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
        [StringLength(50 )]
		[AB_Length(50, "BasicLengthError")]
        [DataMember()]
        public string Degree
        {
            get
            {
                return am_GetPropertyValue(DegreeProperty);
            }
            set
            {
                am_SetPropertyValue(DegreeProperty, value);
            }
        }
        #endregion

        #region Comments - Comments
        public static AB_PropertyMetadata<string> CommentsProperty = 
            am_CreatePropertyMetaData<string>("Comments", DescriptionResource.COMMENTS
                                        ,null
                                        );

        /// <summary>
        /// No length attribute at all; DataType.MultilineText tells DataAnnotations-aware editors
        /// to offer a multi-line input.
        /// </summary>
        [Display(Name = "COMMENTS", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
		[DataType(DataType.MultilineText)]
        [DataMember()]
        public string Comments
        {
            get
            {
                return am_GetPropertyValue(CommentsProperty);
            }
            set
            {
                am_SetPropertyValue(CommentsProperty, value);
            }
        }
        #endregion

        #region CreateDateTime - Create Date Time
        public static AB_PropertyMetadata<DateTime?> CreateDateTimeProperty = 
            am_CreatePropertyMetaData<DateTime?>("CreateDateTime", DescriptionResource.CREATEDATETIME
                                        ,default(DateTime?)
                                        );

        /// <summary>
        /// The audit columns are only marked with AB_CreateDate, AB_CreateUser, AB_LastChangeDate
        /// and AB_LastChangeUser; nothing in this class assigns them.
        /// </summary>
        [Display(Name = "CREATEDATETIME", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
		[AB_CreateDate]
        [DataMember()]
        public DateTime? CreateDateTime
        {
            get
            {
                return am_GetPropertyValue(CreateDateTimeProperty);
            }
            set
            {
                am_SetPropertyValue(CreateDateTimeProperty, value);
            }
        }
        #endregion

        #region CreateUser - Create User
        public static AB_PropertyMetadata<string> CreateUserProperty = 
            am_CreatePropertyMetaData<string>("CreateUser", DescriptionResource.CREATEUSER
                                        ,null
                                        );

        /// <summary>
        /// User names in the audit columns are capped at 128 characters in both length attributes.
        /// </summary>
        [Display(Name = "CREATEUSER", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
		[AB_CreateUser]
        [StringLength(128 )]
		[AB_Length(128, "BasicLengthError")]
        [DataMember()]
        public string CreateUser
        {
            get
            {
                return am_GetPropertyValue(CreateUserProperty);
            }
            set
            {
                am_SetPropertyValue(CreateUserProperty, value);
            }
        }
        #endregion

        #region LastChangeDateTime - Last Change Date Time
        public static AB_PropertyMetadata<DateTime?> LastChangeDateTimeProperty = 
            am_CreatePropertyMetaData<DateTime?>("LastChangeDateTime", DescriptionResource.LASTCHANGEDATETIME
                                        ,default(DateTime?)
                                        );

        /// <summary>
        /// Marked AB_LastChangeDate and holds no value until it is assigned.
        /// </summary>
        [Display(Name = "LASTCHANGEDATETIME", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
		[AB_LastChangeDate]
        [DataMember()]
        public DateTime? LastChangeDateTime
        {
            get
            {
                return am_GetPropertyValue(LastChangeDateTimeProperty);
            }
            set
            {
                am_SetPropertyValue(LastChangeDateTimeProperty, value);
            }
        }
        #endregion

        #region LastChangeUser - Last Change User
        public static AB_PropertyMetadata<string> LastChangeUserProperty = 
            am_CreatePropertyMetaData<string>("LastChangeUser", DescriptionResource.LASTCHANGEUSER
                                        ,null
                                        );

        /// <summary>
        /// Same 128-character cap as CreateUser and DeletedUser.
        /// </summary>
        [Display(Name = "LASTCHANGEUSER", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
		[AB_LastChangeUser]
        [StringLength(128 )]
		[AB_Length(128, "BasicLengthError")]
        [DataMember()]
        public string LastChangeUser
        {
            get
            {
                return am_GetPropertyValue(LastChangeUserProperty);
            }
            set
            {
                am_SetPropertyValue(LastChangeUserProperty, value);
            }
        }
        #endregion

        #region IsDeleted - Is Deleted
        /// <summary>
        /// The deletion flag is a one-character string, not a bool, and defaults to null; together
        /// with DeletedDateTime and DeletedUser it forms the deletion columns.
        /// </summary>
        public static AB_PropertyMetadata<string> IsDeletedProperty = 
            am_CreatePropertyMetaData<string>("IsDeleted", DescriptionResource.ISDELETED
                                        ,null
                                        );

        /// <summary>
        /// StringLength and AB_Length both allow at most one character, so any longer text fails
        /// validation.
        /// </summary>
        [Display(Name = "ISDELETED", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
        [StringLength(1 )]
		[AB_Length(1, "BasicLengthError")]
        [DataMember()]
        public string IsDeleted
        {
            get
            {
                return am_GetPropertyValue(IsDeletedProperty);
            }
            set
            {
                am_SetPropertyValue(IsDeletedProperty, value);
            }
        }
        #endregion

        #region DeletedDateTime - Deleted Date Time
        public static AB_PropertyMetadata<DateTime?> DeletedDateTimeProperty = 
            am_CreatePropertyMetaData<DateTime?>("DeletedDateTime", DescriptionResource.DELETEDDATETIME
                                        ,default(DateTime?)
                                        );

        /// <summary>
        /// Marked AB_DeletedDate and defaults to null.
        /// </summary>
        [Display(Name = "DELETEDDATETIME", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
		[AB_DeletedDate]
        [DataMember()]
        public DateTime? DeletedDateTime
        {
            get
            {
                return am_GetPropertyValue(DeletedDateTimeProperty);
            }
            set
            {
                am_SetPropertyValue(DeletedDateTimeProperty, value);
            }
        }
        #endregion

        #region DeletedUser - Deleted User
        public static AB_PropertyMetadata<string> DeletedUserProperty = 
            am_CreatePropertyMetaData<string>("DeletedUser", DescriptionResource.DELETEDUSER
                                        ,null
                                        );

        /// <summary>
        /// Marked AB_DeletedUser and capped at 128 characters like the other user columns.
        /// </summary>
        [Display(Name = "DELETEDUSER", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
		[AB_DeletedUser]
        [StringLength(128 )]
		[AB_Length(128, "BasicLengthError")]
        [DataMember()]
        public string DeletedUser
        {
            get
            {
                return am_GetPropertyValue(DeletedUserProperty);
            }
            set
            {
                am_SetPropertyValue(DeletedUserProperty, value);
            }
        }
        #endregion

        #region Sequence - sequence
        /// <summary>
        /// Nullable int that defaults to null; no attribute bounds or orders it here.
        /// </summary>
        public static AB_PropertyMetadata<int?> SequenceProperty = 
            am_CreatePropertyMetaData<int?>("Sequence", DescriptionResource.SEQUENCE
                                        ,default(int?)
                                        );

        [Display(Name = "SEQUENCE", ResourceType = typeof(AcceleratorJobManagementShared.Properties.DescriptionResource))]
        [DataMember()]
        public int? Sequence
        {
            get
            {
                return am_GetPropertyValue(SequenceProperty);
            }
            set
            {
                am_SetPropertyValue(SequenceProperty, value);
            }
        }
        #endregion
        /// <summary>
        /// A title stored in the base wins; only when it is null or empty is a title built from the
        /// mode prefix and the non-blank EducationType and Name.
        /// </summary>
        public override string ap_Title
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    // Example: in Display mode with EducationType "University" and Name "Main
                    // Campus" the result is the TITLEDISPLAY text followed by " - University -
                    // Main Campus".
                    StringBuilder _Title = new StringBuilder();

                    // A mode with no case below adds no prefix, so the built title then starts
                    // directly with " - " when either value is present.
                    switch (ap_TitleMode)
                    {
                        // New, Edit and Copy all fall through to the same TITLENEW prefix.
                        case AB_TitleMode.New:
                        case AB_TitleMode.Edit:
                        case AB_TitleMode.Copy:
                            _Title.AppendFormat("{0}", MessageResource.TITLENEW);
                            break;
                        case AB_TitleMode.Display:
                            _Title.AppendFormat("{0}", MessageResource.TITLEDISPLAY);
                            break;
                        case AB_TitleMode.Open:
                            _Title.AppendFormat("{0}", MessageResource.TITLEOPEN);
                            break;
                        case AB_TitleMode.SuB:
                            _Title.AppendFormat("{0}", MessageResource.TITLESUBBROWSER);
                            break;
                        case AB_TitleMode.None:
                            // None uses the TITLEOPEN text like Open, but its format adds a
                            // trailing space, so two spaces come before a following " - ".
                            _Title.AppendFormat("{0} ", MessageResource.TITLEOPEN);
                            break;
                    }

                    // IsNullOrWhiteSpace skips null, empty and blank-only values, so no separator
                    // is added for them.
                    if(!string.IsNullOrWhiteSpace(EducationType))
                    {
                        _Title.AppendFormat(" - {0}", EducationType);
                    }
                    if(!string.IsNullOrWhiteSpace(Name))
                    {
                        _Title.AppendFormat(" - {0}", Name);
                    }
                     // The built title is not stored, so every read reflects the current
                     // EducationType, Name and mode.
                     return _Title.ToString();
                }
                else
                {
                    return base.ap_Title;
                }
            }
            set
            {
                // A non-empty value overrides the built title from then on; setting null or empty
                // makes the getter build it again.
                base.ap_Title = value;
            }
        }

        public override string ap_MessageField
        {
            get
            {
                // Example: with no stored message field and a title of TitleText, this returns
                // "TitleText" wrapped in double quotes.
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    return "\"" + ap_Title + "\"";
                }
                else
                {
                    return base.ap_MessageField;
                }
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
                // The fallback is a fixed prefix text with no entity values appended.
                if (string.IsNullOrEmpty(base.ap_UniqueName))
                {
                    return "JA_ Applicant Education - ";
                }
                else
                {
                    return base.ap_UniqueName;
                }
            }
            set
            {
                // A non-empty value replaces the fixed fallback text; null or empty brings it
                // back.
                base.ap_UniqueName = value;
            }
        }

        #endregion
    }
}
