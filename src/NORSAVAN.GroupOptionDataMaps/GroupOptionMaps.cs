using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;



namespace NORSAVAN.GroupOptionDataMaps
{
    public class GroupOptionMaps : AB_DataMaps
    {
        public const string GroupOptionTableName = "FWGR";
        public const string OptionGroupTableName = "FWOG";
        public const string OptionTableName = "FWOP";
        public const string ComponentTableName = "FWCP";

        public GroupOptionMaps() : base() { }
        public GroupOptionMaps(string Qualifier):base(Qualifier) {}

        //-----------------RestGroup:am_LoadRelationshipMaps()---Generated:07/07/2017 6:55:23 PM---(DO NOT EDIT ANYTHING IN THIS REGION)--START
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> loResults = new Dictionary<string, AB_RelationshipMap>();
            AB_RelationshipMap loAB_RelationshipMap;

            loAB_RelationshipMap = new AB_RelationshipMap(GroupOptionMaps.GroupOptionTableName, OptionGroupTableName, JoinType.InnerJoin, true);
            loAB_RelationshipMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(OptionGroupTableName, "FWOGID"), "=", new AB_QueryField(GroupOptionMaps.GroupOptionTableName, "FWGROGID")));
            loResults.Add(OptionGroupTableName, loAB_RelationshipMap);

            loAB_RelationshipMap = new AB_RelationshipMap(GroupOptionMaps.GroupOptionTableName, OptionTableName, JoinType.InnerJoin, true);
            loAB_RelationshipMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(OptionTableName, "FWOPID"), "=", new AB_QueryField(GroupOptionMaps.GroupOptionTableName, "FWGROPID")));
            loResults.Add(OptionTableName, loAB_RelationshipMap);

            return loResults;
        }
        //-----------------RestGroup:am_LoadRelationshipMaps()---END

        //-----------------RestGroup:am_LoadFieldMaps<VIEW>---Generated:07/07/2017 6:55:23 PM---(DO NOT EDIT ANYTHING IN THIS REGION)--START
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {

            Dictionary<string, AB_DataSourcePropertyReference> loDCMap = new Dictionary<string, AB_DataSourcePropertyReference>();
            base.ap_PrimaryTable = GroupOptionMaps.GroupOptionTableName;
            AB_DataSourcePropertyReference loAB_PropMap;
            loAB_PropMap = new AB_DataSourcePropertyReference("FWGROGID", AB_GroupOptionEntity.OptionGroupIDProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWGROPID", AB_GroupOptionEntity.OptionIDProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWGRDSPSQ", AB_GroupOptionEntity.DisplaySequenceProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWGRCRDT", AB_GroupOptionEntity.CreateDateProperty, AB_EntityFieldType.Date, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWGRCRJB", AB_GroupOptionEntity.CreateJobProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWGRCRJN", AB_GroupOptionEntity.CreateJobNumberProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWGRCRSU", AB_GroupOptionEntity.CreateSystemUserProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWGRCRTM", AB_GroupOptionEntity.CreateTimeProperty, AB_EntityFieldType.Time, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWGRCRUS", AB_GroupOptionEntity.CreateUserProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWGRLCDT", AB_GroupOptionEntity.LastChangedDateProperty, AB_EntityFieldType.Date, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWGRLCJB", AB_GroupOptionEntity.LastChangedJobProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWGRLCJN", AB_GroupOptionEntity.LastChnagedJobNumberProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWGRLCSU", AB_GroupOptionEntity.LastChangedSystemUserProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWGRLCTM", AB_GroupOptionEntity.LastChangedTimeProperty, AB_EntityFieldType.Time, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWGRLCUS", AB_GroupOptionEntity.LastChangedUserProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("UPDATE_IDENT", AB_GroupOptionEntity.FieldupdateaccessidentifierProperty, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWOGNM", AB_GroupOptionEntity.OptionGroupNameProperty, new List<string> { "*ALL" }, OptionGroupTableName, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWOGDS", AB_GroupOptionEntity.OptionGroupDescriptionProperty, new List<string> { "*ALL" }, OptionGroupTableName, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWOGTYPE", AB_GroupOptionEntity.OptionTypeProperty, AB_EntityFieldType.Enumeration, new List<string> { "*ALL" }, OptionGroupTableName, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWOPNM", AB_GroupOptionEntity.NameLabelProperty, AB_EntityFieldType.Enumeration, new List<string> { "*ALL" }, OptionTableName, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWOPDS", AB_GroupOptionEntity.DescriptionHintProperty, AB_EntityFieldType.Enumeration, new List<string> { "*ALL" }, OptionTableName, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWOPOSPV", AB_GroupOptionEntity.OptionScopeProperty, AB_EntityFieldType.Enumeration, new List<string> { "*ALL" }, OptionTableName, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWOPVSPV", AB_GroupOptionEntity.ValueSaveLocationProperty, AB_EntityFieldType.Enumeration, new List<string> { "*ALL" }, OptionTableName, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWOPOLPV", AB_GroupOptionEntity.OptionLocationProperty, AB_EntityFieldType.Enumeration, new List<string> { "*ALL" }, OptionTableName, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWOPOVPV", AB_GroupOptionEntity.OptionVisualizationProperty, AB_EntityFieldType.Enumeration, new List<string> { "*ALL" }, OptionTableName, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWOPODPV", AB_GroupOptionEntity.OptionDataTypeProperty, AB_EntityFieldType.Enumeration, new List<string> { "*ALL" }, OptionTableName, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWOPOTPV", AB_GroupOptionEntity.OptionValueTypeProperty, AB_EntityFieldType.Enumeration, new List<string> { "*ALL" }, OptionTableName, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWOPMNVL", AB_GroupOptionEntity.MinValueProperty, AB_EntityFieldType.Enumeration, new List<string> { "*ALL" }, OptionTableName, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWOPMXVL", AB_GroupOptionEntity.MaxValueProperty, AB_EntityFieldType.Enumeration, new List<string> { "*ALL" }, OptionTableName, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWOPDTVL", AB_GroupOptionEntity.DefaultValueProperty, AB_EntityFieldType.Enumeration, new List<string> { "*ALL" }, OptionTableName, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWOPTG", AB_GroupOptionEntity.OptionTagProperty, AB_EntityFieldType.Enumeration, new List<string> { "*ALL" }, OptionTableName, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWOPCPNM", AB_GroupOptionEntity.ComponentNameProperty, AB_EntityFieldType.Enumeration, new List<string> { "*ALL" }, OptionTableName, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            loAB_PropMap = new AB_DataSourcePropertyReference("FWOPCPID", AB_GroupOptionEntity.ComponentIDProperty, AB_EntityFieldType.Number, new List<string> { "*ALL" }, OptionTableName, Qualifier);
            loDCMap.Add(loAB_PropMap.ap_DbName, loAB_PropMap);
            return loDCMap;
        }

        //-----------------RestGroup:am_LoadFieldMaps<VIEW>---END
    }
}
