/*
 * Maps each column of the WF_Workflow table to a property of the workflow entity. The override
 * sets the primary table name, registers seventeen column-to-property pairs in a dictionary built
 * with the given qualifier, and returns that dictionary.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity;


namespace OBMERA.WF.NORSAVAN.WF_WorkflowDataMaps
{
    /// <summary>
    /// WF_WorkflowMaps
    /// </summary>
    public class WF_WorkflowMaps : AB_DataMaps
    {
        /// <summary>
        /// Table name that am_LoadFieldMaps writes into ap_PrimaryTable on every call.
        /// </summary>
        private const string WF_WorkflowTableName = "WF_Workflow";

        /// <summary>
        /// WF_WorkflowMaps
        /// </summary>
        public WF_WorkflowMaps()
            : base()
        {
        }

        /// <summary>
        /// WF_WorkflowMaps
        /// </summary>
        /// <param name="qualifier"></param>
        public WF_WorkflowMaps(string qualifier)
            : base(qualifier)
        {
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // Must be assigned before the dictionary is built, because the dictionary takes
            // ap_PrimaryTable; otherwise it would get whatever value the field held before.
            ap_PrimaryTable = WF_WorkflowTableName;

            AB_DataMapsDictionary map = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            // Each key is a column name paired with the entity's static property reference; a new
            // column needs its own line here to be mapped.
            map.am_AddDataMap("WorkflowId", WF_WorkflowEntity.WorkflowIdProperty);
            map.am_AddDataMap("WorkflowArea", WF_WorkflowEntity.WorkflowAreaProperty);
            map.am_AddDataMap("Workflow", WF_WorkflowEntity.WorkflowProperty);
            map.am_AddDataMap("Description", WF_WorkflowEntity.DescriptionProperty);
            map.am_AddDataMap("DefaultPriority", WF_WorkflowEntity.DefaultPriorityProperty);
            map.am_AddDataMap("DefaultStatus", WF_WorkflowEntity.DefaultStatusProperty);
            map.am_AddDataMap("DefaultInstanceFieldSetId", WF_WorkflowEntity.DefaultInstanceFieldSetIdProperty);
            map.am_AddDataMap("WorkflowXamlToLoad", WF_WorkflowEntity.WorkflowXamlToLoadProperty);
            map.am_AddDataMap("Namespace", WF_WorkflowEntity.NamespaceProperty);
            map.am_AddDataMap("CreateDateTime", WF_WorkflowEntity.CreateDateTimeProperty);
            map.am_AddDataMap("CreateUser", WF_WorkflowEntity.CreateUserProperty);
            map.am_AddDataMap("LastChangeDateTime", WF_WorkflowEntity.LastChangeDateTimeProperty);
            map.am_AddDataMap("LastChangeUser", WF_WorkflowEntity.LastChangeUserProperty);
            map.am_AddDataMap("IsDeleted", WF_WorkflowEntity.IsDeletedProperty);
            map.am_AddDataMap("DeletedDateTime", WF_WorkflowEntity.DeletedDateTimeProperty);
            map.am_AddDataMap("DeletedUser", WF_WorkflowEntity.DeletedUserProperty);
            map.am_AddDataMap("ResponsibleUserGroupId", WF_WorkflowEntity.ResponsibleUserGroupIdProperty);

            // Hands the collected pairs back as a plain dictionary keyed by column name.
            return map.am_ToDictionary();
        }
    }
}
