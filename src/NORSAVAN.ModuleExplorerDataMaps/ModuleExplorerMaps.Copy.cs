/*
 * Maps the module explorer entity's properties to columns of table FWME, plus two columns of table
 * FWCX reached through a left join. am_LoadRelationshipMaps describes that join, keyed by the
 * joined table name. am_LoadFieldMaps builds one property reference per column, keyed by the
 * reference's ap_DbName. That method sets ap_PrimaryTable to "FWME" before creating any reference
 * that passes it, so every FWME column records that table. Both methods build a fresh dictionary
 * on each call and keep no other state in this class.
 */
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;

#region ModuleExplorerMaps Datamap

namespace NORSAVAN.ModuleExplorerDataMaps
{
    /// <summary>
    /// Data map for module explorer records. It adds no fields of its own and overrides only the
    /// two load methods inherited from AB_DataMaps.
    /// </summary>
    public class ModuleExplorerMaps : AB_DataMaps
    {

        /// <summary>
        /// Builds the map without a qualifier and leaves all setup to the base constructor.
        /// </summary>
        public ModuleExplorerMaps()

          : base()

        {
        }

        /// <summary>
        /// Passes Qualifier to the base constructor. am_LoadFieldMaps also takes a Qualifier
        /// argument and hands it to every field reference it creates, so the two values travel by
        /// separate routes.
        /// </summary>
        public ModuleExplorerMaps(string Qualifier)

          : base(Qualifier)

        { 
        }

        /// <summary>
        /// Returns a new dictionary with one relationship, keyed by "FWCX". That key is the same
        /// table name the FWCXPATH and FWCXCMD field references name, which ties those two columns
        /// to this join.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> aj_KeyedRelationshipMaps = new Dictionary<string, AB_RelationshipMap>();

            // Joins from FWME to FWCX as a left join. A standard SQL left join keeps FWME rows
            // that have no matching FWCX row, and their FWCX columns then come back empty.
            AB_RelationshipMap aj_RelationshipMap_ModuleExplorerCommand2 = new AB_RelationshipMap("FWME", "FWCX", JoinType.Left, true);
            // The join pairs FWMEMDNO with FWCXMDNO, and the next line pairs FWMECMID with
            // FWCXCMID. Both pairs go into the same ap_JoinConditions list of this one
            // relationship.
            aj_RelationshipMap_ModuleExplorerCommand2.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWME", "FWMEMDNO"), "=", new AB_QueryField("FWCX", "FWCXMDNO")));
            aj_RelationshipMap_ModuleExplorerCommand2.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWME", "FWMECMID"), "=", new AB_QueryField("FWCX", "FWCXCMID")));
            // Dictionary.Add throws if the key is already present. A second relationship to FWCX
            // would therefore need a different key.
            aj_KeyedRelationshipMaps.Add("FWCX", aj_RelationshipMap_ModuleExplorerCommand2);

            return aj_KeyedRelationshipMaps;
        }

        /// <summary>
        /// Builds the column-to-property references for this entity. Each reference is stored under
        /// its ap_DbName. Dictionary.Add throws ArgumentException on a repeated key, so two
        /// references that yield the same ap_DbName would stop the whole load.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> aj_FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();

            // Must run before the references below are created, because most of them pass
            // ap_PrimaryTable as their table. Moving this line lower would hand those earlier
            // references whatever value the field held before.
            ap_PrimaryTable = "FWME";

            // The module number, together with FWMECMID below, supplies the FWME side of both join
            // conditions. It is typed NonNumeric, while most columns here use Generic. Every
            // reference in this method passes the same one-item list holding "*ALL".
            AB_DataSourcePropertyReference aj_ModuleNumber = new AB_DataSourcePropertyReference("FWMEMDNO", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.ModuleNumberProperty, AB_EntityFieldType.NonNumeric, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_ModuleNumber.ap_DbName, aj_ModuleNumber);

            // The command ID is the second join key to FWCX.
            AB_DataSourcePropertyReference aj_ModuleExplorerCommandID = new AB_DataSourcePropertyReference("FWMECMID", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.ModuleExplorerCommandIDProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_ModuleExplorerCommandID.ap_DbName, aj_ModuleExplorerCommandID);

            AB_DataSourcePropertyReference aj_ModuleExplorerName = new AB_DataSourcePropertyReference("FWMENM", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.ModuleExplorerNameProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_ModuleExplorerName.ap_DbName, aj_ModuleExplorerName);

            AB_DataSourcePropertyReference aj_ModuleExplorerDescription = new AB_DataSourcePropertyReference("FWMEDS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.ModuleExplorerDescriptionProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_ModuleExplorerDescription.ap_DbName, aj_ModuleExplorerDescription);

            AB_DataSourcePropertyReference aj_ExplorerComponent = new AB_DataSourcePropertyReference("FWMECM", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.ExplorerComponentProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_ExplorerComponent.ap_DbName, aj_ExplorerComponent);

            AB_DataSourcePropertyReference aj_ExplorerBarComponent = new AB_DataSourcePropertyReference("FWMEBCM", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.ExplorerBarComponentProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_ExplorerBarComponent.ap_DbName, aj_ExplorerBarComponent);

            AB_DataSourcePropertyReference aj_ContentWindowComponent = new AB_DataSourcePropertyReference("FWMECWCM", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.ContentWindowComponentProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_ContentWindowComponent.ap_DbName, aj_ContentWindowComponent);

            AB_DataSourcePropertyReference aj_WAMName = new AB_DataSourcePropertyReference("FWMEWMNM", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.WAMNameProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_WAMName.ap_DbName, aj_WAMName);

            AB_DataSourcePropertyReference aj_WebroutineName = new AB_DataSourcePropertyReference("FWMEWRNM", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.WebroutineNameProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_WebroutineName.ap_DbName, aj_WebroutineName);

            // Typed Logical, with explicit database equivalents. An entity value of true is stored
            // as "Y" and false as "N".
            AB_DataSourcePropertyReference aj_AllowFilter = new AB_DataSourcePropertyReference("FWMEFLTR", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.AllowFilterProperty, AB_EntityFieldType.Logical, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_AllowFilter.ap_DbTrueEquivalent = "Y";
            aj_AllowFilter.ap_DbFalseEquivalent = "N";
            aj_FieldMaps.Add(aj_AllowFilter.ap_DbName, aj_AllowFilter);

            // Uses the same "Y"/"N" pairing as FWMEFLTR. These two are the only fields in this
            // method given true and false equivalents.
            AB_DataSourcePropertyReference aj_AllowPositionTo = new AB_DataSourcePropertyReference("FWMEPOSN", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.AllowPositionToProperty, AB_EntityFieldType.Logical, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_AllowPositionTo.ap_DbTrueEquivalent = "Y";
            aj_AllowPositionTo.ap_DbFalseEquivalent = "N";
            aj_FieldMaps.Add(aj_AllowPositionTo.ap_DbName, aj_AllowPositionTo);

            AB_DataSourcePropertyReference aj_SearchDefault = new AB_DataSourcePropertyReference("FWMESRHD", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.SearchDefaultProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_SearchDefault.ap_DbName, aj_SearchDefault);

            // Mapped as Generic with no Y/N equivalents, unlike FWMEFLTR and FWMEPOSN. Its value
            // is not converted as a Logical field.
            AB_DataSourcePropertyReference aj_SystemFlag = new AB_DataSourcePropertyReference("FWMESYFL", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.SystemFlagProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_SystemFlag.ap_DbName, aj_SystemFlag);

            // Like the system flag, the active flag is mapped as Generic rather than Logical.
            AB_DataSourcePropertyReference aj_ActiveFlag = new AB_DataSourcePropertyReference("FWMEACFL", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.ActiveFlagProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_ActiveFlag.ap_DbName, aj_ActiveFlag);

            // The active-change group records date, time, user, system user, job and job number.
            // Date and time are typed NonNumeric; the other four are Generic.
            AB_DataSourcePropertyReference aj_ActiveChangeDate = new AB_DataSourcePropertyReference("FWMEACDT", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.ActiveChangeDateProperty, AB_EntityFieldType.NonNumeric, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_ActiveChangeDate.ap_DbName, aj_ActiveChangeDate);

            AB_DataSourcePropertyReference aj_ActiveChangeTime = new AB_DataSourcePropertyReference("FWMEACTM", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.ActiveChangeTimeProperty, AB_EntityFieldType.NonNumeric, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_ActiveChangeTime.ap_DbName, aj_ActiveChangeTime);

            AB_DataSourcePropertyReference aj_ActiveChangeUser = new AB_DataSourcePropertyReference("FWMEACUS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.ActiveChangeUserProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_ActiveChangeUser.ap_DbName, aj_ActiveChangeUser);

            AB_DataSourcePropertyReference aj_ActiveChangeSystemUser = new AB_DataSourcePropertyReference("FWMEACSU", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_ActiveChangeSystemUser.ap_DbName, aj_ActiveChangeSystemUser);

            AB_DataSourcePropertyReference aj_ActiveChangeJob = new AB_DataSourcePropertyReference("FWMEACJB", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.ActiveChangeJobProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_ActiveChangeJob.ap_DbName, aj_ActiveChangeJob);

            AB_DataSourcePropertyReference aj_ActiveChangeJobNumber = new AB_DataSourcePropertyReference("FWMEACJN", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_ActiveChangeJobNumber.ap_DbName, aj_ActiveChangeJobNumber);

            // The create group follows the same layout and typing as the active-change group: date
            // and time are NonNumeric, and user, system user, job and job number are Generic.
            AB_DataSourcePropertyReference aj_CreateDate = new AB_DataSourcePropertyReference("FWMECRDT", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.CreateDateProperty, AB_EntityFieldType.NonNumeric, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_CreateDate.ap_DbName, aj_CreateDate);

            AB_DataSourcePropertyReference aj_CreateTime = new AB_DataSourcePropertyReference("FWMECRTM", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.CreateTimeProperty, AB_EntityFieldType.NonNumeric, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_CreateTime.ap_DbName, aj_CreateTime);

            AB_DataSourcePropertyReference aj_CreateUser = new AB_DataSourcePropertyReference("FWMECRUS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.CreateUserProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_CreateUser.ap_DbName, aj_CreateUser);

            AB_DataSourcePropertyReference aj_CreateSystemUser = new AB_DataSourcePropertyReference("FWMECRSU", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.CreateSystemUserProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_CreateSystemUser.ap_DbName, aj_CreateSystemUser);

            AB_DataSourcePropertyReference aj_CreateJob = new AB_DataSourcePropertyReference("FWMECRJB", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.CreateJobProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_CreateJob.ap_DbName, aj_CreateJob);

            AB_DataSourcePropertyReference aj_CreateJobNumber = new AB_DataSourcePropertyReference("FWMECRJN", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.CreateJobNumberProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_CreateJobNumber.ap_DbName, aj_CreateJobNumber);

            // The last-change group repeats that layout for the FWMELC columns.
            AB_DataSourcePropertyReference aj_LastChangeDate = new AB_DataSourcePropertyReference("FWMELCDT", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.LastChangeDateProperty, AB_EntityFieldType.NonNumeric, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_LastChangeDate.ap_DbName, aj_LastChangeDate);

            AB_DataSourcePropertyReference aj_LastChangeTime = new AB_DataSourcePropertyReference("FWMELCTM", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.LastChangeTimeProperty, AB_EntityFieldType.NonNumeric, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_LastChangeTime.ap_DbName, aj_LastChangeTime);

            AB_DataSourcePropertyReference aj_LastChangeUser = new AB_DataSourcePropertyReference("FWMELCUS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.LastChangeUserProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_LastChangeUser.ap_DbName, aj_LastChangeUser);

            AB_DataSourcePropertyReference aj_LastChangeSystemUser = new AB_DataSourcePropertyReference("FWMELCSU", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.LastChangeSystemUserProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_LastChangeSystemUser.ap_DbName, aj_LastChangeSystemUser);

            AB_DataSourcePropertyReference aj_LastChangeJob = new AB_DataSourcePropertyReference("FWMELCJB", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.LastChangeJobProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_LastChangeJob.ap_DbName, aj_LastChangeJob);

            AB_DataSourcePropertyReference aj_LastChangeJobNumber = new AB_DataSourcePropertyReference("FWMELCJN", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.LastChangeJobNumberProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            aj_FieldMaps.Add(aj_LastChangeJobNumber.ap_DbName, aj_LastChangeJobNumber);

            // Passes Qualifier by name and leaves out the table argument, so this reference takes
            // the constructor's default table instead of ap_PrimaryTable. It is the only reference
            // in the method built this way.
            AB_DataSourcePropertyReference aj_RunTriggerFlagYN = new AB_DataSourcePropertyReference("FWMETRFLV", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.RunTriggerFlagYNProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, Qualifier: Qualifier);
            aj_FieldMaps.Add(aj_RunTriggerFlagYN.ap_DbName, aj_RunTriggerFlagYN);

            // Reads from FWCX, so this value is available only through the "FWCX" relationship.
            // Under the left join it is empty for any FWME row with no matching FWCX row.
            AB_DataSourcePropertyReference aj_Path = new AB_DataSourcePropertyReference("FWCXPATH", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.PathProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, "FWCX", Qualifier);
            aj_FieldMaps.Add(aj_Path.ap_DbName, aj_Path);

            // The second FWCX column. Like FWCXPATH, it depends on the join on module number and
            // command ID.
            AB_DataSourcePropertyReference aj_ModuleExplorerExtension = new AB_DataSourcePropertyReference("FWCXCMD", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ModuleExplorerEntity.ModuleExplorerExtensionProperty, AB_EntityFieldType.Generic, new List<string>() { "*ALL" }, "FWCX", Qualifier);
            aj_FieldMaps.Add(aj_ModuleExplorerExtension.ap_DbName, aj_ModuleExplorerExtension);

            // The dictionary holds 29 references: 26 tied to FWME, 2 to FWCX, and FWMETRFLV with
            // the default table.
            return aj_FieldMaps;
        }
    }
}
#endregion
