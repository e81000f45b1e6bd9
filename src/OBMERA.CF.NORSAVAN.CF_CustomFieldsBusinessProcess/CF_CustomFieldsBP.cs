/*
 * Serves custom-field records and keeps one cached list of all of them, which answers the
 * reference-namespace view. Every insert, update and delete clears that cached list before passing
 * the call to the base process, so the next lookup reloads it from the data layer. The select
 * override fills the cache by calling itself with a request for all records, then filters that
 * list in memory.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Configuration;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataAccessLayer;
using OBMERA.Core.NORSAVAN.Base;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Caching;
using System.Collections.ObjectModel;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldsBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class CF_CustomFieldsBP : AB_FrameworkBusinessObjectProcessBase<CF_CustomFieldsEntity>, ICF_CustomFieldsBPServiceContract, AB_IBusinessObjectProcessBaseServiceContract<CF_CustomFieldsEntity>
    {
        /// <summary>
        /// Static, so one cache collection, and the cached list in it, is shared by every instance
        /// of this process.
        /// </summary>
        protected static AB_ConfiguredCacheCollection ap_WorkflowCaches = new AB_ConfiguredCacheCollection();

        /// <summary>
        /// Can be null, and each use checks for that: invalidation then does nothing and the view
        /// falls through to the base select.
        /// </summary>
        protected static AB_Cache ap_CustomFieldsCache => ap_WorkflowCaches["CustomFieldsCache"];

        protected void am_InvalidateCache()
        {
            ap_CustomFieldsCache?.Remove("AllCustomFields");
        }

        private void RG_SetParentProperties()
        {
            // The base class reads these three values to reach the data layer, either through the
            // named service proxy or directly through the SQL data access type.
            ap_ServiceDalTypeFullName = "OBMERA.CF.NORSAVAN.CF_CustomFieldsBusinessProcess.ServiceProxy.CF_CustomFieldsDALServiceContractClient";
            ap_DirectAccessDalType = typeof(CF_CustomFieldsDALForSQL);
            ap_SvcName = "CF_CustomFieldsDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnDalObjectInitialized()
        {
        }

		
		public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
		{
                        var commandID = inputArgs.ap_CommandID;

            // Every command is passed unchanged to the base handling.
            return base.am_ProcessRequest(inputArgs);
		}

        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs inputArgs)
        {
            am_InvalidateCache();
            return base.am_Insert(inputArgs);
        }

        public override AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs InputArgs)
        {
            am_InvalidateCache();
            return base.am_BatchInsert(InputArgs);
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            // Only this view is served from the cache; any other view, or a missing cache, goes
            // straight to the base select.
            if (inputArgs.ap_View == "CUSTOMFIELDS_FOR_REFERENCENAME" && ap_CustomFieldsCache != null)
            {
                var allCFs = ap_CustomFieldsCache.Get("AllCustomFields") as ObservableCollection<CF_CustomFieldsEntity>;

                if (allCFs == null)
                {
                    // An empty entity with a near-maximum count asks for all records, so the
                    // cached list covers every namespace.
                    var selectCFsArgs = new AB_SelectInputArgs<CF_CustomFieldsEntity>(new CF_CustomFieldsEntity())
                    {
                        ap_MaxCount = Int32.MaxValue-1
                    };

                    selectCFsArgs.am_InitializeWith(inputArgs);

                    var cfsSelectResult = am_Select(selectCFsArgs);

                    allCFs = cfsSelectResult.ap_IsSuccess ? cfsSelectResult.ap_OutputRecords as ObservableCollection<CF_CustomFieldsEntity> : new ObservableCollection<CF_CustomFieldsEntity>();

                    // A failed load is returned as is and nothing is cached, so the next call
                    // tries again.
                    if (cfsSelectResult.ap_IsSuccess == false) return cfsSelectResult;

                    ap_CustomFieldsCache.Set("AllCustomFields", allCFs, ap_CustomFieldsCache.am_GetPolicy());
                }

                // The input entity must be a custom-fields entity, because its namespace drives
                // the filter.
                var referenceNamespace = (inputArgs.ap_InputEntity as CF_CustomFieldsEntity).ReferenceNamespace;

                // For example, cached records with namespaces A, A and B and a request for A give
                // two records.
                var cfsOutput = allCFs.Where(cf => cf.ReferenceNamespace == referenceNamespace).am_ToObservable();

                return new AB_SelectReturnArgs<CF_CustomFieldsEntity>(cfsOutput.Count, AB_ReturnCodes.OK.ToString(), false, false, "OK", cfsOutput);
            }
            return base.am_Select(inputArgs);
        }

        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs inputArgs)
        {
            // Clearing both before and after also drops a list that another request reloaded while
            // the update was running.
            am_InvalidateCache();
            var updateResult = base.am_Update(inputArgs);
            am_InvalidateCache();
            return updateResult;
        }

        public override AB_BatchUpdateReturnArgs am_BatchUpdate(AB_BatchUpdateInputArgs InputArgs)
        {
            am_InvalidateCache();
            var updateResult = base.am_BatchUpdate(InputArgs);
            am_InvalidateCache();
            return updateResult;
        }

        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs inputArgs)
        {
            am_InvalidateCache();
            return base.am_Delete(inputArgs);
        }

        public override AB_BatchPermDeleteReturnArgs am_BatchDelete(AB_BatchPermDeleteInputArgs InputArgs)
        {
            am_InvalidateCache();
            return base.am_BatchDelete(InputArgs);
        }
    }
}
