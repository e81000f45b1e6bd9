/*
 * Maps the environment settings entity onto its data source. There are no relationship maps, and
 * two field maps tie columns of primary table "FWEN" to the entity's name and value properties.
 * am_LoadFieldMaps sets ap_PrimaryTable before building each reference.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.EnvironmentSettingsDataEntity;

namespace NORSAVAN.EnvironmentSettingsDataMaps
{
    public class EnvironmentSettingsMaps : AB_DataMaps
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public EnvironmentSettingsMaps( ) : base ()
        {

        }

        /// <summary>
        /// Contrstructor with qualifier.
        /// </summary>
        public EnvironmentSettingsMaps(string Qualifier) : base(Qualifier)
        {
        }

        /// <summary>
        /// Load relationshipm maps for environment settings
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // The returned dictionary is always empty.
            Dictionary<string, AB_RelationshipMap> retRelMaps = new Dictionary<string, AB_RelationshipMap>();

            // No relationship maps exist at this time.
            return retRelMaps;
        }

        /// <summary>
        /// Loads Field maps for Environment Settings entity
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> retFieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            string tmpPrimaryTable = "FWEN";

            // Assigned first so both references below receive it; calling this method also changes
            // this member on the instance.
            ap_PrimaryTable = tmpPrimaryTable;
            // Load Field maps.


            AB_DataSourcePropertyReference dspRef = new AB_DataSourcePropertyReference( "FWENNAME", EnvironmentSettingsEntity.EnvironmentVariableNameProperty, new List<string>(){ "*ALL" }, ap_PrimaryTable, Qualifier);
            // Dictionary.Add throws ArgumentException if two references share the same ap_DbName.
            retFieldMaps.Add( dspRef.ap_DbName, dspRef);

            // Reassigning dspRef leaves the entry already stored unchanged.
            dspRef = new AB_DataSourcePropertyReference("FWENVL", EnvironmentSettingsEntity.EnvironmentVariableValueProperty, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            retFieldMaps.Add(dspRef.ap_DbName, dspRef);

            return retFieldMaps;
        }
    }
}
