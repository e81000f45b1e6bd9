/*
 * Business-process object for AssignmentRefEntity records. Setup fields tell the inherited base
 * how to reach the data layer: through a service proxy or directly through the SQL data class.
 * Requests are routed by command ID in am_ProcessRequest. After each successful insert, update or
 * delete, the InitSettings last-changed fields are updated. am_CopyCommandBars packs its arguments
 * into one delimited string and sends them through am_ProcessRequest.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.AssignmentRefDataEntity;
using NORSAVAN.AssignmentRefDataAccessLayer;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using NORSAVAN.InitSettingDataAccessLayer;

namespace NORSAVAN.AssignmentRefBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AssignmentRefBP : AB_FrameworkBusinessObjectProcessBase<AssignmentRefEntity>, IAssignmentRefBPServiceContract
    {
        #region RG_SetParentProperties

        /// <summary>
        /// Sets the inherited fields that name the service proxy type, the direct-access SQL data
        /// class and the service file.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.AssignmentRefBusinessProcess.ServiceProxy.AssignmentRefDALServiceContractClient";
            ap_DirectAccessDalType = typeof(AssignmentRefDALForSQL);
            //--------------------------------
            ap_SvcName = "AssignmentRefDAL.svc";
        }
        #endregion

        #region am_SetParentProperties, am_OnDalObjectInitialized
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // Set after the helper call, alongside the fields it fills.
            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        protected override void am_OnDalObjectInitialized()
        {
        }

        #endregion 

        //--------------------------------------------------

        #region am_ProcessRequest
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            string command_id = InputArgs.ap_CommandID;
            // Only "MyCommandID" is answered here, with "OK" and an empty message list. Every
            // other ID falls to the base handler, including "COPY_CMD_BARS" from
            // am_CopyCommandBars.
            switch (command_id)
            {
                case "MyCommandID":
                    return new AB_ProcessRequestReturnArgs<AssignmentRefEntity>("OK", new List<AB_Message>());
                default:
                    return base.am_ProcessRequest(InputArgs);
            }
        }
        #endregion

        //--------------------------------------------------

        protected override void am_AfterInsertUpdateDelete(AB_InputArgsBase inputArgs, AB_ReturnArgsBase returnArgs)
        {
            // A failed operation skips the InitSettings update entirely.
            if (returnArgs.ap_IsSuccess)
            {
                ////------------------------ update the InitSettings table LastChange fields ------------------------
                AB_UpdateReturnArgs update_initsettings_return = (new InitSettingDALForSQL()).am_UpdateLastChanged(inputArgs, "FWBR");
                // Messages from the InitSettings update are appended to the caller's return args.
                // A null or empty list adds nothing.
                if (update_initsettings_return.ap_Messages != null && update_initsettings_return.ap_Messages.Count > 0)
                {
                    returnArgs.ap_Messages.AddRange(update_initsettings_return.ap_Messages);
                }
            }
        }

        public bool am_CopyCommandBars(string fromReferenceType, int fromRefNumber, string toReferenceType, int toRefNumber, bool createNewCommandBars = false)
        {
            AB_ProcessRequestInputArgs<AssignmentRefEntity> input_args = new AB_ProcessRequestInputArgs<AssignmentRefEntity>("COPY_CMD_BARS", new AssignmentRefEntity());
            // For example, ("A", 3, "B", 7, false) gives "A<^>3<^>B<^>7<^>False".
            input_args.ap_MiscellaneousInput = fromReferenceType + "<^>" + fromRefNumber + "<^>" + toReferenceType + "<^>" + toRefNumber + "<^>" + createNewCommandBars.ToString();
            // True only when the return code is exactly "OK"; any other code gives false.
            if (am_ProcessRequest(input_args).ap_ReturnCode == "OK")
            {
                return true;
            }
            return false;
        }

    }//--- end class

}//--- end namespace
