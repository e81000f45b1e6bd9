/*
 * Describes how rows of the FWSY table, joined to FWSW, map onto AB_SystemEntity properties.
 * am_LoadRelationshipMaps defines a single left outer join from FWSY to FWSW, matching FWSYNO to
 * FWSWSYNO, and keys it by the FWSW name. am_LoadFieldMaps records FWSY as ap_PrimaryTable and
 * builds the column-to-property map for the given qualifier. FWSW columns are keyed as
 * "FWSW.<column>" and also pass the table name, so they line up with the join defined in the
 * relationship map. Both methods rely on the two name constants, so a table rename happens in one
 * place.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.Generic;

namespace NORSAVAN.SystemMDataMaps
{
    public class SystemMMaps : AB_DataMaps
    {
        /// <summary>
        /// Shared by the join definition and the field-map keys, so the two cannot drift apart.
        /// </summary>
        private const string FWSYTableName = "FWSY";
        private const string FWSWTableName = "FWSW";

        public SystemMMaps() : base()
        { }

        /// <summary>
        /// The qualifier is handed straight to the base constructor; am_LoadFieldMaps receives its
        /// own qualifier argument.
        /// </summary>
        public SystemMMaps(string qualifier)
            : base(qualifier)
        { }

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> l_RelationshipMaps =
                new Dictionary<string, AB_RelationshipMap>();

            // With a left outer join, an FWSY row that has no matching FWSW row is still returned,
            // so the FWSW-mapped properties can come back empty.
            AB_RelationshipMap FWSWTableRelationshipMap = new AB_RelationshipMap(FWSYTableName, FWSWTableName, JoinType.LeftOuter, true);
            FWSWTableRelationshipMap.ap_JoinConditions.Add(
                new AB_JoinCondition(
                    new AB_QueryField(FWSYTableName, "FWSYNO"),
                    "=",
                    new AB_QueryField(FWSWTableName, "FWSWSYNO")));
            // Dictionary.Add throws on a duplicate key, so adding a second relationship keyed by
            // FWSW here would fail.
            l_RelationshipMaps.Add(FWSWTableName, FWSWTableRelationshipMap);

            return l_RelationshipMaps;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(String qualifier)
        {
            // ap_PrimaryTable is assigned before the dictionary is built because the next line
            // passes it to the constructor. This also means calling this method changes the
            // object's primary table.
            ap_PrimaryTable = FWSYTableName;
            AB_DataMapsDictionary l_DataMaps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            #region FWSY Mapping

            // FWSYNO is the only field flagged with isIdentityField. It is also the column the
            // FWSW join matches on.
            l_DataMaps.am_AddDataMap("FWSYNO",
                AB_SystemEntity.SystemNumberProperty, isIdentityField: true);

            l_DataMaps.am_AddDataMap("FWSYNM",
                AB_SystemEntity.SystemNameProperty);

            l_DataMaps.am_AddDataMap("FWSYDS",
                AB_SystemEntity.SystemDescriptionProperty);

            // These five columns share one argument pattern, passing false, null and then "Y" and
            // "N", unlike the plain mappings around them.
            l_DataMaps.am_AddDataMap("FWSYENUI",
                AB_SystemEntity.EnableForUniversalInterfaceProperty, false, null, "Y", "N");

            l_DataMaps.am_AddDataMap("FWSYENWN",
               AB_SystemEntity.EnableForWindowsProperty, false, null, "Y", "N");

            l_DataMaps.am_AddDataMap("FWSYENW3",
               AB_SystemEntity.EnableForWebProperty, false, null, "Y", "N");

            l_DataMaps.am_AddDataMap("FWSYFLTR",
               AB_SystemEntity.AllowFilterProperty, false, null, "Y", "N");

            l_DataMaps.am_AddDataMap("FWSYPOSN",
               AB_SystemEntity.AllowPositionToProperty, false, null, "Y", "N");

            l_DataMaps.am_AddDataMap("FWSYSYFL",
               AB_SystemEntity.SystemFlagProperty);

            l_DataMaps.am_AddDataMap("FWSYACFL",
               AB_SystemEntity.ActiveFlagProperty);

            // Both the date columns and the time columns pass AB_EntityFieldType.AB_LONG_DATE as
            // the last argument, for the active-change, create and last-change groups alike.
            l_DataMaps.am_AddDataMap("FWSYACDT",
               AB_SystemEntity.ActiveChangeDateProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.AB_LONG_DATE);

            l_DataMaps.am_AddDataMap("FWSYACTM",
                AB_SystemEntity.ActiveChangeTimeProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.AB_LONG_DATE);

            l_DataMaps.am_AddDataMap("FWSYACUS",
               AB_SystemEntity.ActiveChangeUserProperty);

            l_DataMaps.am_AddDataMap("FWSYACSU",
               AB_SystemEntity.ActiveChangeSystemUserProperty);

            l_DataMaps.am_AddDataMap("FWSYACJB",
               AB_SystemEntity.ActiveChangeJobProperty);

            l_DataMaps.am_AddDataMap("FWSYACJN",
               AB_SystemEntity.ActiveChangeJobNumberProperty);

            l_DataMaps.am_AddDataMap("FWSYCRDT",
               AB_SystemEntity.CreateDateProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.AB_LONG_DATE);
            
            l_DataMaps.am_AddDataMap("FWSYCRTM",
               AB_SystemEntity.CreateTimeProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.AB_LONG_DATE);
            
            l_DataMaps.am_AddDataMap("FWSYCRUS",
               AB_SystemEntity.CreateUserProperty);

            l_DataMaps.am_AddDataMap("FWSYCRSU",
               AB_SystemEntity.CreateSystemUserProperty);

            l_DataMaps.am_AddDataMap("FWSYCRJB",
               AB_SystemEntity.CreateJobProperty);

            l_DataMaps.am_AddDataMap("FWSYCRJN",
               AB_SystemEntity.CreateJobNumberProperty);

            l_DataMaps.am_AddDataMap("FWSYLCDT",
               AB_SystemEntity.LastChangeDateProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.AB_LONG_DATE);
            
            l_DataMaps.am_AddDataMap("FWSYLCTM",
               AB_SystemEntity.LastChangeTimeProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.AB_LONG_DATE);
            
            l_DataMaps.am_AddDataMap("FWSYLCUS",
               AB_SystemEntity.LastChangeUserProperty);

            l_DataMaps.am_AddDataMap("FWSYLCSU",
               AB_SystemEntity.LastChangeSystemUserProperty);

            l_DataMaps.am_AddDataMap("FWSYLCJB",
               AB_SystemEntity.LastChangeJobProperty);

            l_DataMaps.am_AddDataMap("FWSYLCJN",
               AB_SystemEntity.LastChangeJobNumberProperty);

            // These entries, and the later non-FWSY names such as IsSystemExcludedFromSecurity,
            // FW_CHECK and SystemStatus, pass true as the third argument where the FWSY columns
            // pass false or nothing.
            l_DataMaps.am_AddDataMap("FWXRSYNO",
                AB_SystemEntity.ExludeSystemReferenceSystemNumberProperty, true);

            l_DataMaps.am_AddDataMap("FWXRSYID",
                AB_SystemEntity.ExludeSystemReferenceSystemIDProperty, true);

            l_DataMaps.am_AddDataMap("FWXREXFL",
                AB_SystemEntity.ExcludeFlagProperty, true);

            // Unlike every other key here, this key is a property-style name rather than a column
            // code.
            l_DataMaps.am_AddDataMap("IsSystemExcludedFromSecurity",
                AB_SystemEntity.IsSystemExcludedFromSecurityProperty, true);

            l_DataMaps.am_AddDataMap("FW_CHECK",
                AB_SystemEntity.CheckTrueFalseProperty, true);
            #endregion

            #region FWSW Mapping

            // Each FWSW key combines table name and column, for example "FWSW.FWSWSCTY". The table
            // name is also passed separately, matching the key used for the join in
            // am_LoadRelationshipMaps.
            l_DataMaps.am_AddDataMap(FWSWTableName + "." + "FWSWSCTY",
               AB_SystemEntity.SecurityComponentProperty, FWSWTableName);
            
            l_DataMaps.am_AddDataMap(FWSWTableName + "." + "FWSWSWCM",
              AB_SystemEntity.HelpAboutSplashComponentProperty, FWSWTableName);
            
            l_DataMaps.am_AddDataMap(FWSWTableName + "." + "FWSWIMGE",
              AB_SystemEntity.ImageComponentProperty, FWSWTableName);
            
            l_DataMaps.am_AddDataMap(FWSWTableName + "." + "FWSWINCM",
              AB_SystemEntity.InitializationComponentProperty, FWSWTableName);

            l_DataMaps.am_AddDataMap(FWSWTableName + "." + "FWSWNVCM",
              AB_SystemEntity.NavigatorComponentProperty, FWSWTableName);
            #endregion

            #region NONData 
            // The region is labelled NONData, yet these three columns are added with the same
            // plain two-argument form as ordinary FWSY columns.
            l_DataMaps.am_AddDataMap("FWSYSDTM",
               AB_SystemEntity.LockoutTimeProperty);

            l_DataMaps.am_AddDataMap("FWSYSDWR",
               AB_SystemEntity.LockoutWarningMinutesProperty);

            l_DataMaps.am_AddDataMap("FWSYSDMG",
               AB_SystemEntity.LockoutMessageProperty);
            #endregion

            l_DataMaps.am_AddDataMap("SystemStatus",
              AB_SystemEntity.SystemStatusProperty, true);

            // The accumulated maps are converted to the dictionary that the override must return,
            // so nothing added after this line is included.
            return l_DataMaps.am_ToDictionary();
        }
    }
}
