using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AcceleratorShared.Properties;
using System.Collections.ObjectModel;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    /// <summary>
    /// A view (FWVW): its name, selection functions and inheritance. Read for a module explorer, it also
    /// carries the view reference (FWRW) that places it there: the explorer component (ReferenceID) and
    /// extension, display sequence, maximum count, default, auto load, show component and build
    /// direction, with the view's columns.
    /// </summary>
	[DataContract]
	public class AB_ModuleExplorerViewEntity : AB_CachedFrameworkEntity
	{
		#region Properties
		
		private static AB_EntityInfo _EntityInfo;
		
		public override AB_EntityInfo ap_EntityInfo
		{
			get { return _EntityInfo; }
		}

		private static void RG_DoStaticInit()
		{
			am_GetPropertyInfo(typeof(AB_ModuleExplorerViewEntity), typeof(Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(Properties.DescriptionResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);
		}

		static AB_ModuleExplorerViewEntity()
		{
			RG_DoStaticInit();
		}

		public static AB_PropertyMetadata<string> ViewNameProperty = am_CreatePropertyMetaData<string>("ViewName", DescriptionResource.VIEWNAME, null);
        [AB_Key]
        [AB_Length(255, "BasicLengthError")]
        [DataMember]
        public string ViewName
        {
            get { return am_GetPropertyValue<string>(ViewNameProperty); }
            set { am_SetPropertyValue<string>(ViewNameProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> ViewDescriptionProperty = am_CreatePropertyMetaData<string>("ViewDescription", DescriptionResource.VIEWDESCRIPTION, null);
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string ViewDescription
        {
            get { return am_GetPropertyValue<string>(ViewDescriptionProperty); }
            set { am_SetPropertyValue<string>(ViewDescriptionProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> SelectionFunctionProperty = am_CreatePropertyMetaData<string>("SelectionFunction", DescriptionResource.SELECTIONFUNCTION, null);
        [DataMember]
        public string SelectionFunction
        {
            get { return am_GetPropertyValue<string>(SelectionFunctionProperty); }
            set { am_SetPropertyValue<string>(SelectionFunctionProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> SelectionFilterFunctionProperty = am_CreatePropertyMetaData<string>("SelectionFilterFunction", DescriptionResource.SELECTIONFILTERFUNCTION, null);
        [DataMember]
        public string SelectionFilterFunction
        {
            get { return am_GetPropertyValue<string>(SelectionFilterFunctionProperty); }
            set { am_SetPropertyValue<string>(SelectionFilterFunctionProperty, value); }
        }
		
		public static AB_PropertyMetadata<bool> InheritViewFlagProperty = am_CreatePropertyMetaData<bool>("InheritViewFlag", DescriptionResource.INHERITVIEWFLAG, false);
        [DataMember]
        public bool InheritViewFlag
        {
            get { return am_GetPropertyValue<bool>(InheritViewFlagProperty); }
            set { am_SetPropertyValue<bool>(InheritViewFlagProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> InheritViewNameProperty = am_CreatePropertyMetaData<string>("InheritViewName", DescriptionResource.INHERITVIEWNAME, null);
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string InheritViewName
        {
            get { return am_GetPropertyValue<string>(InheritViewNameProperty); }
            set { am_SetPropertyValue<string>(InheritViewNameProperty, value); }
        }
		
		public static AB_PropertyMetadata<bool> InheritServerFunctionsProperty = am_CreatePropertyMetaData<bool>("InheritServerFunctions", DescriptionResource.INHERITSERVERFUNCTIONS, false);
        [DataMember]
        public bool InheritServerFunctions
        {
            get { return am_GetPropertyValue<bool>(InheritServerFunctionsProperty); }
            set { am_SetPropertyValue<bool>(InheritServerFunctionsProperty, value); }
        }
		
		public static AB_PropertyMetadata<bool> InheritColumnFlagProperty = am_CreatePropertyMetaData<bool>("InheritColumnFlag", DescriptionResource.INHERITCOLUMNFLAG, false);
        [DataMember]
        public bool InheritColumnFlag
        {
            get { return am_GetPropertyValue<bool>(InheritColumnFlagProperty); }
            set { am_SetPropertyValue<bool>(InheritColumnFlagProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> SystemFlagProperty = am_CreatePropertyMetaData<string>("SystemFlag", DescriptionResource.SYSTEMFLAG, null);
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public string SystemFlag
        {
            get { return am_GetPropertyValue<string>(SystemFlagProperty); }
            set { am_SetPropertyValue<string>(SystemFlagProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> ActiveFlagProperty = am_CreatePropertyMetaData<string>("ActiveFlag", DescriptionResource.ACTIVEFLAG, null);
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public string ActiveFlag
        {
            get { return am_GetPropertyValue<string>(ActiveFlagProperty); }
            set { am_SetPropertyValue<string>(ActiveFlagProperty, value); }
        }
		
		public static AB_PropertyMetadata<Int32?> ActiveChangeDateProperty = am_CreatePropertyMetaData<Int32?>("ActiveChangeDate", DescriptionResource.ACTIVECHANGEDATE, null);
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Int32? ActiveChangeDate
        {
            get { return am_GetPropertyValue<Int32?>(ActiveChangeDateProperty); }
            set { am_SetPropertyValue<Int32?>(ActiveChangeDateProperty, value); }
        }
		
		public static AB_PropertyMetadata<Int32?> ActiveChangeTimeProperty = am_CreatePropertyMetaData<Int32?>("ActiveChangeTime", DescriptionResource.ACTIVECHANGETIME, null);
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public Int32? ActiveChangeTime
        {
            get { return am_GetPropertyValue<Int32?>(ActiveChangeTimeProperty); }
            set { am_SetPropertyValue<Int32?>(ActiveChangeTimeProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> ActiveChangeUserProperty = am_CreatePropertyMetaData<string>("ActiveChangeUser", DescriptionResource.ACTIVECHANGEUSER, null);
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string ActiveChangeUser
        {
            get { return am_GetPropertyValue<string>(ActiveChangeUserProperty); }
            set { am_SetPropertyValue<string>(ActiveChangeUserProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> ActiveChangeSystemUserProperty = am_CreatePropertyMetaData<string>("ActiveChangeSystemUser", DescriptionResource.ACTIVECHANGESYSTEMUSER, null);
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string ActiveChangeSystemUser
        {
            get { return am_GetPropertyValue<string>(ActiveChangeSystemUserProperty); }
            set { am_SetPropertyValue<string>(ActiveChangeSystemUserProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> ActiveChangeJobProperty = am_CreatePropertyMetaData<string>("ActiveChangeJob", DescriptionResource.ACTIVECHANGEJOB, null);
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string ActiveChangeJob
        {
            get { return am_GetPropertyValue<string>(ActiveChangeJobProperty); }
            set { am_SetPropertyValue<string>(ActiveChangeJobProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> ActiveChangeJobNumberProperty = am_CreatePropertyMetaData<string>("ActiveChangeJobNumber", DescriptionResource.ACTIVECHANGEJOBNUMBER, null);
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string ActiveChangeJobNumber
        {
            get { return am_GetPropertyValue<string>(ActiveChangeJobNumberProperty); }
            set { am_SetPropertyValue<string>(ActiveChangeJobNumberProperty, value); }
        }
		
		public static AB_PropertyMetadata<Int32?> CreateDateProperty = am_CreatePropertyMetaData<Int32?>("CreateDate", DescriptionResource.CREATEDATE, null);
        [AB_CreateDate]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Int32? CreateDate
        {
            get { return am_GetPropertyValue<Int32?>(CreateDateProperty); }
            set { am_SetPropertyValue<Int32?>(CreateDateProperty, value); }
        }
		
		public static AB_PropertyMetadata<Int32?> CreateTimeProperty = am_CreatePropertyMetaData<Int32?>("CreateTime", DescriptionResource.CREATETIME, null);
        [AB_CreateTime]
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public Int32? CreateTime
        {
            get { return am_GetPropertyValue<Int32?>(CreateTimeProperty); }
            set { am_SetPropertyValue<Int32?>(CreateTimeProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> CreateUserProperty = am_CreatePropertyMetaData<string>("CreateUser", DescriptionResource.CREATEUSER, null);
        [AB_CreateUser]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateUser
        {
            get { return am_GetPropertyValue<string>(CreateUserProperty); }
            set { am_SetPropertyValue<string>(CreateUserProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> CreateSystemUserProperty = am_CreatePropertyMetaData<string>("CreateSystemUser", DescriptionResource.CREATESYSTEMUSER, null);
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateSystemUser
        {
            get { return am_GetPropertyValue<string>(CreateSystemUserProperty); }
            set { am_SetPropertyValue<string>(CreateSystemUserProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> CreateJobProperty = am_CreatePropertyMetaData<string>("CreateJob", DescriptionResource.CREATEJOB, null);
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateJob
        {
            get { return am_GetPropertyValue<string>(CreateJobProperty); }
            set { am_SetPropertyValue<string>(CreateJobProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> CreateJobNumberProperty = am_CreatePropertyMetaData<string>("CreateJobNumber", DescriptionResource.CREATEJOBNUMBER, null);
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string CreateJobNumber
        {
            get { return am_GetPropertyValue<string>(CreateJobNumberProperty); }
            set { am_SetPropertyValue<string>(CreateJobNumberProperty, value); }
        }
		
		public static AB_PropertyMetadata<Int32?> LastChangeDateProperty = am_CreatePropertyMetaData<Int32?>("LastChangeDate", DescriptionResource.LASTCHANGEDATE, null);
        [AB_LastChangeDate]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Int32? LastChangeDate
        {
            get { return am_GetPropertyValue<Int32?>(LastChangeDateProperty); }
            set { am_SetPropertyValue<Int32?>(LastChangeDateProperty, value); }
        }
		
		public static AB_PropertyMetadata<Int32?> LastChangeTimeProperty = am_CreatePropertyMetaData<Int32?>("LastChangeTime", DescriptionResource.LASTCHANGETIME, null);
        [AB_LastChangeTime]
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public Int32? LastChangeTime
        {
            get { return am_GetPropertyValue<Int32?>(LastChangeTimeProperty); }
            set { am_SetPropertyValue<Int32?>(LastChangeTimeProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> LastChangeUserProperty = am_CreatePropertyMetaData<string>("LastChangeUser", DescriptionResource.LASTCHANGEUSER, null);
        [AB_LastChangeUser]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangeUser
        {
            get { return am_GetPropertyValue<string>(LastChangeUserProperty); }
            set { am_SetPropertyValue<string>(LastChangeUserProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> LastChangeSystemUserProperty = am_CreatePropertyMetaData<string>("LastChangeSystemUser", DescriptionResource.LASTCHANGESYSTEMUSER, null);
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangeSystemUser
        {
            get { return am_GetPropertyValue<string>(LastChangeSystemUserProperty); }
            set { am_SetPropertyValue<string>(LastChangeSystemUserProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> LastChangeJobProperty = am_CreatePropertyMetaData<string>("LastChangeJob", DescriptionResource.LASTCHANGEJOB, null);
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangeJob
        {
            get { return am_GetPropertyValue<string>(LastChangeJobProperty); }
            set { am_SetPropertyValue<string>(LastChangeJobProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> LastChangeJobNumberProperty = am_CreatePropertyMetaData<string>("LastChangeJobNumber", DescriptionResource.LASTCHANGEJOBNUMBER, null);
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string LastChangeJobNumber
        {
            get { return am_GetPropertyValue<string>(LastChangeJobNumberProperty); }
            set { am_SetPropertyValue<string>(LastChangeJobNumberProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> RunTriggerFlagYNProperty = am_CreatePropertyMetaData<string>("RunTriggerFlagYN", DescriptionResource.RUNTRIGGERFLAGYN, null);
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public string RunTriggerFlagYN
        {
            get { return am_GetPropertyValue<string>(RunTriggerFlagYNProperty); }
            set { am_SetPropertyValue<string>(RunTriggerFlagYNProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> ReferenceIDProperty = am_CreatePropertyMetaData<string>("ReferenceID", DescriptionResource.REFERENCEID, null);
        [AB_VirtualMember]
        [DataMember]
        public string ReferenceID
        {
            get { return am_GetPropertyValue<string>(ReferenceIDProperty); }
            set { am_SetPropertyValue<string>(ReferenceIDProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> ReferenceExtensionProperty = am_CreatePropertyMetaData<string>("ReferenceExtension", DescriptionResource.REFERENCEEXTENSION, null);
        [AB_VirtualMember]
        [DataMember]
        public string ReferenceExtension
        {
            get { return am_GetPropertyValue<string>(ReferenceExtensionProperty); }
            set { am_SetPropertyValue<string>(ReferenceExtensionProperty, value); }
        }
		
		public static AB_PropertyMetadata<int> DisplaySequenceProperty = am_CreatePropertyMetaData<int>("DisplaySequence", DescriptionResource.DISPLAYSEQUENCE, 0);
        [AB_VirtualMember]
        [DataMember]
        public int DisplaySequence
        {
            get { return am_GetPropertyValue<int>(DisplaySequenceProperty); }
            set { am_SetPropertyValue<int>(DisplaySequenceProperty, value); }
        }
		
		public static AB_PropertyMetadata<int> MaxCountProperty = am_CreatePropertyMetaData<int>("MaxCount", DescriptionResource.DEFAULTMAXCOUNT, 25);
        [AB_VirtualMember]
        [DataMember]
        public int MaxCount
        {
            get { return am_GetPropertyValue<int>(MaxCountProperty); }
            set { am_SetPropertyValue<int>(MaxCountProperty, value); }
        }
		
		public static AB_PropertyMetadata<bool> DefaultViewProperty = am_CreatePropertyMetaData<bool>("DefaultView", DescriptionResource.DEFAULTVIEWFLAG, false);
        [AB_VirtualMember]
        [DataMember]
        public bool DefaultView
        {
            get { return am_GetPropertyValue<bool>(DefaultViewProperty); }
            set { am_SetPropertyValue<bool>(DefaultViewProperty, value); }
        }
		
		public static AB_PropertyMetadata<bool> AutoLoadProperty = am_CreatePropertyMetaData<bool>("AutoLoad", DescriptionResource.AUTOLOADFLAG, false);
        [AB_VirtualMember]
        [DataMember]
        public bool AutoLoad
        {
            get { return am_GetPropertyValue<bool>(AutoLoadProperty); }
            set { am_SetPropertyValue<bool>(AutoLoadProperty, value); }
        }
		
		public static AB_PropertyMetadata<bool> ShowComponentProperty = am_CreatePropertyMetaData<bool>("ShowComponent", DescriptionResource.SHOWCOMPONENT, false);
        [AB_VirtualMember]
        [DataMember]
        public bool ShowComponent
        {
            get { return am_GetPropertyValue<bool>(ShowComponentProperty); }
            set { am_SetPropertyValue<bool>(ShowComponentProperty, value); }
        }
		
		public static AB_PropertyMetadata<string> BuildDirectionProperty = am_CreatePropertyMetaData<string>("BuildDirection", DescriptionResource.BUILDDIRECTION, null);
        [AB_VirtualMember]
        [DataMember]
        public string BuildDirection
        {
            get { return am_GetPropertyValue<string>(BuildDirectionProperty); }
            set { am_SetPropertyValue<string>(BuildDirectionProperty, value); }
        }
		
        private ObservableCollection<AB_ViewColumnEntity> _ViewColumns;
        [AB_VirtualMember]
        [DataMember]
        public ObservableCollection<AB_ViewColumnEntity> ViewColumns
        {
            get { return this._ViewColumns; }
            set
            {
                this._ViewColumns = value;
                am_FirePropertyChanged("ViewColumns");
            }
        }

		#endregion
		#region BO Properties
        public override string ap_Title
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder _TableTitle = new StringBuilder();
                    switch (ap_TitleMode)
                    {
                        case AB_TitleMode.New:
                        case AB_TitleMode.Copy:
                            _TableTitle.AppendFormat("{0}", Properties.MessageResource.TitleNew);
                            break;
                        case AB_TitleMode.Display:
                            _TableTitle.AppendFormat("{0}", Properties.MessageResource.TitleDisplay);
                            break;
                        case AB_TitleMode.Subbrowser:
                            _TableTitle.AppendFormat("{0}", Properties.MessageResource.TitleSubbrowser);
                            break;
                        default:
                            _TableTitle.AppendFormat("{0}", Properties.MessageResource.TitleOpen);
                            break;
                    }
                    if (!string.IsNullOrWhiteSpace(this.ViewName))
                    {
                        _TableTitle.AppendFormat(" - {0}", this.ViewName);
                    }
                    return _TableTitle.ToString();
                }
                return base.ap_Title;
            }
            set { base.ap_Title = value; }
        }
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
            set { base.ap_MessageField = value; }
        }
        public override string ap_UniqueName
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_UniqueName))
                {
                    return "Views - FWVW";
                }
                return base.ap_UniqueName;
            }
            set { base.ap_UniqueName = value; }
        }
		#endregion
	}
}
