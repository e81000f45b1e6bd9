/*
 * Wires job category entities into the framework's business-process base by supplying which
 * data-access proxy, direct data-access class and service file to use. Request handling itself is
 * left entirely to the base class.
 */
using OBMERA.Core.NORSAVAN.Base;
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.JA.NORSAVAN.JA_JobCategoryDataAccessLayer;
using OBMERA.JA.NORSAVAN.JA_JobCategoryBusinessProcess.ServiceProxy;
using OBMERA.JA.NORSAVAN.JA_JobCategoryDataEntity;
namespace OBMERA.JA.NORSAVAN.JA_JobCategoryBusinessProcess
{
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class JA_JobCategoryBP : AB_FrameworkBusinessObjectProcessBase<JA_JobCategoryEntity>, IJA_JobCategoryBPServiceContract
	{
		//Never inject ascendant principal entity(s) here;it'll cause circular reference
		#region "Override/rewrite of base class property(ies) or method(s)"
		private void RG_SetParentProperties()
		{
			#region "Type full name of the service proxy"
            // The proxy client is given by its full type name as a string, so renaming or moving
            // that class means updating this text too.
            ap_ServiceDalTypeFullName = "OBMERA.JA.NORSAVAN.JA_JobCategoryBusinessProcess.ServiceProxy.JA_JobCategoryDALServiceContractClient";
			#endregion
			#region "Type of the business access layer. It is dual purpose. 1.Only when cross domian service call is used"
            ap_DirectAccessDalType = typeof(JA_JobCategoryDALForSQL);
			#endregion
            ap_SvcName = "JA_JobCategoryDAL.svc";
		}
		/// <summary>
		/// The base class calls this to get its settings, and the work is passed to the private
		/// method.
		/// </summary>
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}
		/// <summary>
		/// Nothing extra is set up once the data-access object exists.
		/// </summary>
		protected override void am_OnDalObjectInitialized()
		{

		}
		public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
		{
			string commandIDTemp = inputArgs.ap_CommandID;
			// The base result is returned unchanged.
			AB_ProcessRequestReturnArgs resultTemp = base.am_ProcessRequest(inputArgs);
			return resultTemp;
		}
		#endregion
	}
}
