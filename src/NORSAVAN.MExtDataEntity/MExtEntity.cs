using System;
using System.Text;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using System.ComponentModel.DataAnnotations;


namespace NORSAVAN.MExtDataEntity
{
    [DataContract]
    public class MExtEntity : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Entity Manager for the entity information.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;

        /// <summary>
        /// Reference to the EntityInfo through the EntityManager
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            get { return _EntityInfo; }
        }


        public static AB_PropertyMetadata<Guid?> MultilingualExtIdProperty;

        /// <summary>
        /// ReferenceType
        ///  This is a Not Nullable Field
        ///  Max Field Length = 40
        /// </summary>
        public static AB_PropertyMetadata<String> ReferenceTypeProperty;

        /// <summary>
        /// ReferenceKey
        ///  This is a Not Nullable Field
        ///  Max Field Length = 80
        /// </summary>
        public static AB_PropertyMetadata<String> ReferenceKeyProperty;

        /// <summary>
        /// Culture
        ///  This is a Not Nullable Field
        ///  Max Field Length = 5
        /// </summary>
        public static AB_PropertyMetadata<String> CultureProperty;

        /// <summary>
        /// Name
        ///  This is a Nullable Field
        ///  Max Field Length = 80
        /// </summary>
        public static AB_PropertyMetadata<String> NameProperty;

        /// <summary>
        /// Description
        ///  This is a Nullable Field
        ///  Max Field Length = 255
        /// </summary>
        public static AB_PropertyMetadata<String> DescriptionProperty;

        /// <summary>
        /// CreateDateTime
        ///  This is a Nullable Field
        /// </summary>
        public static AB_PropertyMetadata<DateTime?> CreateDateTimeProperty;

        /// <summary>
        /// CreateUser
        ///  This is a Nullable Field
        ///  Max Field Length = 128
        /// </summary>
        public static AB_PropertyMetadata<String> CreateUserProperty;

        /// <summary>
        /// LastChangeDateTime
        ///  This is a Nullable Field
        /// </summary>
        public static AB_PropertyMetadata<DateTime?> LastChangeDateTimeProperty;

        /// <summary>
        /// LastChangeUser
        ///  This is a Nullable Field
        ///  Max Field Length = 128
        /// </summary>
        public static AB_PropertyMetadata<String> LastChangeUserProperty;

        /// <summary>
        /// IsDeleted
        ///  This is a Nullable Field
        ///  Max Field Length = 1
        /// </summary>
        public static AB_PropertyMetadata<String> IsDeletedProperty;

        /// <summary>
        /// DeletedDateTime
        ///  This is a Nullable Field
        /// </summary>
        public static AB_PropertyMetadata<DateTime?> DeletedDateTimeProperty;

        /// <summary>
        /// DeletedUser
        ///  This is a Nullable Field
        ///  Max Field Length = 128
        /// </summary>
        public static AB_PropertyMetadata<String> DeletedUserProperty;

        static MExtEntity()
        {
            MultilingualExtIdProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Guid?>("MultilingualExtId", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.MULTILINGUALEXTID, null);

            ReferenceTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ReferenceType", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REFERENCETYPE, null);

            ReferenceKeyProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ReferenceKey", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REFERENCEKEY, null);

            CultureProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("Culture", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CULTURE1, null);

            NameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("Name", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.NAME, null);

            DescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("Description", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DESCRIPTION, null);

            CreateDateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>("CreateDateTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATETIME, null);

            CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);

            LastChangeDateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>("LastChangeDateTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATETIME, null);

            LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, null);

            IsDeletedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("IsDeleted", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ISDELETED, null);

            DeletedDateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>("DeletedDateTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDDATETIME, null);

            DeletedUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("DeletedUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDUSER, null);

            RG_DoStaticInit();
        }


        static void RG_DoStaticInit()
        {
            am_GetPropertyInfo(typeof(MExtEntity), typeof(MExtDataEntity.Properties.MessageResource), typeof(AcceleratorShared.Properties.MessageResource), typeof(MExtDataEntity.Properties.DescriptionResource), typeof(AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);
        }
        #region Entity Properties
        [AB_Key(ap_AutoGenerateNewGuid = true)]
        [AB_DoNotCopy]
        [Display(Name = "MULTILINGUALEXTID", ResourceType = typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [DataMember]
        public Guid? MultilingualExtId
        {
            get
            {
            return am_GetPropertyValue(MultilingualExtIdProperty);}
            set { am_SetPropertyValue(MultilingualExtIdProperty, value); }
        }
        /// <summary>
        /// ReferenceType
        ///  This is a Not Nullable Field
        ///  Max Length is 40
        /// </summary>
        [AB_DefaultStringSearchType(AB_StringSearchTypes.StartsWith, " ")]
        [AB_RequiredField("BasicRequiredFieldError")]
        [Display(Name = "REFERENCETYPE", ResourceType = typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [DataMember]
        public String ReferenceType
        {
            get
            {
            return am_GetPropertyValue(ReferenceTypeProperty);}
            set { am_SetPropertyValue(ReferenceTypeProperty, value); }
        }
        /// <summary>
        /// ReferenceKey
        ///  This is a Not Nullable Field
        ///  Max Length is 80
        /// </summary>
        [AB_DefaultStringSearchType(AB_StringSearchTypes.StartsWith, " ")]
        [AB_RequiredField("BasicRequiredFieldError")]
        [Display(Name = "REFERENCEKEY", ResourceType = typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [DataMember]
        public String ReferenceKey
        {
            get
            {
            return am_GetPropertyValue(ReferenceKeyProperty);}
            set { am_SetPropertyValue(ReferenceKeyProperty, value); }
        }
        /// <summary>
        /// Culture
        ///  This is a Not Nullable Field
        ///  Max Length is 5
        /// </summary>
        [AB_RequiredField("BasicRequiredFieldError")]
        [Display(Name = "CULTURE", ResourceType = typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [DataMember]
        public String Culture
        {
            get
            {
            return am_GetPropertyValue(CultureProperty);}
            set { am_SetPropertyValue(CultureProperty, value); }
        }
        /// <summary>
        /// Name
        ///  This is a Nullable Field
        ///  Max Length is 80
        /// </summary>
        [AB_RequiredField("BasicRequiredFieldError")]
        [Display(Name = "NAME", ResourceType = typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [DataMember]
        public String Name
        {
            get
            {
            return am_GetPropertyValue(NameProperty);}
            set { am_SetPropertyValue(NameProperty, value); }
        }
        /// <summary>
        /// Description
        ///  This is a Nullable Field
        ///  Max Length is 255
        /// </summary>
        [Display(Name = "DESCRIPTION", ResourceType = typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [DataMember]
        public String Description
        {
            get
            {
            return am_GetPropertyValue(DescriptionProperty);}
            set { am_SetPropertyValue(DescriptionProperty, value); }
        }
        /// <summary>
        /// CreateDateTime
        ///  This is a Nullable Field
        /// </summary>
        [Display(Name = "CREATEDATETIME", ResourceType = typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [AB_CreateDate]
        [DataMember]
        public DateTime? CreateDateTime
        {
            get
            {
            return am_GetPropertyValue(CreateDateTimeProperty);}
            set { am_SetPropertyValue(CreateDateTimeProperty, value); }
        }
        /// <summary>
        /// CreateUser
        ///  This is a Nullable Field
        ///  Max Length is 128
        /// </summary>
        [Display(Name = "CREATEUSER", ResourceType = typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [StringLength(128)]
        [AB_Length(128, "BasicLengthError")]
        [AB_CreateUser]
        [DataMember]
        public String CreateUser
        {
            get
            {
            return am_GetPropertyValue(CreateUserProperty);}
            set { am_SetPropertyValue(CreateUserProperty, value); }
        }
        /// <summary>
        /// LastChangeDateTime
        ///  This is a Nullable Field
        /// </summary>
        [Display(Name = "LASTCHANGEDATETIME", ResourceType = typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [AB_LastChangeDate]
        [DataMember]
        public DateTime? LastChangeDateTime
        {
            get
            {
            return am_GetPropertyValue(LastChangeDateTimeProperty);}
            set { am_SetPropertyValue(LastChangeDateTimeProperty, value); }
        }
        /// <summary>
        /// LastChangeUser
        ///  This is a Nullable Field
        ///  Max Length is 128
        /// </summary>
        [Display(Name = "LASTCHANGEUSER", ResourceType = typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [StringLength(128)]
        [AB_Length(128, "BasicLengthError")]
        [AB_LastChangeUser]
        [DataMember]
        public String LastChangeUser
        {
            get
            {
            return am_GetPropertyValue(LastChangeUserProperty);}
            set { am_SetPropertyValue(LastChangeUserProperty, value); }
        }
        /// <summary>
        /// IsDeleted
        ///  This is a Nullable Field
        ///  Max Length is 1
        /// </summary>
        [Display(Name = "ISDELETED", ResourceType = typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [StringLength(1)]
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public String IsDeleted
        {
            get
            {
            return am_GetPropertyValue(IsDeletedProperty);}
            set { am_SetPropertyValue(IsDeletedProperty, value); }
        }
        /// <summary>
        /// DeletedDateTime
        ///  This is a Nullable Field
        /// </summary>
        [Display(Name = "DELETEDDATETIME", ResourceType = typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [AB_DeletedDate]
        [DataMember]
        public DateTime? DeletedDateTime
        {
            get
            {
            return am_GetPropertyValue(DeletedDateTimeProperty);}
            set { am_SetPropertyValue(DeletedDateTimeProperty, value); }
        }
        /// <summary>
        /// DeletedUser
        ///  This is a Nullable Field
        ///  Max Length is 128
        /// </summary>
        [Display(Name = "DELETEDUSER", ResourceType = typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [StringLength(128)]
        [AB_Length(128, "BasicLengthError")]
        [AB_DeletedUser]
        [DataMember]
        public String DeletedUser
        {
            get
            {
            return am_GetPropertyValue(DeletedUserProperty);}
            set { am_SetPropertyValue(DeletedUserProperty, value); }
        }
        #endregion
        #region EntityInfo Properties
        /// <summary>
        /// The title displayed at the top of the form
        /// </summary>
        public override string ap_Title
        {
            get
            {
            if (String.IsNullOrEmpty(base.ap_Title))
            {
            StringBuilder sb = new System.Text.StringBuilder();
            switch (ap_TitleMode)
            {
            case AB_TitleMode.New:
            case AB_TitleMode.NewStart:
            case AB_TitleMode.NewMulti:
                sb.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleNew);
                break;
            case AB_TitleMode.Copy:
                sb.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleDisplay);
                sb = sb.Replace(" -", "");
                break;
            case AB_TitleMode.Edit:
                sb.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                sb = sb.Replace(" -", "");
                break;
            case AB_TitleMode.SubBrowser:
                sb.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
                break;
            default:
                sb.AppendFormat("{0} ", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                break;
            }
            if (!string.IsNullOrWhiteSpace(ReferenceType))
            {
                sb.AppendFormat(" - {0}", ReferenceType);
            }
            if (!string.IsNullOrWhiteSpace(ReferenceKey))
            {
                sb.AppendFormat(" - {0}", ReferenceKey);
            }
            if (!string.IsNullOrWhiteSpace(Culture))
            {
                sb.AppendFormat(" - {0}", Culture);
            }
            return sb.ToString();
            }
            return base.ap_Title;
            }
            set { base.ap_Title = value; }
        }
        /// <summary>
        /// The message field for the record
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
            set { base.ap_MessageField = value; }
        }
        /// <summary>
        /// A unique name used in resource files. No spaces allowed, default = Namespace - EntityName
        /// </summary>
        public override string ap_UniqueName
        {
            get
            {
            if (String.IsNullOrEmpty(base.ap_UniqueName))
            {
            return "AC_MultilingualExt - ";
            }
            return base.ap_UniqueName;
            }
            set { base.ap_UniqueName = value; }
        }
        #endregion

    }
}
