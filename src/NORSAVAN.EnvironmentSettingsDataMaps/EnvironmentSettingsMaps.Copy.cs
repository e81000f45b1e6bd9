/*
 * Supplies the framework data maps for the environment settings table "FWEN": two columns,
 * FWENNAME and FWENVL, bound to the entity's variable name and value properties, and no
 * relationships. EnvironmentSettingsDALForSQL builds one instance in its static constructor and
 * merges it once into the container that every DAL instance shares.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.EnvironmentSettingsDataEntity;

namespace NORSAVAN.EnvironmentSettingsDataMaps
{
    public class EnvironmentSettingsMaps : AB_DataMaps
    {
        public EnvironmentSettingsMaps()
            : base()
        { }

        public EnvironmentSettingsMaps(string Qualifier)
            : base(Qualifier)
        { }

        /// <summary>
        /// Returns a new empty dictionary rather than null, so no joins are defined for this table.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> RI_RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();

            return RI_RelationshipMaps;

        } //Override am_LoadRelationshipMaps

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> RI_FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();

            // Set before the references are built, since each one is handed ap_PrimaryTable as its
            // table.
            ap_PrimaryTable = "FWEN";

            AB_DataSourcePropertyReference RI_DataSourcePropertyReference;

            #region "AB Framework Generated Code"
            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWENNAME", EnvironmentSettingsEntity.EnvironmentVariableNameProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Keyed by the reference's ap_DbName; Dictionary.Add throws if two references share
            // that key.
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWENVL", EnvironmentSettingsEntity.EnvironmentVariableValueProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);
            #endregion


            return RI_FieldMaps;
        } //Override method am_LoadFieldMaps


    } //Class EnvironmentSettingsMaps : AB_DataMaps
} //Namespace
