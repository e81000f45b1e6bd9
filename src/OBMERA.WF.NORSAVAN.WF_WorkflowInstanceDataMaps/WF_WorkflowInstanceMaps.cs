/*
 * Maps the columns of the WF_WorkflowInstance table onto the workflow instance entity's
 * properties, with three descriptive columns taken from a joined WF_Workflow table.
 * am_LoadFieldMaps sets ap_PrimaryTable and builds the column-to-property map.
 * am_LoadRelationshipMaps builds the join from ap_PrimaryTable, so the field maps are expected to
 * be loaded first.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataMaps
{
    /// <summary>
    /// Summary description for WF_WorkflowInstanceMaps
    /// </summary>
    public class WF_WorkflowInstanceMaps : AB_DataMaps
    {
        private const string WF_WorkflowInstanceTableName = "WF_WorkflowInstance";
        /// <summary>
        /// Used both as the join target and as the source table for the joined columns.
        /// </summary>
        private const string WF_WorkflowTableName = "WF_Workflow";

        #region Constructors
        public WF_WorkflowInstanceMaps()
        {
        }//WF_WorkflowInstanceMaps

        public WF_WorkflowInstanceMaps(String qualifier) : base(qualifier)
        {
        }//WF_WorkflowInstanceMaps 
        #endregion

        #region Public Methods
        /// <summary>
        /// Reads ap_PrimaryTable, which this class assigns only in am_LoadFieldMaps; if this runs
        /// first, the dictionary is built on whatever value the base class holds.
        /// </summary>
        public override Dictionary<String, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            AB_RelationshipMapsDictionary relationshipMapsDictionary = new AB_RelationshipMapsDictionary(ap_PrimaryTable);

            // A left outer join keeps instance rows whose WorkflowId matches no WF_Workflow row,
            // and those rows have no joined Namespace, Workflow or WorkflowArea values. Matching
            // WorkflowId to WorkflowId with "=" ties each instance to its workflow.
            relationshipMapsDictionary.am_AddRelationshipMap(WF_WorkflowTableName, JoinType.LEFT_OUTER_JOIN, false).am_JoinWhere("WorkflowId", "WorkflowId", "=");

            return (relationshipMapsDictionary);
        }//am_LoadRelationshipMaps


        /// <summary>
        /// Sets ap_PrimaryTable before building the map, and am_LoadRelationshipMaps relies on
        /// that. The qualifier passed here goes to the dictionary and can differ from the one given
        /// to the constructor.
        /// </summary>
        public override Dictionary<String, AB_DataSourcePropertyReference> am_LoadFieldMaps(String qualifier)
        {
            // Use am_ToDictionary to convert from
            // AB_DataMapsDictionary to Dictionary<String, AB_DataSourcePropertyReference>
            ap_PrimaryTable = WF_WorkflowInstanceTableName;
            AB_DataMapsDictionary dataMapDictionary = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            // Each call pairs a primary-table column with the entity property that receives it.
            dataMapDictionary.am_AddDataMap("WorkflowInstanceId", WF_WorkflowInstanceEntity.WorkflowInstanceIdProperty);
            dataMapDictionary.am_AddDataMap("WorkflowId", WF_WorkflowInstanceEntity.WorkflowIdProperty);
            dataMapDictionary.am_AddDataMap("InstanceName", WF_WorkflowInstanceEntity.InstanceNameProperty);
            dataMapDictionary.am_AddDataMap("Initiator", WF_WorkflowInstanceEntity.InitiatorProperty);
            dataMapDictionary.am_AddDataMap("InitiatedDateTime", WF_WorkflowInstanceEntity.InitiatedDateTimeProperty);
            dataMapDictionary.am_AddDataMap("Status", WF_WorkflowInstanceEntity.StatusProperty);
            dataMapDictionary.am_AddDataMap("Priority", WF_WorkflowInstanceEntity.PriorityProperty);
            dataMapDictionary.am_AddDataMap("AssignedBy", WF_WorkflowInstanceEntity.AssignedByProperty);
            dataMapDictionary.am_AddDataMap("AssignedTo", WF_WorkflowInstanceEntity.AssignedToProperty);
            dataMapDictionary.am_AddDataMap("StartDateTime", WF_WorkflowInstanceEntity.StartDateTimeProperty);
            dataMapDictionary.am_AddDataMap("CompletedDateTime", WF_WorkflowInstanceEntity.CompletedDateTimeProperty);
            dataMapDictionary.am_AddDataMap("DeadlineDateTime", WF_WorkflowInstanceEntity.DeadlineDateTimeProperty);
            dataMapDictionary.am_AddDataMap("CreateDateTime", WF_WorkflowInstanceEntity.CreateDateTimeProperty);
            dataMapDictionary.am_AddDataMap("CreateUser", WF_WorkflowInstanceEntity.CreateUserProperty);
            dataMapDictionary.am_AddDataMap("LastChangeDateTime", WF_WorkflowInstanceEntity.LastChangeDateTimeProperty);
            dataMapDictionary.am_AddDataMap("LastChangeUser", WF_WorkflowInstanceEntity.LastChangeUserProperty);
            dataMapDictionary.am_AddDataMap("IsDeleted", WF_WorkflowInstanceEntity.IsDeletedProperty);
            dataMapDictionary.am_AddDataMap("DeletedDateTime", WF_WorkflowInstanceEntity.DeletedDateTimeProperty);
            dataMapDictionary.am_AddDataMap("DeletedUser", WF_WorkflowInstanceEntity.DeletedUserProperty);
            // The third argument reads these three columns from the joined WF_Workflow table
            // instead of the primary table. The Namespace column fills WorkflowNamespaceProperty,
            // whose name differs from the column's.
            dataMapDictionary.am_AddDataMap("Namespace", WF_WorkflowInstanceEntity.WorkflowNamespaceProperty, WF_WorkflowTableName);
            dataMapDictionary.am_AddDataMap("Workflow", WF_WorkflowInstanceEntity.WorkflowProperty, WF_WorkflowTableName);
            dataMapDictionary.am_AddDataMap("WorkflowArea", WF_WorkflowInstanceEntity.WorkflowAreaProperty, WF_WorkflowTableName);
            
            return (dataMapDictionary.am_ToDictionary());
        }//am_LoadFieldMaps
        #endregion
    }//WF_WorkflowInstanceMaps
}
