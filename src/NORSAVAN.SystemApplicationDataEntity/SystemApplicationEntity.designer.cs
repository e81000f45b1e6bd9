using System;
using NORSAVAN.SystemApplicationDataEntity.Properties;
using OBMERA.Core.NORSAVAN.Base;
using System.Runtime.Serialization;
using NORSAVAN.AcceleratorShared.Properties;
using MessageResource = NORSAVAN.SystemApplicationDataEntity.Properties.MessageResource;
using DescriptionResource = NORSAVAN.AcceleratorShared.Properties.DescriptionResource;

namespace NORSAVAN.SystemApplicationDataEntity
{
    [DataContract]
    public class SystemApplicationEntity : AB_BusinessObjectEntityBase
    {
        public static AB_PropertyMetadata<String> MExtCultureProperty;
        public static AB_PropertyMetadata<String> MExtNameProperty;
        public static AB_PropertyMetadata<String> MExtDescriptionProperty;
        public static AB_PropertyMetadata<Nullable<Int32>> SystemNumberProperty;
        public static AB_PropertyMetadata<Nullable<Int32>> ApplicationNumberProperty;
        public static AB_PropertyMetadata<String> ApplicationNameProperty;
        public static AB_PropertyMetadata<String> ApplicationDescriptionProperty;
        public static AB_PropertyMetadata<String> UserProperty;
        public static AB_PropertyMetadata<Nullable<Int32>> SequenceNumberProperty;
        public static AB_PropertyMetadata<Nullable<Boolean>> EnableForUniversalInterfaceProperty;
        public static AB_PropertyMetadata<Nullable<Boolean>> EnableForWindowsProperty;
        public static AB_PropertyMetadata<Nullable<Boolean>> EnableForWebProperty;
        public static AB_PropertyMetadata<Nullable<Int32>> DisplaySequenceProperty;
        public static AB_PropertyMetadata<String> SystemFlagProperty;
        public static AB_PropertyMetadata<Nullable<Int32>> CreateDateProperty;
        public static AB_PropertyMetadata<Nullable<Int32>> CreateTimeProperty;
        public static AB_PropertyMetadata<String> CreateUserProperty;
        public static AB_PropertyMetadata<String> CreateSystemUserProperty;
        public static AB_PropertyMetadata<String> CreateJobProperty;
        public static AB_PropertyMetadata<String> CreateJobNumberProperty;
        public static AB_PropertyMetadata<Nullable<Int32>> LastChangeDateProperty;
        public static AB_PropertyMetadata<Nullable<Int32>> LastChangeTimeProperty;
        public static AB_PropertyMetadata<String> LastChangeUserProperty;
        public static AB_PropertyMetadata<String> LastChangeSystemUserProperty;
        public static AB_PropertyMetadata<String> LastChangeJobProperty;
        public static AB_PropertyMetadata<String> LastChangeJobNumberProperty;
        public static AB_PropertyMetadata<String> ActiveFlagProperty;
        public static AB_PropertyMetadata<Nullable<Int32>> ActiveChangeDateProperty;
        public static AB_PropertyMetadata<Nullable<Int32>> ActiveChangeTimeProperty;
        public static AB_PropertyMetadata<String> ActiveChangeUserProperty;
        public static AB_PropertyMetadata<String> ActiveChangeSystemUserProperty;
        public static AB_PropertyMetadata<String> ActiveChangeJobProperty;
        public static AB_PropertyMetadata<String> ActiveChangeJobNumberProperty;
        public static AB_PropertyMetadata<String> ClosedImageProperty;
        public static AB_PropertyMetadata<String> OpenImageProperty;
        

        static SystemApplicationEntity()
        {
            MExtCultureProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("MExtCulture", "Culture");
            MExtNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("MExtName", DescriptionResource.NAME);
            MExtDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("MExtDescription", DescriptionResource.DESCRIPTION);
            
            SystemNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("SystemNumber", DescriptionResource.SYSTEMNUMBER);
            ApplicationNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("ApplicationNumber", DescriptionResource.APPLICATIONNUMBER);
            ApplicationNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ApplicationName", DescriptionResource.APPLICATIONNAME);
            ApplicationDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ApplicationDescription", DescriptionResource.APPLICATIONDESCRIPTION);
            UserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("User", DescriptionResource.USER);
            SequenceNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("SequenceNumber", DescriptionResource.SEQUENCENUMBER);
            EnableForUniversalInterfaceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Boolean>>("EnableForUniversalInterface", DescriptionResource.ENABLEFORUNIVERSALINTERFACE, true);
            EnableForWindowsProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Boolean>>("EnableForWindows", DescriptionResource.ENABLEFORWINDOWS, true);
            EnableForWebProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Boolean>>("EnableForWeb", DescriptionResource.ENABLEFORWEB, true);
            DisplaySequenceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("DisplaySequence", DescriptionResource.DISPLAYSEQUENCE);
            SystemFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("SystemFlag", DescriptionResource.SYSTEMFLAG);
            CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("CreateDate", DescriptionResource.CREATEDATE);
            CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("CreateTime", DescriptionResource.CREATETIME);
            CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateUser", DescriptionResource.CREATEUSER);
            CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateSystemUser", DescriptionResource.CREATESYSTEMUSER);
            CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateJob", DescriptionResource.CREATEJOB);
            CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateJobNumber", DescriptionResource.CREATEJOBNUMBER);
            LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("LastChangeDate", DescriptionResource.LASTCHANGEDATE);
            LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("LastChangeTime", DescriptionResource.LASTCHANGETIME);
            LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeUser", DescriptionResource.LASTCHANGEUSER);
            LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeSystemUser", DescriptionResource.LASTCHANGESYSTEMUSER);
            LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeJob", DescriptionResource.LASTCHANGEJOB);
            LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeJobNumber", DescriptionResource.LASTCHANGEJOBNUMBER);
            ActiveFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ActiveFlag", DescriptionResource.ACTIVEFLAG);
            ActiveChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("ActiveChangeDate", DescriptionResource.ACTIVECHANGEDATE);
            ActiveChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("ActiveChangeTime", DescriptionResource.ACTIVECHANGETIME);
            ActiveChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ActiveChangeUser", DescriptionResource.ACTIVECHANGEUSER);
            ActiveChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ActiveChangeSystemUser", DescriptionResource.ACTIVECHANGESYSTEMUSER);
            ActiveChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ActiveChangeJob", DescriptionResource.ACTIVECHANGEJOB);
            ActiveChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ActiveChangeJobNumber", DescriptionResource.ACTIVECHANGEJOBNUMBER);
            ClosedImageProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ClosedImage", "ClosedImage");
            OpenImageProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("OpenImage", "OpenImage");
            RG_DoStaticInit();
        }
        /// <summary>
        /// Default constructor for serialization
        /// </summary>
        public SystemApplicationEntity()
            : base()
        {
        }
        /// <summary>
        /// MExt Culture.
        /// </summary>
        [DataMember]
        [AB_Length(128, "BasicLengthError")]
        public string MExtCulture
        {
            get
            {
                return this.am_GetPropertyValue(MExtCultureProperty);
            }
            set
            {
                this.am_SetPropertyValue(MExtCultureProperty, value);
            }
        }

        /// <summary>
        /// MExt Name
        /// </summary>
        [DataMember]
        [AB_Length(128, "BasicLengthError")]
        public string MExtName
        {
            get
            {
                return this.am_GetPropertyValue(MExtNameProperty);
            }
            set
            {
                this.am_SetPropertyValue(MExtNameProperty, value);
            }
        }

        /// <summary>
        /// MExt Description
        /// </summary>
        [DataMember]
        [AB_Length(1024, "BasicLengthError")]
        public string MExtDescription
        {
            get
            {
                return this.am_GetPropertyValue(MExtDescriptionProperty);
            }
            set
            {
                this.am_SetPropertyValue(MExtDescriptionProperty, value);
            }
        }
       

        #region PublicProperties
        private static AB_EntityInfo _EntityInfo;

       

        /// <summary>
        /// Gets the entity info for the current type
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            get
            {
                return _EntityInfo;
            }
        }
        /// <summary>
        /// RG_DoStaticInit.
        /// </summary>
        private static void RG_DoStaticInit()
        {
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(SystemApplicationEntity), typeof(MessageResource), typeof(NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(NORSAVAN.SystemApplicationDataEntity.Properties.DescriptionResource), typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);
        }
        /// <summary>
        /// System Number
        /// </summary>
        [DataMember]
        [AB_Length(8, "BasicLengthError")]
        [AB_Key(ap_IsAutoGenerated = true)]
        
        public Nullable<Int32> SystemNumber
        {
            get
            {
                return this.am_GetPropertyValue(SystemNumberProperty);
            }
            set
            {
                this.am_SetPropertyValue(SystemNumberProperty, value);
            }
        }

        /// <summary>
        /// Application Number
        /// </summary>
        [DataMember]
        [AB_Length(8, "BasicLengthError")]
        [AB_Key(ap_IsAutoGenerated = true)]
        public Nullable<Int32> ApplicationNumber
        {
            get
            {
                return this.am_GetPropertyValue(ApplicationNumberProperty);
            }
            set
            {
                this.am_SetPropertyValue(ApplicationNumberProperty, value);
            }
        }


        /// <summary>
        /// Application Name
        /// </summary>
        [DataMember]
        [AB_Length(60, "BasicLengthError")]
        [AB_RequiredField("BasicRequiredFieldError")]
        public String ApplicationName
        {
            get
            {
                return this.am_GetPropertyValue(ApplicationNameProperty);
            }
            set
            {
                //If the application Description is null or it is equal to ApplicationName then the property is autopopulated with the Application name.
                if (ap_RecordMode == AB_RecordMode.AddNew && (String.IsNullOrEmpty(ApplicationDescription) || ApplicationDescription == ApplicationName))
                {
                    ApplicationDescription = value;
                }
                this.am_SetPropertyValue(ApplicationNameProperty, value);
            }
        }


        /// <summary>
        /// Application Description
        /// </summary>
        [DataMember]
        [AB_Length(60, "BasicLengthError")]
        [AB_RequiredField("BasicRequiredFieldError")]
        public String ApplicationDescription
        {
            get
            {
                return this.am_GetPropertyValue(ApplicationDescriptionProperty);
            }
            set
            {
                this.am_SetPropertyValue(ApplicationDescriptionProperty, value);
            }
        }


        /// <summary>
        /// User
        /// </summary>
        [DataMember]
        [AB_Length(128, "BasicLengthError")]
        public String User
        {
            get
            {
                return this.am_GetPropertyValue(UserProperty);
            }
            set
            {
                this.am_SetPropertyValue(UserProperty, value);
            }
        }


        /// <summary>
        /// Sequence Number
        /// </summary>
        [DataMember]
        [AB_Length(3, "BasicLengthError")]
        [AB_Key(ap_IsAutoGenerated = true)]
        public Nullable<Int32> SequenceNumber
        {
            get
            {
                return this.am_GetPropertyValue(SequenceNumberProperty);
            }
            set
            {
                this.am_SetPropertyValue(SequenceNumberProperty, value);
            }
        }


        /// <summary>
        /// Enable For Universal Interface
        /// </summary>
        [DataMember]
        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(AB_RecordMode.AddNew)]
        public Nullable<Boolean> EnableForUniversalInterface
        {
            get
            {
                return this.am_GetPropertyValue(EnableForUniversalInterfaceProperty);
            }
            set
            {
                this.am_SetPropertyValue(EnableForUniversalInterfaceProperty, value);
            }
        }


        /// <summary>
        /// Enable For Windows
        /// </summary>
        [DataMember]
        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(AB_RecordMode.AddNew)]
        public Nullable<Boolean> EnableForWindows
        {
            get
            {
                return this.am_GetPropertyValue(EnableForWindowsProperty);
            }
            set
            {
                this.am_SetPropertyValue(EnableForWindowsProperty, value);
            }
        }


        /// <summary>
        /// Enable For Web
        /// </summary>
        [DataMember]
        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(AB_RecordMode.AddNew)]
        public Nullable<Boolean> EnableForWeb
        {
            get
            {
                return this.am_GetPropertyValue(EnableForWebProperty);
            }
            set
            {
                this.am_SetPropertyValue(EnableForWebProperty, value);
            }
        }


        /// <summary>
        /// Display Sequence
        /// </summary>
        [DataMember]
        [AB_Length(3, "BasicLengthError")]
        public Nullable<Int32> DisplaySequence
        {
            get
            {
                return this.am_GetPropertyValue(DisplaySequenceProperty);
            }
            set
            {
                this.am_SetPropertyValue(DisplaySequenceProperty, value);
            }
        }


        /// <summary>
        /// System Flag
        /// </summary>
        [DataMember]
        [AB_Length(1, "BasicLengthError")]
        public String SystemFlag
        {
            get
            {
                return this.am_GetPropertyValue(SystemFlagProperty);
            }
            set
            {
                this.am_SetPropertyValue(SystemFlagProperty, value);
            }
        }


        /// <summary>
        /// Create Date
        /// </summary>
        [DataMember]
        [AB_CreateDate]
        [AB_Length(8, "BasicLengthError")]
        public Nullable<Int32> CreateDate
        {
            get
            {
                return this.am_GetPropertyValue(CreateDateProperty);
            }
            set
            {
                this.am_SetPropertyValue(CreateDateProperty, value);
            }
        }


        /// <summary>
        /// Create Time
        /// </summary>
        [DataMember]
        [AB_CreateTime]
        [AB_Length(6, "BasicLengthError")]
        public Nullable<Int32> CreateTime
        {
            get
            {
                return this.am_GetPropertyValue(CreateTimeProperty);
            }
            set
            {
                this.am_SetPropertyValue(CreateTimeProperty, value);
            }
        }


        /// <summary>
        /// Create User
        /// </summary>
        [DataMember]
        [AB_CreateUser]
        [AB_Length(10, "BasicLengthError")]
        public String CreateUser
        {
            get
            {
                return this.am_GetPropertyValue(CreateUserProperty);
            }
            set
            {
                this.am_SetPropertyValue(CreateUserProperty, value);
            }
        }


        /// <summary>
        /// Create System User
        /// </summary>
        [DataMember]
        [AB_Length(10, "BasicLengthError")]
        public String CreateSystemUser
        {
            get
            {
                return this.am_GetPropertyValue(CreateSystemUserProperty);
            }
            set
            {
                this.am_SetPropertyValue(CreateSystemUserProperty, value);
            }
        }

        /// <summary>
        /// Create Job
        /// </summary>
        [DataMember]
        [AB_Length(10, "BasicLengthError")]
        public String CreateJob
        {
            get
            {
                return this.am_GetPropertyValue(CreateJobProperty);
            }
            set
            {
                this.am_SetPropertyValue(CreateJobProperty, value);
            }
        }


        /// <summary>
        /// Create Job Number
        /// </summary>
        [DataMember]
        [AB_Length(6, "BasicLengthError")]
        public String CreateJobNumber
        {
            get
            {
                return this.am_GetPropertyValue(CreateJobNumberProperty);
            }
            set
            {
                this.am_SetPropertyValue(CreateJobNumberProperty, value);
            }
        }


        /// <summary>
        /// Change Date
        /// </summary>
        [DataMember]
        [AB_LastChangeDate]
        [AB_Length(8, "BasicLengthError")]
        public Nullable<Int32> LastChangeDate
        {
            get
            {
                return this.am_GetPropertyValue(LastChangeDateProperty);
            }
            set
            {
                this.am_SetPropertyValue(LastChangeDateProperty, value);
            }
        }


        /// <summary>
        /// Last Change Time
        /// </summary>
        [DataMember]
        [AB_LastChangeTime]
        [AB_Length(6, "BasicLengthError")]
        public Nullable<Int32> LastChangeTime
        {
            get
            {
                return this.am_GetPropertyValue(LastChangeTimeProperty);
            }
            set
            {
                this.am_SetPropertyValue(LastChangeTimeProperty, value);
            }
        }


        /// <summary>
        /// Last Change User
        /// </summary>
        [DataMember]
        [AB_LastChangeUser]
        [AB_Length(10, "BasicLengthError")]
        public String LastChangeUser
        {
            get
            {
                return this.am_GetPropertyValue(LastChangeUserProperty);
            }
            set
            {
                this.am_SetPropertyValue(LastChangeUserProperty, value);
            }
        }


        /// <summary>
        /// Last Change System User
        /// </summary>
        [DataMember]
        [AB_Length(10, "BasicLengthError")]
        public String LastChangeSystemUser
        {
            get
            {
                return this.am_GetPropertyValue(LastChangeSystemUserProperty);
            }
            set
            {
                this.am_SetPropertyValue(LastChangeSystemUserProperty, value);
            }
        }


        /// <summary>
        /// Last Change Job
        /// </summary>
        [DataMember]
        [AB_Length(10, "BasicLengthError")]
        public String LastChangeJob
        {
            get
            {
                return this.am_GetPropertyValue(LastChangeJobProperty);
            }
            set
            {
                this.am_SetPropertyValue(LastChangeJobProperty, value);
            }
        }


        /// <summary>
        /// Last Change Job Number
        /// </summary>
        [DataMember]
        [AB_Length(6, "BasicLengthError")]
        public String LastChangeJobNumber
        {
            get
            {
                return this.am_GetPropertyValue(LastChangeJobNumberProperty);
            }
            set
            {
                this.am_SetPropertyValue(LastChangeJobNumberProperty, value);
            }
        }


        /// <summary>
        /// Active Flag
        /// </summary>
        [DataMember]
        [AB_Length(1, "BasicLengthError")]
        public String ActiveFlag
        {
            get
            {
                return this.am_GetPropertyValue(ActiveFlagProperty);
            }
            set
            {
                this.am_SetPropertyValue(ActiveFlagProperty, value);
            }
        }


        /// <summary>
        /// Active Change Date
        /// </summary>
        [DataMember]
        [AB_DeletedDate]
        [AB_Length(8, "BasicLengthError")]
        public Nullable<Int32> ActiveChangeDate
        {
            get
            {
                return this.am_GetPropertyValue(ActiveChangeDateProperty);
            }
            set
            {
                this.am_SetPropertyValue(ActiveChangeDateProperty, value);
            }
        }


        /// <summary>
        /// Active Change Time
        /// </summary>
        [DataMember]
        [AB_DeletedTime]
        [AB_Length(6, "BasicLengthError")]
        public Nullable<Int32> ActiveChangeTime
        {
            get
            {
                return this.am_GetPropertyValue(ActiveChangeTimeProperty);
            }
            set
            {
                this.am_SetPropertyValue(ActiveChangeTimeProperty, value);
            }
        }


        /// <summary>
        /// Active Change User
        /// </summary>
        [DataMember]
        [AB_DeletedUser]
        [AB_Length(10, "BasicLengthError")]
        public String ActiveChangeUser
        {
            get
            {
                return this.am_GetPropertyValue(ActiveChangeUserProperty);
            }
            set
            {
                this.am_SetPropertyValue(ActiveChangeUserProperty, value);
            }
        }


        /// <summary>
        /// Active Change System User
        /// </summary>
        [DataMember]
        [AB_Length(10, "BasicLengthError")]
        public String ActiveChangeSystemUser
        {
            get
            {
                return this.am_GetPropertyValue(ActiveChangeSystemUserProperty);
            }
            set
            {
                this.am_SetPropertyValue(ActiveChangeSystemUserProperty, value);
            }
        }


        /// <summary>
        /// Active Change Job
        /// </summary>
        [DataMember]
        [AB_Length(10, "BasicLengthError")]
        public String ActiveChangeJob
        {
            get
            {
                return this.am_GetPropertyValue(ActiveChangeJobProperty);
            }
            set
            {
                this.am_SetPropertyValue(ActiveChangeJobProperty, value);
            }
        }


        /// <summary>
        /// Active Change Job Number
        /// </summary>
        [DataMember]
        [AB_Length(6, "BasicLengthError")]
        public String ActiveChangeJobNumber
        {
            get
            {
                return this.am_GetPropertyValue(ActiveChangeJobNumberProperty);
            }
            set
            {
                this.am_SetPropertyValue(ActiveChangeJobNumberProperty, value);
            }
        }

        /// <summary>
        /// MessageField
        /// </summary>
        public override string ap_MessageField
        {
            get
            {
                if (String.IsNullOrEmpty(base.ap_MessageField))
                {
                    return "\"" + ap_Title + "\"";
                }
                else
                    return base.ap_MessageField;
            }
            set
            {
                base.ap_MessageField = value;
            }
        }


        /// <summary>
        /// Unique Name
        /// </summary>
        public override string ap_UniqueName
        {
            get
            {
                if (String.IsNullOrEmpty(base.ap_UniqueName))
                {
                    return "System Application - FWSA";
                }
                else
                    return base.ap_UniqueName;
            }
            set
            {
                base.ap_UniqueName = value;
            }
        }


        /// <summary>
        /// Image for Closed state.
        /// </summary>
        [DataMember]
        [AB_DefaultValueUse(true)]
        public String ClosedImage
        {
            get
            {
                var value = this.am_GetPropertyValue(ClosedImageProperty);
                return value;
            }
            set
            {
                this.am_SetPropertyValue(ClosedImageProperty, value);
            }
        }

        /// <summary>
        /// Image for Open state.
        /// </summary>
        [DataMember]
        public String OpenImage
        {
            get
            {
                return this.am_GetPropertyValue(OpenImageProperty);
            }
            set
            {
                this.am_SetPropertyValue(OpenImageProperty, value);
            }
        }


        #endregion
    }
}
