/*
 * Serves framework authorization records over SQL. It builds one shared data map for the type and
 * hands it to each instance. It adds two request commands. The first copies a group's active
 * authorizations to another group, inserting them parent-first and rewriting parent IDs to the
 * newly issued ones. The second deletes rows whose parent chain is broken. Any other command goes
 * to the base processing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.FrameworkAuthDataEntity;
using NORSAVAN.FrameworkAuthDataMaps;

namespace NORSAVAN.FrameworkAuthDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class FrameworkAuthDALForSQL : AB_BusinessObjectDALBaseForSQL<FrameworkAuthEntity>, IFrameworkAuthDALServiceContract
    {
        protected static AB_DataMapContainer _DataMapContainer;
        protected static FrameworkAuthMaps _FrameworkAuthMaps;

        /// <summary>
        /// Runs once for the type. The maps must exist before the merge reads them, so these two
        /// steps must stay in this order.
        /// </summary>
        static FrameworkAuthDALForSQL()
        {
            _FrameworkAuthMaps = new FrameworkAuthMaps();
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_FrameworkAuthMaps, null);
        }

        private void RG_SetParentProperties()
        {
            // Every instance points at the same static container built in the static constructor.
            ap_DataMapContainer = _DataMapContainer;
        }

        #region " Standard Methods "

        /// <summary>
        /// Used to set parent properties from the corresponding partial methods
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Executes business rules and calls insert method of the DAL factory
        /// </summary>
        /// <param name="InputArgs" type="OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs">
        ///     <para>
        /// Business Object Framework InputArg for Update.
        /// </para>
        /// </param>
        /// <returns>
        /// Business Object Framework OutputArg
        /// </returns>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            return base.am_Update(InputArgs);
        }
        /// <summary>
        /// Used by DAL to set  Parameter Array for Data Access
        /// </summary>   
        /// <returns>
        /// Connection parameters for Data Access
        /// </returns>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }

        /// <summary>
        /// Used to perform business rule method that does not fit the standard methodology. The caller
        /// must already know the return arg type. Update uses this functionality.
        /// </summary>
        /// <param name="InputArgs" type="">
        ///     <para>
        /// </para>
        /// </param>
        /// <returns>
        /// OBMERA.Core.NORSAVAN.Base.AB_ProcessRequestReturnArgs
        /// </returns>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            // Command IDs are compared exactly. Any unmatched ID falls through to the base
            // implementation.
            switch (InputArgs.ap_CommandID)
            {
                case "COPY_FWFA":
                    return _HandleCopyFWFA(InputArgs as AB_ProcessRequestInputArgs<FrameworkAuthEntity>);

                case "CLEAR_ORPHANS":
                    // Deletes every row whose nonzero parent ID names no existing row, then
                    // recursively every descendant of those rows, with the named trigger disabled
                    // around the delete. Example: if row 5 has parent 3 and row 3 is absent, row 5
                    // and every row below it are removed.
                    bool result = ap_SQLHandler.am_ExecuteSql(@"DISABLE TRIGGER FWFA_FWIN ON fwfa;

WITH FA (FWFAID) --, FWFAUGID, FWFALV, FWFAPID, FWFAOBTY, FWFAFWKY, FWFAINEX
AS
(
-- Anchor member definition
    SELECT FWFAID
    from fwfa where FWFAPID <> 0 AND FWFAPID NOT IN (SELECT FWFAID FROM FWFA)
    UNION ALL
-- Recursive member definition
    SELECT f.FWFAID
    FROM fwfa as f
    INNER JOIN FA AS fa
        ON f.FWFAPID = fa.FWFAID
)
delete from FWFA where FWFAID IN (SELECT FWFAID from FA);

ENABLE TRIGGER FWFA_FWIN ON fwfa", InputArgs.ap_UserID, InputArgs.ap_Password);
                    // Only the boolean from the SQL handler is reported, as OK or ER, with an
                    // empty message list.
                    return new AB_ProcessRequestReturnArgs(result ? "OK" : "ER", new List<AB_Message>());
            }
            return base.am_ProcessRequest(InputArgs);
        }

        AB_ProcessRequestReturnArgs _HandleCopyFWFA(AB_ProcessRequestInputArgs<FrameworkAuthEntity> InputArgs)
        {
            // The target group comes from the input entity and may be null. The source group must
            // be a numeric string, or int.Parse throws.
            int? groupID = (InputArgs.ap_InputEntity as FrameworkAuthEntity).GroupID;
            int fromGroupID = int.Parse(InputArgs.ap_MiscellaneousInput);

            FrameworkAuthEntity allianceEntity = new FrameworkAuthEntity();
            AB_Query query = new AB_Query();
            // Only rows of the source group whose delete flag is A are read.
            query.am_AddWhereClause(FrameworkAuthEntity.GroupIDProperty.ap_PropertyName, "=", fromGroupID);
            query.am_AddWhereClause(FrameworkAuthEntity.DeleteFlagProperty.ap_PropertyName, "=", "A");
            AB_SelectReturnArgs selectReturnArgs = am_Select(new AB_SelectInputArgs<FrameworkAuthEntity>("FWFA", AB_SearchMethods.AND, allianceEntity, query, 9999, true));
            if (selectReturnArgs.ap_ReturnCode == "OK")
            {
                // Every selected row is moved to the target group in memory before any insert
                // happens.
                foreach (FrameworkAuthEntity entity in selectReturnArgs.ap_OutputRecords as ObservableCollection<FrameworkAuthEntity>)
                {
                    entity.GroupID = groupID;
                }
                List<AB_Message> messages = new List<AB_Message>();
                return new AB_ProcessRequestReturnArgs(_HandleMassInsert(selectReturnArgs.ap_OutputRecords as ObservableCollection<FrameworkAuthEntity>, out messages), messages);
            }
            // A failed select returns its own code and messages without inserting anything.
            return new AB_ProcessRequestReturnArgs(selectReturnArgs.ap_ReturnCode, selectReturnArgs.ap_Messages);
        }

        /// <summary>
        /// Inserts the records as new rows. Returns OK, or else the code of the last failed insert
        /// with all failure messages collected.
        /// </summary>
        string _HandleMassInsert(ObservableCollection<FrameworkAuthEntity> RecordsToInsert, out List<AB_Message> Messages)
        {
            string result = "OK";
            // Maps each record's original AuthorizationID to the ID it received on insert.
            Dictionary<int?, int?> newOldIDMap = new Dictionary<int?, int?>();
            // Ascending Level lets a parent, at a lower level, be inserted before its children, so
            // its new ID is in the map when they are reached. Example: row 10 at level 1 is
            // inserted as 57 and the map holds 10 to 57. Row 11 with parent 10 is then saved with
            // parent 57.
            var sortRecArray = RecordsToInsert.OrderBy(x => x.Level);
            Messages = new List<AB_Message>(); //set message by reference to avoid null def
            foreach (FrameworkAuthEntity record in sortRecArray)
            {
                int? commonFieldID = record.AuthorizationID;
                // Zero is passed so the insert issues a new ID, which is read back from the record
                // afterwards.
                record.AuthorizationID = 0;

                int? oldParentAuthorizationID = record.ParentAuthorizationID;
                // A parent that is not in the map keeps its original ID. This covers a parent
                // outside the copied set or one whose insert failed.
                if (newOldIDMap.ContainsKey(oldParentAuthorizationID))
                    record.ParentAuthorizationID = newOldIDMap[oldParentAuthorizationID];

                AB_InsertReturnArgs istResult = am_Insert(new AB_InsertInputArgs<FrameworkAuthEntity>(record, "", "", ""));
                // A failure does not stop the loop, and later records are still inserted.
                if (istResult.ap_ReturnCode != "OK")
                {
                    result = istResult.ap_ReturnCode;
                    Messages.AddRange(istResult.ap_Messages);
                }
                else
                    newOldIDMap.Add(commonFieldID, record.AuthorizationID);
            }

            return result;
        }

        #endregion //standard methods

    }
}
