/*
 * Connects a TypeReferenceEntity view model to its business process and leaves every visual-model
 * hook empty. The parent-properties override sets how the business process is reached, both
 * remotely by proxy type name and service file and directly by type. It then adds a service
 * override key. Selection, detail-mode and property-change overrides make no changes.
 */
using NORSAVAN.TypeReferenceDataEntity;
using NORSAVAN.TypeReferenceBusinessProcess;
using System.Collections;

namespace NORSAVAN.TypeReferenceViewModel
{
    public class TypeReferenceViewModel : OBMERA.Core.NORSAVAN.ViewModel.AB_ViewModel<TypeReferenceEntity>
    {
        #region Variables

        #endregion

        #region Method Overrides

        /// <summary>
        /// Fills both routes to the business process: a remote client found by its full type name
        /// as a string plus the service file name, and the direct type TypeReferenceBP referenced
        /// by typeof.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.ap_RemoteBPTypeFullName = "NORSAVAN.TypeReferenceViewModel.ServiceProxy.TypeReferenceBPServiceContractClient";
            this.ap_DirectBPType = typeof(TypeReferenceBP);
            this.ap_RemoteBPServiceName = "TypeReferenceBP.svc";
        }

        /// <summary>
        /// Runs the shared setup first and assigns the override key after it, so all four
        /// business-process properties are set by the time this override returns.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
            this.ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(OBMERA.Core.NORSAVAN.ViewModel.AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, TypeReferenceEntity FocusedItem)
        {
            // Every selection state (None, One, Multiple) has a case that only breaks, so no
            // selection leads to any visual-model change here.
            switch (InputArgs.ap_SelectionState)
            {
                case (OBMERA.Core.NORSAVAN.ViewModel.AB_SelectionState.None):
                    break;

                case (OBMERA.Core.NORSAVAN.ViewModel.AB_SelectionState.One):
                    break;

                case (OBMERA.Core.NORSAVAN.ViewModel.AB_SelectionState.Multiple):
                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(OBMERA.Core.NORSAVAN.ViewModel.AB_VisualModelInitArgs InputArgs, TypeReferenceEntity CurrentDataContext)
        {
            // All four record modes (New, Change, Browse, Review) just break; no detail setup is
            // done for any mode.
            switch (InputArgs.ap_Mode)
            {
                case (OBMERA.Core.NORSAVAN.Base.AB_RecordMode.New):
                    break;

                case (OBMERA.Core.NORSAVAN.Base.AB_RecordMode.Change):
                    break;

                case (OBMERA.Core.NORSAVAN.Base.AB_RecordMode.Browse):
                    break;

                case (OBMERA.Core.NORSAVAN.Base.AB_RecordMode.Review):
                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(OBMERA.Core.NORSAVAN.ViewModel.AB_VisualModelInitArgs InputArgs, string PropertyName, TypeReferenceEntity CurrentEntity)
        {

        }
        #endregion
    }
}
