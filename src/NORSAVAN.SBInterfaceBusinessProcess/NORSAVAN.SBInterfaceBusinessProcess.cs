/*
 * Configures a business process for interface entities: it sets which data access layer to use,
 * replaces a null ReferenceExtension with an empty string before insert and update, and answers
 * one fixed command ID. Other calls pass to the framework base class. After a successful insert,
 * update or delete, it asks the settings data access layer to record a last-changed mark under
 * "FWSB" and adds any messages from that call to the current result.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.SBInterfaceDataAccessLayer;
using OBMERA.Core.NORSAVAN.DataController;
using System.ServiceModel.Activation;

namespace NORSAVAN.SBInterfaceBusinessProcess
{
    [AspNetCompatibilityRequirementsAttribute(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SBInterfaceBP : AB_FrameworkBusinessObjectProcessBase<AB_StandardBaseInterfaceEntity>, ISBInterfaceBPServiceContract
    {
        /// <summary>
        /// Sets the three values that pick the data access layer: the proxy client type by full
        /// name, the direct-access SQL type, and the service file name.
        /// </summary>
        void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = "NORSAVAN.SBInterfaceBusinessProcess.ServiceProxy.SBInterfaceDALServiceContractClient";
            ap_DirectAccessDalType = typeof(SBInterfaceDALForSQL);
            ap_SvcName = "SBInterfaceDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            // The shared DAL values are set before the override key.
            RG_SetParentProperties();

            //Let access to this NORSAVAN via Generic DAL Service (NORSAVAN.Standard.GenericDALService). The calling App/Client must supplied Metadata that point to the right database
            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            var Temp = InputArgs.ap_InputEntity as AB_StandardBaseInterfaceEntity;

            // The as-cast gives null for any other entity type, and that input passes to the base
            // unchanged.
            if ((object)Temp != null)
            {
                // With a null ReferenceExtension replaced by an empty string, neither insert nor
                // update passes a null one to the base.
                if (Temp.ReferenceExtension == null)
                {
                    Temp.ReferenceExtension = string.Empty;
                }
            }

            return base.am_Insert(InputArgs);
        }

        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            var standardEntity = InputArgs.ap_InputEntity as AB_StandardBaseInterfaceEntity;
            if (standardEntity != null)
            {
                if (standardEntity.ReferenceExtension == null)
                {
                    standardEntity.ReferenceExtension = string.Empty;
                }
            }

            return base.am_Update(InputArgs);
        }

        protected override void am_OnDalObjectInitialized()
        {
            //If you need to apply any change on NORSAVAN DAL object when it's initialized
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                // Returns "OK" with an empty message list and no return arguments or entities, and
                // does no data access.
                case "MyCommandID":
                    return new AB_ProcessRequestReturnArgs<AB_StandardBaseInterfaceEntity>("OK", new List<AB_Message>(), (Dictionary<string, AB_ProcessRequestReturnArg>)null, (ObservableCollection<AB_StandardBaseInterfaceEntity>)null);
                default:
                    return base.am_ProcessRequest(InputArgs);
            }
        }

        protected override void am_AfterInsertUpdateDelete(AB_InputArgsBase inputArgs, AB_ReturnArgsBase returnArgs)
        {
            // Failed results skip the settings update and keep their messages as they are.
            if (returnArgs.ap_IsSuccess)
            {

                //Call at Setting NORSAVAN:
                AB_UpdateReturnArgs Setting_returnArgs = (new NORSAVAN.InitSettingDataAccessLayer.InitSettingDALForSQL()).am_UpdateLastChanged(inputArgs, "FWSB");

                // Checks for null before calling AddRange, since AddRange on a null list would
                // throw.
                if (Setting_returnArgs.ap_Messages != null && Setting_returnArgs.ap_Messages.Count > 0)
                {
                    //Add Setting_returnArgs.ap_Messages to the Current NORSAVAN message
                    returnArgs.ap_Messages.AddRange(Setting_returnArgs.ap_Messages);
                }
            }
        }
    }
}
