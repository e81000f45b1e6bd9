/*
 * Configures a view model over AB_StandardBaseInterfaceEntity records. It points the base class at
 * its business process, both as SBInterfaceBP directly and by a remote type-name string and
 * service file name. It also keeps one bindable flag, IsSBParentComboEnabled, which is set from
 * the record mode whenever the detail view is set up.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using System;
using System.Collections;
using System.Collections.Generic;

namespace NORSAVAN.SBInterfaceViewModel
{
    using NORSAVAN.SBInterfaceBusinessProcess;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;

    public class SBInterfaceViewModel : AB_ViewModel<AB_StandardBaseInterfaceEntity>
    {
        #region AB_ViewModelBase Methods

        private Boolean _IsSBParentComboEnabled;

        /// <summary>
        /// Fills in three base-class properties that name the same business process three ways: a
        /// type-name string, the direct Type, and a service file name.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.SBInterfaceViewModel.ServiceProxy.SBInterfaceBPServiceContractClient";
            ap_DirectBPType = typeof(SBInterfaceBP);
            ap_RemoteBPServiceName = "SBInterfaceBP.svc";
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // The override key is set after the shared helper runs, and the helper never touches
            // it.
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        /// <summary>
        /// The setter raises the change notification on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        public Boolean IsSBParentComboEnabled
        {
            get { return _IsSBParentComboEnabled; }
            set
            {
                _IsSBParentComboEnabled = value;
                // The property name is passed as a literal, so renaming the property means
                // updating this string to match.
                am_FirePropertyChanged("IsSBParentComboEnabled");
            }
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs,
            System.Collections.IList CurrentSelectedItems,
            AB_StandardBaseInterfaceEntity FocusedItem)
        {
            // All three selection states reach a break without changing any state.
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.ENTITY_UNSELECTED:


                    break;
                case AB_SelectionState.ENTITY_SELECTED:


                    break;
                case AB_SelectionState.ENTITY_MULTI_SELECT:


                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs,
            AB_StandardBaseInterfaceEntity CurrentDataContext)
        {

            // Copy and View turn the flag off, while New and Edit turn it on. Any other mode
            // leaves the previous value in place, so a detail set-up in Edit followed by an
            // unlisted mode keeps it true.
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.CopyRecord:
                case AB_RecordMode.ViewRecord:
                    IsSBParentComboEnabled = false;
                    break;
                case AB_RecordMode.NewRecord:
                    IsSBParentComboEnabled = true;
                    break;
                case AB_RecordMode.EditRecord:
                    IsSBParentComboEnabled = true;
                    break;
            }
        }


        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs,
            string PropertyName,
            AB_StandardBaseInterfaceEntity CurrentEntity)
        {
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            // Passes the arguments straight to the base selection and returns its result
            // unchanged.
            return base.am_Select(InputArgs);
        }
        #endregion        
    }
}
