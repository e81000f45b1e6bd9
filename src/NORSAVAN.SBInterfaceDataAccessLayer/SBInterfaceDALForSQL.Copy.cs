/*
 * SQL-backed data access for standard base interface entities, built on the same merged maps as
 * the service-agent variant. am_OverRideView adds per-view ordering. am_Select then drops repeated
 * ReferenceIDs for the FWSBV01_DD view. am_Insert fills in a zero Sequence from the highest stored
 * one before the base insert. am_Fetch serves the SBInterfaceDD category with a single-row lookup
 * on FWSBV01. Both am_Insert and am_Fetch route their lookups through this class's own am_Select
 * override.
 */
using System.Collections.Generic;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.SBInterfaceDataMaps;
using OBMERA.Core.NORSAVAN.DataController;

namespace NORSAVAN.SBInterfaceDataAccessLayer
{
    /// <summary>
    /// SBInterfaceBase Data Access Layer
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SBInterfaceDALForSQL: AB_BusinessObjectDALBaseForSQL<AB_StandardBaseInterfaceEntity>
        , ISBInterfaceDALServiceContract
    {
        /// <summary>
        /// Built once by the static constructor and handed to every instance in
        /// RG_SetParentProperties.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static SBInterfaceMaps _SBInterfaceMaps = new SBInterfaceMaps();

        static SBInterfaceDALForSQL()
        {
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            _DataMapContainer = am_MergeMaps(_SBInterfaceMaps);
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        private void RG_SetParentProperties()
        {
            // Only the map container is set here; the xml root name and service agent name that
            // the service-agent variant sets are left to the base.
            this.ap_DataMapContainer = _DataMapContainer;//Structures contained in this container
        }

        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            // The order of the am_AddOrderBy calls sets the sort priority, with ActiveFlag always
            // first. Views not listed here get no extra ordering and come back unchanged.
            switch (inputArgs.ap_View)
            {
                case "FWSBV01":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.None);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceID", Sequence.None);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceExtension", Sequence.None);
                    break;
                case "FWSBVSY":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.None);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceID", Sequence.None);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceExtension", Sequence.None);
                    // The fourth sort key comes from the entity's DisplaySequenceProperty name
                    // instead of a literal column name.
                    inputArgs.ap_Query.am_AddOrderBy(AB_StandardBaseInterfaceEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.None);
                    break;
                case "FWSBV02":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.None);
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.None);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceID", Sequence.None);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceExtension", Sequence.None);
                    break;
                case "FWSBV04":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.None);
                    inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.None);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceID", Sequence.None);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceExtension", Sequence.None);
                    break;
                case "FWSBV06":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.None);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.None);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceID", Sequence.None);
                    inputArgs.ap_Query.am_AddOrderBy("ReferenceExtension", Sequence.None);
                    break;
            }
            return inputArgs;
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            AB_SelectReturnArgs selectReturnArgs = base.am_Select(InputArgs);

            // Removal only runs for this view on an OK result. Each record is compared only with
            // the one before it, so only adjacent repeats are removed. For example, ReferenceIDs
            // A, A, B, A lose the second A but keep the last one.
            if (InputArgs.ap_View == "FWSBV01_DD" && selectReturnArgs.ap_ReturnCode == "OK")
            {
                string referenceID = string.Empty;
                var duplicateRecords = new List<AB_StandardBaseInterfaceEntity>();
                foreach (AB_StandardBaseInterfaceEntity standardBaseEntity in selectReturnArgs.ap_OutputRecords)
                {
                    if (standardBaseEntity.ReferenceID == referenceID)
                    {
                        duplicateRecords.Add(standardBaseEntity);
                    }
                    referenceID = standardBaseEntity.ReferenceID;
                }
                // Duplicates are gathered in the first loop and removed afterwards, because
                // removing items from the list while enumerating it would throw.
                IList<AB_StandardBaseInterfaceEntity> recordSet = selectReturnArgs.ap_OutputRecords as IList<AB_StandardBaseInterfaceEntity>;
                foreach (AB_StandardBaseInterfaceEntity duplicateRecord in duplicateRecords)
                {
                    recordSet.Remove(duplicateRecord);
                }
            }

            return selectReturnArgs;
        }

        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            // A Sequence of 0 asks for the next number for this ReferenceID, and for the extension
            // too when one is given. Records are read highest Sequence first, and the top one plus
            // 1 is used. For example, stored 1, 2, 5 gives 6. If nothing is found or the select
            // fails, Sequence stays 0.
            if ((InputArgs.ap_InputEntity as AB_StandardBaseInterfaceEntity).Sequence == 0)
            {
                AB_StandardBaseInterfaceEntity standardBaseInterfaceEntity = new AB_StandardBaseInterfaceEntity() { ReferenceID = (InputArgs.ap_InputEntity as AB_StandardBaseInterfaceEntity).ReferenceID };
                if (!string.IsNullOrEmpty((InputArgs.ap_InputEntity as AB_StandardBaseInterfaceEntity).ReferenceExtension))
                {
                    standardBaseInterfaceEntity.ReferenceExtension = (InputArgs.ap_InputEntity as AB_StandardBaseInterfaceEntity).ReferenceExtension;
                }
                AB_Query query = standardBaseInterfaceEntity.am_BuildDefaultQuery();
                query.am_AddOrderBy("Sequence", Sequence.Descending);
                // The view "FWSB" is not matched by am_OverRideView or the FWSBV01_DD removal, so
                // the descending order added above is the only ordering.
                AB_SelectInputArgs<AB_StandardBaseInterfaceEntity> selectInputArgs = new AB_SelectInputArgs<AB_StandardBaseInterfaceEntity>("FWSB", AB_SearchMethods.Generic, standardBaseInterfaceEntity, query, int.MaxValue, true);
                AB_SelectReturnArgs<AB_StandardBaseInterfaceEntity> selectReturnArgs = am_Select(selectInputArgs) as AB_SelectReturnArgs<AB_StandardBaseInterfaceEntity>;
                if (selectReturnArgs != null && selectReturnArgs.ap_ReturnCode == "OK" && selectReturnArgs.ap_RecordCount > 0)
                {
                    (InputArgs.ap_InputEntity as AB_StandardBaseInterfaceEntity).Sequence = selectReturnArgs.ap_RecordSet[0].Sequence + 1;
                }
            }
            // The insert runs whether or not a Sequence was assigned above.
            return base.am_Insert(InputArgs);
        }

        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
        {
            // Every category other than SBInterfaceDD falls through to the base fetch unchanged.
            if (FetchInputArgs.ap_Category != "SBInterfaceDD")
            {
                return base.am_Fetch(FetchInputArgs);
            }
            // This cast throws if the caller passed a non-generic fetch args object for this
            // category.
            AB_FetchInputArgs<AB_StandardBaseInterfaceEntity> fetchInputArgs = (AB_FetchInputArgs<AB_StandardBaseInterfaceEntity>)FetchInputArgs;
            AB_Query query = new AB_Query("FWSBV01", SqlOpperation.Return);
            query.am_AddWhereClause("FWSBRFID", "=", fetchInputArgs.EntityWithSearchParams.ReferenceID);
            // The select is limited to 1 row.
            AB_SelectInputArgs<AB_StandardBaseInterfaceEntity> selectInputArgs = new AB_SelectInputArgs<AB_StandardBaseInterfaceEntity>("FWSBV01", AB_SearchMethods.Generic, fetchInputArgs.EntityWithSearchParams, query, 1, false);
            AB_SelectReturnArgs<AB_StandardBaseInterfaceEntity> selectReturnArgs = (AB_SelectReturnArgs<AB_StandardBaseInterfaceEntity>)am_Select(selectInputArgs);
            // Anything other than exactly one row returns null, not a return args object with a
            // failure code, so callers must check for null.
            if (selectReturnArgs.ap_RecordCount != 1)
            {
                return null;
            }

            // A match comes back with return code "OK" and null as the second argument.
            return new AB_FetchReturnArgs<AB_StandardBaseInterfaceEntity>("OK", null, selectReturnArgs.ap_RecordSet[0]);
        }
    }
}
