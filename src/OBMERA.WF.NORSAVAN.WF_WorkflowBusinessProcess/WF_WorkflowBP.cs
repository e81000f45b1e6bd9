using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Caching;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.WF.NORSAVAN.WF_WorkflowDataAccessLayer;
using OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel.Activation;

namespace OBMERA.WF.NORSAVAN.WF_WorkflowBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]

    public class WF_WorkflowBP : AB_FrameworkBusinessObjectProcessBase<WF_WorkflowEntity>, IWF_WorkflowBPServiceContract
    {
        /// <summary>
        /// Configured caches shared across all instances
        /// </summary>
        protected static AB_ConfiguredCacheCollection ap_WorkflowCaches = new AB_ConfiguredCacheCollection();

        /// <summary>
        /// This method will set the properties that will be used at time of initialization of DataAccess Layer object.
        /// </summary>
        void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "OBMERA.WF.NORSAVAN.WF_WorkflowBusinessProcess.ServiceProxy.WF_WorkflowDALServiceContractClient";
            ap_DirectAccessDalType = typeof(WF_WorkflowDALForSQL);
            ap_SvcName = "WF_WorkflowDAL.svc";
        }

        /// <summary>
        /// Sets all the service contract properties of AB_FrameworkBusinessObjectProcessBase, which will be used at the time of initialization of the Data Access Layer object
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// This method will be called when DAL object is initialized, it provides an opportunity to set properties of DAL object before it's available for execution of functionality
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {
        }

        /// <summary>
        /// Processes requests for child objects, like execute policy
        /// </summary>
        /// <param name="inputArgs">Input args</param>
        /// <returns>Returns instance of AB_ProcessRequestReturnArgs</returns>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            string commandID = inputArgs.ap_CommandID;
            return base.am_ProcessRequest(inputArgs);
        }

        /// <summary>
        /// Workflows Cache shared across all instances; get returns the shared cache.
        /// </summary>
        protected static AB_Cache ap_WorkflowCache => ap_WorkflowCaches["WorkflowCache"];

        /// <summary>
        /// Removes the whole workflows cache entry so next read reloads from DB
        /// </summary>
        protected void am_InvalidateCache()
        {
            if (ap_WorkflowCache != null)
            {
                ap_WorkflowCache.Remove("AllWorkflows");
            }
        }

        /// <summary>
        /// We overrode all standard methods of this class to invalidate cache, any state change triggers cache reset
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <returns></returns>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs inputArgs)
        {
            am_InvalidateCache();
            return base.am_Insert(inputArgs);
        }
        /// <summary>
        /// We overrode all standard methods of this class to invalidate cache, any state change triggers cache reset
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <returns></returns>
        public override AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs InputArgs)
        {
            am_InvalidateCache();
            return base.am_BatchInsert(InputArgs);
        }

        /// <summary>
        /// Selects records without touching the cache
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <returns></returns>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            return base.am_Select(inputArgs);
        }

        /// <summary>
        /// Overrode this method to use caching. whole workflows cached; fetch by UniqueKey
        /// </summary>
        /// <param name="fetchInputArgs"></param>
        /// <returns></returns>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs fetchInputArgs)
        {
            if (ap_WorkflowCache != null)
            {
                var workflows = ap_WorkflowCache.Get("AllWorkflows") as ObservableCollection<WF_WorkflowEntity>;

                if (workflows == null)
                {
                    var selectInput = new AB_SelectInputArgs<WF_WorkflowEntity>(new WF_WorkflowEntity())
                    { ap_MaxCount = int.MaxValue - 1 };
                    selectInput.am_InitializeWith(fetchInputArgs);
                    var selectResult = am_Select(selectInput);
                    workflows = selectResult.ap_IsSuccess ? selectResult.ap_OutputRecords as ObservableCollection<WF_WorkflowEntity> : new ObservableCollection<WF_WorkflowEntity>();
                    if (selectResult.ap_IsSuccess)
                        ap_WorkflowCache.Set("AllWorkflows", workflows, ap_WorkflowCache.am_GetPolicy());
                    if (!selectResult.ap_IsSuccess)
                    {
                        return new AB_FetchReturnArgs<WF_WorkflowEntity>(selectResult.ap_ReturnCode, selectResult.ap_Messages, null);
                    }
                }
                string workflowID = fetchInputArgs.ap_InputEntity.ap_UniqueKey;
                WF_WorkflowEntity workflow = workflows.FirstOrDefault(wf => wf.ap_UniqueKey == workflowID);
                return new AB_FetchReturnArgs<WF_WorkflowEntity>(AB_ReturnCodes.AB_SUCCESS.ToString(), new List<AB_Message>(), workflow);
            }
            return base.am_Fetch(fetchInputArgs);
        }

        /// <summary>
        /// We overrode all standard methods of this class to invalidate cache, any state change triggers cache reset
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <returns></returns>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs inputArgs)
        {
            am_InvalidateCache();
            var updateResult = base.am_Update(inputArgs);
            am_InvalidateCache();
            return updateResult;
        }
        /// <summary>
        /// We overrode all standard methods of this class to invalidate cache, any state change triggers cache reset
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <returns></returns>
        public override AB_BatchUpdateReturnArgs am_BatchUpdate(AB_BatchUpdateInputArgs InputArgs)
        {
            am_InvalidateCache();
            var updateResult = base.am_BatchUpdate(InputArgs);
            am_InvalidateCache();
            return updateResult;
        }

        /// <summary>
        /// We overrode all standard methods of this class to invalidate cache, any state change triggers cache reset
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <returns></returns>
        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs inputArgs)
        {
            am_InvalidateCache();
            return base.am_Delete(inputArgs);
        }
        /// <summary>
        /// We overrode all standard methods of this class to invalidate cache, any state change triggers cache reset
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <returns></returns>
        public override AB_BatchPermDeleteReturnArgs am_BatchDelete(AB_BatchPermDeleteInputArgs InputArgs)
        {
            am_InvalidateCache();
            return base.am_BatchDelete(InputArgs);
        }
    }
}
