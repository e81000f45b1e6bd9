/*
 * Configures a WCF business process for one entity type: it names the data access layer the
 * framework base should use, then handles one command itself and passes the rest to the base. The
 * am_SetParentProperties override supplies a service proxy type name, a direct SQL access type, a
 * service file name and an override key.
 */
namespace NORSAVAN.PropCodeValueBusinessProcess
{
   #region using statements

   using System.Collections.Generic;
   using System.ServiceModel;
   using System.ServiceModel.Configuration;
   using System.ServiceModel.Activation;
   using System.ServiceModel.Description;
   using System.ServiceModel.Channels;
   using System.Security;
   using System.Security.Permissions;
   using OBMERA.Core.NORSAVAN.Base;
   using OBMERA.Core.NORSAVAN.DataController;

   #endregion

	#region PropCodeValueBP

	/// <summary>
	/// Allowed means the service runs whether or not ASP.NET compatibility mode is enabled for the
	/// host.
	/// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class PropCodeValueBP : AB_FrameworkBusinessObjectProcessBase<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity> , IPropCodeValueBPServiceContract

	// base class  AB_FrameworkBusinessObjectProcessBase<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity>
	{
		#region Methods		

		#region RG_SetParentProperties
		private void RG_SetParentProperties()
		{
			ap_ServiceDalTypeFullName = "NORSAVAN.PropCodeValueBusinessProcess.ServiceProxy.PropCodeValueDALServiceContractClient";
			ap_DirectAccessDalType = typeof(NORSAVAN.PropCodeValueDataAccessLayer.PropCodeValueDALForSQL);
			ap_SvcName = "PropCodeValueDAL.svc";
		}
		#endregion
       #region am_SetParentProperties
		protected override  void am_SetParentProperties()
		{
			RG_SetParentProperties();
			ap_DALServiceOverrideKey = "A4DNDAL";
			
		}
		#endregion

		protected override void am_OnDalObjectInitialized()
		{
		}

		#region am_ProcessRequest

		public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
		{
			string commandId = InputArgs.ap_CommandID;
			// Exact, case-sensitive match; a null command ID simply fails it rather than throwing.
			if (commandId == "MyCommandID")
			{
				// Answers with "OK", an empty message list and two nulls, without calling the
				// base.
				return new AB_ProcessRequestReturnArgs<NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity>("OK", new List<AB_Message>(), null, null);
			}
			return base.am_ProcessRequest(InputArgs);
		}

		#endregion

		#endregion
	}
#endregion
}
