using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.ObjectDataEntity;
using System.Collections;
using OBMERA.Core.NORSAVAN.DataController;

namespace NORSAVAN.ObjectViewModel
{
    /// <summary>
    /// This is the ViewModel class.
    /// </summary>
    public class ObjectViewModel : AB_ViewModel<ObjectEntity>
    {
		#region Setup Properties
		/// <summary>
		/// This is where we map the NORSAVAN BP to it's services and types
		/// </summary>
		private void RG_SetParentProperties()
		{
            ap_RemoteBPTypeFullName = "NORSAVAN.ObjectViewModel.ServiceProxy.ObjectBPServiceContractClient";
            ap_DirectBPType = typeof(NORSAVAN.ObjectBusinessProcess.ObjectBP);
            ap_RemoteBPServiceName = "ObjectBP.svc";
		}
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
			ap_BPServiceOverrideKey = "A4DNBP";
        }
		#endregion

        protected override void am_OnBPObjectInitialized()
        {

        }

        #region Visual Model Methods

        /// <summary>
		/// This is used to setup the visualmodel what columns are available etc to work with.
		/// normally to allow reselect of the same record even tho nothing changed (probably not 
		/// desirable) InputArgs.ap_SelectionState = AB_SelectionState.AB_SelectSameRowRefresh 
		/// can be used to signal to clear the selection and reselect it
		/// </summary>
		/// <param name="InputArgs">Wrapper class for the command wit the params for this builder</param>
		/// <param name="CurrentSelectedItems">this is the currently browsed visualmodel list of items.</param>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, ObjectEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.AB_SelectOverride:
				// List is being refreshed
                    break;
                case AB_SelectionState.AB_SelectNewRow:
				//Add item
                    break;
                case AB_SelectionState.AB_SelectSameRowRefresh:
				// applys to List and ALV ViewModels only
                    break;
            }
        }
		/// <summary>
		/// This is used to setup the visualmodel with what commands are available etc to work with.
		/// </summary>
		/// <param name="InputArgs">Wrapper class for the command wit the params for this builder</param>
		/// <param name="CurrentDataContext">The Object currently being interacted with. Can be Null if no current selection</param>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, ObjectEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.New:
				//A new item needs to be created

                    break;
                case AB_RecordMode.Update:
				//Show buttons for updating the object

                    break;
                case AB_RecordMode.Delete:
				//Show flag for deleteing the object

                    break;
                case AB_RecordMode.View:
				//Show buttons for view mode only the object

                    break;
            }
        }
        #endregion

        #region CurrentEntity Changed Code

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, ObjectEntity CurrentEntity)
        {
        }
        #endregion
    }
}
