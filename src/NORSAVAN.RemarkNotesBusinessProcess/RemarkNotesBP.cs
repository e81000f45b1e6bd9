/*
 * Business-process service for remark-note entities built on a framework base class. It tells the
 * base which data-access layer to use, either a direct SQL DAL type or a service proxy reached by
 * service name, and otherwise lets the base do the work. Insert, select, fetch, update and delete
 * pass straight through to the base. Request processing adds one command, "MyCommandID", answered
 * locally. Every other command goes to the base.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

using NORSAVAN.RemarkNotesDataAccessLayer;
using NORSAVAN.RemarkNotesDataEntity;

namespace NORSAVAN.RemarkNotesBusinessProcess
{
/// <summary>
/// Allowed lets this WCF service run whether or not ASP.NET compatibility mode is switched on in
/// the host.
/// </summary>
[System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class RemarkNotesBP : AB_FrameworkBusinessObjectProcessBase<RemarkNotesEntity>, IRemarkNotesBPServiceContract, AB_IBusinessObjectProcessBaseServiceContract<RemarkNotesEntity>
    {
        #region " Connection Methodology specific "
        /// <summary>
        /// Gives the base both DAL options: the proxy as a type-name string and the direct DAL as a
        /// Type, plus the service endpoint name.
        /// </summary>
        private void RG_SetParentProperties()
        {
            base.ap_ServiceDalTypeFullName = "NORSAVAN.RemarkNotesBusinessProcess.ServiceProxy.RemarkNotesDALServiceContractClient";
            base.ap_DirectAccessDalType = typeof(RemarkNotesDALForSQL); // was RemarkNotesDALForDALTAVO, which no file declares

            // 'Gets or Sets the service name (the name of the DALService to use when ap_DAlConectionMethodology is set to ServiceDAL)
            base.ap_SvcName = "RemarkNotesDAL.svc";
        }

        protected override void am_SetParentProperties() // Implements AB_FrameworkBusinessObjectProcessBase.am_SetParentProperties
        {
            RG_SetParentProperties();
            // Set after the shared DAL settings, alongside them.
            base.ap_DALServiceOverrideKey = "A4DNDAL";
        }

        /// <summary>
        /// Left empty, so no handlers are attached when the DAL object is ready.
        /// </summary>
        protected override void am_OnDalObjectInitialized() // Implements AB_FrameworkBusinessObjectProcessBase.am_OnDalObjectInitialized, to attach event handlers 
        {
        }

        #endregion
        #region "Partial Class "

        /// <summary>
    /// Inbuilt BOP Methods  
    /// </summary> 
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs) // Implements AB_FrameworkBusinessObjectProcessBase.am_ProcessRequest
        {
            string CommandID = InputArgs.ap_CommandID;
            // A null command ID is treated as empty, which matches no case and so reaches the
            // base.
            switch (CommandID ?? "")
            {
                case "MyCommandID":
                    {
                        // Answers with status "OK", an empty message list and no return arguments
                        // or entities. The casts on the nulls pick the constructor overload.
                        return new AB_ProcessRequestReturnArgs<RemarkNotesEntity>("OK", new List<AB_Message>(), (Dictionary<string, AB_ProcessRequestReturnArg>)null, (ObservableCollection<RemarkNotesEntity>)null);
                    }

                default:
                    {
                        return base.am_ProcessRequest(InputArgs);
                    }
            }
        }

        /// <summary>
        /// Like the other data overrides below, this hands its arguments to the base and returns
        /// its result unchanged.
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs) // Implements AB_FrameworkBusinessObjectProcessBase.am_Insert
        {
            return base.am_Insert(InputArgs);
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs) // Implements AB_FrameworkBusinessObjectProcessBase.am_Select
        {
            return base.am_Select(InputArgs);
        }

        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs) // Implements AB_FrameworkBusinessObjectProcessBase.am_Fetch
        {
            return base.am_Fetch(FetchInputArgs);
        }

        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs) // Implements AB_FrameworkBusinessObjectProcessBase.am_Update
        {
            return base.am_Update(InputArgs);
        }

        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs) // Implements AB_FrameworkBusinessObjectProcessBase.am_Delete
        {
            return base.am_Delete(InputArgs);
        }

        #endregion

    }
}
