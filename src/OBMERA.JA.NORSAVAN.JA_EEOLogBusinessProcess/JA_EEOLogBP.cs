/*
 * Handles requests for the EEO log entity. It gives the framework base class a SQL data access
 * type and a WCF service client type, then lets that base process each request and runs an
 * optional hook on the result.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.JA.NORSAVAN.JA_EEOLogDataEntity;
using OBMERA.JA.NORSAVAN.JA_EEOLogDataAccessLayer;

namespace OBMERA.JA.NORSAVAN.JA_EEOLogBusinessProcess
{
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public partial class JA_EEOLogBP : AB_FrameworkBusinessObjectProcessBase<JA_EEOLogEntity>, IJA_EEOLogBPServiceContract
	{
		#region Partial Methods

		partial void am_OnPreProcessRequest(AB_ProcessRequestInputArgs inputArgs);
		/// <summary>
		/// Optional hook: if no part of the partial class implements it, its call in
		/// am_ProcessRequest does nothing.
		/// </summary>
		partial void am_OnPostProcessRequest(AB_ProcessRequestInputArgs inputArgs, AB_ProcessRequestReturnArgs procReqOutputArgs);

		#endregion

		/// <summary>
		/// Supplies two data access routes: the service client, given by full type name, and the
		/// SQL type for direct access.
		/// </summary>
		private void RG_SetParentProperties()
		{
			this.ap_ServiceDalTypeFullName = @"OBMERA.JA.NORSAVAN.JA_EEOLogBusinessProcess.ServiceProxy.JA_EEOLogDALServiceContractClient";
			this.ap_DirectAccessDalType = typeof(JA_EEOLogDALForSQL);
			this.ap_SvcName = @"JA_EEOLogDAL.svc";
		}

		protected override void am_SetParentProperties()
		{
			this.RG_SetParentProperties();
		}

		protected override void am_OnDalObjectInitialized()
		{
			// NO validations are required at this juncture
		}

		/// <summary>
		/// The base builds the return object first, so the post hook receives the completed result
		/// and can change it before it is returned.
		/// </summary>
		public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
		{
			string processCommandID = inputArgs.ap_CommandID;

			// intializing the return object
			AB_ProcessRequestReturnArgs procReqOutputArgs = base.am_ProcessRequest(inputArgs);

			// calling partial methods which could be implemented by the user/developer
			am_OnPostProcessRequest(inputArgs, procReqOutputArgs);

			return procReqOutputArgs;
		}

	} // end of partial class
}
