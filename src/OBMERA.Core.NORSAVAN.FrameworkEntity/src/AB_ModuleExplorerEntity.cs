using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;


namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
	[DataContract]
	public class AB_ModuleExplorerEntity : AB_BusinessObjectEntityBase
	{

		static AB_EntityInfo _EntityInfo;

		///<summary>
		///This property contains the metadta information for the ModuleNumber
		///</summary>
		public static AB_PropertyMetadata<int> ModuleNumberProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32>("ModuleNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.MODULENUMBER, 0);
		///<summary>
		///This property contains the metadta information for the ModuleExplorerCommandID
		///</summary>
		public static AB_PropertyMetadata<string> ModuleExplorerCommandIDProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ModuleExplorerCommandID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMMANDID, null);
		///<summary>
		///This property contains the metadta information for the ModuleExplorerExtension
		///</summary>
		public static AB_PropertyMetadata<string> ModuleExplorerExtensionProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ModuleExplorerExtension", "ModuleExplorerExtension", null);
		///<summary>
		///This property contains the metadta information for the ModuleExplorerName
		///</summary>
		public static AB_PropertyMetadata<string> ModuleExplorerNameProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ModuleExplorerName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.MODULEEXPLORERNAME, null);
		///<summary>
		///This property contains the metadta information for the ModuleExplorerDescription
		///</summary>
		public static AB_PropertyMetadata<string> ModuleExplorerDescriptionProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ModuleExplorerDescription", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.EXPLORERDESCRIPTION, null);
		///<summary>
		///This property contains the metadta information for the ExplorerComponent
		///</summary>
		public static AB_PropertyMetadata<string> ExplorerComponentProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ExplorerComponent", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.EXPLORERCOMPONENT, "AB_ModuleExplorerBase");
		///<summary>
		///This property contains the metadta information for the ExplorerBarComponent
		///</summary>
		public static AB_PropertyMetadata<string> ExplorerBarComponentProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>(ExplorerBarComponentPropertyName, global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.EXPLORERBARCOMPONENT, null);
		internal const string ExplorerBarComponentPropertyName = "ExplorerBarComponent";
		///<summary>
		///This property contains the metadta information for the ContentWindowComponent
		///</summary>
		public static AB_PropertyMetadata<string> ContentWindowComponentProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ContentWindowComponent", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.EXPLORERCONTENTWINDOWCOMPONENT, null);
		///<summary>
		///This property contains the metadta information for the AllowFilter
		///</summary>
		public static AB_PropertyMetadata<Nullable<bool>> AllowFilterProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<bool>>("AllowFilter", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ALLOWFILTER, true);
		///<summary>
		///This property contains the metadta information for the AllowPositionTo
		///</summary>
		public static AB_PropertyMetadata<Nullable<bool>> AllowPositionToProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<bool>>("AllowPositionTo", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ALLOWPOSITIONTO, true);
		///<summary>
		///This property contains the metadta information for the SearchDefault
		///</summary>
		public static AB_PropertyMetadata<string> SearchDefaultProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("SearchDefault", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SEARCHDEFAULT, null);
		///<summary>
		///This property contains the metadta information for the SystemFlag
		///</summary>
		public static AB_PropertyMetadata<string> SystemFlagProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("SystemFlag", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMFLAG, null);
		///<summary>
		///This property contains the metadta information for the ExplorerCommandIDIndex
		///</summary>
		public static AB_PropertyMetadata<int> ExplorerCommandIDIndexProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32>("ExplorerCommandIDIndex", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.EXPLORERCOMMANDID, 0);

		///<summary>
		///This property contains the metadta information for the WAMName
		///</summary>
		public static AB_PropertyMetadata<string> WAMNameProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("WAMName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.WAMNAME, null);
		///<summary>
		///This property contains the metadta information for the WebroutineName
		///</summary>
		public static AB_PropertyMetadata<string> WebroutineNameProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("WebroutineName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.WEBROUTINENAME, null);
		///<summary>
		///This property contains the metadta information for the Path
		///</summary>
		public static AB_PropertyMetadata<string> PathProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("Path", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PATH, null);
		///<summary>
		///This property contains the metadta information for the ActiveFlag
		///</summary>
		public static AB_PropertyMetadata<string> ActiveFlagProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ActiveFlag", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVEFLAG, "A");
		///<summary>
		///This property contains the metadta information for the ActiveChangeDate
		///</summary>
		public static AB_PropertyMetadata<Nullable<int>> ActiveChangeDateProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("ActiveChangeDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEDATE, null);
		///<summary>
		///This property contains the metadta information for the ActiveChangeTime
		///</summary>
		public static AB_PropertyMetadata<Nullable<int>> ActiveChangeTimeProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("ActiveChangeTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGETIME, null);
		///<summary>
		///This property contains the metadta information for the ActiveChangeUser
		///</summary>
		public static AB_PropertyMetadata<string> ActiveChangeUserProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ActiveChangeUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEUSER, null);
		///<summary>
		///This property contains the metadta information for the ActiveChangeSystemUser
		///</summary>
		public static AB_PropertyMetadata<string> ActiveChangeSystemUserProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ActiveChangeSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGESYSTEMUSER, null);
		///<summary>
		///This property contains the metadta information for the ActiveChangeJob
		///</summary>
		public static AB_PropertyMetadata<string> ActiveChangeJobProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ActiveChangeJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOB, null);
		///<summary>
		///This property contains the metadta information for the ActiveChangeJobNumber
		///</summary>
		public static AB_PropertyMetadata<string> ActiveChangeJobNumberProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ActiveChangeJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOBNUMBER, null);
		///<summary>
		///This property contains the metadta information for the CreateDate
		///</summary>
		public static AB_PropertyMetadata<Nullable<int>> CreateDateProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("CreateDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, null);
		///<summary>
		///This property contains the metadta information for the CreateTime
		///</summary>
		public static AB_PropertyMetadata<Nullable<int>> CreateTimeProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("CreateTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, null);
		///<summary>
		///This property contains the metadta information for the CreateUser
		///</summary>
		public static AB_PropertyMetadata<string> CreateUserProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);
		///<summary>
		///This property contains the metadta information for the CreateSystemUser
		///</summary>
		public static AB_PropertyMetadata<string> CreateSystemUserProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null);
		///<summary>
		///This property contains the metadta information for the CreateJob
		///</summary>
		public static AB_PropertyMetadata<string> CreateJobProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null);
		///<summary>
		///This property contains the metadta information for the CreateJobNumber
		///</summary>
		public static AB_PropertyMetadata<string> CreateJobNumberProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);
		///<summary>
		///This property contains the metadta information for the LastChangeDate
		///</summary>
		public static AB_PropertyMetadata<Nullable<int>> LastChangeDateProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("LastChangeDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, null);
		///<summary>
		///This property contains the metadta information for the LastChangeTime
		///</summary>
		public static AB_PropertyMetadata<Nullable<int>> LastChangeTimeProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<Int32>>("LastChangeTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, null);
		///<summary>
		///This property contains the metadta information for the LastChangeUser
		///</summary>
		public static AB_PropertyMetadata<string> LastChangeUserProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
		///<summary>
		///This property contains the metadta information for the LastChangeSystemUser
		///</summary>
		public static AB_PropertyMetadata<string> LastChangeSystemUserProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER, null);
		///<summary>
		///This property contains the metadta information for the LastChangeJob
		///</summary>
		public static AB_PropertyMetadata<string> LastChangeJobProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB, null);
		///<summary>
		///This property contains the metadta information for the LastChangeJobNumber
		///</summary>
		public static AB_PropertyMetadata<string> LastChangeJobNumberProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, null);

		///<summary>
		///This property contains the metadta information for the RunTriggerFlagYN
		///</summary>
		public static AB_PropertyMetadata<string> RunTriggerFlagYNProperty
			= AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("RunTriggerFlagYN", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.RUNTRIGGERFLAGYN, null);

		static string _DaltavoBxName;

		//The constructor for the ModuleExplorerEntity class.
		static AB_ModuleExplorerEntity()
		{
			_DaltavoBxName = "RFWMEBX1";

			am_GetPropertyInfo(typeof(AB_ModuleExplorerEntity), 
			                   typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource),
				               typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource),
				               typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource),
				               typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.DescriptionResource),
				               out _EntityInfo);
		}

		public AB_ModuleExplorerEntity()
		{
			_ModuleExplorerViewCollection = new ObservableCollection<AB_ModuleExplorerViewEntity>();
		}

		///<summary>
		///This method is called by the constructor of a dervied class to get the static metadata information of this class.
		///</summary>
		public override AB_EntityInfo ap_EntityInfo 
		{ get { return _EntityInfo; } }

		#region Properties

		///<summary>
		/// This property contains the value for the ModuleNumber
		///</summary>
		[AB_Key]
		[AB_Length(8)]
		[DataMemberAttribute()]
		public Int32 ModuleNumber
		{
			get { return am_GetPropertyValue<Int32>(ModuleNumberProperty); }
			set { am_SetPropertyValue<Int32>(ModuleNumberProperty, value); }
		}

		///<summary>
		/// This property contains the value for the ModuleExplorerCommandID
		///</summary>
		[AB_Key]
		[AB_Length(20)]
		[DataMemberAttribute()]
		[AB_RequiredField()]
		[AB_ReceivedBroadcastDataMember("DefaultCommandID")]
		public String ModuleExplorerCommandID
		{
			get { return am_GetPropertyValue<String>(ModuleExplorerCommandIDProperty); }
			set { am_SetPropertyValue<String>(ModuleExplorerCommandIDProperty, value); }
		}

		///<summary>
		/// This property contains the value for the ModuleExplorerExtension
		///</summary>
		[DataMemberAttribute()]
		public String ModuleExplorerExtension
		{
			get { return am_GetPropertyValue<String>(ModuleExplorerExtensionProperty); }
			set { am_SetPropertyValue<String>(ModuleExplorerExtensionProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the ModuleExplorerName
		///</summary>
		[AB_Length(20)]
		[DataMemberAttribute()]
		[AB_RequiredField()]
		public String ModuleExplorerName
		{
			get { return am_GetPropertyValue<String>(ModuleExplorerNameProperty); }
			set { am_SetPropertyValue<String>(ModuleExplorerNameProperty, value); }
		}

		///<summary>
		/// This property contains the value for the ModuleExplorerDescription
		///</summary>
		[AB_Length(60)]
		[DataMemberAttribute()]
		[AB_RequiredField()]
		public String ModuleExplorerDescription
		{
			get { return am_GetPropertyValue<String>(ModuleExplorerDescriptionProperty); }
			set { am_SetPropertyValue<String>(ModuleExplorerDescriptionProperty, value); }
		}

		///<summary>
		/// This property contains the value for the ExplorerComponent
		///</summary>
		[OBMERA.Core.NORSAVAN.Base.AB_Length(30)]
		[AB_RequiredField()]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		[DataMemberAttribute()]
		public String ExplorerComponent
		{
			get { return am_GetPropertyValue<String>(ExplorerComponentProperty); }
			set { am_SetPropertyValue<String>(ExplorerComponentProperty, value); }
		}

		///<summary>
		/// This property contains the value for the ExplorerBarComponent
		///</summary>
		
		[AB_BroadcastMember()]
		[AB_Length(100)]
		[DataMemberAttribute()]
		public String ExplorerBarComponent
		{
			get { return am_GetPropertyValue<String>(ExplorerBarComponentProperty); }
			set { am_SetPropertyValue<String>(ExplorerBarComponentProperty, value); }
		}

		///<summary>
		/// This property contains the value for the ContentWindowComponent
		///</summary>
		[AB_Length(100)]
		[DataMemberAttribute()]
		public String ContentWindowComponent
		{
			get { return am_GetPropertyValue<String>(ContentWindowComponentProperty); }
			set { am_SetPropertyValue<String>(ContentWindowComponentProperty, value); }
		}

		///<summary>
		/// This property contains the information if this Explorer is used as default Explorer at Startup.
		///</summary>
		[AB_VirtualMember()]
		public Boolean DefaultAtStartUp
		{
			get
			{
				if (SearchDefault == "P")
					return true;
				else
					return false;
			}
			set
			{
				SearchDefault = value ? "P" : "F";
				am_FirePropertyChanged("SearchDefault");
			}
		}

		///<summary>
		/// This property contains the value for the AllowFilter
		///</summary>
		[AB_Length(1)]
		[DataMemberAttribute()]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		public Nullable<bool> AllowFilter
		{
			get { return am_GetPropertyValue<Nullable<bool>>(AllowFilterProperty); }
			set { am_SetPropertyValue<Nullable<bool>>(AllowFilterProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the AllowPositionTo
		///</summary>
		[AB_Length(1)]
		[DataMemberAttribute()]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		public Nullable<bool> AllowPositionTo
		{
			get { return am_GetPropertyValue<Nullable<bool>>(AllowPositionToProperty); }
			set { am_SetPropertyValue<Nullable<bool>>(AllowPositionToProperty, value); }
		}

		///<summary>
		/// This property contains the value for the SearchDefault
		///</summary>
		[AB_Length(1)]
		[DataMemberAttribute()]
		public String SearchDefault
		{
			get { return am_GetPropertyValue<String>(SearchDefaultProperty); }
			set { am_SetPropertyValue<String>(SearchDefaultProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the SystemFlag
		///</summary>
		[AB_Length(1)]
		[DataMemberAttribute()]
		public String SystemFlag
		{
			get { return am_GetPropertyValue<String>(SystemFlagProperty); }
			set { am_SetPropertyValue<String>(SystemFlagProperty, value); }
		}

		///<summary>
		/// This property contains the ExplorerViews belonging to this business object
		///</summary>
		[DataMemberAttribute()]
		public ObservableCollection<AB_ModuleExplorerViewEntity> ModuleExplorerViews
		{
			get { return _ModuleExplorerViewCollection; }
			set { _ModuleExplorerViewCollection = value; }
		}
		private ObservableCollection<AB_ModuleExplorerViewEntity> _ModuleExplorerViewCollection;

		public const string ViewReferencesProperty = "ViewReferences";
		///<summary>
		/// This property contains the Views to create a reference data object to build the module explorer
		///</summary>
		public ObservableCollection<AB_ViewReferenceEntity> ViewReferences {get; set;}

		///<summary>
		/// This property contains the ExplorerCommandIDIndex
		///</summary>
		[AB_VirtualMember()]
		public int ExplorerCommandIDIndex
		{
			get
			{
				if (String.IsNullOrEmpty(ModuleExplorerCommandID))
				{
					return 0; //Default
				}
				else if (ModuleExplorerCommandID == "RECYCLE BIN")
					return 0;
				else if (ModuleExplorerCommandID == "REUSABLE PART")
					return 1;
				else if (ModuleExplorerCommandID == "SEARCH")
					return 2;
				else return 3; //Webpage
			}

			set
			{
				switch (value)
				{
					case 0:
						ModuleExplorerCommandID = "RECYCLE BIN";
						break;
					case 1:
						ModuleExplorerCommandID = "REUSABLE PART";
						break;
					case 2:
						ModuleExplorerCommandID = "SEARCH";
						break;
					default:
						ModuleExplorerCommandID = "WEB PAGE";
						break;
				}

			}
		}

		///<summary>
		/// This property contains the value for the WAMName
		///</summary>
		[AB_Length(60)]
		[DataMemberAttribute()]
		public String WAMName
		{
			get { return am_GetPropertyValue<String>(WAMNameProperty); }
			set { am_SetPropertyValue<String>(WAMNameProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the WebroutineName
		///</summary>
		[AB_Length(60)]
		[DataMemberAttribute()]
		public String WebroutineName
		{
			get { return am_GetPropertyValue<String>(WebroutineNameProperty); }
			set { am_SetPropertyValue<String>(WebroutineNameProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the Path
		///</summary>
		[AB_Length(250)]
		[DataMemberAttribute()]
		public String Path
		{
			get { return am_GetPropertyValue<String>(PathProperty); }
			set { am_SetPropertyValue<String>(PathProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the ActiveFlag
		///</summary>
		[AB_Length(1)]
		[AB_DefaultValueUse(true)]
		[DataMemberAttribute()]
		public String ActiveFlag
		{
			get { return am_GetPropertyValue<String>(ActiveFlagProperty); }
			set { am_SetPropertyValue<String>(ActiveFlagProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the ActiveChangeDate
		///</summary>
		[AB_Length(8)]
		[DataMemberAttribute()]
		[AB_DeletedDate()]
		public Nullable<Int32> ActiveChangeDate
		{
			get { return am_GetPropertyValue<Nullable<Int32>>(ActiveChangeDateProperty); }
			set { am_SetPropertyValue<Nullable<Int32>>(ActiveChangeDateProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the ActiveChangeTime
		///</summary>
		[AB_Length(6)]
		[DataMemberAttribute()]
		[AB_DeletedTime()]
		public Nullable<Int32> ActiveChangeTime
		{
			get { return am_GetPropertyValue<Nullable<Int32>>(ActiveChangeTimeProperty); }
			set { am_SetPropertyValue<Nullable<Int32>>(ActiveChangeTimeProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the ActiveChangeUser
		///</summary>
		[AB_Length(10)]
		[DataMemberAttribute()]
		[AB_DeletedUser()]
		public String ActiveChangeUser
		{
			get { return am_GetPropertyValue<String>(ActiveChangeUserProperty); }
			set { am_SetPropertyValue<String>(ActiveChangeUserProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the ActiveChangeSystemUser
		///</summary>
		[AB_Length(10)]
		[DataMemberAttribute()]
		public String ActiveChangeSystemUser
		{
			get { return am_GetPropertyValue<String>(ActiveChangeSystemUserProperty); }
			set { am_SetPropertyValue<String>(ActiveChangeSystemUserProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the ActiveChangeJob
		///</summary>
		[AB_Length(10)]
		[DataMemberAttribute()]
		public String ActiveChangeJob
		{
			get { return am_GetPropertyValue<String>(ActiveChangeJobProperty); }
			set { am_SetPropertyValue<String>(ActiveChangeJobProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the ActiveChangeJobNumber
		///</summary>
		[AB_Length(6)]
		[DataMemberAttribute()]
		public String ActiveChangeJobNumber
		{
			get { return am_GetPropertyValue<String>(ActiveChangeJobNumberProperty); }
			set { am_SetPropertyValue<String>(ActiveChangeJobNumberProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the CreateDate
		///</summary>
		[AB_Length(8)]
		[DataMemberAttribute()]
		[AB_CreateDate()]
		public Nullable<Int32> CreateDate
		{
			get { return am_GetPropertyValue<Nullable<Int32>>(CreateDateProperty); }
			set { am_SetPropertyValue<Nullable<Int32>>(CreateDateProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the CreateTime
		///</summary>
		[AB_Length(6)]
		[DataMemberAttribute()]
		[AB_CreateTime()]
		public Nullable<Int32> CreateTime
		{
			get { return am_GetPropertyValue<Nullable<Int32>>(CreateTimeProperty); }
			set { am_SetPropertyValue<Nullable<Int32>>(CreateTimeProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the CreateUser
		///</summary>
		[AB_Length(10)]
		[DataMemberAttribute()]
		[AB_CreateUser()]
		public String CreateUser
		{
			get { return am_GetPropertyValue<String>(CreateUserProperty); }
			set { am_SetPropertyValue<String>(CreateUserProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the CreateSystemUser
		///</summary>
		[AB_Length(10)]
		[DataMemberAttribute()]
		public String CreateSystemUser
		{
			get { return am_GetPropertyValue<String>(CreateSystemUserProperty); }
			set { am_SetPropertyValue<String>(CreateSystemUserProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the CreateJob
		///</summary>
		[AB_Length(10)]
		[DataMemberAttribute()]
		public String CreateJob
		{
			get { return am_GetPropertyValue<String>(CreateJobProperty); }
			set { am_SetPropertyValue<String>(CreateJobProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the CreateJobNumber
		///</summary>
		[AB_Length(6)]
		[DataMemberAttribute()]
		public String CreateJobNumber
		{
			get { return am_GetPropertyValue<String>(CreateJobNumberProperty); }
			set { am_SetPropertyValue<String>(CreateJobNumberProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the LastChangeDate
		///</summary>
		[AB_Length(8)]
		[DataMemberAttribute()]
		[AB_LastChangeDate()]
		public Nullable<Int32> LastChangeDate
		{
			get { return am_GetPropertyValue<Nullable<Int32>>(LastChangeDateProperty); }
			set { am_SetPropertyValue<Nullable<Int32>>(LastChangeDateProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the LastChangeTime
		///</summary>
		[AB_Length(6)]
		[DataMemberAttribute()]
		[AB_LastChangeTime()]
		public Nullable<Int32> LastChangeTime
		{
			get { return am_GetPropertyValue<Nullable<Int32>>(LastChangeTimeProperty); }
			set { am_SetPropertyValue<Nullable<Int32>>(LastChangeTimeProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the LastChangeUser
		///</summary>
		[AB_Length(10)]
		[DataMemberAttribute()]
		[AB_LastChangeUser()]
		public String LastChangeUser
		{
			get { return am_GetPropertyValue<String>(LastChangeUserProperty); }
			set { am_SetPropertyValue<String>(LastChangeUserProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the LastChangeSystemUser
		///</summary>
		[AB_Length(10)]
		[DataMemberAttribute()]
		public String LastChangeSystemUser
		{
			get { return am_GetPropertyValue<String>(LastChangeSystemUserProperty); }
			set { am_SetPropertyValue<String>(LastChangeSystemUserProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the LastChangeJob
		///</summary>
		[AB_Length(10)]
		[DataMemberAttribute()]
		public String LastChangeJob
		{
			get { return am_GetPropertyValue<String>(LastChangeJobProperty); }
			set { am_SetPropertyValue<String>(LastChangeJobProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the LastChangeJobNumber
		///</summary>
		[AB_Length(6)]
		[DataMemberAttribute()]
		public String LastChangeJobNumber
		{
			get { return am_GetPropertyValue<String>(LastChangeJobNumberProperty); }
			set { am_SetPropertyValue<String>(LastChangeJobNumberProperty, value); }
		}
			
		///<summary>
		/// This property contains the value for the RunTriggerFlagYN
		///</summary>
		[AB_Length(1)]
		[DataMemberAttribute()]
		public String RunTriggerFlagYN
		{
			get { return am_GetPropertyValue<String>(RunTriggerFlagYNProperty); }
			set { am_SetPropertyValue<String>(RunTriggerFlagYNProperty, value); }
		}
			
	

		#endregion

		#region Method overrides

		public static string ap_DaltavoBusinessObjectName
		{
			get { return _DaltavoBxName; }
		}

		///<summary>
		///This method returns the message for error handling when an error occurres on a business component.
		///</summary>
		public override String ap_Title
		{

			get
			{
				if (String.IsNullOrEmpty(base.ap_Title))
				{
					StringBuilder StringBuilder = new StringBuilder();
					switch (ap_TitleMode)
					{
						case AB_TitleMode.Add:
						case AB_TitleMode.Copy:
						case AB_TitleMode.Replace:
							StringBuilder.AppendFormat("{0} ", OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource.TitleNew);
							break;

						case AB_TitleMode.Display:
							StringBuilder.AppendFormat("{0} ", OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource.TitleDisplay);
							break;

						case AB_TitleMode.Update:
							StringBuilder.AppendFormat("{0} ", OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource.TitleOpen);
							break;

						case AB_TitleMode.Subbrowser:
							StringBuilder.AppendFormat("{0} ", OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource.TitleSubbrowser);
							break;
					}

					StringBuilder.Append(ModuleExplorerDescription);
					return StringBuilder.ToString();
				}
				else
					return base.ap_Title;
			}
			set
			{
				base.ap_Title = value;
			}
		}

		public override String ap_MessageField
		{

			get
			{
				if (String.IsNullOrEmpty(base.ap_MessageField))
				{
					return "{ModuleName} \"" + ModuleExplorerName + "\"";
				}
				else
					return base.ap_MessageField;
			}
			set
			{
				base.ap_MessageField = value;
			}
		}
		#endregion

		public override string ap_UniqueName
		{
			get
			{
				return "Module Explorer - FWME";

			}

			set
			{
				base.ap_UniqueName = value;
			}
		}
	}
}
