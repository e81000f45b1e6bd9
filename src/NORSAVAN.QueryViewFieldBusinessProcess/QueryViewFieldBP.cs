/*
 * Configures a business process for query view field entities and looks up the view fields that
 * belong to one query. Overridden hooks give the base class a DAL client type name, a
 * direct-access SQL DAL type and a service file name. GetViewFieldsForQuery builds a select
 * request that is filtered and sorted, then passes it to the inherited am_Select.
 */
namespace NORSAVAN.QueryViewFieldBusinessProcess
{
    using System;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using System.ServiceModel.Activation;

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class QueryViewFieldBP : AB_FrameworkBusinessObjectProcessBase<AB_QueryViewFieldEntity>, IQueryViewFieldBPServiceContract
    {
        #region Private Functions
        /// <summary>
        /// Sets the three base fields the base class uses to reach the data layer, either through
        /// the named service client or directly through the SQL type.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.QueryViewFieldBusinessProcess.ServiceProxy.QueryViewFieldDALServiceContractClient";
            ap_DirectAccessDalType = typeof(NORSAVAN.QueryViewFieldDataAccessLayer.QueryViewFieldDALForSQL);
            ap_SvcName = "QueryViewFieldDAL.svc";
        }
        #endregion

        #region Overridden Functions
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        protected override void am_OnDalObjectInitialized()
        {
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            string commandId = inputArgs.ap_CommandID;
            return base.am_ProcessRequest(inputArgs);

        }
        #endregion
        #region Public Method
        public AB_SelectReturnArgs GetViewFieldsForQuery(int? QueryID)
        {
            AB_QueryViewFieldEntity v_QueryViewFieldEntity = new AB_QueryViewFieldEntity() { QueryID = QueryID };
            AB_Query v_QueryToSelectEntities = v_QueryViewFieldEntity.am_BuildDefaultQuery();
            // Rows come back ordered by DisplaySequence, lowest first.
            v_QueryToSelectEntities.am_AddOrderBy(AB_QueryViewFieldEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Ascending);

            AB_SelectInputArgs v_SelectInputArgs = AB_SelectInputArgs.am_CreateGenericSelectInputArgs(null, AB_SearchMethods.AND, v_QueryViewFieldEntity, Int32.MaxValue);
            // The generic arguments are then given the sorted query, so am_Select uses the
            // ordering set above.
            v_SelectInputArgs.ap_Query = v_QueryToSelectEntities;
            return am_Select(v_SelectInputArgs);
        }
		#endregion
    }

}
