/*
 * Drives the remark detail view. It names the RemarkBP business process and exposes three bool
 * dependency properties that a bound WPF view can use to show the new-remark panel, show the audit
 * panel and lock the notes. am_SetParentProperties sets the business-process names and override
 * key. am_SetUpVisualModelForDetail then sets all three flags from the record mode, so the view
 * follows each mode switch. Selection changes and entity property changes leave the flags alone.
 */
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.RemarkDataEntity;
using NORSAVAN.RemarkBusinessProcess;
using System.Collections;

namespace NORSAVAN.RemarkViewModel
{
    public class RemarkViewModel : AB_ViewModel<RemarkDataEntity.RemarkEntity>
    {

        /// <summary>
        /// Registered with default false, so the new-remark panel starts hidden until create mode
        /// turns it on.
        /// </summary>
        public static readonly DependencyProperty NewRemarkPanelVisibilityProperty =
                                                    DependencyProperty.Register("NewRemarkPanelVisibility",
                                                    typeof(bool), typeof(RemarkViewModel),
                                                    new PropertyMetadata(false));


        /// <summary>
        /// Defaults to true through UIPropertyMetadata, unlike the other two flags, so the audit
        /// panel shows before any mode is applied.
        /// </summary>
        public static readonly DependencyProperty AuditPanelVisibilityProperty =
                                                    DependencyProperty.Register("AuditPanelVisibility",
                                                    typeof(bool), typeof(RemarkViewModel),
                                                    new UIPropertyMetadata(true));


        /// <summary>
        /// Default false leaves notes editable at first; display and delete modes set it true.
        /// </summary>
        public static readonly DependencyProperty NotesIsReadOnlyProperty =
                                                    DependencyProperty.Register("NotesIsReadOnly",
                                                    typeof(bool), typeof(RemarkViewModel),
                                                    new PropertyMetadata(false));

        /// <summary>
        /// Names the proxy class, direct BP type and .svc service for RemarkBP in one place for
        /// am_SetParentProperties.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.ap_RemoteBPTypeFullName = "NORSAVAN.RemarkViewModel.ServiceProxy.RemarkBPServiceContractClient";
            this.ap_DirectBPType = typeof(NORSAVAN.RemarkBusinessProcess.RemarkBP);
            this.ap_RemoteBPServiceName = "RemarkBP.svc";
        }




        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
            // Applied after the names; the remark-type view model uses the same key string.
            this.ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        /// <summary>
        /// No selection state alters the panel flags; they change only in detail setup.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, RemarkEntity FocusedItem)
        {

            //Nothing defaulted in at this point, but in general you can do view setup, activation, deactivation of buttons
            //base on this state.

            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.InitialEmptySelection:
                    break;
                case AB_SelectionState.SingleSelection:
                    break;
                case AB_SelectionState.MultiSelection:
                    break;
            }

        }


        /// <summary>
        /// These wrappers read and write the registered dependency values through GetValue and
        /// SetValue, so bindings see every change made through the setters.
        /// </summary>
        public bool NewRemarkPanelVisibility
        {
            get { return (bool)GetValue(NewRemarkPanelVisibilityProperty); }
            set { SetValue(NewRemarkPanelVisibilityProperty, value); }
        }

        public bool AuditPanelVisibility
        {
            get { return (bool)GetValue(AuditPanelVisibilityProperty); }
            set { SetValue(AuditPanelVisibilityProperty, value); }
        }

        public bool NotesIsReadOnly
        {
            get { return (bool)GetValue(NotesIsReadOnlyProperty); }
            set { SetValue(NotesIsReadOnlyProperty, value); }
        }

        /// <summary>
        /// Each listed mode assigns all three flags, so the result never depends on the mode set
        /// before. For example, going from CreateNewRecord (panel true, notes editable, audit
        /// hidden) to DisplayRecord gives panel false, notes read-only, audit shown. A mode outside
        /// these four leaves the flags as they were.
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, RemarkEntity CurrentDataContext)
        {

            switch (InputArgs.ap_Mode)
            {
                // Creating is the only mode that shows the new-remark panel, and the only one that
                // hides the audit panel.
                case AB_RecordMode.CreateNewRecord:
                    this.NotesIsReadOnly = false;
                    this.NewRemarkPanelVisibility = true;
                    this.AuditPanelVisibility = false;
                    break;
                // Display shows read-only notes with the audit panel visible.
                case AB_RecordMode.DisplayRecord:
                    this.NewRemarkPanelVisibility = false;
                    this.NotesIsReadOnly = true ;
                    this.AuditPanelVisibility = true;
                    break;
                // Edit shows the same panels as display, but the notes can be changed.
                case AB_RecordMode.DisplayRecordForEdit:
                    this.NotesIsReadOnly = false;
                    this.NewRemarkPanelVisibility = false;
                    this.AuditPanelVisibility = true;
                    break;
                // Delete uses the same settings as display, so the record appears read-only.
                case AB_RecordMode.PermDeleteRecord:
                    this.NewRemarkPanelVisibility = false;
                    this.NotesIsReadOnly = true;
                    this.AuditPanelVisibility = true;
                    break;

            }
        }

        #region ViewModel Property Changed Overrides

        /// <summary>
        /// No reaction to entity edits; the flags change only with the record mode.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs,string PropertyName, RemarkEntity CurrentEntity)
        {
        }
        #endregion

    }
}
