/*
 * Binds the option reference view model to its business process. am_SetParentProperties records
 * the proxy client by its full type name, OptionRefBP as the type for direct use, the remote
 * service file name and an override key. The other overrides branch on selection state, on record
 * mode or on a changed entity property.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.OptionUserValueBusinessProcess;
using NORSAVAN.OptionValueBusinessProcess;
using System.Collections;
using System.Windows;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionRefBusinessProcess;
using NORSAVAN.OptionTabBusinessProcess;
using NORSAVAN.OptionBusinessProcess;
using System.Collections.Generic;

namespace NORSAVAN.OptionRefViewModel
{
    public class OptionRefViewModel : AB_ViewModel<AB_OptionRefEntity>
    {

        #region Process Property
        /// <summary>
        /// The proxy client is named by a string rather than by typeof, so renaming or moving that
        /// class will not update this value.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.OptionRefViewModel.ServiceProxy.OptionRefBPServiceContractClient";
            ap_DirectBPType = typeof(OptionRefBP);
            ap_RemoteBPServiceName = "OptionRefBP.svc";

        }
        #endregion
        /// <summary>
        /// Runs the shared business-process setup first and then adds the override key.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
            
        }

        /// <summary>
        /// Branches on InputArgs.ap_SelectionState. Only Now, Add and Last have cases; any other
        /// state matches none of them.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_OptionRefEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case (AB_SelectionState.Now):
                    {
                    }
                    break;

                case (AB_SelectionState.Add):
                    {
                    }
                    break;

                case (AB_SelectionState.Last):
                    {
                    }
                    break;

            }
        }

        /// <summary>
        /// Branches on InputArgs.ap_Mode across the four record modes: Add, Edit, Delete and Init.
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_OptionRefEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case (AB_RecordMode.AddMode):
                    {
                    }
                    break;

                case (AB_RecordMode.EditMode):
                    {
                    }
                    break;

                case (AB_RecordMode.DeleteMode):
                    {
                    }
                    break;

                case (AB_RecordMode.InitMode):
                    {
                    }
                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_OptionRefEntity CurrentEntity)
        {
         
        }

    }
}
