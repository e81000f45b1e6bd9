using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.AcceleratorShared.Properties;
using NORSAVAN.InitSettingDataAccessLayer;
using NORSAVAN.ViewReferencesDataAccessLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;



namespace NORSAVAN.ViewReferencesBusinessProcess
{
    /// <summary>
    /// Business Process for View References
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ViewReferencesBP : AB_FrameworkBusinessObjectProcessBase<AB_ViewReferenceEntity>, NORSAVAN.ViewReferencesBusinessProcess.IViewReferencesBPServiceContract
    {
        private readonly AB_ILogger _Logger = AB_LoggerFactory.am_GetLogger();
        private bool _SuspendUpdateToFWIN = false;
        /// <summary>
        /// Work done in this overload:
        /// 1. Sets the DAL Service Type Fullname, SVC name, and direct access DAL type.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.ViewReferencesBusinessProcess.ServiceProxy.ViewReferencesDALServiceContractClient";
            ap_DirectAccessDalType = typeof(ViewReferencesDALForSQL);
            ap_SvcName = "ViewReferencesDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        protected override void am_OnDalObjectInitialized()
        {
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                case "MyCommandID":
                    {
                        return new AB_ProcessRequestReturnArgs<AB_ViewReferenceEntity>("OK", new List<AB_Message>(), null);
                    }

            }

            return base.am_ProcessRequest(InputArgs);
        }

        /// <summary>
        /// Work done in this overload:
        /// 1. Select the view refs being deleted.
        /// 2. Call base delete method within a transaction.
        /// 3. Optionally cascade the delete to views that are no longer referenced.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
            // query the result prior to the delete only for cascading the disassociation 
            AB_SelectReturnArgs<AB_ViewReferenceEntity> selArgs = am_SelectService(new AB_SelectInputArgs<AB_ViewReferenceEntity>(
                null, AB_SearchMethods.AND, InputArgs.ap_InputEntity as AB_ViewReferenceEntity, null, int.MaxValue, false));

            if (selArgs == null || selArgs.ap_ReturnCode != "OK")
            {
                List<AB_Message> msgs = new List<AB_Message>() { new AB_Message("Error retrieving view reference records to allow delete cascade") };
                if (selArgs != null && selArgs.ap_Messages != null) msgs.AddRange(selArgs.ap_Messages);
                return new AB_PermDeleteReturnArgs("ER", msgs);
            }
            
 
            AB_PermDeleteReturnArgs delArgs = new AB_PermDeleteReturnArgs("ER", null);
            if (selArgs.ap_RecordCount > 0)
            {
                // for deleting multiple records, we don't want to do this with each deleted view. So, first delete all view 
                // refs, then update last change to one table (rather than per view processed)
                _SuspendUpdateToFWIN = true;
            }

            using (AB_Transaction tran = am_BeginTransaction())
            {
                try
                {
                    // perform the delete
                    InputArgs.ap_TransactionObject = tran;
                    delArgs = base.am_Delete(InputArgs);
                    AB_ServiceMethodException.ThrowIfError(delArgs, "Error deleting view ref");

                    // cascade the delete to the module explorer view table
                    if (InputArgs.ap_MiscellaneousInputParameters != null && InputArgs.ap_MiscellaneousInputParameters.ContainsKey("CascadeViewRefDelete") && selArgs.ap_RecordCount > 0)
                    {
                        List<string> viewNames = new List<string>(selArgs.ap_RecordSet.Select(vr => vr.ViewName).Distinct());
                        List<AB_ViewReferenceEntity> refdViews = new List<AB_ViewReferenceEntity>();
                        List<AB_ModuleExplorerViewEntity> childViews = new List<AB_ModuleExplorerViewEntity>();

                        // build our list of view names to delete
                        string viewNameWhereFilter = String.Format("({0})", String.Join(", ", viewNames.Select(v => "'" + (v ?? string.Empty).Replace("'", "''") + "'")));
                        AB_Query whereQry = new AB_Query();
                        whereQry.am_AddWhereClause("FWRWVWNM", "IN", viewNameWhereFilter);

                        // query for other view refs that are referencing the same view
                        AB_SelectReturnArgs<AB_ViewReferenceEntity> refQry = am_SelectService(new AB_SelectInputArgs<AB_ViewReferenceEntity>(
                            null, AB_SearchMethods.AND, null, whereQry, int.MaxValue, true));

                        // query for other views that inherit off of a view that we deleted refs
                        AB_IBusinessObjectProcessBaseServiceContract<AB_ModuleExplorerViewEntity> viewBp = AB_DependencyInjector.am_GetBpInstance<AB_ModuleExplorerViewEntity>();
                        // load all "parent" views
                        AB_Query viewIVWhereQry = new AB_Query();
                        viewIVWhereQry.am_AddWhereClause("FWVWIVNM", "IN", viewNameWhereFilter);
                        // use view inherit flag constraint since not all parents are Views
                        viewIVWhereQry.am_AddWhereClause(AB_ModuleExplorerViewEntity.InheritViewFlagProperty.ap_PropertyName, "=", true);
                        AB_SelectReturnArgs<AB_ModuleExplorerViewEntity> viewQry = viewBp.am_SelectService(new AB_SelectInputArgs<AB_ModuleExplorerViewEntity>(null, AB_SearchMethods.AND, null, viewIVWhereQry, int.MaxValue, false));

                        AB_ServiceMethodException.ThrowIfError(refQry, "Error occurred retrieving view refs for cascading delete of views that are no longer referenced");
                        AB_ServiceMethodException.ThrowIfError(viewQry, "Error occurred retrieving child views for cascading delete of views that are no longer referenced");

                        if (refQry.ap_RecordSet != null) refdViews.AddRange(refQry.ap_RecordSet);
                        if (viewQry.ap_RecordSet != null) childViews.AddRange(viewQry.ap_RecordSet);

                        // performed in a loop as we may need to attempt to delete views multiple times (think view inherit chains)
                        do { } while (_AttemptToCascadeDeleteOfViewsNoLongerReferenced(viewNames, refdViews, childViews, viewBp, tran));
                    }

                    _SuspendUpdateToFWIN = false;
                    if (selArgs.ap_RecordCount > 0) am_AfterInsertUpdateDelete(InputArgs, delArgs);
                    tran.am_Commit();
                }
                catch (Exception ex)
                {
                    _SuspendUpdateToFWIN = false;
                    _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Error, "am_Delete - Cascade delete", "Error cascading delete of other tables after deleting view ref:  " + ex.ToString());

                    if (delArgs.ap_Messages == null) delArgs.ap_Messages = new List<AB_Message>();
                    delArgs.ap_Messages.Add(new AB_Message("Error cascading delete of other tables after deleting view ref"));
                    delArgs.ap_ReturnCode = "ER";
                }
            }
            
            return delArgs;
        }

        /// <summary>
        /// Called within the context of delete for view refs. Does not enforce transaction (performed at outer loop, can be nested).
        /// 
        /// Iterates through the view names to attempt to delete and deletes any child view or view ref records that aren't being referenced.
        /// 
        /// </summary>
        /// <param name="ViewNamesToAttemptDelete"></param>
        /// <param name="viewsStillRefd"></param>
        /// <param name="childViews"></param>
        /// <param name="viewBp"></param>
        /// <param name="tran"></param>
        /// <returns></returns>
        private bool _AttemptToCascadeDeleteOfViewsNoLongerReferenced(IList<string> ViewNamesToAttemptDelete, List<AB_ViewReferenceEntity> viewsStillRefd, List<AB_ModuleExplorerViewEntity> childViews, AB_IBusinessObjectProcessBaseServiceContract<AB_ModuleExplorerViewEntity> viewBp, AB_Transaction tran)
        {
            bool DeletedAView = false;

            for (int i = 0; i < ViewNamesToAttemptDelete.Count; i++)
            {
                if (ViewNamesToAttemptDelete[i] != null && !viewsStillRefd.Any(v => v.ViewName == ViewNamesToAttemptDelete[i]) && !childViews.Any(cv => cv.InheritViewName == ViewNamesToAttemptDelete[i]))
                {
                    AB_PermDeleteInputArgs<AB_ModuleExplorerViewEntity> delViewCVInput = new AB_PermDeleteInputArgs<AB_ModuleExplorerViewEntity>(new AB_ModuleExplorerViewEntity() { ViewName = ViewNamesToAttemptDelete[i] }, "", "", "");
                    delViewCVInput.ap_TransactionObject = tran;
                    AB_PermDeleteReturnArgs delViewCVArgs = viewBp.am_DeleteService(delViewCVInput);
                    AB_ServiceMethodException.ThrowIfError(delViewCVArgs, "Error cascading delete of view " + ViewNamesToAttemptDelete[i] + " as a result of deleteing view ref");
                    
                    childViews.RemoveAll(v => v.ViewName == ViewNamesToAttemptDelete[i]);
                    ViewNamesToAttemptDelete[i] = null;
                    DeletedAView = true;
                }
            }

            return DeletedAView;
        }


        /// <summary>
        /// Work done in this overload:
        /// 1. Process default for certain input conditions - process indicates merely to reset 
        /// the default flags (allow only one to be flag'd default)
        /// 2. Call base
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            AB_ViewReferenceEntity ent = InputArgs.ap_InputEntity as AB_ViewReferenceEntity;
            if (ent != null && ent.ReferenceExtension == null) ent.ReferenceExtension = string.Empty;

            if (ent.DefaultViewFlag == true)
            {
                // don't reset defaults on an attempt to bulk insert defaults
                if (InputArgs.ap_MiscellaneousInput == null || InputArgs.ap_MiscellaneousInput != "IGNORE_PROCESSDEFAULTS")
                {
                    try
                    {
                        _ProcessDefault(ent);
                    }
                    catch (Exception ex)
                    {
                        return new AB_InsertReturnArgs<AB_ViewReferenceEntity>("ER", new List<AB_Message>() { new AB_Message(ex.Message) }, ent);
                    }
                }
            }
            else 
            {
                // don't select if doing a bulk insert
                if (InputArgs.ap_MiscellaneousInput == null || InputArgs.ap_MiscellaneousInput != "IGNORE_PROCESSDEFAULTS")
                {
                    // see if any other records exist, if not, we need to flip this one to new. This is a usual case for
                    // a user to remove information, reinsert the data w/ the same moduleid, conditionalkey and view. Can also occur if user
                    // removes the default... either way, if there are no other records for the tuple, this one HAS to be the default.

                    AB_Query query = new AB_ViewReferenceEntity()
                    {
                        ReferenceID = ent.ReferenceID,
                        ReferenceExtension = ent.ReferenceExtension,
                        DefaultViewFlag = true
                    }.am_BuildDefaultQuery(AB_BuildQueryOptions.QUERY_ALWAYS_CONTAINS);

                    AB_SelectInputArgs<AB_ViewReferenceEntity> selArgs = new AB_SelectInputArgs<AB_ViewReferenceEntity>(null, AB_SearchMethods.AND, 1, false, 0, 0, InputArgs.ap_UserID, InputArgs.ap_SecurityToken, InputArgs.ap_Password, query);

                    AB_SelectReturnArgs retSel = am_Select(selArgs);

                    if (retSel.ap_ReturnCode != "ER" && retSel.ap_RecordCount == 0)
                    {
                        ent.DefaultViewFlag = true;
                    }
                }
            }

            return base.am_Insert(InputArgs);
        }

        /// <summary>
        /// Work done in this overload:
        /// 1. Resets other default flags to not default if this flag is being flags as new default
        /// 2. Call base implementation
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            AB_ViewReferenceEntity ent = InputArgs.ap_InputEntity as AB_ViewReferenceEntity;

            if (ent != null && ent.ReferenceExtension == null) ent.ReferenceExtension = string.Empty;

            if (ent.ap_PropertyNamesChangedOnClient.ContainsKey(AB_ViewReferenceEntity.DefaultViewFlagProperty.ap_PropertyName))
            {
                if (ent.DefaultViewFlag == true)
                {
                    try
                    {
                        _ProcessDefault(ent);
                    }
                    catch (Exception ex)
                    {
                        return new AB_UpdateReturnArgs<AB_ViewReferenceEntity>("ER", new List<AB_Message>() { new AB_Message(ex.Message) }, ent);
                    }
                }
                else
                {
                    // don't allow user to set one to false, need to set another as true to remove the default...
                    return new AB_UpdateReturnArgs<AB_ViewReferenceEntity>("ER", new List<AB_Message>() { new AB_Message(MessageResource.CannotRemoveDefault) }, ent);
                }
            }

            return base.am_Update(InputArgs);
        }

        /// <summary>
        /// Identify any entries by ReferenceID and ReferenceExtension which are flag'd as default view... 
        /// (two views can't be defaulted for a single ViewReferenceID)
        /// and uncheck the property
        /// </summary>
        /// <param name="InputEntity"></param>
        private void _ProcessDefault(AB_ViewReferenceEntity InputEntity)
        {
            AB_ViewReferenceEntity upEnt = new AB_ViewReferenceEntity();
            upEnt.am_AcceptChanges();
            upEnt.DefaultViewFlag = false;
            upEnt.AutoLoadFlag = false;
            upEnt.ShowComponent = false;
            upEnt.am_RecordAllChangedProperties();

            AB_UpdateInputArgs<AB_ViewReferenceEntity> updtArgs = new AB_UpdateInputArgs<AB_ViewReferenceEntity>(upEnt, "", "", "");
            updtArgs.ap_Query = new AB_Query();
            updtArgs.ap_Query.am_AddWhereClause(AB_ViewReferenceEntity.DefaultViewFlagProperty.ap_PropertyName, "=", true);
            updtArgs.ap_Query.am_AddWhereClause(AB_ViewReferenceEntity.ReferenceIDProperty.ap_PropertyName, "=", InputEntity.ReferenceID);
            updtArgs.ap_Query.am_AddWhereClause(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, "=", InputEntity.ReferenceExtension);

            AB_UpdateReturnArgs updtRet = base.am_Update(updtArgs);

            if (updtRet.ap_ReturnCode != "OK")
            {
                throw new Exception(MessageResource.CannotSetDefault);
            }
        }

        /// <summary>
        /// Record the last change to Moduleinterface in all cases, also, BAO if user manual add/delete/modified 
        /// a record... this helps to ensure synchronization between env(s)
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <param name="returnArgs"></param>
        protected override void am_AfterInsertUpdateDelete(AB_InputArgsBase inputArgs, AB_ReturnArgsBase returnArgs)
        {
            if (!_SuspendUpdateToFWIN)
            {
                if (returnArgs.ap_IsSuccess)
                {
                    InitSettingDALForSQL el = new InitSettingDALForSQL();
                    // update last changed for the services and reference (have to track the refs in the event the cardclass gets removed from the refs, this would not be known by FWSV)
                    AB_UpdateReturnArgs lastChgRet = el.am_UpdateLastChanged(inputArgs, new List<string>() { "FWSV", "FWRW" });

                    if (lastChgRet.ap_Messages != null && lastChgRet.ap_Messages.Count > 0)
                    {
                        returnArgs.ap_Messages.AddRange(lastChgRet.ap_Messages);
                    }
                }
            }
        }
    }
}
