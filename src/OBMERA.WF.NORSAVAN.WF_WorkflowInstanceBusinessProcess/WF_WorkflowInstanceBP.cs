/*
 * Extends the framework's business-object process for workflow instance entities with custom-field
 * handling on select and delete. A select that carries custom-field search entities first asks the
 * custom field values process for matching entity keys, narrows the query with an IN clause on the
 * workflow instance id, runs the base select, then fills custom field values into the returned
 * records. A delete goes through am_CallWithTransaction: the base delete runs first, and only when
 * it succeeds are the custom field values for the entity's reference namespace and key deleted,
 * with any failure copied onto the delete result.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity;
using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataAccessLayer;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesBusinessProcess;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity;
using System.ServiceModel.Activation;

namespace OBMERA.WF.NORSAVAN.WF_WorkflowInstanceBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class WF_WorkflowInstanceBP: AB_FrameworkBusinessObjectProcessBase<WF_WorkflowInstanceEntity>, IWF_WorkflowInstanceBPServiceContract
    {
        #region " Private Methods "

        //Set't service call properties
        private void RG_SetParentProperties()
        {
            // The proxy type name here and the service file name below serve calls through the
            // service, while the type on the next line is the SQL data access type used for direct
            // access.
            ap_ServiceDalTypeFullName = "OBMERA.WF.NORSAVAN.WF_WorkflowInstanceBusinessProcess.ServiceProxy.WF_WorkflowInstanceDALServiceContractClient";
            ap_DirectAccessDalType = typeof(WF_WorkflowInstanceDALForSQL);

            ap_SvcName = "WF_WorkflowInstanceDAL.svc";
        }

        #endregion


        #region " Overriden Methods "

        //Set service & direct access call properties
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        //Add event handlers, constructor, other initialization
        protected override void am_OnDalObjectInitialized()
        {
        }

        //Process Request Overrides (e.g. for commands etc.)
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            string lv_CommandID = inputArgs.ap_CommandID;
            // Every command goes to the base process unchanged; none gets special handling here.
            return base.am_ProcessRequest(inputArgs);
        }

        //Select overload
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            WF_WorkflowInstanceEntity lv_prcBOEntity = inputArgs.ap_InputEntity as WF_WorkflowInstanceEntity;
            CF_CustomFieldValuesBP lv_CustomFieldValuesBP = new CF_CustomFieldValuesBP();
            // All four conditions must hold; otherwise no key lookup happens and the select runs
            // with the query as given.
            if (lv_prcBOEntity != null
                    && lv_prcBOEntity.CustomFieldSearchEntities != null
                    && lv_prcBOEntity.CustomFieldSearchEntities.Any()
                    && String.IsNullOrWhiteSpace(lv_prcBOEntity.CustomFieldReferenceNamespace) == false)
            {
                List<AB_Message> lv_SearchEntityMessages;
                IEnumerable<String> lv_EntityKeys = lv_CustomFieldValuesBP.GetEntityKeysForSearchEntities(lv_prcBOEntity.CustomFieldReferenceNamespace, lv_prcBOEntity.CustomFieldSearchEntities, inputArgs, out lv_SearchEntityMessages);
                // Any message from the key lookup ends the select with an EXCEPTION return code
                // and those messages, before the base select runs.
                if (lv_SearchEntityMessages != null && lv_SearchEntityMessages.Any())
                {
                    return new AB_SelectReturnArgs<WF_WorkflowInstanceEntity>
                        {
                            ap_ReturnCode = AB_ReturnCodes.EXCEPTION.ToString(),
                            ap_Messages = lv_SearchEntityMessages.ToList()
                        };
                }
                // An empty key list means no workflow instance matches the custom-field criteria,
                // so an empty successful record set is returned rather than querying with an empty
                // IN clause.
                if (lv_EntityKeys.Any() == false)
                {
                    return new AB_SelectReturnArgs<WF_WorkflowInstanceEntity>
                    {
                        ap_ReturnCode = AB_ReturnCodes.SUCCESS.ToString(),
                        ap_RecordSet = new ObservableCollection<WF_WorkflowInstanceEntity>()
                    };
                }
                // With no query supplied, a default one is built from the input entity so the IN
                // clause has a query to attach to.
                if (inputArgs.ap_Query == null)
                {
                    inputArgs.ap_Query = inputArgs.ap_InputEntity.am_BuildDefaultQuery();
                }
                // Keeps only workflow instances whose id is among the keys, e.g. keys "7" and "9"
                // leave just instances 7 and 9.
                inputArgs.ap_Query.am_AddInClause(WF_WorkflowInstanceEntity.WorkflowInstanceIdProperty, "IN", lv_EntityKeys, true);
            }
            AB_SelectReturnArgs lv_ReturnArgs = base.am_Select(inputArgs);
            // A failed base select is returned as it is, without custom field population.
            if (lv_ReturnArgs.ap_IsSuccess == false)
            {
                return lv_ReturnArgs;
            }

            // Custom field values are filled whenever a reference namespace is set, even when no
            // search entities were given.
            if (lv_prcBOEntity != null && String.IsNullOrWhiteSpace(lv_prcBOEntity.CustomFieldReferenceNamespace) == false)
            {
                List<AB_Message> lv_CustomFieldsMessages = lv_CustomFieldValuesBP.PopulateCustomFieldValuesForEntities(lv_prcBOEntity.CustomFieldReferenceNamespace, lv_ReturnArgs.ap_OutputRecords.Cast<AB_IEntityWithCustomFields>(), inputArgs);
                if (lv_CustomFieldsMessages != null && lv_CustomFieldsMessages.Any())
                {
                    // The records stay in the result, but the messages are replaced and the return
                    // code becomes EXCEPTION.
                    lv_ReturnArgs.ap_Messages = lv_CustomFieldsMessages;
                    lv_ReturnArgs.ap_ReturnCode = AB_ReturnCodes.EXCEPTION.ToString();                }
            }
            return lv_ReturnArgs;
        }

        //Delete overloads
        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs inputArgs)
        {
            // Passes the Delete method to am_CallWithTransaction, so the record delete and the
            // custom field cleanup run as one call through it.
            return am_CallWithTransaction(inputArgs, Delete);
        }

        //Permanently delete the provided record
        protected AB_PermDeleteReturnArgs Delete(AB_PermDeleteInputArgs inputArgs)
        {
            // The main record is deleted first; if that fails, the custom field values are left
            // untouched.
            AB_PermDeleteReturnArgs lv_ReturnArgs = base.am_Delete(inputArgs);
            if (lv_ReturnArgs.ap_IsSuccess == false)
            {
                return lv_ReturnArgs;
            }

            WF_WorkflowInstanceEntity lv_prcBOEntity = inputArgs.ap_InputEntity as WF_WorkflowInstanceEntity;
            if (lv_prcBOEntity == null)
            {
                return lv_ReturnArgs;
            }
            //Delete Custom Fields, if any
            CF_CustomFieldValuesBP lv_cfValuesBP = new CF_CustomFieldValuesBP();
            CF_CustomFieldValuesEntity lv_cfValuesEntity = new CF_CustomFieldValuesEntity
            {
                ReferenceNamespace = lv_prcBOEntity.CustomFieldReferenceNamespace,
                ReferenceKey = lv_prcBOEntity.CustomFieldReferenceKey
            };
            // Without both a namespace and a key there is nothing to target, so the successful
            // base result is returned.
            if (String.IsNullOrWhiteSpace(lv_cfValuesEntity.ReferenceNamespace)
                || String.IsNullOrWhiteSpace(lv_cfValuesEntity.ReferenceKey))
            {
                return lv_ReturnArgs;
            }
            AB_PermDeleteInputArgs<CF_CustomFieldValuesEntity> lv_DeleteArgs = new AB_PermDeleteInputArgs<CF_CustomFieldValuesEntity>(lv_cfValuesEntity, "", "", "");
            // Seeds the nested delete arguments from the incoming ones so the custom field delete
            // runs with the same call settings.
            lv_DeleteArgs.am_InitializeWith(inputArgs);
            AB_PermDeleteReturnArgs lv_cfReturnArgs = lv_cfValuesBP.am_Delete(lv_DeleteArgs);
            if (lv_cfReturnArgs.ap_IsSuccess == false)
            {
                // The caller sees the custom field failure through these messages and code, even
                // though the main record delete already succeeded.
                lv_ReturnArgs.ap_Messages = lv_cfReturnArgs.ap_Messages;
                lv_ReturnArgs.ap_ReturnCode = lv_cfReturnArgs.ap_ReturnCode;
            }
            return lv_ReturnArgs;
        }
	
        #endregion			

    }
}
