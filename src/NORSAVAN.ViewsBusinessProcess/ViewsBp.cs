/*
 * Runs business operations on module explorer view entities on top of a generic framework base.
 * am_SetParentProperties tells the base which data access layer to use: a service client by type
 * name, or a direct SQL type. Deleting a view also deletes its columns in the same transaction.
 * After a successful insert, update or delete, a last-changed mark is recorded.
 */
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.InitSettingDataAccessLayer;
using System.Collections.Generic;
using System.ServiceModel.Activation;
using NORSAVAN.ViewsDataAccessLayer;
using NORSAVAN.ViewsBusinessProcess.ServiceProxy;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
    
namespace NORSAVAN.ViewsBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ViewsBP : AB_FrameworkBusinessObjectProcessBase<AB_ModuleExplorerViewEntity>, IViewsBPServiceContract
    {
        #region Properties       

        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = typeof(ViewsDALServiceContractClient).FullName;
            ap_DirectAccessDalType = typeof(ViewsDALForSQL);
            ap_SvcName = "ViewsDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        protected override void am_OnDalObjectInitialized()
        { }

        #endregion

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            string lv_CommandID = InputArgs.ap_CommandID;

            switch (lv_CommandID)
            {
                // Only this command ID is answered here, with "OK", an empty message list and no
                // data; any other ID falls through to the base.
                case "MyCommandID":
                    return new AB_ProcessRequestReturnArgs<AB_ModuleExplorerViewEntity>("OK", new List<AB_Message>(), null, null);
            }

            return base.am_ProcessRequest(InputArgs);

        }

        /// <summary>
        /// Cascade delete view cols
        /// </summary>
        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
            // The base delete runs first. Columns are removed only if it returned "OK" and the
            // input is a view entity, so a failed view delete leaves the columns untouched.
            var lv_Res = base.am_Delete(InputArgs);
            var lv_Ent = InputArgs.ap_InputEntity as AB_ModuleExplorerViewEntity;

            if (lv_Res != null && lv_Res.ap_ReturnCode == "OK" && lv_Ent != null)
            {
                var lv_ViewColsBp = AB_DependencyInjector.am_GetBpInstance<AB_ViewColumnEntity>();
                var lv_Query = new AB_Query();
                // Columns are matched by name: for a view named X, every column whose ViewName
                // equals X is deleted.
                lv_Query.am_AddWhereClause(AB_ViewColumnEntity.ViewNameProperty.ap_PropertyName, "=", lv_Ent.ViewName);
                // Reusing the caller's transaction object ties the column delete to the view
                // delete.
                var lv_ViewColDelInput = new AB_PermDeleteInputArgs<AB_ViewColumnEntity>()
                {
                    ap_Query = lv_Query,
                    ap_TransactionObject = InputArgs.ap_TransactionObject
                };

                // A failed column delete throws with this message, so lv_Res is not returned in
                // that case.
                AB_ServiceMethodException.ThrowIfError(lv_ViewColsBp.am_DeleteService(lv_ViewColDelInput), "Could not cascade delete of view cols when deleting view");
            }

            return lv_Res;
        }

        /// <summary>
        /// Update last changed after INSERT, UPDATE or DELETE
        /// </summary>
        protected override void am_AfterInsertUpdateDelete(AB_InputArgsBase inputArgs, AB_ReturnArgsBase returnArgs)
        {
            // Nothing is recorded when the write failed.
            if (returnArgs.ap_IsSuccess)
            {
                InitSettingDALForSQL lv_DalSQL = new InitSettingDALForSQL();
                AB_UpdateReturnArgs lv_Res = lv_DalSQL.am_UpdateLastChanged(inputArgs, AB_DBObjectTypeEnum.FWRW.ToString());

                // Messages from the last-changed update are added to the write's own result; the
                // update's return code is not checked.
                if (lv_Res.ap_Messages != null && lv_Res.ap_Messages.Count > 0)
                {
                    returnArgs.ap_Messages.AddRange(lv_Res.ap_Messages);
                }
            }
        }
    }
}
