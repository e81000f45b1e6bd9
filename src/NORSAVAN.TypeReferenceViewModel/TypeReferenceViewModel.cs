using System.Collections;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.TypeReferenceBusinessProcess;
using NORSAVAN.TypeReferenceDataEntity;

namespace NORSAVAN.TypeReferenceViewModel
{
    public class TypeReferenceViewModel : AB_ViewModel<TypeReferenceEntity>
    {
       

        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.TypeReferenceViewModel.ServiceProxy.TypeReferenceBPServiceContractClient";
            ap_DirectBPType = typeof(TypeReferenceBP);
            ap_RemoteBPServiceName = "TypeReferenceBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized() { }

        /// <summary>
        /// Override this method to setup the visual elements. The visual model consists of
        /// AvailabilityState, ReadOnlyElements, Visibilities, and Requirements previously
        /// see the OBMERA.Core.NORSAVAN.ViewModel.AB_VisualModelInitArgs. 
        /// Chose element availability depending on the selection. You can have different visual model 
        /// for different content in different views, but you cannot have different visual model 
        /// for content and details and they will share the same visual model. if you want to have 
        /// different visual model for content and details you have to develop separate content type.
        /// </summary>
        public override void am_SetUpVisualModelForContent
            (AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, TypeReferenceEntity FocusedItem)
        {

            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NoSelection:
                    break;
                case AB_SelectionState.MultipleSelection:
                    break;
                case AB_SelectionState.SingleSelection:
                    break;
            }
        }

        /// <summary>
        /// Override this method to setup the visual elements. The visual model consists of
        /// AvailabilityState, ReadOnlyElements, Visibilities, and Requirements previously
        /// see the OBMERA.Core.NORSAVAN.ViewModel.AB_VisualModelInitArgs. 
        /// assign elements to group to control the availability, read only, visibility, and 
        /// requirement all at once. the macro character @ before an element name indicate that 
        /// the whole group intended to be set. at runtime the name of the group will be replaced 
        /// by names of items in the group. If you want to define a group as a container of elements, 
        /// do not use @ preprocessor. In that case you should handle each item in the group separately.
        /// Depending on the record mode you can have different visual model, but you cannot have 
        /// different visual model for details in different views and they will share the same 
        /// visual model. if you want to have different visual model for different views you have to
        /// develop separate detail type.
        /// </summary>
        public override void am_SetUpVisualModelForDetail
            (AB_VisualModelInitArgs InputArgs, TypeReferenceEntity CurrentDataContext)
        {

            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.Display:
                    break;
                case AB_RecordMode.Add:
                    break;
                case AB_RecordMode.Modify:
                    break;
                case AB_RecordMode.Undefined:
                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, TypeReferenceEntity CurrentEntity)
        {

        }

    }
}
