/*
 * Reads and writes framework authorization records in SQL through a generic data access base
 * class, and adds two custom commands. The static constructor merges the record maps once into a
 * shared container, and each instance attaches that container when the base asks for its parent
 * properties. COPY_FWFA reads the records of one group whose delete flag is "A", moves them to the
 * group of the input entity, and reinserts them in Level order, remapping each parent ID to its
 * newly inserted ID. CLEAR_ORPHANS runs a recursive SQL delete of records whose parent chain is
 * broken. Any other command goes to the base class.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.FrameworkAuthDataEntity;
using NORSAVAN.FrameworkAuthDataMaps;
using System.ServiceModel.Activation;

namespace NORSAVAN.FrameworkAuthDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class FrameworkAuthDALForSQL : AB_BusinessObjectDALBaseForSQL<FrameworkAuthEntity>, IFrameworkAuthDALServiceContract
    {
        #region Data Members
        /// <summary>
        /// Filled once by the static constructor and shared by every instance.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static FrameworkAuthMaps _FrameworkAuthMaps = new FrameworkAuthMaps();
        #endregion

        #region Framework Generated Methods
        static FrameworkAuthDALForSQL()
        {
            // Runs once per type before first use, so the merged maps are in place before any
            // instance needs them.
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            _DataMapContainer = FrameworkAuthDALForSQL.am_MergeMaps(_FrameworkAuthMaps);
        }

        private void RG_SetParentProperties()
        {
            // Points the instance at the shared static container instead of building maps for each
            // instance.
            ap_DataMapContainer = _DataMapContainer;
        }
        #endregion

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            string view = inputArgs.ap_View;
            switch (view)
            {
                // For the "FWFA" view, results are ordered by ascending AuthorizationID. Any other
                // view passes through unchanged.
                case "FWFA":
                    inputArgs.ap_Query.am_AddOrderBy("AuthorizationID", Sequence.ASCENDING);
                    break;
            }
            return inputArgs;
        }

        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            return base.am_Update(InputArgs);
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                case "COPY_FWFA":
                    return _HandleCopyFWFA(InputArgs as AB_ProcessRequestInputArgs<FrameworkAuthEntity>);
                case "CLEAR_ORPHANS":
                    // Disables the trigger, deletes, then enables it again. The anchor takes
                    // records whose nonzero parent ID matches no existing record, so a parent of 0
                    // is never treated as an orphan. The recursion adds every descendant of those
                    // records. The boolean result maps to "OK" or "ER", and no messages are
                    // returned.
                    return new AB_ProcessRequestReturnArgs(ap_SQLHandler.am_ExecuteSql(
                        "DISABLE TRIGGER FWFA_FWIN ON fwfa;" + Environment.NewLine + Environment.NewLine + 
                        "WITH FA (FWFAID) --, FWFAUGID, FWFALV, FWFAPID, FWFAOBTY, FWFAFWKY, FWFAINEX" + Environment.NewLine + 
                        "AS" + Environment.NewLine + "(" + Environment.NewLine + 
                        "-- Anchor member definition" + Environment.NewLine + 
                        "    SELECT FWFAID" + Environment.NewLine + 
                        "    from fwfa where FWFAPID <> 0 AND FWFAPID NOT IN (SELECT FWFAID FROM FWFA)" + Environment.NewLine + 
                        "    UNION ALL" + Environment.NewLine + "-- Recursive member definition" + Environment.NewLine + 
                        "    SELECT f.FWFAID" + Environment.NewLine + 
                        "    FROM fwfa as f" + Environment.NewLine + 
                        "    INNER JOIN FA AS fa" + Environment.NewLine + 
                        "        ON f.FWFAPID = fa.FWFAID" + Environment.NewLine + 
                        ")" + Environment.NewLine + 
                        "delete from FWFA where FWFAID IN (SELECT FWFAID from FA);" + Environment.NewLine + Environment.NewLine + 
                        "ENABLE TRIGGER FWFA_FWIN ON fwfa", InputArgs.ap_UserID, InputArgs.ap_Password) ? "OK" : "ER", new List<AB_Message>());
            }

            return base.am_ProcessRequest(InputArgs);
        }

        // Handle the COPY
        private AB_ProcessRequestReturnArgs _HandleCopyFWFA(AB_ProcessRequestInputArgs<FrameworkAuthEntity> InputArgs)
        {
            // The target group comes from the input entity. The source group ID is parsed from the
            // miscellaneous input, and int.Parse throws if that text is not an integer.
            int? oldGroupID = (InputArgs.ap_InputEntity as FrameworkAuthEntity).GroupID;
            int IDToCopy = int.Parse(InputArgs.ap_MiscellaneousInput);

            FrameworkAuthEntity selectFilter = new FrameworkAuthEntity();
            AB_Query selectQuery = new AB_Query();
            // Selects source-group records whose delete flag is "A". The select call below asks
            // for at most 9999 rows.
            selectQuery.am_AddWhereClause(FrameworkAuthEntity.GroupIDProperty.ap_PropertyName, "=", IDToCopy);
            selectQuery.am_AddWhereClause(FrameworkAuthEntity.DeleteFlagProperty.ap_PropertyName, "=", "A");
            // We need to get all FWFA records for a specific FWUG.
            AB_SelectReturnArgs selectResult = am_Select(new AB_SelectInputArgs<FrameworkAuthEntity>("FWFA", AB_SearchMethods.SearchByFilter, selectFilter, selectQuery, 9999, true));

            // Iterate to replace each FWFAUGID
            if (selectResult.ap_ReturnCode == "OK")
            {
                // Only the group changes here. Authorization IDs and parent IDs are reset or
                // remapped during the insert step.
                foreach (FrameworkAuthEntity rec in (selectResult.ap_OutputRecords as ObservableCollection<FrameworkAuthEntity>))
                {
                    rec.GroupID = oldGroupID;
                }

                // Returns the insert step's code and every message collected from failed inserts.
                return new AB_ProcessRequestReturnArgs(_HandleMassInsert(selectResult.ap_OutputRecords as ObservableCollection<FrameworkAuthEntity>, out List<AB_Message> Messages), Messages);
            }
            else
                return new AB_ProcessRequestReturnArgs(selectResult.ap_ReturnCode, selectResult.ap_Messages);
        }

        private string _HandleMassInsert(ObservableCollection<FrameworkAuthEntity> RecordsToInsert, out List<AB_Message> Messages)
        {
            string returnCode = "OK";
            var idRelationList = new List<Tuple<int?, int?>>();
            var idReplacementDictionary = new Dictionary<int?, int?>();
            // Sorting by Level lets a parent with a lower Level be inserted, and its new ID
            // recorded, before its children look it up.
            var orderedRecordsToInsert = RecordsToInsert.OrderBy(x => x.Level);

            Messages = new List<AB_Message>();

            //Loop through the records and reset up the relationships...
            foreach (FrameworkAuthEntity rec in orderedRecordsToInsert)
            {
                var oldID = rec.AuthorizationID;
                // An ID of 0 is what makes am_Insert add a new row. The new ID is read back from
                // rec after the insert.
                rec.AuthorizationID = 0; // We want it to insert.
                // The parent is remapped only when it was inserted earlier in this run. For
                // example, old 10 inserted as 55 turns child parent 10 into 55. Otherwise the old
                // value stays, such as 0 or the ID of a parent that failed.
                var parentID = rec.ParentAuthorizationID;

                // Add relationship between old and new ID's
                if (idReplacementDictionary.ContainsKey(parentID))
                    rec.ParentAuthorizationID = idReplacementDictionary[parentID];

                var iReturn = am_Insert(new AB_InsertInputArgs<FrameworkAuthEntity>(rec));

                // A failure overwrites the return code with the latest failing code and adds no
                // mapping, so that record's children keep their old parent ID. Earlier inserts are
                // not undone here.
                if (iReturn.ap_ReturnCode != "OK")
                {
                    returnCode = iReturn.ap_ReturnCode;
                    Messages.AddRange(iReturn.ap_Messages);
                    continue; // Keep going and collect the messages
                }
                else
                {
                    // Successfully inserted, add relationship between old and new
                    idReplacementDictionary.Add(oldID, rec.AuthorizationID);
                }
            }

            // The result is "OK" only when every insert succeeded, and it is also "OK" for an
            // empty input.
            return returnCode;
        }
    }
}
