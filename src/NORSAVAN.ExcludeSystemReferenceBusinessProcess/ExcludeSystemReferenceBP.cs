using NORSAVAN.ExcludeSystemReferenceDataAccessLayer;
using NORSAVAN.ExcludeSystemReferenceDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using System.ServiceModel.Activation;

namespace NORSAVAN.ExcludeSystemReferenceBusinessProcess
{
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class ExcludeSystemReferenceBP : AB_FrameworkBusinessObjectProcessBase<ExcludeSystemReferenceEntity>, IExcludeSystemReferenceBPServiceContract
	{
		private void RG_SetParentProperties()
		{
			// set the value of the parent's ap_ServiceDalTypeFullName property to the namespace qualified name of the reference proxy class
			ap_ServiceDalTypeFullName = "NORSAVAN.ExcludeSystemReferenceBusinessProcess.ServiceProxy.ExcludeSystemReferenceDALServiceContractClient";

            // set the value of the parent's ap_DirectAccessDalType property to the type of the DAL that will be used when
            // direct access is used
            ap_DirectAccessDalType = typeof(ExcludeSystemReferenceDALForSQL);

			// name of the svc that will be used to send requests to the DAL.
			ap_SvcName = "ExcludeSystemReferenceDAL.svc";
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

			return base.am_ProcessRequest(inputArgs);
		}
	}
}
