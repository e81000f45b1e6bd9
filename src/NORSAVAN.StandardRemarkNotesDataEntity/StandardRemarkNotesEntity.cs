// StandardRemarkNotesEntity is named by StandardRemarkNotesMaps, its DAL,
// BP, view model and StandardRemarkDALForSQL. Its properties are the
// ones the FWSN maps bind (the same shape as RemarkNotesEntity over FWRN).
using System;
using System.Text;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.StandardRemarkNotesDataEntity
{
    [DataContract]
    public class StandardRemarkNotesEntity : AB_BusinessObjectEntityBase {

        private static AB_EntityInfo _EntityInfo;

        // Property metadata fields for Standard Remark Notes - FWSN
        public static AB_PropertyMetadata<Int32?> RemarkIDProperty;
        public static AB_PropertyMetadata<Int32?> NoteLineNumberProperty;
        public static AB_PropertyMetadata<Int32?> NoteRowNumberProperty;
        public static AB_PropertyMetadata<String> NotesProperty;
        public static AB_PropertyMetadata<Int32?> CreateDateProperty;
        public static AB_PropertyMetadata<Int32?> CreateTimeProperty;
        public static AB_PropertyMetadata<String> CreateUserProperty;
        public static AB_PropertyMetadata<String> CreateSystemUserProperty;
        public static AB_PropertyMetadata<String> CreateJobProperty;
        public static AB_PropertyMetadata<String> CreateJobNumberProperty;
        public static AB_PropertyMetadata<Int32?> LastChangeDateProperty;
        public static AB_PropertyMetadata<Int32?> LastChangeTimeProperty;
        public static AB_PropertyMetadata<String> LastChangeUserProperty;
        public static AB_PropertyMetadata<String> LastChangeSystemUserProperty;
        public static AB_PropertyMetadata<String> LastChangeJobProperty;
        public static AB_PropertyMetadata<String> LastChangeJobNumberProperty;

        public override AB_EntityInfo ap_EntityInfo 
        {
            get
            {
                return _EntityInfo;
            }
        }

        private static string _ap_DaltavoBxName;
        public static string ap_DaltavoBusinessObjectName
        {
            get
            {
                return _ap_DaltavoBxName;
            }
        }

        public override string ap_Title
        {
            get 
            {
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder TitleBuilder = new StringBuilder();

                    switch (base.ap_TitleMode)
                    {
                        case AB_TitleMode.Add:
                        case AB_TitleMode.TitleService:
                        case AB_TitleMode.Copy:
                            TitleBuilder.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleNew);
                            break;

                        case AB_TitleMode.Display:
                            TitleBuilder.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleDisplay);
                            break;

                        case AB_TitleMode.Edit:
                            TitleBuilder.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                            break;

                        case AB_TitleMode.TitleSubBrowser:
                            TitleBuilder.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
                            break;

                        default:
                            TitleBuilder.AppendFormat("{0} ", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                            break;
                    }

                    return TitleBuilder.ToString();
                }
                else
                {
                    return base.ap_Title; 
                }
            }
            set { base.ap_Title = value; }
        }
        public override string ap_MessageField
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    return "\"" + ap_Title + "\"";
                }
                else
                {
                    return base.ap_MessageField;
                }
            }
            set { base.ap_MessageField = value; }
        }

        public override string ap_UniqueName
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_UniqueName))
                {
                    return "Standard Remark Notes - FWSN";
                }
                else
                {
                    return base.ap_UniqueName;
                }
            }
            set { base.ap_UniqueName = value; }
        }

        static StandardRemarkNotesEntity()
        {
            // Setup property metadata fields for Standard Remark Notes - FWSN

            RemarkIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("RemarkID", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.REMARKID, null);
            NoteLineNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("NoteLineNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.NOTELINENUMBER, null);
            NoteRowNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("NoteRowNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.NOTEROWNUMBER, null);
            NotesProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("Notes", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.NOTES, null);
            CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("CreateDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, null);
            CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("CreateTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, null);
            CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);
            CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null);
            CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null);
            CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);
            LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("LastChangeDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, null);
            LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("LastChangeTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, null);
            LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
            LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER, null);
            LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB, null);
            LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, null);


            _ap_DaltavoBxName = "RFWSNBX1";

            RG_DoStaticInit();
        }

        private static void RG_DoStaticInit()
        {
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof (StandardRemarkNotesEntity), 
                                                            typeof(NORSAVAN.StandardRemarkNotesDataEntity.Properties.MessageResource), 
                                                            typeof(NORSAVAN.AcceleratorShared.Properties.MessageResource), 
                                                            typeof(NORSAVAN.StandardRemarkNotesDataEntity.Properties.DescriptionResource), 
                                                            typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource), 
                                                            out _EntityInfo);
        }
        

        #region Properties

        // Standard Remark Notes - FWSN
        [AB_Key]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Int32? RemarkID
        {
            get { return am_GetPropertyValue<Int32?>(RemarkIDProperty); }
            set { am_SetPropertyValue<Int32?>(RemarkIDProperty, value); }
        }

        [AB_Key]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Int32? NoteLineNumber
        {
            get { return am_GetPropertyValue<Int32?>(NoteLineNumberProperty); }
            set { am_SetPropertyValue<Int32?>(NoteLineNumberProperty, value); }
        }

        [AB_Key]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Int32? NoteRowNumber
        {
            get { return am_GetPropertyValue<Int32?>(NoteRowNumberProperty); }
            set { am_SetPropertyValue<Int32?>(NoteRowNumberProperty, value); }
        }

        [AB_Length(75, "BasicLengthError")]
        [DataMember]
        public String Notes
        {
            get { return am_GetPropertyValue<String>(NotesProperty); }
            set { am_SetPropertyValue<String>(NotesProperty, value); }
        }

        [AB_CreateDate]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Int32? CreateDate
        {
            get { return am_GetPropertyValue<Int32?>(CreateDateProperty); }
            set { am_SetPropertyValue<Int32?>(CreateDateProperty, value); }
        }

        [AB_CreateTime]
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public Int32? CreateTime
        {
            get { return am_GetPropertyValue<Int32?>(CreateTimeProperty); }
            set { am_SetPropertyValue<Int32?>(CreateTimeProperty, value); }
        }

        [AB_CreateUser]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public String CreateUser
        {
            get { return am_GetPropertyValue<String>(CreateUserProperty); }
            set { am_SetPropertyValue<String>(CreateUserProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public String CreateSystemUser
        {
            get { return am_GetPropertyValue<String>(CreateSystemUserProperty); }
            set { am_SetPropertyValue<String>(CreateSystemUserProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public String CreateJob
        {
            get { return am_GetPropertyValue<String>(CreateJobProperty); }
            set { am_SetPropertyValue<String>(CreateJobProperty, value); }
        }

        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public String CreateJobNumber
        {
            get { return am_GetPropertyValue<String>(CreateJobNumberProperty); }
            set { am_SetPropertyValue<String>(CreateJobNumberProperty, value); }
        }

        [AB_LastChangeDate]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Int32? LastChangeDate
        {
            get { return am_GetPropertyValue<Int32?>(LastChangeDateProperty); }
            set { am_SetPropertyValue<Int32?>(LastChangeDateProperty, value); }
        }

        [AB_LastChangeTime]
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public Int32? LastChangeTime
        {
            get { return am_GetPropertyValue<Int32?>(LastChangeTimeProperty); }
            set { am_SetPropertyValue<Int32?>(LastChangeTimeProperty, value); }
        }

        [AB_LastChangeUser]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public String LastChangeUser
        {
            get { return am_GetPropertyValue<String>(LastChangeUserProperty); }
            set { am_SetPropertyValue<String>(LastChangeUserProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public String LastChangeSystemUser
        {
            get { return am_GetPropertyValue<String>(LastChangeSystemUserProperty); }
            set { am_SetPropertyValue<String>(LastChangeSystemUserProperty, value); }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public String LastChangeJob
        {
            get { return am_GetPropertyValue<String>(LastChangeJobProperty); }
            set { am_SetPropertyValue<String>(LastChangeJobProperty, value); }
        }

        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public String LastChangeJobNumber
        {
            get { return am_GetPropertyValue<String>(LastChangeJobNumberProperty); }
            set { am_SetPropertyValue<String>(LastChangeJobNumberProperty, value); }
        }

        #endregion Properties
    }
}
