/*
 * Builds the metadata that links the licensing entity's properties to columns of one table,
 * "FWLC", for the AB_DataMaps base class. am_LoadRelationshipMaps yields no relationships, and
 * am_LoadFieldMaps yields one reference per property, keyed by ap_DbName. Calling am_LoadFieldMaps
 * also sets ap_PrimaryTable as a side effect.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
#region Using Declarartions
using OBMERA.Core.NORSAVAN.FrameworkEntity;
#endregion
namespace NORSAVAN.LicensingDataMaps
{
    /// <summary>
    /// Maps for Licensing Entity
	/// Contains the information for tables and properties
	/// </summary>
	public class LicensingMaps : AB_DataMaps
	{
        /// <summary>
        /// Default Constructor
        /// </summary>
        public LicensingMaps() : base() { }
        /// <summary>
        /// Constructor Accepting a qualifier for connection
        /// </summary>
        /// <param name="Qualifier"></param>
        public LicensingMaps(string Qualifier) : base(Qualifier) { }
		#region Populate Metadata
		/// <summary>
		/// Define the data for the entity relationship map
		/// </summary>
		/// <returns></returns>
		public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
		{
			// A new empty dictionary is built on each call, so this entity declares no links to
			// other tables.
			Dictionary<string, AB_RelationshipMap> relationMaps = new Dictionary<string, AB_RelationshipMap>();
			return relationMaps;
		}
        /// <summary>
        /// Define the data for the table map
        /// </summary>
        /// <returns></returns>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
		{
			Dictionary<string, AB_DataSourcePropertyReference> FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
			// This is set before any reference is built because each constructor call below reads
			// ap_PrimaryTable as its table; moving it later would give them whatever value was
			// there before.
			ap_PrimaryTable = "FWLC";
			// Each column gets its own new "*ALL" list, so no two references share a list
			// instance.
			var newMap = new AB_DataSourcePropertyReference("FWLCVRMJ", AB_LicensingEntity.VersionMajorProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			// Dictionary.Add throws ArgumentException on a repeated key, so any added column needs
			// an ap_DbName not already used here.
			FieldMaps.Add(newMap.ap_DbName, newMap);
			newMap = new AB_DataSourcePropertyReference("FWLCVRMN", AB_LicensingEntity.VersionMinorProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			FieldMaps.Add(newMap.ap_DbName, newMap);
			newMap = new AB_DataSourcePropertyReference("FWLCVRRV", AB_LicensingEntity.VersionRevisionProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			FieldMaps.Add(newMap.ap_DbName, newMap);
			newMap = new AB_DataSourcePropertyReference("FWLCVRBD", AB_LicensingEntity.VersionBuildProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			FieldMaps.Add(newMap.ap_DbName, newMap);
			// Between the four program version columns and the four data version columns sits the
			// license key, mapped the same way.
			newMap = new AB_DataSourcePropertyReference("FWLCLCKY", AB_LicensingEntity.LicenseKeyProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			FieldMaps.Add(newMap.ap_DbName, newMap);
			newMap = new AB_DataSourcePropertyReference("FWLCDTMJ", AB_LicensingEntity.DataMajorVersionProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			FieldMaps.Add(newMap.ap_DbName, newMap);
			newMap = new AB_DataSourcePropertyReference("FWLCDTMN", AB_LicensingEntity.DataMinorVersionProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			FieldMaps.Add(newMap.ap_DbName, newMap);
			newMap = new AB_DataSourcePropertyReference("FWLCDTRV", AB_LicensingEntity.DataRevisionProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			FieldMaps.Add(newMap.ap_DbName, newMap);
			newMap = new AB_DataSourcePropertyReference("FWLCDTBD", AB_LicensingEntity.DataBuildProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
			FieldMaps.Add(newMap.ap_DbName, newMap);
			// Holds nine entries, one per column mapped above, each tied to the Qualifier passed
			// in.
			return FieldMaps;
		}
		#endregion
	}
}
