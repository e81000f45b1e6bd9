/*
 * Connects a spooled-file-list service to the shared business-process base class, typed on
 * SpooledFileListEntity. The parent-property overrides tell the base class where the data layer
 * is: by a service proxy type name and .svc name, or directly through the SQL data access type.
 * Request processing answers one command ID itself and forwards all others to the base class.
 * Every CRUD override forwards to the base class unchanged.
 */
#region references
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.SpooledFileListDataEntity;
using NORSAVAN.SpooledFileListDataAccessLayer;
using OBMERA.Core.NORSAVAN.DataController;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel.Activation;
using System.ServiceModel;
using System.ServiceModel.Channels;
#endregion references

namespace NORSAVAN.SpooledFileListBusinessProcess
{
    /// <summary>
    /// Allowed lets WCF host this service whether or not ASP.NET compatibility mode is switched on.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SpooledFileListBP : AB_FrameworkBusinessObjectProcessBase<SpooledFileListEntity>, ISpooledFileListBPServiceContract
    {
        #region Private Methods
        /// <summary>
        /// Sets the base-class fields that name the data layer. am_SetParentProperties calls it
        /// before it assigns the override key.
        /// </summary>
        void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.SpooledFileListBusinessProcess.ServiceProxy.SpooledFileListDALServiceContractClient";
            ap_DirectAccessDalType = typeof(SpooledFileListDALForSQL);
            ap_SvcName = "SpooledFileListDAL.svc";
        }
        #endregion
        protected override void am_SetParentProperties()
        {
            //DO NOT MODIFY ANY PART THIS CODE GOING FORWARD

            RG_SetParentProperties();
            ap_DALServiceOverrideKey = "A4DNDAL";
        }
        protected override void am_OnDalObjectInitialized()
        {
        }
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            //GET INPUTS
            string lv_CommandID = InputArgs.ap_CommandID;

            //VALIDATION
            if (lv_CommandID == "MyCommandID")
            {
                // A match on "MyCommandID" returns at once with status "OK", an empty message list
                // and typed nulls for the return-value dictionary and the entity collection.
                return (new AB_ProcessRequestReturnArgs<SpooledFileListEntity>("OK", new List<AB_Message>(), (Dictionary<string, AB_ProcessRequestReturnArg>)null, (ObservableCollection<SpooledFileListEntity>)null));
            }
            // Any other command ID, including null, goes to the base implementation.
            return base.am_ProcessRequest(InputArgs);
        }

        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            // Passes the input straight to the base class, as Select, Fetch, Update and Delete
            // below also do.
            return (base.am_Insert(InputArgs));
        }
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            return (base.am_Select(InputArgs));
        }
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
        {
            return (base.am_Fetch(FetchInputArgs));
        }
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            return (base.am_Update(InputArgs));
        }
        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
            return (base.am_Delete(InputArgs));
        }
    }
}
