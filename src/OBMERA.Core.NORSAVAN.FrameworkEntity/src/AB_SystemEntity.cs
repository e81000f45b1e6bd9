using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Resources;
using System.Runtime.Serialization;
using System.Text;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity.Properties;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
	#pragma warning disable 1591
	/// <summary>
	/// Entity - System: A system is a designated group of DALTAVO Framework applications. A system also holds information about standard framework components that will be utilised by the applications.
	/// </summary>
	[DataContract]
	public class AB_SystemEntity : AB_BusinessObjectEntityBase, AB_IResolveAssemblies
	{
		static AB_SystemEntity()
		{
			IsSelectedProperty = am_CreatePropertyMetaData<bool>("IsSelected", String.Empty, false);

			SystemNumberProperty = am_CreatePropertyMetaData<int>("SystemNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMNUMBER, 0);
			DaltavoPartitionProperty = am_CreatePropertyMetaData<string>("DaltavoPartition", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LANSAPARTITION, null);
			SystemNameProperty = am_CreatePropertyMetaData<string>("SystemName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMNAME, null);
			SystemDescriptionProperty = am_CreatePropertyMetaData<string>("SystemDescription", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMDESCRIPTION, null);
			EnableForUniversalInterfaceProperty = am_CreatePropertyMetaData<bool?>("EnableForUniversalInterface", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ENABLEFORUNIVERSALINTERFACE, true);
			EnableForWindowsProperty = am_CreatePropertyMetaData<bool?>("EnableForWindows", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ENABLEFORWINDOWS, true);
			EnableForWebProperty = am_CreatePropertyMetaData<bool?>("EnableForWeb", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ENABLEFORWEB, true);
			AllowFilterProperty = am_CreatePropertyMetaData<bool?>("AllowFilter", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ALLOWFILTER, true);
			AllowPositionToProperty = am_CreatePropertyMetaData<bool?>("AllowPositionTo", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ALLOWPOSITIONTO, true);
			SystemFlagProperty = am_CreatePropertyMetaData<string>("SystemFlag", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMFLAG, null);
			IconNameProperty = am_CreatePropertyMetaData<string>("IconName", "Icon Name", null);
			SecurityComponentProperty = am_CreatePropertyMetaData<string>("SecurityComponent", "SecurityComponent", "RFWFAI20");
			HelpAboutSplashComponentProperty = am_CreatePropertyMetaData<string>("HelpAboutSplashComponent", "HelpAboutSplashComponent", null);
			NavigatorComponentProperty = am_CreatePropertyMetaData<string>("NavigatorComponent", "NavigatorComponent", "SB_N");
			ImageComponentProperty = am_CreatePropertyMetaData<string>("ImageComponent", "ImageComponent", "RFWIMAGE3");
			InitializationComponentProperty = am_CreatePropertyMetaData<string>("InitializationComponent", "InitializationComponent", "SB_MINIT");
			ApplicationsCachedTimeStampProperty = am_CreatePropertyMetaData<DateTime>("ApplicationsCachedTimeStamp", "ApplicationsCachedTimeStamp", DateTime.MinValue);
			ModulesCachedTimeStampProperty = am_CreatePropertyMetaData<DateTime>("ModulesCachedTimeStamp", "ModulesCachedTimeStamp", DateTime.MinValue);
			CommandBarsCachedTimeStampProperty = am_CreatePropertyMetaData<DateTime>("CommandBarsCachedTimeStamp", "CommandBarsCachedTimeStamp", DateTime.MinValue);
			ViewsCachedTimeStampProperty = am_CreatePropertyMetaData<DateTime>("ViewsCachedTimeStamp", "ViewsCachedTimeStamp", DateTime.MinValue);
			ViewColumnsCachedTimeStampProperty = am_CreatePropertyMetaData<DateTime>("ViewColumnsCachedTimeStamp", "ViewColumnsCachedTimeStamp", DateTime.MinValue);
			SbInterfaceCachedTimeStampProperty = am_CreatePropertyMetaData<DateTime>("SbInterfaceCachedTimeStamp", "SbInterfaceCachedTimeStamp", DateTime.MinValue);
			SecurityCachedTimeStampProperty = am_CreatePropertyMetaData<DateTime>("SecurityCachedTimeStamp", "SecurityCachedTimeStamp", DateTime.MinValue);
			RecordSecurityCachedTimeStampProperty = am_CreatePropertyMetaData<DateTime?>("RecordSecurityCachedTimeStamp", "RecordSecurityCachedTimeStamp", null);
			LockoutTimeProperty = am_CreatePropertyMetaData<DateTime?>("LockoutTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LOCKOUTTIME, null);
			LockoutWarningMinutesProperty = am_CreatePropertyMetaData<int?>("LockoutWarningMinutes", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LOCKOUTWARNING, null);
			LockoutMessageProperty = am_CreatePropertyMetaData<string>("LockoutMessage", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LOCKOUTMESSAGE, null);
			SystemStatusProperty = am_CreatePropertyMetaData<string>("SystemStatus", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMSTATUS, null);

			ActiveFlagProperty = am_CreatePropertyMetaData<string>("ActiveFlag", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVEFLAG, "A");
			ActiveChangeDateProperty = am_CreatePropertyMetaData<DateTime?>("ActiveChangeDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEDATE, null);
			ActiveChangeTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("ActiveChangeTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGETIME, null);
			ActiveChangeUserProperty = am_CreatePropertyMetaData<string>("ActiveChangeUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEUSER, null);
			ActiveChangeSystemUserProperty = am_CreatePropertyMetaData<string>("ActiveChangeSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGESYSTEMUSER, null);
			ActiveChangeJobProperty = am_CreatePropertyMetaData<string>("ActiveChangeJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOB, null);
			ActiveChangeJobNumberProperty = am_CreatePropertyMetaData<string>("ActiveChangeJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOBNUMBER, null);
			CreateDateProperty = am_CreatePropertyMetaData<DateTime?>("CreateDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, null);
			CreateTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("CreateTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, null);
			CreateUserProperty = am_CreatePropertyMetaData<string>("CreateUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);
			CreateSystemUserProperty = am_CreatePropertyMetaData<string>("CreateSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null);
			CreateJobProperty = am_CreatePropertyMetaData<string>("CreateJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null);
			CreateJobNumberProperty = am_CreatePropertyMetaData<string>("CreateJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);
			LastChangeDateProperty = am_CreatePropertyMetaData<DateTime?>("LastChangeDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, null);
			LastChangeTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("LastChangeTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, null);
			LastChangeUserProperty = am_CreatePropertyMetaData<string>("LastChangeUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
			LastChangeSystemUserProperty = am_CreatePropertyMetaData<string>("LastChangeSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER, null);
			LastChangeJobProperty = am_CreatePropertyMetaData<string>("LastChangeJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB, null);
			LastChangeJobNumberProperty = am_CreatePropertyMetaData<string>("LastChangeJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, null);
			RunTriggerFlagYNProperty = am_CreatePropertyMetaData<string>("RunTriggerFlagYN", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.RUNTRIGGERFLAGYN, null);
			ExludeSystemReferenceSystemNumberProperty = am_CreatePropertyMetaData<int?>("ExludeSystemReferenceSystemNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMNUMBER2, null);
			ExludeSystemReferenceSystemIDProperty = am_CreatePropertyMetaData<int?>("ExludeSystemReferenceSystemID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMID, null);
			ExcludeFlagProperty = am_CreatePropertyMetaData<string>("ExcludeFlag", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.EXCLUDEFLAG, null);
			IsSystemExcludedFromSecurityProperty = am_CreatePropertyMetaData<bool>("IsSystemExcludedFromSecurity", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ISEXCLUDED, false);
			CheckTrueFalseProperty = am_CreatePropertyMetaData<string>("CheckTrueFalse", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CHECKTRUEFALSE, null);
			
			_DaltavoBxName = "RFWSYBX1";
					
			// Work out entity and member titles from property meta data
			NORSAVAN.Base.AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_SystemEntity),
				typeof(NORSAVAN.FrameworkEntity.Properties.MessageResource),
				typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource),
				typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource),
				typeof(NORSAVAN.FrameworkEntity.Properties.DescriptionResource),
				out _EntityInfo);
		}

		public AB_SystemEntity()
		{
		}

		public AB_SystemEntity(bool AutoIncrementKey) : this()
		{
			_AutoIncrementKey = AutoIncrementKey;
		}

		private static readonly AB_EntityInfo _EntityInfo;
		public override AB_EntityInfo ap_EntityInfo { get { return _EntityInfo; } }
		
		[DataMember]
		public bool IsSelected
		{
			get {  return am_GetPropertyValue<bool>(IsSelectedProperty); }
			set { am_SetPropertyValue(IsSelectedProperty, value); }
		}
		public static readonly AB_PropertyMetadata<bool> IsSelectedProperty;
		private static object _lockObj = "";
		private bool _AutoIncrementKey = false;
		[DataMember(Name = "aa")]
		public bool ap_AutoIncrementKey
		{
            get { return _AutoIncrementKey; }
            set { _AutoIncrementKey = value; }
		}

		protected static int _CurrentKeyNum = 0;
		private static int _NextKey
        {
            get
            {
                lock (_lockObj)
                {
                    _CurrentKeyNum++;
                    return _CurrentKeyNum;
                }
            }
        }

		
        /// <summary> 
        /// A unique identifier for identifying the Enterprise Application System
        /// </summary>
        [DataMember(Name = "ab")]
        [AB_Length(8,"BasicLengthError")]
		[AB_Key(ap_IsAutoGenerated=true)]
		[AB_DoNotCopy]
		[AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
		public int SystemNumber
		{
			get {
                int ret = am_GetPropertyValue<int>(SystemNumberProperty);
                if (_AutoIncrementKey && ret == 0)
                {
                    ret = _NextKey;
                    SystemNumber = ret;

                }
                return ret;
            }
		    set { am_SetPropertyValue(SystemNumberProperty, value); }
		}
		public static readonly AB_PropertyMetadata<int> SystemNumberProperty;
		
        /// <summary> 
        /// A unique identifier for identiying the Daltavo partition that this Enterprise Application System is mapped to
        /// </summary>
        [DataMember(Name = "ac")]
		public string DaltavoPartition
		{
			get {  return am_GetPropertyValue<string>(DaltavoPartitionProperty); }
			set { am_SetPropertyValue(DaltavoPartitionProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> DaltavoPartitionProperty;
		
        /// <summary> 
        /// Command Bar Reference Type
        /// </summary>
		public const string CommandBarReferenceTypePN = "CommandBarReferenceType";
		[AB_VirtualMember]
		[AB_BroadcastMember]
		public string CommandBarReferenceType
		{
			get {  return "SYSTEM"; }
            set { }
		}

        /// <summary> 
        /// Name of the System
        /// </summary>
        [DataMember(Name = "ad")]
        [AB_RequiredField("BasicRequiredFieldError")]
        [AB_Length(60,"BasicLengthError")]
	    [AB_BroadcastMember(AB_DataShouldBePassed.Any)]
        public string SystemName
		{
			get {  return am_GetPropertyValue<string>(SystemNameProperty); }
			set 
			{
                if (ap_RecordMode == AB_RecordMode.New &&
                   (string.IsNullOrEmpty(this.SystemDescription) || this.SystemName == this.SystemDescription))
                {
                    this.SystemDescription = value;
                }
                am_SetPropertyValue(SystemNameProperty, value); 
            }
		}
		public static readonly AB_PropertyMetadata<string> SystemNameProperty;
		
        /// <summary> 
        /// Description of the System
        /// </summary>
        [DataMember(Name = "ae")]
        [AB_Length(60,"BasicLengthError")]
		[AB_BroadcastMember(AB_DataShouldBePassed.Any)]
		public string SystemDescription
		{
			get {  return am_GetPropertyValue<string>(SystemDescriptionProperty); }
			set { am_SetPropertyValue(SystemDescriptionProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> SystemDescriptionProperty;
		
        /// <summary> 
        /// Enable for the Universal Interface
        /// </summary>
        [DataMember(Name = "af")]
        [AB_Length(1,"BasicLengthError")]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		public bool? EnableForUniversalInterface
		{
			get {  return am_GetPropertyValue<bool?>(EnableForUniversalInterfaceProperty); }
			set { am_SetPropertyValue(EnableForUniversalInterfaceProperty, value); }
		}
		public static readonly AB_PropertyMetadata<bool?> EnableForUniversalInterfaceProperty;
		
        /// <summary> 
        /// Enable for the Windows Interface.
        /// </summary>
        [DataMember(Name = "ag")]
        [AB_Length(1,"BasicLengthError")]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		public bool? EnableForWindows
		{
			get {  return am_GetPropertyValue<bool?>(EnableForWindowsProperty); }
			set { am_SetPropertyValue(EnableForWindowsProperty, value); }
		}
		public static readonly AB_PropertyMetadata<bool?> EnableForWindowsProperty;
		
        /// <summary> 
        /// Enable for the HTML (Web) Interface
        /// </summary>
        [DataMember(Name = "ah")]
        [AB_Length(1,"BasicLengthError")]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		public bool? EnableForWeb
		{
			get {  return am_GetPropertyValue<bool?>(EnableForWebProperty); }
			set { am_SetPropertyValue(EnableForWebProperty, value); }
		}
		public static readonly AB_PropertyMetadata<bool?> EnableForWebProperty;
		
        /// <summary> 
        /// Enable the framework 'Record Filter' option.
        /// </summary>
        [DataMember(Name = "ai")]
        [AB_Length(1,"BasicLengthError")]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		public bool? AllowFilter
		{
			get {  return am_GetPropertyValue<bool?>(AllowFilterProperty); }
			set { am_SetPropertyValue(AllowFilterProperty, value); }
		}
		public static readonly AB_PropertyMetadata<bool?> AllowFilterProperty;
		
        /// <summary> 
        /// Enable the framework 'Position To' option.
        /// </summary>
        [DataMember(Name = "aj")]
        [AB_Length(1,"BasicLengthError")]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		public bool? AllowPositionTo
		{
			get {  return am_GetPropertyValue<bool?>(AllowPositionToProperty); }
			set { am_SetPropertyValue(AllowPositionToProperty, value); }
		}
		public static readonly AB_PropertyMetadata<bool?> AllowPositionToProperty;
		
        /// <summary> 
        /// Unique flag that can be used to group systems until such a time when the XML search engine can be updated to have features like a schema cache.
        /// </summary>
        [DataMember(Name = "ak")]
        [AB_Length(1,"BasicLengthError")]
		public string SystemFlag
		{
			get {  return am_GetPropertyValue<string>(SystemFlagProperty); }
			set { am_SetPropertyValue(SystemFlagProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> SystemFlagProperty;
		
        /// <summary> 
        /// Path and file name of the System Icon
        /// </summary>
        [DataMember(Name = "al")]
		[AB_ValidationMethod(typeof(IconFileValidation), "InvalidSelectionforIconName")]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		public string IconName
		{
			get {  return am_GetPropertyValue<string>(IconNameProperty); }
			set { am_SetPropertyValue(IconNameProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> IconNameProperty;
		
        /// <summary> 
        /// The location of the DALTAVO framework Security Component.
        /// </summary>
        [DataMember(Name = "am")]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		public string SecurityComponent
		{
			get {  return am_GetPropertyValue<string>(SecurityComponentProperty); }
			set { am_SetPropertyValue(SecurityComponentProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> SecurityComponentProperty;
		
        /// <summary> 
        /// The Help, About and Splash Component associated with the System.
        /// </summary>
        [DataMember(Name = "an")]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		public string HelpAboutSplashComponent
		{
			get {  return am_GetPropertyValue<string>(HelpAboutSplashComponentProperty); }
			set { am_SetPropertyValue(HelpAboutSplashComponentProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> HelpAboutSplashComponentProperty;
		
        /// <summary> 
        /// The location of the Shell Navigator.
        /// </summary>
        [DataMember(Name = "ao")]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		public string NavigatorComponent
		{
			get {  return am_GetPropertyValue<string>(NavigatorComponentProperty); }
			set { am_SetPropertyValue(NavigatorComponentProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> NavigatorComponentProperty;
		
        /// <summary> 
        /// The location of the DALTAVO framework Image Component.
        /// </summary>
        [DataMember(Name = "ap")]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		public string ImageComponent
		{
			get {  return am_GetPropertyValue<string>(ImageComponentProperty); }
			set { am_SetPropertyValue(ImageComponentProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> ImageComponentProperty;
		
        /// <summary> 
        /// The location of the DALTAVO framework Initialization Component.
        /// </summary>
        [DataMember(Name = "aq")]
		[AB_DefaultValueUse(AB_RecordMode.New)]
		public string InitializationComponent
		{
			get {  return am_GetPropertyValue<string>(InitializationComponentProperty); }
			set { am_SetPropertyValue(InitializationComponentProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> InitializationComponentProperty;
		
        /// <summary> 
        /// The timestamp of when the Applications were last cached. Used for quick business object comparison.
        /// </summary>
        [DataMember(Name = "ar")]
		public DateTime ApplicationsCachedTimeStamp
		{
			get {  return am_GetPropertyValue<DateTime>(ApplicationsCachedTimeStampProperty); }
			set { am_SetPropertyValue(ApplicationsCachedTimeStampProperty, value); }
		}
		public static readonly AB_PropertyMetadata<DateTime> ApplicationsCachedTimeStampProperty;
		
        /// <summary> 
        /// The timestamp of when the Application Modules were last cached. Used for quick business object comparison.
        /// </summary>
        [DataMember(Name = "as")]
		public DateTime ModulesCachedTimeStamp
		{
			get {  return am_GetPropertyValue<DateTime>(ModulesCachedTimeStampProperty); }
			set { am_SetPropertyValue(ModulesCachedTimeStampProperty, value); }
		}
		public static readonly AB_PropertyMetadata<DateTime> ModulesCachedTimeStampProperty;
		
        /// <summary> 
        /// The timestamp of when the Command Bars were last cached. Used for quick business object comparison.
        /// </summary>
        [DataMember(Name = "at")]
		public DateTime CommandBarsCachedTimeStamp
		{
			get {  return am_GetPropertyValue<DateTime>(CommandBarsCachedTimeStampProperty); }
			set { am_SetPropertyValue(CommandBarsCachedTimeStampProperty, value); }
		}
		public static readonly AB_PropertyMetadata<DateTime> CommandBarsCachedTimeStampProperty;
		
        /// <summary> 
        /// The timestamp of when the Views were last cached. Used for quick business object comparison.
        /// </summary>
        [DataMember(Name = "au")]
		public DateTime ViewsCachedTimeStamp
		{
			get {  return am_GetPropertyValue<DateTime>(ViewsCachedTimeStampProperty); }
			set { am_SetPropertyValue(ViewsCachedTimeStampProperty, value); }
		}
		public static readonly AB_PropertyMetadata<DateTime> ViewsCachedTimeStampProperty;
		
        /// <summary> 
        /// The timestamp of when the View Columns were last cached. Used for quick business object comparison.
        /// </summary>
        [DataMember(Name = "av")]
		public DateTime ViewColumnsCachedTimeStamp
		{
			get {  return am_GetPropertyValue<DateTime>(ViewColumnsCachedTimeStampProperty); }
			set { am_SetPropertyValue(ViewColumnsCachedTimeStampProperty, value); }
		}
		public static readonly AB_PropertyMetadata<DateTime> ViewColumnsCachedTimeStampProperty;
		
        /// <summary> 
        /// The timestamp of when the DALTAVO framework interface table was last accessed. Used for quick business object comparison.
        /// </summary>
        [DataMember(Name = "aw")]
		public DateTime SbInterfaceCachedTimeStamp
		{
			get {  return am_GetPropertyValue<DateTime>(SbInterfaceCachedTimeStampProperty); }
			set { am_SetPropertyValue(SbInterfaceCachedTimeStampProperty, value); }
		}
		public static readonly AB_PropertyMetadata<DateTime> SbInterfaceCachedTimeStampProperty;
		
        /// <summary> 
        /// The timestamp of when Security was last cached. Used for quick business object comparison.
        /// </summary>
        [DataMember(Name = "ax")]
		public DateTime SecurityCachedTimeStamp
		{
			get {  return am_GetPropertyValue<DateTime>(SecurityCachedTimeStampProperty); }
			set { am_SetPropertyValue(SecurityCachedTimeStampProperty, value); }
		}
		public static readonly AB_PropertyMetadata<DateTime> SecurityCachedTimeStampProperty;
		
        /// <summary> 
        /// The timestamp of when the Security Record was last cached. Used for quick business object comparison.
        /// </summary>
        [DataMember(Name = "ay")]
		public DateTime? RecordSecurityCachedTimeStamp
		{
			get {  return am_GetPropertyValue<DateTime?>(RecordSecurityCachedTimeStampProperty); }
			set { am_SetPropertyValue(RecordSecurityCachedTimeStampProperty, value); }
		}
		public static readonly AB_PropertyMetadata<DateTime?> RecordSecurityCachedTimeStampProperty;
		
        /// <summary> 
        /// Time the system will be locked from normal use.
        /// </summary>
        [DataMember(Name = "b1")]
		public DateTime? LockoutTime
		{
			get
			{
                var value = am_GetPropertyValue<DateTime?>(LockoutTimeProperty);
                return value != null && value < new DateTime(1901, 1, 1) ? null : value; // Workaround an issue with comparing " " to a empty (null) date
            }
			set { am_SetPropertyValue(LockoutTimeProperty, value); }
		}
        public static readonly AB_PropertyMetadata<DateTime?> LockoutTimeProperty;

        /// <summary> 
        /// Number of minutes prior to locking the system to display a warning that the system is about to be locked.
        /// </summary>
        [DataMember(Name = "b2")]
        [AB_Length(3, "BasicLengthError")]
        public int? LockoutWarningMinutes
        {
            get { return am_GetPropertyValue<int?>(LockoutWarningMinutesProperty); }
            set { am_SetPropertyValue(LockoutWarningMinutesProperty, value); }
        }
		public static readonly AB_PropertyMetadata<int?> LockoutWarningMinutesProperty;
		
        /// <summary> 
        /// Message to display when the system is about to be locked.
        /// </summary>
        [DataMember(Name = "b3")]
        [AB_Length(256,"BasicLengthError")]
		public string LockoutMessage
		{
			get {  return am_GetPropertyValue<string>(LockoutMessageProperty); }
			set { am_SetPropertyValue(LockoutMessageProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> LockoutMessageProperty;
		
        /// <summary> 
        /// Indicator for whether the system is online, offline, or in the process of being locked.
        /// </summary>
        [AB_VirtualMember]
		public string SystemStatus
		{
            get { return LockoutTime == null ? "Online" : LockoutTime >= DateTime.Now ? "Pending Lockout" : LockoutTime < DateTime.Now ? "Offline" : null; }
        }
		public static readonly AB_PropertyMetadata<string> SystemStatusProperty;
		

        public override string ap_Title
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder sb = new StringBuilder();
                    
					switch (ap_TitleMode)
                    {
						case AB_TitleMode.New:
                        case AB_TitleMode.Copy:
                        case AB_TitleMode.AdditionalRecord:
                            sb.AppendFormat("{0} ", MessageResource.TitleNew);
                            break;
                        case AB_TitleMode.Display:
                            sb.AppendFormat("{0} ", MessageResource.TitleDisplay);
                            break;
                        case AB_TitleMode.Open:
                            sb.AppendFormat("{0} ", MessageResource.TitleOpen);
                            break;
						case AB_TitleMode.Subbrowser:
                            sb.AppendFormat("{0} ", MessageResource.TitleSubbrowser);
                            break;
					}

					sb.Append(this.SystemName);

                    return sb.ToString();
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
                {
                    return "{ModuleName} \"" + this.SystemName + "\"";
                }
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
				return "System - FWSY";
            }
            set
            {
                base.ap_UniqueName = value;
            }
        }
		
		
        /// <summary> 
        /// All Applications Collection
        /// </summary>
		public const string ApplicationsProperty = "Applications";
	    private ObservableCollection<AB_ApplicationEntity> _ApplicationCollection;
	    [DataMember(Name = "az")]
	    public ObservableCollection<AB_ApplicationEntity> Applications
	    {
	        get 
			{
	            return this._ApplicationCollection;
	        }
	        set 
			{
	            this._ApplicationCollection = value;
	        }
	    }
		
        /// <summary> 
        /// All Module Collection
        /// </summary>
		private ObservableCollection<AB_ModuleEntity> _ModuleCollection;
	    [DataMember(Name = "ba")]
	    public ObservableCollection<AB_ModuleEntity> ModuleCollection
	    {
	        get 
			{
	            return this._ModuleCollection;
	        }
	        set 
			{
	            this._ModuleCollection = value;
	        }
	    }
		
        /// <summary> 
        /// This will hold the interface definitions from the Daltavo framework interface table. Key is interface type.
        /// </summary>
		[DataMember(Name = "bb")]
        public Dictionary<string, AB_SbInterfaceHolder> SbInterfaces { get; set; }
        
		/// <summary> 
        /// This will hold the Task Pane state for the framework to ensure quick performance.
        /// </summary>
	    [DataMember(Name = "bc")]
	    public List<AB_TaskPaneStatePersistor> TaskPaneStatePersisterObjects { get; set; }

        /// <summary> 
        /// A code indicating active (A), inactive (I), future(F),deleted(D)
        /// </summary>
        [DataMember(Name = "bg")]
        [AB_Length(1,"BasicLengthError")]
		[AB_DefaultValueUse(true)]
		[AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
		public string ActiveFlag
		{
			get {  return am_GetPropertyValue<string>(ActiveFlagProperty); }
			set { am_SetPropertyValue(ActiveFlagProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> ActiveFlagProperty;
		
        /// <summary> 
        /// The date on which a record was changed from an active status to a deleted status.
        /// </summary>
        [DataMember(Name = "bh")]
        [AB_Length(8,"BasicLengthError")]
		[AB_DeletedDate]
		[AB_ApplyDateFormat]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:d}",ApplyFormatInEditMode = true)]
		public DateTime? ActiveChangeDate
		{
			get {  return am_GetPropertyValue<DateTime?>(ActiveChangeDateProperty); }
			set { am_SetPropertyValue(ActiveChangeDateProperty, value); }
		}
		public static readonly AB_PropertyMetadata<DateTime?> ActiveChangeDateProperty;
		
        /// <summary> 
        /// The time at which a record was changed from an active status to a deleted status.
        /// </summary>
        [DataMember(Name = "bi")]
        [AB_Length(6,"BasicLengthError")]
		[AB_DeletedTime]
		public TimeSpan? ActiveChangeTime
		{
			get {  return am_GetPropertyValue<TimeSpan?>(ActiveChangeTimeProperty); }
			set { am_SetPropertyValue(ActiveChangeTimeProperty, value); }
		}
		public static readonly AB_PropertyMetadata<TimeSpan?> ActiveChangeTimeProperty;
		
        /// <summary> 
        /// User ID of the person who changed a records status from an active status to a deleted status.
        /// </summary>
        [DataMember(Name = "bj")]
        [AB_Length(10,"BasicLengthError")]
		[AB_DeletedUser]
		public string ActiveChangeUser
		{
			get {  return am_GetPropertyValue<string>(ActiveChangeUserProperty); }
			set { am_SetPropertyValue(ActiveChangeUserProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> ActiveChangeUserProperty;
		
        /// <summary> 
        /// The DALTAVO system user ID of the person who changed a records status from an active status to a deleted status.
        /// </summary>
        [DataMember(Name = "bk")]
        [AB_Length(10,"BasicLengthError")]
		public string ActiveChangeSystemUser
		{
			get {  return am_GetPropertyValue<string>(ActiveChangeSystemUserProperty); }
			set { am_SetPropertyValue(ActiveChangeSystemUserProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> ActiveChangeSystemUserProperty;
		
        /// <summary> 
        /// The job name of the person who changed a records status from an active status to a deleted status.
        /// </summary>
        [DataMember(Name = "bl")]
        [AB_Length(10,"BasicLengthError")]
		public string ActiveChangeJob
		{
			get {  return am_GetPropertyValue<string>(ActiveChangeJobProperty); }
			set { am_SetPropertyValue(ActiveChangeJobProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> ActiveChangeJobProperty;
		
        /// <summary> 
        /// The job number of the person who changed a records status from an active status to a deleted status.
        /// </summary>
        [DataMember(Name = "bm")]
        [AB_Length(6,"BasicLengthError")]
		public string ActiveChangeJobNumber
		{
			get {  return am_GetPropertyValue<string>(ActiveChangeJobNumberProperty); }
			set { am_SetPropertyValue(ActiveChangeJobNumberProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> ActiveChangeJobNumberProperty;
		
        /// <summary> 
        /// The date on which a record was created.
        /// </summary>
        [DataMember(Name = "bn")]
        [AB_Length(8,"BasicLengthError")]
		[AB_CreateDate]
		[AB_ApplyDateFormat]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:d}",ApplyFormatInEditMode = true)]
		public DateTime? CreateDate
		{
			get {  return am_GetPropertyValue<DateTime?>(CreateDateProperty); }
			set { am_SetPropertyValue(CreateDateProperty, value); }
		}
		public static readonly AB_PropertyMetadata<DateTime?> CreateDateProperty;
		
        /// <summary> 
        /// The time at which a record was created.
        /// </summary>
        [DataMember(Name = "bo")]
        [AB_Length(6,"BasicLengthError")]
		[AB_CreateTime]
		public TimeSpan? CreateTime
		{
			get {  return am_GetPropertyValue<TimeSpan?>(CreateTimeProperty); }
			set { am_SetPropertyValue(CreateTimeProperty, value); }
		}
		public static readonly AB_PropertyMetadata<TimeSpan?> CreateTimeProperty;
		
        /// <summary> 
        /// User ID of the person who created a record.
        /// </summary>
        [DataMember(Name = "bp")]
        [AB_Length(10,"BasicLengthError")]
		[AB_CreateUser]
		public string CreateUser
		{
			get {  return am_GetPropertyValue<string>(CreateUserProperty); }
			set { am_SetPropertyValue(CreateUserProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> CreateUserProperty;
		
        /// <summary> 
        /// The DALTAVO system user ID of the person who created a record.
        /// </summary>
        [DataMember(Name = "bq")]
        [AB_Length(10,"BasicLengthError")]
		public string CreateSystemUser
		{
			get {  return am_GetPropertyValue<string>(CreateSystemUserProperty); }
			set { am_SetPropertyValue(CreateSystemUserProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> CreateSystemUserProperty;
		
        /// <summary> 
        /// The job name of the person who created a record.
        /// </summary>
        [DataMember(Name = "br")]
        [AB_Length(10,"BasicLengthError")]
		public string CreateJob
		{
			get {  return am_GetPropertyValue<string>(CreateJobProperty); }
			set { am_SetPropertyValue(CreateJobProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> CreateJobProperty;
		
        /// <summary> 
        /// The job number of the person who created a record.
        /// </summary>
        [DataMember(Name = "bs")]
        [AB_Length(6,"BasicLengthError")]
		public string CreateJobNumber
		{
			get {  return am_GetPropertyValue<string>(CreateJobNumberProperty); }
			set { am_SetPropertyValue(CreateJobNumberProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> CreateJobNumberProperty;
		
        /// <summary> 
        /// The date on which a record was last changed.
        /// </summary>
        [DataMember(Name = "bt")]
        [AB_Length(8,"BasicLengthError")]
		[AB_LastChangeDate]
		[AB_ApplyDateFormat]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:d}",ApplyFormatInEditMode = true)]
		public DateTime? LastChangeDate
		{
			get {  return am_GetPropertyValue<DateTime?>(LastChangeDateProperty); }
			set { am_SetPropertyValue(LastChangeDateProperty, value); }
		}
		public static readonly AB_PropertyMetadata<DateTime?> LastChangeDateProperty;
		
        /// <summary> 
        /// The time at which a record was last changed.
        /// </summary>
        [DataMember(Name = "bu")]
        [AB_Length(6,"BasicLengthError")]
		[AB_LastChangeTime]
		public TimeSpan? LastChangeTime
		{
			get {  return am_GetPropertyValue<TimeSpan?>(LastChangeTimeProperty); }
			set { am_SetPropertyValue(LastChangeTimeProperty, value); }
		}
		public static readonly AB_PropertyMetadata<TimeSpan?> LastChangeTimeProperty;
		
        /// <summary> 
        /// User ID of the person who last changed a record.
        /// </summary>
        [DataMember(Name = "bv")]
        [AB_Length(10,"BasicLengthError")]
		[AB_LastChangeUser]
		public string LastChangeUser
		{
			get {  return am_GetPropertyValue<string>(LastChangeUserProperty); }
			set { am_SetPropertyValue(LastChangeUserProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> LastChangeUserProperty;
		
        /// <summary> 
        /// The DALTAVO system user ID of the person who last changed a record.
        /// </summary>
        [DataMember(Name = "bw")]
        [AB_Length(10,"BasicLengthError")]
		public string LastChangeSystemUser
		{
			get {  return am_GetPropertyValue<string>(LastChangeSystemUserProperty); }
			set { am_SetPropertyValue(LastChangeSystemUserProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> LastChangeSystemUserProperty;
		
        /// <summary> 
        /// The job name of the person who last changed a record.
        /// </summary>
        [DataMember(Name = "bx")]
        [AB_Length(10,"BasicLengthError")]
		public string LastChangeJob
		{
			get {  return am_GetPropertyValue<string>(LastChangeJobProperty); }
			set { am_SetPropertyValue(LastChangeJobProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> LastChangeJobProperty;
		
        /// <summary> 
        /// The job number of the person who last changed a record.
        /// </summary>
        [DataMember(Name = "by")]
        [AB_Length(6,"BasicLengthError")]
		public string LastChangeJobNumber
		{
			get {  return am_GetPropertyValue<string>(LastChangeJobNumberProperty); }
			set { am_SetPropertyValue(LastChangeJobNumberProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> LastChangeJobNumberProperty;
		
        /// <summary> 
        /// Flag to determine whether to trigger the system and application 'Task Manager Prefix Trigger' procedures.
        /// </summary>
        [DataMember(Name = "bz")]
        [AB_Length(1,"BasicLengthError")]
		public string RunTriggerFlagYN
		{
			get {  return am_GetPropertyValue<string>(RunTriggerFlagYNProperty); }
			set { am_SetPropertyValue(RunTriggerFlagYNProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> RunTriggerFlagYNProperty;
		
        /// <summary> 
        /// System Number
        /// </summary>
        [DataMember(Name = "ca")]
        [AB_Length(8,"BasicLengthError")]
		public int? ExludeSystemReferenceSystemNumber
		{
			get {  return am_GetPropertyValue<int?>(ExludeSystemReferenceSystemNumberProperty); }
			set { am_SetPropertyValue(ExludeSystemReferenceSystemNumberProperty, value); }
		}
		public static readonly AB_PropertyMetadata<int?> ExludeSystemReferenceSystemNumberProperty;
		
        /// <summary> 
        /// System ID
        /// </summary>
        [DataMember(Name = "cb")]
        [AB_Length(8,"BasicLengthError")]
		[AB_DoNotCopy]
		public int? ExludeSystemReferenceSystemID
		{
			get {  return am_GetPropertyValue<int?>(ExludeSystemReferenceSystemIDProperty); }
			set { am_SetPropertyValue(ExludeSystemReferenceSystemIDProperty, value); }
		}
		public static readonly AB_PropertyMetadata<int?> ExludeSystemReferenceSystemIDProperty;
		
        /// <summary> 
        /// External system flag
        /// </summary>
        [DataMember(Name = "cc")]
        [AB_Length(1,"BasicLengthError")]
		public string ExcludeFlag
		{
			get {  return am_GetPropertyValue<string>(ExcludeFlagProperty); }
			set { am_SetPropertyValue(ExcludeFlagProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> ExcludeFlagProperty;
		
        /// <summary> 
        /// Is System Excluded from Framework Security
        /// </summary>
        [DataMember(Name = "dd")]

		public bool IsSystemExcludedFromSecurity
		{
			get {  return am_GetPropertyValue<bool>(IsSystemExcludedFromSecurityProperty); }
			set { am_SetPropertyValue(IsSystemExcludedFromSecurityProperty, value); }
		}
		public static readonly AB_PropertyMetadata<bool> IsSystemExcludedFromSecurityProperty;
		
        /// <summary> 
        /// Check True-False
        /// </summary>
        [DataMember(Name = "cd")]
        [AB_Length(5,"BasicLengthError")]
		public string CheckTrueFalse
		{
			get {  return am_GetPropertyValue<string>(CheckTrueFalseProperty); }
			set { am_SetPropertyValue(CheckTrueFalseProperty, value); }
		}
		public static readonly AB_PropertyMetadata<string> CheckTrueFalseProperty;
		

        #region DALTAVO File


		private const string ModuleUniquePart = "SystemM";

		private static string _DaltavoBxName;
        public static string ap_DaltavoBusinessObjectName { get { return _DaltavoBxName; } }

		string AB_IResolveAssemblies.ap_BusinessProcessTypeName { get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "BusinessProcess", "BP"); } }

		string AB_IResolveAssemblies.ap_DalTypeName { get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "DataAccessLayer", "DALForSQL"); } }

		string AB_IResolveAssemblies.ap_ViewModelTypeName { get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "ViewModel", "ViewModel"); } }

		string AB_IResolveAssemblies.ap_DataMapsTypeName { get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "DataMaps", "Maps"); } }

		#endregion

	}
	#pragma warning restore 1591
}
