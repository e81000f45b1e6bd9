/*
 * Sets up a business-object process for ObjectEntity on top of the framework base class, which is
 * given the data-access settings it needs. Those settings name a service proxy client type, a
 * direct SQL data-access type, a service file name and an override key. Incoming requests are
 * dispatched by command ID; one ID is answered locally and every other ID goes to the base
 * implementation.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using NORSAVAN.ObjectDataEntity;
using NORSAVAN.ObjectDataAccessLayer;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.ObjectBusinessProcess
{
	/// <summary>
	/// Allowed lets the WCF service run whether or not the host turns on ASP.NET compatibility.
	/// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class ObjectBP : AB_FrameworkBusinessObjectProcessBase<ObjectEntity>, IObjectBPServiceContract
	{
		/// <summary>
		///  Sets the base class properties.
		///  Following properties are mandatory to set:
		///     ap_ServiceDalTypeFullName
		///     ap_DirectAccessDalType
		///     ap_SvcName
		/// </summary>
		private void RG_SetParentProperties()
		{
            ap_ServiceDalTypeFullName = "NORSAVAN.ObjectBusinessProcess.ServiceProxy.ObjectDALServiceContractClient";
		
            ap_DirectAccessDalType = typeof(ObjectDALForSQL);

            ap_SvcName = "ObjectDAL.svc";
		}

        protected override void am_SetParentProperties()
        {
            // The shared mandatory properties are set first, and then the override key is added on
            // top.
            RG_SetParentProperties();

            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        protected override void am_OnDalObjectInitialized()
        {

        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            // Command IDs are matched as exact, case-sensitive strings, so any other spelling
            // falls through to the base handler.
            switch (InputArgs.ap_CommandID)
            {
                case "MyCommandID":
                    {
                        // Answers with "OK", an empty message list and nulls for the last two
                        // arguments, without calling the data-access layer.
                        return new AB_ProcessRequestReturnArgs<ObjectEntity>("OK", new List<AB_Message>(), null, null);
                    }

            }
         
            // Process with the default.
            return base.am_ProcessRequest(InputArgs);
        }
        }
}
