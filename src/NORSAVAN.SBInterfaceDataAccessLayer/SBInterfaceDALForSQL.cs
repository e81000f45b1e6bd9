/*
 * Serves select, fetch and insert requests for the interface entity against the SQL data source by
 * extending the framework's generic DAL base and adjusting its behaviour around the base calls. A
 * static constructor builds one data map container from SBInterfaceMaps, and each instance points
 * its parent property at that shared container. Listed views get fixed sort orders, and results of
 * one drop-down view lose records whose ReferenceID repeats the record before. An insert with a
 * zero Sequence first looks up the highest existing Sequence for the same reference. Fetches in
 * the SBInterfaceDD category are answered by a one-row select on a view.
 */
using System.Collections.Generic;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.SBInterfaceDataMaps;

namespace NORSAVAN.SBInterfaceDataAccessLayer
{
    /// <summary>
    /// Allowed lets the WCF service run whether or not the host turns on ASP.NET compatibility
    /// mode.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SBInterfaceDALForSQL :
        AB_BusinessObjectDALBaseForSQL<AB_StandardBaseInterfaceEntity>, ISBInterfaceDALServiceContract
    {
        /// <summary>
        /// Shared by every instance; set once in the static constructor and handed to each instance
        /// through am_SetParentProperties.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;

        protected static SBInterfaceMaps _SBInterfaceMaps;

        static SBInterfaceDALForSQL()
        {
            // Assigned before RG_StaticInitialize because the merge reads this field; in the
            // reverse order the merge would receive null.
            _SBInterfaceMaps = new SBInterfaceMaps();
            RG_StaticInitialize();
        }

        /// <summary>
        ///     Builds the static data map container
        /// </summary>
        private static void RG_StaticInitialize()
        {
            // Merges this one map set only; the second argument is passed as null.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_SBInterfaceMaps, null);
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        private void RG_SetParentProperties()
        {
            // Points this instance at the static container, so all instances share one map set
            // instead of building their own.
            ap_DataMapContainer = _DataMapContainer;
        }

        /// <summary>
        /// Overriden to change the order by under certain complexity
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <returns>The same Input Arg but with new order by</returns>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            // Adds sort columns chosen by view name; the query is changed in place and the same
            // arguments object is returned. Views not listed, including RFWSBI03, get no added
            // ordering.
            switch (inputArgs.ap_View)
            {
                case "FWSBV01": //standard
                    // Each listed view sorts on ActiveFlag first, then its own key if any, then
                    // ReferenceID and ReferenceExtension; for example FWSBV02 orders by
                    // ActiveFlag, SystemNumber, ReferenceID, ReferenceExtension.
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceID", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceExtension", Sequence.Ascending);
                    break;
                case "FWSBVSY": //System
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceID", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceExtension", Sequence.Ascending);
                    // The system view adds display sequence as the last tie-breaker, naming the
                    // column through the entity's property descriptor instead of a literal.
                    inputArgs.ap_Query.am_AddOrderBy(AB_StandardBaseInterfaceEntity.DisplaySequenceProperty.ap_PropertyName,
                        Sequence.Ascending);
                    break;
                case "FWSBV02": //order by System Number
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceID", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceExtension", Sequence.Ascending);
                    break;
                case "FWSBV04": //order by Application Number
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceID", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceExtension", Sequence.Ascending);
                    break;
                case "FWSBV06": //order by Module Number
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceID", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceExtension", Sequence.Ascending);
                    break;
                case "RFWSBI03":
                    break;
            }
            return inputArgs;
        }

        /// <summary>
        ///     Sets the database connection parmaters
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Adds nothing to the parameters the base class builds.
            var ConnectionParms = base.am_SetDatabaseParms();
            return ConnectionParms;
        }

        /// <summary>
        /// Overriden to remove records with duplicate reference IDs from the drop down view
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            AB_SelectReturnArgs ReturnArgs = base.am_Select(InputArgs);
            // Only the FWSBV01_DD view with an OK return code is altered; every other view and any
            // failed select returns the base result unchanged.
            if (InputArgs.ap_View == "FWSBV01_DD" && ReturnArgs.ap_ReturnCode == "OK")
            {
                // Find duplicate keys in record set
                string prevRef = string.Empty;
                List<AB_StandardBaseInterfaceEntity> duplicateList = new List<AB_StandardBaseInterfaceEntity>();
                // Each record is compared only with the one before it, so a duplicate is caught
                // only when it sits next to its twin, which relies on the rows arriving ordered by
                // ReferenceID. Example: IDs A, A, B, A mark only the second A; the last A follows
                // B and is kept.
                foreach (AB_StandardBaseInterfaceEntity returnRecord in ReturnArgs.ap_OutputRecords)
                {
                    if (returnRecord.ReferenceID == prevRef)
                    {
                        duplicateList.Add(returnRecord);
                    }
                    prevRef = returnRecord.ReferenceID;
                }

                // Remove Duplicates
                var returnList = ReturnArgs.ap_OutputRecords as IList<AB_StandardBaseInterfaceEntity>;
                // Removal runs in a second loop because removing from the list inside the first
                // foreach would invalidate its enumerator.
                foreach (var removeRecord in duplicateList)
                {
                    returnList.Remove(removeRecord);
                }
            }
            return ReturnArgs;
        }

        /// <summary>
        /// Insert overriden to allow auto sequence to work in the file
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns>Insert return Args</returns>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            //Check to see if we need to auto assign the sequence
            if ((InputArgs.ap_InputEntity as AB_StandardBaseInterfaceEntity).Sequence == 0)
            {
                //Build an object containing the search parms - first 2 key fields
                AB_StandardBaseInterfaceEntity SBInterfaceEntityWithSearchParms =
                    new AB_StandardBaseInterfaceEntity {ReferenceID = (InputArgs.ap_InputEntity as AB_StandardBaseInterfaceEntity).ReferenceID};
                // The search entity always carries ReferenceID, and carries ReferenceExtension
                // only when the input has a non-empty one; otherwise that field is left unset.
                if ((!string.IsNullOrEmpty((InputArgs.ap_InputEntity as AB_StandardBaseInterfaceEntity).ReferenceExtension)))
                    SBInterfaceEntityWithSearchParms.ReferenceExtension =
                        (InputArgs.ap_InputEntity as AB_StandardBaseInterfaceEntity).ReferenceExtension;
                //Build a default where clause
                AB_Query QueryToUse = SBInterfaceEntityWithSearchParms.am_BuildDefaultQuery();
                // Descending order puts the highest existing Sequence in the first record, which
                // is the one read below.
                QueryToUse.am_AddOrderBy("Sequence", Sequence.Descending);

                //Call Select on base
                AB_SelectInputArgs<AB_StandardBaseInterfaceEntity> SelectInputArgs = new AB_SelectInputArgs<AB_StandardBaseInterfaceEntity>(
                        "FWSB", AB_SearchMethods.BySearchClauseAndFields, SBInterfaceEntityWithSearchParms,
                        QueryToUse, int.MaxValue, true);
                // Goes through this class's own am_Select with no record limit; view FWSB is not
                // the drop-down view, so no rows are removed. Example: existing sequences 2, 5, 3
                // come back as 5, 3, 2 and the new entity gets 6. If the select fails or finds
                // nothing, Sequence stays 0.
                AB_SelectReturnArgs<AB_StandardBaseInterfaceEntity> SynonymSelectReturnArgs = am_Select(SelectInputArgs) as
                    AB_SelectReturnArgs<AB_StandardBaseInterfaceEntity>;

                //If no records returned, default to sequence 1, else if any returned default to 1 + first record Sequence
                if ((SynonymSelectReturnArgs != null) && (SynonymSelectReturnArgs.ap_ReturnCode == "OK") &&
                    (SynonymSelectReturnArgs.ap_RecordCount > 0))
                {
                    (InputArgs.ap_InputEntity as AB_StandardBaseInterfaceEntity).Sequence =
                        SynonymSelectReturnArgs.ap_RecordSet[0].Sequence + 1;
                }
            }
            // The entity reaches the base insert whether or not a sequence was assigned above.
            return (base.am_Insert(InputArgs));
        }

        /// <summary>
        /// Over-riden to use special view to only get parent record instead of physical table filtering
        /// </summary>
        /// <param name="FetchInputArgs"></param>
        /// <returns></returns>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
        {
            // If not SBInterfaceCategory return base am_Fetch
            if (FetchInputArgs.ap_Category != "SBInterfaceDD")
                return base.am_Fetch(FetchInputArgs);

            // Direct cast: fetch arguments of another generic type in this category throw
            // InvalidCastException.
            AB_FetchInputArgs<AB_StandardBaseInterfaceEntity> ReturnRow = (AB_FetchInputArgs<AB_StandardBaseInterfaceEntity>)FetchInputArgs;

            AB_Query QueryToUse = new AB_Query("FWSBV01");
            // Filters on FWSBRFID, the column mapped to ReferenceID, using only the reference ID
            // from the search entity.
            QueryToUse.am_AddWhereClause("FWSBRFID", "=", ReturnRow.EntityWithSearchParams.ReferenceID);
            AB_SelectInputArgs<AB_StandardBaseInterfaceEntity> SelectArgs = new AB_SelectInputArgs<AB_StandardBaseInterfaceEntity>(
                "FWSBV01", AB_SearchMethods.BySearchClauseAndFields, ReturnRow.EntityWithSearchParams, QueryToUse, 1,
                false);
            // Limited to one record and routed through this class's am_Select, whose duplicate
            // removal does not apply to view FWSBV01.
            AB_SelectReturnArgs<AB_StandardBaseInterfaceEntity> SelectReturnArgs = (AB_SelectReturnArgs<AB_StandardBaseInterfaceEntity>)am_Select(SelectArgs);

            // When the count is not one, null is returned instead of a return-args object, so
            // callers must handle null.
            if ( SelectReturnArgs.ap_RecordCount != 1 )
            {
                return null;
            }
            return new AB_FetchReturnArgs<AB_StandardBaseInterfaceEntity>("OK", null, SelectReturnArgs.ap_RecordSet[0]);
        }
    }
}
