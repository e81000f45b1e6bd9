using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;
using NORSAVAN.EnvironmentSettingsDataEntity;

namespace NORSAVAN.EnvironmentSettingsDataMaps
{
	public class EnvironmentSettingsMaps : AB_DataMaps
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public EnvironmentSettingsMaps() : base() { }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Qualifier">The qualifier applied to the source tables</param>
		public EnvironmentSettingsMaps(string Qualifier) : base(Qualifier) { }

		public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
		{
			Dictionary<string, AB_RelationshipMap> lclDictionary = new Dictionary<string, AB_RelationshipMap>();

			return lclDictionary;
		}

		public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
		{
			Dictionary<string, AB_DataSourcePropertyReference> lclPropertyMaps = new Dictionary<string, AB_DataSourcePropertyReference>();

			// Establish the primary data source table name
			this.ap_PrimaryTable = "FWEN";

			AB_DataSourcePropertyReference sp = new  AB_DataSourcePropertyReference(
					"FWENNAME",
					EnvironmentSettingsEntity.EnvironmentVariableNameProperty,// Field Draw entityand property name'
					new List<string>() {"*ALL"},  // Process group that this source field name mapping applies to
					ap_PrimaryTable, // Name of the data source, useful for MTSource cals so that the Qualifier can be applied by the DAL interface.
					Qualifier); // Qualifier for the source of the data source supports N-Tier

			lclPropertyMaps.Add(sp.ap_DbName, sp);

			sp = new  AB_DataSourcePropertyReference(
					"FWENVL",
					EnvironmentSettingsEntity.EnvironmentVariableValueProperty,// Field Draw entityand property name'
					new List<string>() {"*ALL"},  // Process group that this source field name mapping applies to
					ap_PrimaryTable, // Name of the data source, useful for MTSource cals so that the Qualifier can be applied by the DAL interface.
					Qualifier); // Qualifier for the source of the data source supports N-Tier

			lclPropertyMaps.Add(sp.ap_DbName, sp);

			return lclPropertyMaps;
		}
	}
}
