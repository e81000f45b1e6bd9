// JA_JobPostLocationEntity: the job post location record (table JA_JobPostLocation). Not in the repo, though its maps,
// DAL, BP, view model and screens use it; written after JA_JobCategoryEntity, with the
// columns of JA_JobPostLocationMaps and the Location/LocationAddress lengths of JA_JobPostEntity.
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using OBMERA.JA.NORSAVAN.AcceleratorJobManagementShared.Properties;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity
{
    [DataContract]
    public class JA_JobPostLocationEntity : AB_BusinessObjectEntityBase
    {
        private static AB_EntityInfo _EntityInfo;
        public static AB_PropertyMetadata<System.Guid?> JobPostLocationIdProperty = am_CreatePropertyMetaData<System.Guid?>("JobPostLocationId", DescriptionResource.JOBPOSTLOCATIONID);
        public static AB_PropertyMetadata<string> LocationProperty = am_CreatePropertyMetaData<string>("Location", DescriptionResource.LOCATION);
        public static AB_PropertyMetadata<string> LocationAddressProperty = am_CreatePropertyMetaData<string>("LocationAddress", DescriptionResource.LOCATIONADDRESS);
        public static AB_PropertyMetadata<DateTime?> CreateDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("CreateDateTime", DescriptionResource.CREATEDATETIME);
        public static AB_PropertyMetadata<string> CreateUserProperty = am_CreatePropertyMetaData<string>("CreateUser", DescriptionResource.CREATEUSER);
        public static AB_PropertyMetadata<DateTime?> LastChangeDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("LastChangeDateTime", DescriptionResource.LASTCHANGEDATETIME);
        public static AB_PropertyMetadata<string> LastChangeUserProperty = am_CreatePropertyMetaData<string>("LastChangeUser", DescriptionResource.LASTCHANGEUSER);
        public static AB_PropertyMetadata<string> IsDeletedProperty = am_CreatePropertyMetaData<string>("IsDeleted", DescriptionResource.ISDELETED);
        public static AB_PropertyMetadata<DateTime?> DeletedDateTimeProperty = am_CreatePropertyMetaData<DateTime?>("DeletedDateTime", DescriptionResource.DELETEDDATETIME);
        public static AB_PropertyMetadata<string> DeletedUserProperty = am_CreatePropertyMetaData<string>("DeletedUser", DescriptionResource.DELETEDUSER);

        public override AB_EntityInfo ap_EntityInfo
        {
            get
            {
                return _EntityInfo;
            }
        }

        static JA_JobPostLocationEntity()
        {
            RG_DoStaticInit();
        }


        private static void RG_DoStaticInit()
        {

            am_GetPropertyInfo(
                typeof(JA_JobPostLocationEntity), 
                typeof(Properties.MessageResource),
                typeof(MessageResource),
                typeof(Properties.DescriptionResource),
                typeof(DescriptionResource),
                out _EntityInfo);
        }
        [AB_Key(ap_AutoGenerateNewGuid = true)]
        [AB_DoNotCopy]
        [Display(Name = "JOBPOSTLOCATIONID", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public System.Guid? JobPostLocationId
        {
            get { return am_GetPropertyValue(JobPostLocationIdProperty); }
            set { am_SetPropertyValue(JobPostLocationIdProperty, value);}
        }
        [AB_RequiredField("BasicRequiredFieldError")]
        [Required]
        [Display(Name = "LOCATION", ResourceType = typeof(DescriptionResource))]
        [StringLength(100)]
        [AB_Length(100, "BasicLengthError")]
        [DataMember]
        public string Location
        {
            get { return am_GetPropertyValue(LocationProperty); }
            set { am_SetPropertyValue(LocationProperty, value);}
        }
        [Display(Name = "LOCATIONADDRESS", ResourceType = typeof(DescriptionResource))]
        [StringLength(300)]
        [AB_Length(300, "BasicLengthError")]
        [DataMember]
        public string LocationAddress
        {
            get { return am_GetPropertyValue(LocationAddressProperty); }
            set { am_SetPropertyValue(LocationAddressProperty, value);}
        }
        [AB_CreateDate]
        [Display(Name = "CREATEDATETIME", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public System.DateTime? CreateDateTime
        {
            get { return am_GetPropertyValue(CreateDateTimeProperty); }
            set { am_SetPropertyValue(CreateDateTimeProperty, value);}
        }
        [AB_CreateUser]
        [Display(Name = "CREATEUSER", ResourceType = typeof(DescriptionResource))]
        [StringLength(128)]
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string CreateUser
        {
            get { return am_GetPropertyValue(CreateUserProperty); }
            set { am_SetPropertyValue(CreateUserProperty, value);}
        }
        [AB_LastChangeDate]
        [Display(Name = "LASTCHANGEDATETIME", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public System.DateTime? LastChangeDateTime
        {
            get { return am_GetPropertyValue(LastChangeDateTimeProperty); }
            set { am_SetPropertyValue(LastChangeDateTimeProperty, value);}
        }
        [AB_LastChangeUser]
        [Display(Name = "LASTCHANGEUSER", ResourceType = typeof(DescriptionResource))]
        [StringLength(128)]
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string LastChangeUser
        {
            get { return am_GetPropertyValue(LastChangeUserProperty); }
            set { am_SetPropertyValue(LastChangeUserProperty, value);}
        }
        [Display(Name = "ISDELETED", ResourceType = typeof(DescriptionResource))]
        [StringLength(1)]
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public string IsDeleted
        {
            get { return am_GetPropertyValue(IsDeletedProperty); }
            set { am_SetPropertyValue(IsDeletedProperty, value);}
        }
        [AB_DeletedDate]
        [Display(Name = "DELETEDDATETIME", ResourceType = typeof(DescriptionResource))]
        [DataMember]
        public System.DateTime? DeletedDateTime
        {
            get { return am_GetPropertyValue(DeletedDateTimeProperty); }
            set { am_SetPropertyValue(DeletedDateTimeProperty, value);}
        }
        [AB_DeletedUser]
        [Display(Name = "DELETEDUSER", ResourceType = typeof(DescriptionResource))]
        [StringLength(128)]
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string DeletedUser
        {
            get { return am_GetPropertyValue(DeletedUserProperty); }
            set { am_SetPropertyValue(DeletedUserProperty, value);}
        }

        public override string ap_Title
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    var titleBuilder = new System.Text.StringBuilder();

                    switch (base.ap_TitleMode)
                    {
                        case AB_TitleMode.ADD:
                        case AB_TitleMode.EDIT:
                        case AB_TitleMode.DELETE:
                            titleBuilder.AppendFormat("{0}", MessageResource.TITLENEW);
                            break;
                        case AB_TitleMode.DISPLAY:
                            titleBuilder.AppendFormat("{0}", MessageResource.TITLEDISPLAY);
                            break;
                        case AB_TitleMode.LIST:
                            titleBuilder.AppendFormat("{0}", MessageResource.TITLEOPEN);
                            break;
                        case AB_TitleMode.SUBBROWSER:
                            titleBuilder.AppendFormat("{0}", MessageResource.TITLESUBBROWSER);
                            break;
                        case AB_TitleMode.NONE:
                            titleBuilder.AppendFormat("{0} ", MessageResource.TITLEOPEN);
                            break;
                    }

                    if(!string.IsNullOrWhiteSpace(Location))
                    {
                        titleBuilder.AppendFormat(" - {0}", Location);
                    }

                    return titleBuilder.ToString();                    
                }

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
                {
                    return "\"" + ap_Title + "\"";
                }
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
                {
                    return "JA_ Job Post Location - ";
                }
                return base.ap_UniqueName;
            }
            set
            {
                base.ap_UniqueName = value;
            }
        }

    }
}
