/*
 * Configures a WCF-exposed business process for remark type entities: it names the data access
 * layer to use (a service proxy type, a direct SQL type and a service file) and routes incoming
 * commands by ID. A command with the ID "MyCommandID" is answered here, and all other IDs go to
 * the base class's handling.
 */
#pragma warning disable 1591
#pragma warning disable 109
namespace NORSAVAN.RemarkTypeBusinessProcess
{
	using System.Collections.Generic;
	using OBMERA.Core.NORSAVAN.Base;
	using OBMERA.Core.NORSAVAN.DataController;
	using System.ServiceModel;
	using System.ServiceModel.Activation;
	using NORSAVAN.RemarkTypeDataEntity;
	using NORSAVAN.RemarkTypeDataAccessLayer;
	/// <summary>
	/// Allowed mode lets the service run whether or not ASP.NET compatibility is switched on in the
	/// host.
	/// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class RemarkTypeBP:AB_FrameworkBusinessObjectProcessBase<RemarkTypeEntity>, IRemarkTypeBPServiceContract, AB_IBusinessObjectProcessBaseServiceContract<RemarkTypeEntity>
	{
		private void RG_SetParentProperties()
		{
			// The service proxy is given only as a full type-name string, while the direct-access
			// layer is given as a Type.
			this.ap_ServiceDalTypeFullName="NORSAVAN.RemarkTypeBusinessProcess.ServiceProxy.RemarkTypeDALServiceContractClient";
			this.ap_DirectAccessDalType=typeof(RemarkTypeDALForSQL);
			this.ap_SvcName="RemarkTypeDAL.svc";
		}//RG_SetParentProperties
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
			// The override key is set after the shared properties, so those assignments cannot
			// replace it.
			ap_DALServiceOverrideKey = "A4DNDAL";
		}//am_SetParentProperties
		protected override void am_OnDalObjectInitialized()
		{
		}//am_OnDalObjectInitialized
		public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
		{			
			switch (InputArgs.ap_CommandID)
			{
				case "MyCommandID":
				{
					// This command returns "OK" with an empty message list and no entities, and it
					// never reaches the base handler.
					return new AB_ProcessRequestReturnArgs<RemarkTypeEntity>(
						iv_ErrorMessage:"OK",
						iv_ErrorMessageSet:new List<AB_Message>(),
						iv_OtherReturnArgs:null,
						iv_EntityCollection:null);
				}//block end
			}//switch end
			//Default for not overridden command IDs
			var result=base.am_ProcessRequest(InputArgs);
			return result;
		}//am_ProcessRequest
	}//class end
}//ns end
#pragma warning restore 109
#pragma warning restore 1591
