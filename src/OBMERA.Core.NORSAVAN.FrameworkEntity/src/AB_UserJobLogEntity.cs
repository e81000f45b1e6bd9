using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Media;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AcceleratorShared.Properties;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity {
	/// <summary>
	/// Type definition for the 'AB_UserJobLogEntity' Server Business Entity.
	/// Long description: User Job Log
	/// </summary>
	public class AB_UserJobLogEntity : AB_BusinessObjectEntityBase {
		/// <summary>
		/// Views of the user job log (FWJL) named by the DALTAVO framework DAL.
		/// </summary>
		public enum AB_ViewsEnum { FWJLV04 }

		#region Class members

		/// <summary>
		/// Entity metadata.
		/// </summary>
		private static AB_EntityInfo _EntityInfo;

		/// <summary>
		/// Metadata for property 'UserID'.
		/// Caption: User ID.
		/// Long description: User ID.
		/// </summary>
		public static AB_PropertyMetadata<int?> UserIDProperty;

		/// <summary>
		/// Metadata for property 'JobNumber'.
		/// Caption: Job Number.
		/// Long description: Job Number.
		/// </summary>
		public static AB_PropertyMetadata<string> JobNumberProperty;

		/// <summary>
		/// Metadata for property 'JobName'.
		/// Caption: Job Name.
		/// Long description: Job Name.
		/// </summary>
		public static AB_PropertyMetadata<string> JobNameProperty;

		/// <summary>
		/// Metadata for property 'SignOnDate'.
		/// Caption: Sign On Date.
		/// Long description: Sign On Date.
		/// </summary>
		public static AB_PropertyMetadata<int?> SignOnDateProperty;

		/// <summary>
		/// Metadata for property 'SignOnTime'.
		/// Caption: Sign On Time.
		/// Long description: Sign On Time.
		/// </summary>
		public static AB_PropertyMetadata<int?> SignOnTimeProperty;

		/// <summary>
		/// Metadata for property 'SystemNumber'.
		/// Caption: System Number.
		/// Long description: System Number.
		/// </summary>
		public static AB_PropertyMetadata<int?> SystemNumberProperty;

		/// <summary>
		/// Metadata for property 'SignOffDate'.
		/// Caption: Sign Off Date.
		/// Long description: Sign Off Date.
		/// </summary>
		public static AB_PropertyMetadata<int?> SignOffDateProperty;

		/// <summary>
		/// Metadata for property 'SignOffTime'.
		/// Caption: Sign Off Time.
		/// Long description: Sign Off Time.
		/// </summary>
		public static AB_PropertyMetadata<int?> SignOffTimeProperty;

		/// <summary>
		/// Metadata for property 'MachineModelNumber'.
		/// Caption: Machine Model Number.
		/// Long description: Machine Model Number.
		/// </summary>
		public static AB_PropertyMetadata<string> MachineModelNumberProperty;

		/// <summary>
		/// Metadata for property 'MachineSerialNumber'.
		/// Caption: Machine Serial Number.
		/// Long description: Machine Serial Number.
		/// </summary>
		public static AB_PropertyMetadata<string> MachineSerialNumberProperty;

		/// <summary>
		/// Metadata for property 'CPUSerialNumberAllNumeric'.
		/// Caption: CPU Serial Number All Numeric.
		/// Long description: CPU Serial Number All Numeric.
		/// </summary>
		public static AB_PropertyMetadata<int?> CPUSerialNumberAllNumericProperty;

		/// <summary>
		/// Metadata for property 'CPUTypeAS400orS38'.
		/// Caption: CPU Type AS400 or S38
		/// Long description: CPU Type AS400 or S38.
		/// </summary>
		public static AB_PropertyMetadata<string> CPUTypeAS400orS38Property;

		/// <summary>
		/// Metadata for property 'SuperServerSymbolicServerName'.
		/// Caption: Super Server Symbolic Server name.
		/// Long description: Super Server Symbolic Server name.
		/// </summary>
		public static AB_PropertyMetadata<string> SuperServerSymbolicServerNameProperty;

		/// <summary>
		/// Metadata for property 'SuperServerConnectionType'.
		/// Caption: Super Server Connection Type.
		/// Long description: Super Server Connection Type.
		/// </summary>
		public static AB_PropertyMetadata<string> SuperServerConnectionTypeProperty;

		/// <summary>
		/// Metadata for property 'CurrentOS400orCPFreleaselevel'.
		/// Caption: Current OS400 or CPF release level.
		/// Long description: Current OS400 or CPF release level.
		/// </summary>
		public static AB_PropertyMetadata<int?> CurrentOS400orCPFreleaselevelProperty;

		/// <summary>
		/// Metadata for property 'DatabaseType'.
		/// Caption: Database Type.
		/// Long description: Database Type.
		/// </summary>
		public static AB_PropertyMetadata<string> DatabaseTypeProperty;

		/// <summary>
		/// Metadata for property 'DatabaseID'.
		/// Caption: Database ID.
		/// Long description: Database ID.
		/// </summary>
		public static AB_PropertyMetadata<string> DatabaseIDProperty;

		/// <summary>
		/// Metadata for property 'Partition'.
		/// Caption: Partition.
		/// Long description: Partition.
		/// </summary>
		public static AB_PropertyMetadata<string> PartitionProperty;

		/// <summary>
		/// Metadata for property 'PartitionDescription'.
		/// Caption: Partition Description.
		/// Long description: Partition Description.
		/// </summary>
		public static AB_PropertyMetadata<string> PartitionDescriptionProperty;

		/// <summary>
		/// Metadata for property 'ActivityDate'.
		/// Caption: Activity Date
		/// Long description: Activity Date.
		/// </summary>
		public static AB_PropertyMetadata<int?> ActivityDateProperty;

		/// <summary>
		/// Metadata for property 'ActivityTime'.
		/// Caption: Activity Time
		/// Long description: Activity Time.
		/// </summary>
		public static AB_PropertyMetadata<int?> ActivityTimeProperty;

		/// <summary>
		/// Metadata for property 'ActivityIntervalSeconds'.
		/// Caption: Activity Interval Seconds.
		/// Long description: Activity Interval Seconds.
		/// </summary>
		public static AB_PropertyMetadata<int?> ActivityIntervalSecondsProperty;

		/// <summary>
		/// Metadata for property 'LogonUserMachineID'.
		/// Caption: Logon User Machine ID.
		/// Long description: Logon User Machine ID.
		/// </summary>
		public static AB_PropertyMetadata<int?> LogonUserMachineIDProperty;

		/// <summary>
		/// Metadata for property 'LogonUserMachineName'.
		/// Caption: Logon User Machine Name.
		/// Long description: Logon User Machine Name.
		/// </summary>
		public static AB_PropertyMetadata<string> LogonUserMachineNameProperty;

		/// <summary>
		/// Metadata for property 'LogonUserMachineDesc'.
		/// Caption: Logon User Machine Description.
		/// Long description: Logon User Machine Description.
		/// </summary>
		public static AB_PropertyMetadata<string> LogonUserMachineDescProperty;

		/// <summary>
		/// Metadata for property 'PhysicalMachineName'.
		/// Caption: Physical Machine Name.
		/// Long description: Physical Machine Name.
		/// </summary>
		public static AB_PropertyMetadata<string> PhysicalMachineNameProperty;

		/// <summary>
		/// Metadata for property 'IPAddress'.
		/// Caption: IP Address.
		/// Long description: IP Address.
		/// </summary>
		public static AB_PropertyMetadata<string> IPAddressProperty;

		/// <summary>
		/// Metadata for property 'HTTPReferer'.
		/// Caption: HTTP Referer.
		/// Long description: HTTP Referer.
		/// </summary>
		public static AB_PropertyMetadata<string> HTTPRefererProperty;

		/// <summary>
		/// Metadata for property 'URLWebPage'.
		/// Caption: URL Web Page.
		/// Long description: URL Web Page.
		/// </summary>
		public static AB_PropertyMetadata<string> URLWebPageProperty;

		/// <summary>
		/// Metadata for property 'EntryPoint'.
		/// Caption: Entry Point.
		/// Long description: Entry Point.
		/// </summary>
		public static AB_PropertyMetadata<string> EntryPointProperty;

		/// <summary>
		/// Metadata for property 'SignOnDate2'.
		/// Caption: Sign On Date 2.
		/// Long description: Sign On Date 2.
		/// </summary>
		public static AB_PropertyMetadata<string> SignOnDate2Property;

		/// <summary>
		/// Metadata for property 'SignOnDate3'.
		/// Caption: Sign On Date 2.
		/// Long description: Sign On Date 2.
		/// </summary>
		public static AB_PropertyMetadata<string> SignOnDate3Property;

		/// <summary>
		/// Metadata for property 'SignOnDateSearch'.
		/// Caption: Sign On Date for Search.
		/// Long description: Sign On Date for Search.
		/// </summary>
		public static AB_PropertyMetadata<DateTime?> SignOnDateSearchProperty;

		/// <summary>
		/// Metadata for property 'SignOffDate2'.
		/// Caption: Sign Off Date 2.
		/// Long description: Sign Off Date 2.
		/// </summary>
		public static AB_PropertyMetadata<string> SignOffDate2Property;

		/// <summary>
		/// Metadata for property 'ActivityDate2'.
		/// Caption: Activity Date 2
		/// Long description: Activity Date 2.
		/// </summary>
		public static AB_PropertyMetadata<string> ActivityDate2Property;

		/// <summary>
		/// Metadata for property 'ActivityDate3'.
		/// Caption: Activity Date 2
		/// Long description: Activity Date 2.
		/// </summary>
		public static AB_PropertyMetadata<string> ActivityDate3Property;

		/// <summary>
		/// Metadata for property 'UserName'.
		/// Caption: Username.
		/// Long description: Username.
		/// </summary>
		public static AB_PropertyMetadata<string> UserNameProperty;

		/// <summary>
		/// Metadata for property 'UserDescription'.
		/// Caption: User Description.
		/// Long description: User Description.
		/// </summary>
		public static AB_PropertyMetadata<string> UserDescriptionProperty;

		/// <summary>
		/// Metadata for property 'UserFirstName'.
		/// Caption: User First name
		/// Long description: User First name.
		/// </summary>
		public static AB_PropertyMetadata<string> UserFirstNameProperty;

		/// <summary>
		/// Metadata for property 'UserLastName'.
		/// Caption: User Last Name
		/// Long description: User Last Name.
		/// </summary>
		public static AB_PropertyMetadata<string> UserLastNameProperty;

		/// <summary>
		/// Metadata for property 'Systemname'.
		/// Caption: System Name
		/// Long description: System Name.
		/// </summary>
		public static AB_PropertyMetadata<string> SystemnameProperty;

		/// <summary>
		/// Metadata for property 'Systemdescription'.
		/// Caption: System Description.
		/// Long description: System Description.
		/// </summary>
		public static AB_PropertyMetadata<string> SystemdescriptionProperty;

		/// <summary>
		/// Metadata for property 'SystemIcon'.
		/// Caption: System Icon.
		/// Long description: System Icon.
		/// </summary>
		public static AB_PropertyMetadata<string> SystemIconProperty;

		/// <summary>
		/// Metadata for property 'ConcatDate'.
		/// Caption: Sign On Date.
		/// Long description: Concatenated Sign On Date.
		/// </summary>
		public static AB_PropertyMetadata<string> ConcatDateProperty;

		#endregion

		#region Static initialization

		/// <summary>
		/// Creates the property metadata and the entity metadata.
		/// </summary>
		static AB_UserJobLogEntity() {
			UserIDProperty = am_CreatePropertyMetaData<int?>("UserID", DescriptionResource.USERID, null);
			JobNumberProperty = am_CreatePropertyMetaData<string>("JobNumber", DescriptionResource.JOBNUMBER, null);
			JobNameProperty = am_CreatePropertyMetaData<string>("JobName", DescriptionResource.JOBNAME, null);
			SignOnDateProperty = am_CreatePropertyMetaData<int?>("SignOnDate", DescriptionResource.SIGNONDATE, null);
			SignOnTimeProperty = am_CreatePropertyMetaData<int?>("SignOnTime", DescriptionResource.SIGNONTIME, null);
			SystemNumberProperty = am_CreatePropertyMetaData<int?>("SystemNumber", DescriptionResource.SYSTEMNUMBER, null);
			SignOffDateProperty = am_CreatePropertyMetaData<int?>("SignOffDate", DescriptionResource.SIGNOFFDATE, null);
			SignOffTimeProperty = am_CreatePropertyMetaData<int?>("SignOffTime", DescriptionResource.SIGNOFFTIME, null);
			MachineModelNumberProperty = am_CreatePropertyMetaData<string>("MachineModelNumber", DescriptionResource.MACHINEMODELNUMBER, null);
			MachineSerialNumberProperty = am_CreatePropertyMetaData<string>("MachineSerialNumber", DescriptionResource.MACHINESERIALNUMBER, null);
			CPUSerialNumberAllNumericProperty = am_CreatePropertyMetaData<int?>("CPUSerialNumberAllNumeric", DescriptionResource.CPUSERIALNUMBERALLNUMERIC, null);
			CPUTypeAS400orS38Property = am_CreatePropertyMetaData<string>("CPUTypeAS400orS38", DescriptionResource.CPUTYPEAS400ORS38, null);
			SuperServerSymbolicServerNameProperty = am_CreatePropertyMetaData<string>("SuperServerSymbolicServerName", DescriptionResource.SUPERSERVERSYMBOLICSERVERNAME, null);
			SuperServerConnectionTypeProperty = am_CreatePropertyMetaData<string>("SuperServerConnectionType", DescriptionResource.SUPERSERVERCONNECTIONTYPE, null);
			CurrentOS400orCPFreleaselevelProperty = am_CreatePropertyMetaData<int?>("CurrentOS400orCPFreleaselevel", DescriptionResource.CURRENTOS400ORCPFRELEASELEVEL, null);
			DatabaseTypeProperty = am_CreatePropertyMetaData<string>("DatabaseType", DescriptionResource.DATABASETYPE, null);
			DatabaseIDProperty = am_CreatePropertyMetaData<string>("DatabaseID", DescriptionResource.DATABASEID, null);
			PartitionProperty = am_CreatePropertyMetaData<string>("Partition", DescriptionResource.PARTITION, null);
			PartitionDescriptionProperty = am_CreatePropertyMetaData<string>("PartitionDescription", DescriptionResource.PARTITIONDESCRIPTION, null);
			ActivityDateProperty = am_CreatePropertyMetaData<int?>("ActivityDate", DescriptionResource.ACTIVITYDATE, null);
			ActivityTimeProperty = am_CreatePropertyMetaData<int?>("ActivityTime", DescriptionResource.ACTIVITYTIME, null);
			ActivityIntervalSecondsProperty = am_CreatePropertyMetaData<int?>("ActivityIntervalSeconds", DescriptionResource.ACTIVITYINTERVALSECONDS, null);
			LogonUserMachineIDProperty = am_CreatePropertyMetaData<int?>("LogonUserMachineID", DescriptionResource.LOGONUSERMACHINEID, null);
			LogonUserMachineNameProperty = am_CreatePropertyMetaData<string>("LogonUserMachineName", DescriptionResource.LOGONUSERMACHINENAME, null);
			LogonUserMachineDescProperty = am_CreatePropertyMetaData<string>("LogonUserMachineDesc", DescriptionResource.LOGONUSERMACHINEDESC, null);
			PhysicalMachineNameProperty = am_CreatePropertyMetaData<string>("PhysicalMachineName", DescriptionResource.PHYSICALMACHINENAME, null);
			IPAddressProperty = am_CreatePropertyMetaData<string>("IPAddress", DescriptionResource.IPADDRESS, null);
			HTTPRefererProperty = am_CreatePropertyMetaData<string>("HTTPReferer", DescriptionResource.HTTPREFERER, null);
			URLWebPageProperty = am_CreatePropertyMetaData<string>("URLWebPage", DescriptionResource.URLWEBPAGE, null);
			EntryPointProperty = am_CreatePropertyMetaData<string>("EntryPoint", DescriptionResource.ENTRYPOINT, null);
			SignOnDate2Property = am_CreatePropertyMetaData<string>("SignOnDate2", DescriptionResource.SIGNONDATE2, null);
			SignOnDate3Property = am_CreatePropertyMetaData<string>("SignOnDate3", DescriptionResource.SIGNONDATE2, null);
			SignOnDateSearchProperty = am_CreatePropertyMetaData<DateTime?>("SignOnDateSearch", DescriptionResource.SIGNONDATE2, null);
			SignOffDate2Property = am_CreatePropertyMetaData<string>("SignOffDate2", DescriptionResource.SIGNOFFDATE2, null);
			ActivityDate2Property = am_CreatePropertyMetaData<string>("ActivityDate2", DescriptionResource.ACTIVITYDATE2, null);
			ActivityDate3Property = am_CreatePropertyMetaData<string>("ActivityDate3", DescriptionResource.ACTIVITYDATE2, null);
			UserNameProperty = am_CreatePropertyMetaData<string>("UserName", DescriptionResource.USERNAME, null);
			UserDescriptionProperty = am_CreatePropertyMetaData<string>("UserDescription", DescriptionResource.USERDESCRIPTION, null);
			UserFirstNameProperty = am_CreatePropertyMetaData<string>("UserFirstName", DescriptionResource.USERFIRSTNAME, null);
			UserLastNameProperty = am_CreatePropertyMetaData<string>("UserLastName", DescriptionResource.USERLASTNAME, null);
			SystemnameProperty = am_CreatePropertyMetaData<string>("Systemname", DescriptionResource.SYSTEMNAME, null);
			SystemdescriptionProperty = am_CreatePropertyMetaData<string>("Systemdescription", DescriptionResource.SYSTEMDESCRIPTION, null);
			SystemIconProperty = am_CreatePropertyMetaData<string>("SystemIcon", DescriptionResource.SYSTEMICON, null);
			ConcatDateProperty = am_CreatePropertyMetaData<string>("ConcatDate", DescriptionResource.SIGNONDATE, null);
			RG_DoStaticInit();
		}

		#endregion

		#region ap_EntityInfo

		/// <summary>
		/// Entity metadata.
		/// </summary>
		public override AB_EntityInfo ap_EntityInfo {
			get { return _EntityInfo; }
		}

		#endregion

		/// <summary>
		/// Perform static initialization for the business entity.
		/// </summary>
		private static void RG_DoStaticInit() {
         AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_UserJobLogEntity), typeof(Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource),
			                                               typeof(Properties.DescriptionResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);

		}

		#region Properties

		/// <summary>
		/// Gets or sets the value for property 'UserID'.
		/// <para />
		/// Caption: User ID.
		/// Long description: User ID.
		/// </summary>
		[AB_Key]
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		[AB_ReceivedBroadcastDataMember("UserIDID")]
		public int? UserID {
			get { return am_GetPropertyValue(UserIDProperty); } set { am_SetPropertyValue(UserIDProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'JobNumber'.
		/// <para />
		/// Caption: Job Number.
		/// Long description: Job Number.
		/// </summary>
		[AB_Key]
		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		public string JobNumber {
			get { return am_GetPropertyValue(JobNumberProperty); } set { am_SetPropertyValue(JobNumberProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'JobName'.
		/// <para />
		/// Caption: Job Name.
		/// Long description: Job Name.
		/// </summary>
		[AB_Key]
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string JobName {
			get { return am_GetPropertyValue(JobNameProperty); } set { am_SetPropertyValue(JobNameProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'SignOnDate'.
		/// <para />
		/// Caption: Sign On Date.
		/// Long description: Sign On Date.
		/// </summary>
		[AB_Key]
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		public int? SignOnDate {
			get { return am_GetPropertyValue(SignOnDateProperty); } set { am_SetPropertyValue(SignOnDateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'SignOnTime'.
		/// <para />
		/// Caption: Sign On Time.
		/// Long description: Sign On Time.
		/// </summary>
		[AB_Key]
		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		public int? SignOnTime {
			get { return am_GetPropertyValue(SignOnTimeProperty); } set { am_SetPropertyValue(SignOnTimeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'SystemNumber'.
		/// <para />
		/// Caption: System Number.
		/// Long description: System Number.
		/// </summary>
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		public int? SystemNumber {
			get { return am_GetPropertyValue(SystemNumberProperty); } set { am_SetPropertyValue(SystemNumberProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'SignOffDate'.
		/// <para />
		/// Caption: Sign Off Date.
		/// Long description: Sign Off Date.
		/// </summary>
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		public int? SignOffDate {
			get { return am_GetPropertyValue(SignOffDateProperty); } set { am_SetPropertyValue(SignOffDateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'SignOffTime'.
		/// <para />
		/// Caption: Sign Off Time.
		/// Long description: Sign Off Time.
		/// </summary>
		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		public int? SignOffTime {
			get { return am_GetPropertyValue(SignOffTimeProperty); } set { am_SetPropertyValue(SignOffTimeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'MachineModelNumber'.
		/// <para />
		/// Caption: Machine Model Number.
		/// Long description: Machine Model Number.
		/// </summary>
		[AB_Length(4, "BasicLengthError")]
		[DataMember]
		public string MachineModelNumber {
			get { return am_GetPropertyValue(MachineModelNumberProperty); } set { am_SetPropertyValue(MachineModelNumberProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'MachineSerialNumber'.
		/// <para />
		/// Caption: Machine Serial Number.
		/// Long description: Machine Serial Number.
		/// </summary>
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string MachineSerialNumber {
			get { return am_GetPropertyValue(MachineSerialNumberProperty); } set { am_SetPropertyValue(MachineSerialNumberProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'CPUSerialNumberAllNumeric'.
		/// <para />
		/// Caption: CPU Serial Number All Numeric.
		/// Long description: CPU Serial Number All Numeric.
		/// </summary>
		[AB_Length(7, "BasicLengthError")]
		[DataMember]
		public int? CPUSerialNumberAllNumeric {
			get { return am_GetPropertyValue(CPUSerialNumberAllNumericProperty); } set { am_SetPropertyValue(CPUSerialNumberAllNumericProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'CPUTypeAS400orS38'.
		/// <para />
		/// Caption: CPU Type AS400 or S38
		/// Long description: CPU Type AS400 or S38.
		/// </summary>
		[AB_Length(5, "BasicLengthError")]
		[DataMember]
		public string CPUTypeAS400orS38 {
			get { return am_GetPropertyValue(CPUTypeAS400orS38Property); } set { am_SetPropertyValue(CPUTypeAS400orS38Property, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'SuperServerSymbolicServerName'.
		/// <para />
		/// Caption: Super Server Symbolic Server name.
		/// Long description: Super Server Symbolic Server name.
		/// </summary>
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string SuperServerSymbolicServerName {
			get { return am_GetPropertyValue(SuperServerSymbolicServerNameProperty); } set { am_SetPropertyValue(SuperServerSymbolicServerNameProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'SuperServerConnectionType'.
		/// <para />
		/// Caption: Super Server Connection Type.
		/// Long description: Super Server Connection Type.
		/// </summary>
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string SuperServerConnectionType {
			get { return am_GetPropertyValue(SuperServerConnectionTypeProperty); } set { am_SetPropertyValue(SuperServerConnectionTypeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'CurrentOS400orCPFreleaselevel'.
		/// <para />
		/// Caption: Current OS400 or CPF release level.
		/// Long description: Current OS400 or CPF release level.
		/// </summary>
		[AB_Length(3, "BasicLengthError")]
		[DataMember]
		public int? CurrentOS400orCPFreleaselevel {
			get { return am_GetPropertyValue(CurrentOS400orCPFreleaselevelProperty); } set { am_SetPropertyValue(CurrentOS400orCPFreleaselevelProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'DatabaseType'.
		/// <para />
		/// Caption: Database Type.
		/// Long description: Database Type.
		/// </summary>
		[AB_Length(20, "BasicLengthError")]
		[DataMember]
		public string DatabaseType {
			get { return am_GetPropertyValue(DatabaseTypeProperty); } set { am_SetPropertyValue(DatabaseTypeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'DatabaseID'.
		/// <para />
		/// Caption: Database ID.
		/// Long description: Database ID.
		/// </summary>
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		public string DatabaseID {
			get { return am_GetPropertyValue(DatabaseIDProperty); } set { am_SetPropertyValue(DatabaseIDProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'Partition'.
		/// <para />
		/// Caption: Partition.
		/// Long description: Partition.
		/// </summary>
		[AB_Length(3, "BasicLengthError")]
		[DataMember]
		public string Partition {
			get { return am_GetPropertyValue(PartitionProperty); } set { am_SetPropertyValue(PartitionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'PartitionDescription'.
		/// <para />
		/// Caption: Partition Description.
		/// Long description: Partition Description.
		/// </summary>
		[AB_Length(40, "BasicLengthError")]
		[DataMember]
		public string PartitionDescription {
			get { return am_GetPropertyValue(PartitionDescriptionProperty); } set { am_SetPropertyValue(PartitionDescriptionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'ActivityDate'.
		/// <para />
		/// Caption: Activity Date
		/// Long description: Activity Date.
		/// </summary>
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		public int? ActivityDate {
			get { return am_GetPropertyValue(ActivityDateProperty); } set { am_SetPropertyValue(ActivityDateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'ActivityTime'.
		/// <para />
		/// Caption: Activity Time
		/// Long description: Activity Time.
		/// </summary>
		[AB_Length(6, "BasicLengthError")]
		[DataMember]
		public int? ActivityTime {
			get { return am_GetPropertyValue(ActivityTimeProperty); } set { am_SetPropertyValue(ActivityTimeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'ActivityIntervalSeconds'.
		/// <para />
		/// Caption: Activity Interval Seconds.
		/// Long description: Activity Interval Seconds.
		/// </summary>
		[AB_Length(7, "BasicLengthError")]
		[DataMember]
		public int? ActivityIntervalSeconds {
			get { return am_GetPropertyValue(ActivityIntervalSecondsProperty); } set { am_SetPropertyValue(ActivityIntervalSecondsProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'LogonUserMachineID'.
		/// <para />
		/// Caption: Logon User Machine ID.
		/// Long description: Logon User Machine ID.
		/// </summary>
		[AB_Length(8, "BasicLengthError")]
		[DataMember]
		public int? LogonUserMachineID {
			get { return am_GetPropertyValue(LogonUserMachineIDProperty); } set { am_SetPropertyValue(LogonUserMachineIDProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'LogonUserMachineName'.
		/// <para />
		/// Caption: Logon User Machine Name.
		/// Long description: Logon User Machine Name.
		/// </summary>
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		public string LogonUserMachineName {
			get { return am_GetPropertyValue(LogonUserMachineNameProperty); } set { am_SetPropertyValue(LogonUserMachineNameProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'LogonUserMachineDesc'.
		/// <para />
		/// Caption: Logon User Machine Description.
		/// Long description: Logon User Machine Description.
		/// </summary>
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		public string LogonUserMachineDesc {
			get { return am_GetPropertyValue(LogonUserMachineDescProperty); } set { am_SetPropertyValue(LogonUserMachineDescProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'PhysicalMachineName'.
		/// <para />
		/// Caption: Physical Machine Name.
		/// Long description: Physical Machine Name.
		/// </summary>
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		public string PhysicalMachineName {
			get { return am_GetPropertyValue(PhysicalMachineNameProperty); } set { am_SetPropertyValue(PhysicalMachineNameProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'IPAddress'.
		/// <para />
		/// Caption: IP Address.
		/// Long description: IP Address.
		/// </summary>
		[AB_Length(24, "BasicLengthError")]
		[DataMember]
		public string IPAddress {
			get { return am_GetPropertyValue(IPAddressProperty); } set { am_SetPropertyValue(IPAddressProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'HTTPReferer'.
		/// <para />
		/// Caption: HTTP Referer.
		/// Long description: HTTP Referer.
		/// </summary>
		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
		public string HTTPReferer {
			get { return am_GetPropertyValue(HTTPRefererProperty); } set { am_SetPropertyValue(HTTPRefererProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'URLWebPage'.
		/// <para />
		/// Caption: URL Web Page.
		/// Long description: URL Web Page.
		/// </summary>
		[AB_Length(1024, "BasicLengthError")]
		[DataMember]
		public string URLWebPage {
			get { return am_GetPropertyValue(URLWebPageProperty); } set { am_SetPropertyValue(URLWebPageProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'EntryPoint'.
		/// <para />
		/// Caption: Entry Point.
		/// Long description: Entry Point.
		/// </summary>
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
		public string EntryPoint {
			get { return am_GetPropertyValue(EntryPointProperty); } set { am_SetPropertyValue(EntryPointProperty, value); }
		}

		/// <summary>
		/// Gets the value for property 'SignOnDate2'.
		/// <para />
		/// Caption: Sign On Date 2.
		/// Long description: Sign On Date 2.
		/// </summary>
		[AB_Length(20, "BasicLengthError")]
		[DataMember]
		[AB_VirtualMember("SignOnDate", "SignOnTime")]
		public string SignOnDate2 {
			get {
				string myDate = SignOnDate.ToString() + " " + SignOnTime.ToString().PadLeft(6, '0');
				DateTime myOutput;
				if (DateTime.TryParseExact(myDate, "yyyyMMdd HHmmss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out myOutput) == false)
					return null;

				return (myOutput.ToString());
			}
		}

      /// <summary>
		/// Gets the value for property 'SignOnDate3'.
		/// <para />
		/// Caption: Sign On Date 2.
		/// Long description: Sign On Date 2.
		/// </summary>
		[AB_VirtualMember]
      public DateTime? SignOnDate3 {
			get {
				string myDate = SignOnDate.ToString() + " " + SignOnTime.ToString().PadLeft(6, '0');
				DateTime myOutput;
				if (DateTime.TryParseExact(myDate, "yyyyMMdd HHmmss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out myOutput) == false)
					return null;

				return (myOutput);
			}
		}

		/// <summary>
		/// Gets or sets the value for property 'SignOnDateSearch'.
		/// <para />
		/// Caption: Sign On Date for Search.
		/// Long description: Sign On Date for Search.
		/// </summary>
		[AB_Length(20, "BasicLengthError")]
		[DataMember]
		[AB_VirtualMember]
		public DateTime? SignOnDateSearch {
			get { return am_GetPropertyValue(SignOnDateSearchProperty); }
			set {
            am_SetPropertyValue(SignOnDateSearchProperty, value);

            if (SignOnDateSearch.HasValue)
            {
               string strSignOnDateSearch;

               strSignOnDateSearch = SignOnDateSearch.Value.Date.Year.ToString("00") 
               + SignOnDateSearch.Value.Date.Month.ToString("00") 
               + SignOnDateSearch.Value.Date.Day.ToString("00");

               if (!string.IsNullOrEmpty(strSignOnDateSearch))
               {
                  SignOnDate = int.Parse(strSignOnDateSearch);
               }
            }
         }
		}

		/// <summary>
		/// Gets the value for property 'SignOffDate2'.
		/// <para />
		/// Caption: Sign Off Date 2.
		/// Long description: Sign Off Date 2.
		/// </summary>
		[AB_Length(20, "BasicLengthError")]
		[DataMember]
		[AB_VirtualMember("SignOffDate", "SignOffTime")]
		public string SignOffDate2 {
			get {
				string myDate = SignOffDate.ToString() + " " + SignOffTime.ToString().PadLeft(6, '0');
				DateTime myOutput;
				if (DateTime.TryParseExact(myDate, "yyyyMMdd HHmmss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out myOutput) == false)
					return null;

				return (myOutput.ToString());
			}
		}

		/// <summary>
		/// Gets the value for property 'ActivityDate2'.
		/// <para />
		/// Caption: Activity Date 2
		/// Long description: Activity Date 2.
		/// </summary>
		[AB_Length(20, "BasicLengthError")]
		[DataMember]
		[AB_VirtualMember("ActivityDate", "ActivityTime")]
		public string ActivityDate2 {
			get {
				string myDate = ActivityDate.ToString() + " " + ActivityTime.ToString().PadLeft(6, '0');
				DateTime myOutput;
				if (DateTime.TryParseExact(myDate, "yyyyMMdd HHmmss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out myOutput) == false)
					return null;

				return (myOutput.ToString());
			}
		}

      /// <summary>
		/// Gets the value for property 'ActivityDate3'.
		/// <para />
		/// Caption: Activity Date 2
		/// Long description: Activity Date 2.
		/// </summary>
		[AB_VirtualMember]
      public DateTime? ActivityDate3 {
			get {
				string myDate = ActivityDate.ToString() + " " + ActivityTime.ToString().PadLeft(6, '0');
				DateTime myOutput;
				if (DateTime.TryParseExact(myDate, "yyyyMMdd Hmmss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out myOutput) == false)
					return null;

				return (myOutput);
			}
		}

		/// <summary>
		/// Gets or sets the value for property 'UserName'.
		/// <para />
		/// Caption: Username.
		/// Long description: Username.
		/// </summary>
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
		public string UserName {
			get { return am_GetPropertyValue(UserNameProperty); } set { am_SetPropertyValue(UserNameProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'UserDescription'.
		/// <para />
		/// Caption: User Description.
		/// Long description: User Description.
		/// </summary>
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		[AB_VirtualMember]
		public string UserDescription {
			get { return am_GetPropertyValue(UserDescriptionProperty); } set { am_SetPropertyValue(UserDescriptionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'UserFirstName'.
		/// <para />
		/// Caption: User First name
		/// Long description: User First name.
		/// </summary>
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
		[AB_VirtualMember]
		public string UserFirstName {
			get { return am_GetPropertyValue(UserFirstNameProperty); } set { am_SetPropertyValue(UserFirstNameProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'UserLastName'.
		/// <para />
		/// Caption: User Last Name
		/// Long description: User Last Name.
		/// </summary>
		[AB_Length(128, "BasicLengthError")]
		[DataMember]
		[AB_VirtualMember]
		public string UserLastName {
			get { return am_GetPropertyValue(UserLastNameProperty); } set { am_SetPropertyValue(UserLastNameProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'Systemname'.
		/// <para />
		/// Caption: System Name
		/// Long description: System Name.
		/// </summary>
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		public string Systemname {
			get { return am_GetPropertyValue(SystemnameProperty); } set { am_SetPropertyValue(SystemnameProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'Systemdescription'.
		/// <para />
		/// Caption: System Description.
		/// Long description: System Description.
		/// </summary>
		[AB_Length(60, "BasicLengthError")]
		[DataMember]
		public string Systemdescription {
			get { return am_GetPropertyValue(SystemdescriptionProperty); } set { am_SetPropertyValue(SystemdescriptionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'SystemIcon'.
		/// <para />
		/// Caption: System Icon.
		/// Long description: System Icon.
		/// </summary>
		[AB_Length(10, "BasicLengthError")]
		[DataMember]
		[AB_VirtualMember]
		public string SystemIcon {
			get { return am_GetPropertyValue(SystemIconProperty); } set { am_SetPropertyValue(SystemIconProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value for property 'ConcatDate'.
		/// <para />
		/// Caption: Sign On Date.
		/// Long description: Concatenated Sign On Date.
		/// </summary>
		[AB_Length(14, "BasicLengthError")]
		[DataMember]
		public string ConcatDate {
			get { return am_GetPropertyValue(ConcatDateProperty); } set { am_SetPropertyValue(ConcatDateProperty, value); }
		}
		#endregion

		#region Statics

		/// <summary>
		/// DALTAVO name of the business object.
		/// </summary>
		private static string _ap_DaltavoBxName = "RFWJLBX1";

		/// <summary>
		/// Gets the DALTAVO name of the business object, i.e. the name of the object in the DALTAVO Repository or Visual DALTAVO model.
		/// </summary>
		public static string ap_DaltavoBusinessObjectName {
			get {
				return _ap_DaltavoBxName;
			}
		}
		#endregion Statics

		#region ap_Title

		/// <summary>
		/// Title of this message instance.
		/// </summary>
		public override string ap_Title {
			get {
				if (String.IsNullOrEmpty(base.ap_Title)){
					StringBuilder msgTitle = new StringBuilder();
					switch (ap_TitleMode) {

						case AB_TitleMode.New:
						case AB_TitleMode.Add:
						case AB_TitleMode.Copy:
							msgTitle.AppendFormat("{0}", MessageResource.TitleNew);
							break;

						case AB_TitleMode.Display:
							msgTitle.AppendFormat("{0}", MessageResource.TitleDisplay);
							break;

						case AB_TitleMode.Open:
							msgTitle.AppendFormat("{0}", MessageResource.TitleOpen);
							break;

						case AB_TitleMode.Subbrowser:
							msgTitle.AppendFormat("{0}", MessageResource.TitleSubbrowser);
							break;

						default:
							msgTitle.AppendFormat("{0} ", MessageResource.TitleOpen);
							break;
					}
					if (!String.IsNullOrEmpty(UserName) && !String.IsNullOrEmpty(SignOnDate2) && !String.IsNullOrEmpty(JobName) && !String.IsNullOrEmpty(JobNumber)) {
						msgTitle.AppendFormat(" {0} - {1} - {2} - {3}", UserName, SignOnDate2, JobNumber, JobName);
					}
					return msgTitle.ToString();					
				} else
					return base.ap_Title;
			}
			set {
				base.ap_Title = value;
			}
		}

		public override string ap_MessageField {
			get {
				if (String.IsNullOrEmpty(base.ap_MessageField)){
					return "\"" + ap_Title + "\"";
				} else
					return base.ap_MessageField;
			}
			set {
				base.ap_MessageField = value;
			}
		}
		#endregion ap_Title


		#region ap_UniqueName

		/// <summary>
		/// Gets or sets a unique name for the entity instance.
		/// </summary>
		public override string ap_UniqueName {
         get {
            if (String.IsNullOrEmpty(base.ap_UniqueName)) {
               return "User Job Log - FWJL";
            } else
               return base.ap_UniqueName;
         }
         set { base.ap_UniqueName = value; }
      }

		#endregion ap_UniqueName
	}
}
