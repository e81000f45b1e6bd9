/*
 * Serves query-result requests as a business process that answers commands by their ID.
 * am_SetParentProperties gives the base class the data-access settings it needs. am_ProcessRequest
 * handles two commands itself and hands every other command to the base class. Selects go to the
 * base class unchanged.
 */
using System;
using System.Collections.Generic;

using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Activation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

using NORSAVAN.QueryResultsDataAccessLayer;

using OBMERA.Core.NORSAVAN.FrameworkViewModel;

namespace NORSAVAN.QueryResultsBusinessProcess
{
    [AspNetCompatibilityRequirementsAttribute(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class QueryResultsBP : AB_FrameworkBusinessObjectProcessBase<AB_QueryResultsEntity>, IQueryResultsBPServiceContract
    {
        #region BOProcessBase Implementation

        private void RG_SetParentProperties()
        {
            // The base class receives two ways to reach data access: a service proxy type named by
            // string, and a concrete SQL type below, together with the service file name.
            ap_ServiceDalTypeFullName = "NORSAVAN.QueryResultsBusinessProcess.ServiceProxy.QueryResultsDALServiceContractClient";

            ap_DirectAccessDalType = typeof(QueryResultsDALForSQL);

            ap_SvcName = "QueryResultsDAL.svc";

        }

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        protected override void am_OnDalObjectInitialized()
        {

        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            String lvCommand = inputArgs.ap_CommandID;
            switch (lvCommand)
            {
                case "InitialQuery":
                    // InitialQuery reads no data and returns OK with an empty message list and no
                    // entities.
                    return new AB_ProcessRequestReturnArgs<AB_QueryResultsEntity>("OK", new List<AB_Message>(), null, null);
                case "GetQuery":
                    AB_QueryResultsEntity lvQueryResults = inputArgs.ap_InputEntity as AB_QueryResultsEntity;
                    // GetQuery creates a SQL data-access object directly. It looks up the query by
                    // the input entity's QueryID and passes the caller's user ID, password and
                    // token through.
                    QueryResultsDALForSQL lvDAL = new QueryResultsDALForSQL();
                    AB_QueryEntity lvQuery = lvDAL.GetQueryInfo(lvQueryResults.QueryID, inputArgs.ap_UserID, inputArgs.ap_Password, inputArgs.ap_SecurityToken);
                    if (lvQuery != null)
                    {
                        // The query that was found is wrapped in a new results entity and returned
                        // with status OK as a one-item collection.
                        AB_QueryResultsEntity lvQueryResult = new AB_QueryResultsEntity() { Query = lvQuery };
                        return new AB_ProcessRequestReturnArgs<AB_QueryResultsEntity>("OK", new List<AB_Message>(), null,
                            new System.Collections.ObjectModel.ObservableCollection<AB_QueryResultsEntity> { lvQueryResult });
                    }
                    // A null lookup leaves the switch and falls through to the ER return below.
                    break;
                default:
                    return base.am_ProcessRequest(inputArgs);
            }
            // Reached only when GetQuery finds no query, because every other path returns inside
            // the switch.
            return new AB_ProcessRequestReturnArgs<AB_QueryResultsEntity>("ER", new List<AB_Message> { new AB_Message("Unable to retreive Query.") }, null, null);
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            return base.am_Select(inputArgs);
        }

        #endregion

        #region QueryResultsBP Implementation

        AB_FrameworkViewModel _FrameworkViewModel = new AB_FrameworkViewModel();
        #endregion
    }
}
