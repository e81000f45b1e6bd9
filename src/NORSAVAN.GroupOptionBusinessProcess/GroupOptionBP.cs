using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.GroupOptionDataAccessLayer;
using NORSAVAN.GroupOptionBusinessProcess.ServiceProxy;

namespace NORSAVAN.GroupOptionBusinessProcess
{
    /// <summary>
    /// Class implementing Business Rules, Object Validations and other needed validations
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class GroupOptionBP : AB_FrameworkBusinessObjectProcessBase<AB_GroupOptionEntity>, IGroupOptionBPServiceContract
    {

        #region Constructor

        public GroupOptionBP()
        {
        }

        #endregion

        #region ZALRINEX NORSAVAN Methods - Start

        #region Setup

        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.GroupOptionBusinessProcess.ServiceProxy.GroupOptionDALServiceContractClient";
            ap_DirectAccessDalType = typeof(GroupOptionDALForSQL);
            ap_SvcName = "GroupOptionDAL.svc";
        }

        /// <summary>
        /// am_SetParentProperties
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        /// <summary>
        /// Sets the DAL object initialized.If need  to overrride the Functions defined in the base class
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {
        }

        #endregion

        #region Child Methods

        /// <summary>
        /// am_ProcessRequest
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest
            (AB_ProcessRequestInputArgs InputArgs)
        {
            string CmdID = InputArgs.ap_CommandID;
            if (CmdID == "MyCommandID")
            {
                return new AB_ProcessRequestReturnArgs<AB_GroupOptionEntity>("OK", new List<AB_Message>(), (Dictionary<string, AB_ProcessRequestReturnArg>)null, (ObservableCollection<AB_GroupOptionEntity>)null);
            }
            return base.am_ProcessRequest(InputArgs);
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            return base.am_Insert(InputArgs);
        }

        /// <summary>
        /// Select
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            return base.am_Select(InputArgs);
        }

        /// <summary>
        /// Gets Record Based on the Criteria given.
        /// </summary>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
        {
            return base.am_Fetch(FetchInputArgs);
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            return base.am_Update(InputArgs);
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
            return base.am_Delete(InputArgs);
        }

        #endregion

        #endregion

    }
}
