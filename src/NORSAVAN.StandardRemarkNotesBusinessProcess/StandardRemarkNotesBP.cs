/*
 * Business-process service for standard remark notes that records which data-access layer to reach
 * and passes each data operation to its framework base class. Setup stores a service-proxy type
 * name, a direct SQL data-access type, a service file name and an override key on inherited
 * properties. One command ID is answered locally and every other request goes to the base.
 */
namespace NORSAVAN.StandardRemarkNotesBusinessProcess
{
	using NORSAVAN.StandardRemarkNotesDataEntity;
	using NORSAVAN.StandardRemarkNotesDataAccessLayer;
	using System.ServiceModel;
    using System.ServiceModel.Activation;
	using OBMERA.Core.NORSAVAN.DataController;
	using System.Collections.Generic;
	using OBMERA.Core.NORSAVAN.Base;

#pragma warning disable    
    // NOTE: If you change the class name here, you also need to update the app.config and web.config files accordingly.
    [AspNetCompatibilityRequirementsAttribute(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class StandardRemarkNotesBP : AB_FrameworkBusinessObjectProcessBase<StandardRemarkNotesEntity>, IStandardRemarkNotesBPServiceContract
    {
		/// <summary>
		/// Names the data-access layer two ways: the proxy by full type name as a string, and the
		/// SQL class as a concrete type.
		/// </summary>
		private void RG_SetParentProperties()
		{
			this.ap_ServiceDalTypeFullName = "NORSAVAN.StandardRemarkNotesBusinessProcess.ServiceProxy.StandardRemarkNotesDALServiceContractClient";
			this.ap_DirectAccessDalType = typeof(StandardRemarkNotesDALForSQL);
			this.ap_SvcName = "StandardRemarkNotesDAL.svc";
		}

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
			// Set after the shared helper, alongside the three values it stores.
			this.ap_DALServiceOverrideKey = "A4DNDAL";
		}

		/// <summary>
		/// Left empty, so nothing extra happens once the data-access object exists.
		/// </summary>
		protected override void am_OnDalObjectInitialized()
		{

		}

		public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
		{
			switch (InputArgs.ap_CommandID)
			{
				// Answered with "OK", an empty message list and two nulls, without reaching the
				// base.
				case "MyCommandID":
				{					
					return new AB_ProcessRequestReturnArgs<StandardRemarkNotesEntity>("OK", new List<AB_Message>(), null, null);
				}

				default:
					return base.am_ProcessRequest(InputArgs);
			}
		}

		public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
			return base.am_Insert(InputArgs); //Call the base method to call the DAL

        }

		public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
		{
			return base.am_Select(InputArgs); //Call the base method to call the DAL
		}

		/// <summary>
		/// Fetch, update and delete add no logic of their own.
		/// </summary>
		public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
		{
			return base.am_Fetch(FetchInputArgs);
		}

		public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
		{
			return base.am_Update(InputArgs);
		}

		public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
		{
			return base.am_Delete(InputArgs);
		}

	}

	#pragma warning restore
}
