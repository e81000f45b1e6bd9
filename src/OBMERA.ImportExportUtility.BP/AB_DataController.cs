using System;
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;

namespace OBMERA.ImportExportUtility.BP
{
	/// <summary>
	/// This is a static class to set some properties that can be used as mock
	/// data controller for those Properties and Methods that are required by
	/// proper Data Controller
	/// </summary>

	#region AB_DataController

	public static class AB_DataController
	{
		#region Connection properties

		public static AB_ConnectionParms ap_ExportConnectionParms
		{ get; set; }

		public static AB_ConnectionParms ap_ImportConnectionParms
		{ get; set; }

		#endregion

		#region Table Groups

		/// <summary>
		/// This property refers to different groups as asked in the requirements
		/// document and different tables are grouped under it
		/// </summary>
		public static ObservableCollection<AB_TableGroupEntity> ap_TableGroups
		{ get; set; }

		/// <summary>
		/// This method enrolls the table groups asked by the customer
		/// </summary>
		static AB_DataController()
		{
			_enrollTableGroups();
		}

		private static void _enrollTableGroups()
		{
			ap_TableGroups = new ObservableCollection<AB_TableGroupEntity>();

			//Table group for Security
			AB_TableGroupEntity t_SecurityGroupEntity = new AB_TableGroupEntity("Security");

			//Enrolling different tables under Security
			t_SecurityGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWUG", "User Groups"));
			t_SecurityGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWUS", "Users"));
			t_SecurityGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWFA", "Framework Authorization"));
			t_SecurityGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWGU", "Group-User Reference Table"));
			t_SecurityGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWSQ", "Security Question"));
			t_SecurityGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWUQ", "User Security Question"));
			ap_TableGroups.Add(t_SecurityGroupEntity);

			//Table group for Property Codes
			AB_TableGroupEntity t_PropertyCodeGroupEntity = new AB_TableGroupEntity("Property Codes");

			//Enrolling different tables under Property Code
			t_PropertyCodeGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWOJ", "Object"));
			t_PropertyCodeGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWPB", "Property Code Table"));
			t_PropertyCodeGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWPV", "Property Code Value"));
			t_PropertyCodeGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWPT", "Property Type"));
			ap_TableGroups.Add(t_PropertyCodeGroupEntity);

			//Table group for option
			AB_TableGroupEntity t_OptionGroupEntity = new AB_TableGroupEntity("Options");

			//Enrolling different tables under Option
			t_OptionGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWOR", "Option Reference"));
			t_OptionGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWOG", "Option Group"));
			t_OptionGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWGR", "Option Group/Reference"));
			t_OptionGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWOP", "Option"));
			t_OptionGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWOV", "Option Values"));
			ap_TableGroups.Add(t_OptionGroupEntity);

			//Table group for Accelerator Metadata
			AB_TableGroupEntity t_MetadataGroupEntity = new AB_TableGroupEntity("Accelerator Metadata");

			//Enrolling different tables under Accelerator metadata
			t_MetadataGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWSA", "System Application"));
			t_MetadataGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWSM", "System Application Module"));
			t_MetadataGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWAP", "Application"));
			t_MetadataGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWCM", "Command"));
			t_MetadataGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWBC", "Command Bar"));
			t_MetadataGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWBE", "Command Bar Element"));
			t_MetadataGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWCP", "Components"));
			t_MetadataGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWMD", "Module"));
			t_MetadataGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWME", "Module Explorer"));
			t_MetadataGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWSY", "System"));
			t_MetadataGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWSB", "Standard Base Interface"));
			t_MetadataGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWVW", "View"));
			t_MetadataGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWSV", "View Column"));
			t_MetadataGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWRW", "View Reference"));
			t_MetadataGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWBR", "Command Bar Assignment Reference"));
			t_MetadataGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWAS", ".Net Assembly Extension"));
			t_MetadataGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWLI", "Events, News, and Newsletter"));
			ap_TableGroups.Add(t_MetadataGroupEntity);

			//Table group for Remark Maintenance
			AB_TableGroupEntity t_RemarkMaintenanceGroupEntity = new AB_TableGroupEntity("Remarks");

			//Enrolling different tables under Accelerator Remark Maintenance
			t_RemarkMaintenanceGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWSK", "Standard Remarks"));
			t_RemarkMaintenanceGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWSN", "Standard Remark Notes"));
			t_RemarkMaintenanceGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWRT", "Remark Type"));
			t_RemarkMaintenanceGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWTR", "Type Reference"));
			ap_TableGroups.Add(t_RemarkMaintenanceGroupEntity);

			//Table group for query Maintenance
			AB_TableGroupEntity t_QueryMaintenanceGroupEntity = new AB_TableGroupEntity("Custom Query");

			//Enrolling different tables under query Maintenance
			t_QueryMaintenanceGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWQY", "Queries"));
			t_QueryMaintenanceGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWQF", "Query Fields"));
			t_QueryMaintenanceGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWQC", "Query Conditions"));
			t_QueryMaintenanceGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWQG", "Query Groups"));
			ap_TableGroups.Add(t_QueryMaintenanceGroupEntity);

			//Table group for next id numbers
			AB_TableGroupEntity t_NextIdNumersGroupEntity = new AB_TableGroupEntity("Accelerator Next ID Numbers");

			//Enrolling different tables under Accelerator Next ID Numbers
			t_NextIdNumersGroupEntity.ap_TablesCollection.Add(new AB_DBTableEntity("FWNO", "Next ID Number"));
			ap_TableGroups.Add(t_NextIdNumersGroupEntity);
		}

		#endregion
	}

	#endregion AB_DataController
}
