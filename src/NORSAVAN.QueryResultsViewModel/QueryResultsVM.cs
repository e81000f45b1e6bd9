/*
 * View model for query results that names its business process types, leaves its visual-model
 * hooks empty and overrides am_Select. am_Select sets the page size and a record-limit flag on the
 * input, runs the base select and, on success, turns each record's serialized entities into typed
 * objects. The typed objects are stored in each record's ResultEntities under the same integer
 * keys.
 */
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.IOC;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.QueryResultsBusinessProcess;
using OBMERA.Core.NORSAVAN.Base; // was NORSAVAN.QueryResultsBusinessProcess.Interfaces, declared nowhere; AB_RecordMode stands in OBMERA.Core.NORSAVAN.Base
using System.Collections;
using System.Linq;

namespace NORSAVAN.QueryResultsViewModel
{
	/// <summary> This class represents the view model for the NORSAVAN.QueryResultsViewModel.QueryResultsVM object.
	/// </summary>
	/// <seealso cref="OBMERA.Core.NORSAVAN.ViewModel.AB_ViewModel"/>
	/// <seealso cref="OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryResultsEntity"/>
	/// <seealso cref="NORSAVAN.QueryResultsBusinessProcess.QueryResultsBP"/>
	public class QueryResultsVM : AB_ViewModel<AB_QueryResultsEntity>
	{
		/// <summary>
		/// This method sets the following properties of the AB_BusinessViewModel parent class:
		/// <para></para>
		/// <para></para>ap_RemoteBPTypeFullName is set to "NORSAVAN.QueryResultsViewModel.ServiceProxy.QueryResultsBPServiceContractClient"
		/// <para></para>ap_DirectBPType is set to typeof(NORSAVAN.QueryResultsBusinessProcess.QueryResultsBP)
		/// <para></para>ap_RemoteBPServiceName is set to "QueryResultsBP.svc"
		/// </summary>
		private void RG_SetParentProperties()
		{
			this.ap_RemoteBPTypeFullName = "NORSAVAN.QueryResultsViewModel.ServiceProxy.QueryResultsBPServiceContractClient";
			this.ap_DirectBPType = typeof(NORSAVAN.QueryResultsBusinessProcess.QueryResultsBP);
			this.ap_RemoteBPServiceName = "QueryResultsBP.svc";
		}

		/// <summary>
		/// Only the three values from RG_SetParentProperties are set here, so
		/// ap_BPServiceOverrideKey keeps whatever the base class gives it.
		/// </summary>
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}


		protected override void am_OnBPObjectInitialized()
		{

		}

		public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, IList currentSelectedItems, AB_QueryResultsEntity focusedItem)
		{
			switch (inputArgs.ap_SelectionState)
			{
				case AB_SelectionState.InitialActivation:
					break;
				case AB_SelectionState.FocusChanged:
					break;
				case AB_SelectionState.SelectionChanged:
					break;
			}
		}

		public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, AB_QueryResultsEntity currentDataContext)
		{
			switch (inputArgs.ap_Mode)
			{
				case AB_RecordMode.Browse:
					break;
				case AB_RecordMode.Add:
					break;
				case AB_RecordMode.Update:
					break;
				case AB_RecordMode.Delete:
					break;
			}
		}

		protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs, string propertyName, AB_QueryResultsEntity currentEntity)
		{

		}

        public override OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs am_Select(OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs inputArgs)
        {

            // When ap_MaxQueryRecords is null the page size falls back to 100; when it is
            // configured as, say, 500, each request asks for 500 records.
            inputArgs.ap_RecordsPerRequest = AB_DataPropertyController.ap_MaxQueryRecords ?? 100;

            if (AB_DataPropertyController.ap_MaxQueryRecords != null)
            {
                // The marker string is set only when a maximum is configured, so without it the
                // input keeps its incoming ap_MiscellaneousInput.
                inputArgs.ap_MiscellaneousInput = "LIMITRECORDS"; // The data controller will know to limit the query based on this flaf
            }
            

            var returnArgs = base.am_Select(inputArgs);

            if (returnArgs.ap_IsSuccess)
            {
                // Each record gets a fresh ResultEntities dictionary, so any typed entities from
                // an earlier call are dropped before rebuilding.
                foreach (var entity in returnArgs.ap_OutputRecords.Cast<AB_QueryResultsEntity>())
                {
                    entity.ResultEntities = new System.Collections.Generic.Dictionary<int, OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase>();

                    foreach (var item in entity.Entities)
                    {

                        // The created instance serves only to supply a runtime type for
                        // deserialization; when it is null the entry is skipped, so ResultEntities
                        // can hold fewer entries than Entities.
                        var resultEntity = AB_IOC.am_CreateEntity(item.Key);

                        if (resultEntity != null)
                            entity.ResultEntities.Add(item.Key,
                                 OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_DeserializeFromString(item.Value,
                                                resultEntity.GetType()));
                    }
                }

                // With a configured cap, ap_MoreRecords is forced to false whatever the base
                // select reported.
                if (AB_DataPropertyController.ap_MaxQueryRecords != null)
                {
                    returnArgs.ap_MoreRecords = false;
                }

                
            }

             // A failed select is returned as the base produced it, with no entity conversion.
             return returnArgs;
        }

    }
}
