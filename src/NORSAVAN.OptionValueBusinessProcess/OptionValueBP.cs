using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionValueDataAccessLayer;

namespace NORSAVAN.OptionValueBusinessProcess
{
	#region Contract

	/// <summary>
	/// The interface contract of the class OptionValueBP.
	/// </summary>
	public interface IOptionValueBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<AB_OptionValueEntity>
	{
	}

	#endregion

	/// <summary>
	/// The business process BP_OptionValue.
	/// </summary>
	#region Attributes

    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]

    #endregion

    public class OptionValueBP : AB_FrameworkBusinessObjectProcessBase<AB_OptionValueEntity>, IOptionValueBPServiceContract
	{
        void RG_SetParentProperties()
        {
            base.ap_ServiceDalTypeFullName = "NORSAVAN.OptionValueBusinessProcess.ServiceProxy.OptionValueDALServiceContractClient";
            base.ap_DirectAccessDalType = typeof(OptionValueDALForSQL);
			base.ap_SvcName = "OptionValueDAL.svc";
        }

		#region Automatic method overrides

		/// <summary>
		/// BOSS calls this method only one time as soon as possible after the constructor has been called.
		/// </summary>
		protected override void am_SetParentProperties()
		{
            RG_SetParentProperties();
			base.ap_DALServiceOverrideKey = "A4DNDAL";
		}

        /// <summary>
        /// Override this method to set additional properties of the DAL object on BP level.
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {
        }

		#endregion

		#region Public methods

		/// <summary>
		/// Processes a request from externals.
		/// </summary>
		/// <param name="InputArgs">The abstract base class of Argument of the target method of the NORSAVAN RequestHandler.</param>
		/// <returns>Allows to return different results.</returns>
		public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
		{
			string CommandID = InputArgs.ap_CommandID;

			if (CommandID == "MyCommandID")
			{
                return new AB_ProcessRequestReturnArgs<AB_OptionValueEntity>("OK");
			}
			else
			{
				// BOSS hands-over the request to the BPBase which will process the generic commands.
				// Don't remove this method call if you want the BOSS generic commands to be available for this BP.
				return base.am_ProcessRequest(InputArgs);
			}
		}
		#endregion

	}
}
