#region USINGREGIONS

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;

using NORSAVAN.MonitorsBusinessProcess;
using NORSAVAN.MonitorsDataEntity;
using NORSAVAN.MonitorsViewModel.ServiceProxy;


#endregion


namespace NORSAVAN.MonitorsViewModel 
{
    public class MonitorsVM : AB_ViewModel<MonitorsEntity> 
    {
        #region GENERATEDREGIONS
				  
		#region RG_SetParentProperties

		private void RG_SetParentProperties()
		{
			ap_RemoteBPTypeFullName = "NORSAVAN.MonitorsViewModel.ServiceProxy.MonitorsBPServiceContractClient";
			ap_DirectBPType = typeof(MonitorsBP);
			ap_RemoteBPServiceName = "MonitorsBP.svc";		
		}

        #endregion RG_SetParentProperties
	 
    	#region RG_SetUpVisualModel

        /// <summary>
        /// Sets the business process properties of the parent view model
        /// and the key used to override the BP service.
        /// </summary>
        protected override void am_SetParentProperties()
        {
			RG_SetParentProperties();
           	ap_BPServiceOverrideKey = "A4DNBP";
		}

        /// <summary>
        /// This method is called to provide a location at the conclusion of BP
        /// initialization. Allows the BP to override or enhance it's properties
        /// and references.
        /// </summary>
        protected override void am_OnBPObjectInitialized()
        {
            
            
        }
        

        /// <summary>
        /// <para>Purpose: This method is called by the visual model framework,
        /// providing the visual model with opportunity to
        /// setup property model values before the grid or grid command have access
        /// to the property model.</para>
        /// </summary>
        /// <param name="inputArgs">Specifies the field and validation properties 
        /// for the visual model</param>
		/// <param name="currentSelectedItems">Contains all that are currently selected.</param>
		/// <param name="focusedItem">The DataEntity object that has focus.</param>

		public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs inputArgs, 
				IList currentSelectedItems, MonitorsEntity focusedItem)
		{
			AB_SelectionState xx = inputArgs.ap_SelectionState;
			switch (xx)
			{
					case AB_SelectionState.SelectionsExist:
						IEnumerable<MonitorsEntity> z = currentSelectedItems.Cast<MonitorsEntity>();
						if(z != null && z.Count() > 0)
						{
							am_SetCommandState(
								new AB_CommandState("PERMDELETE",
												 true /* IsVisible */,
												 null /* IsNew */,
												 z.All(m => m.HasHeartbeatIntervalElapsed()) /* IsEnabled */));
						}
					break;
					case AB_SelectionState.NoSelectionsExist:
						MonitorsEntity d = focusedItem;
						if(d != null)
						{
							am_SetCommandState(
								new AB_CommandState("PERMDELETE",
												 true /* IsVisible */,
												 null /* IsNew */,
												 d.HasHeartbeatIntervalElapsed() /* IsEnabled */));
						}
					break;
			}
			
			// Disable the commands that are not permitted on the content toolbar
			am_SetCommandState(new AB_CommandState("NEW", true, null, false));
			am_SetCommandState(new AB_CommandState("NEWFOR", true, null, false));
			am_SetCommandState(new AB_CommandState("COPY", true, null, false));
			
		}

        /// <summary>
        /// <para>Purpose: This method is called by the visual model framework,
        /// providing the visual model with opportunity to
        /// setup property model values before the detail page or detail page commands have access
        /// to the property model.</para>
        /// </summary>
        /// <param name="inputArgs">Specifies the field and validation properties 
        /// for the visual model</param>
        /// <param name="currentDataContext">The current DataEntity object that can be 
        /// referenced while setting up VisualModel state.</param>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs inputArgs, 
        		MonitorsEntity currentDataContext)
		{
			inputArgs.ap_PropertyModelDictionary[MonitorsEntity.StatusProperty.ap_PropertyName].ap_IsReadOnly = true;
			inputArgs.ap_PropertyModelDictionary[MonitorsEntity.CurrentCommandProperty.ap_PropertyName].ap_IsReadOnly = true;
			inputArgs.ap_PropertyModelDictionary[MonitorsEntity.LastHeartbeatReceivedProperty.ap_PropertyName].ap_IsReadOnly = true;


			switch (inputArgs.ap_Mode)
			{
			    case AB_RecordMode.AddNew:
			        break;
			    case AB_RecordMode.Edit:
			    	am_SetCommandState(new AB_CommandState("PERMDELETE", 
			    									true /* isVisible */, 
			    									null /*IsNew*/, 
			    									currentDataContext.HasHeartbeatIntervalElapsed() /* IsEnabled */ ));
			        break;
			    case AB_RecordMode.ReadOnly:
			        break;
			    case AB_RecordMode.ReEdit:
			    	am_SetCommandState(new AB_CommandState("PERMDELETE", 
			    									true /* isVisible */, 
			    									null /*IsNew*/, 
			    									currentDataContext.HasHeartbeatIntervalElapsed() /* IsEnabled */ ));
			        break;
			    default:
			        break;
			}
			// Disable the commands that are not permitted on the detail page toolbar
			am_SetCommandState(new AB_CommandState("NEW", true, null, false));
			am_SetCommandState(new AB_CommandState("NEWFOR", true, null, false));
			am_SetCommandState(new AB_CommandState("COPY", true, null, false));
			
						
        }
        
        /// <summary>
        /// Provides opportunity for the ViewModel to respond to property 
        /// value changes for the loaded DataEntity instance.
        /// </summary>
        /// <param name="inputArgs">The values required to alter behavior 
        /// within am_OnEntityPropertyChanged</param>
        /// <param name="propertyName"> The name of the property that has been
        ///  changed</param>
        /// <param name="currentEntity"> The instance of the DataEntity that 
        /// has had its property changed</param>
		protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs inputArgs,
        		string propertyName, MonitorsEntity currentEntity) 
        {
        

		}

        #endregion RG_SetUpVisualModel

        #endregion GENERATEDREGIONS
    }
}
