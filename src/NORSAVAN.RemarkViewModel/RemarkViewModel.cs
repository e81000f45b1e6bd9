/*
 * Defines the view model for remark records. It hands its AB_ViewModel base two ways to reach the
 * remark business process: the in-process RemarkBP type and the name of the generated WCF proxy
 * class. It also exposes three bindable flags that shape the detail view.
 * am_SetUpVisualModelForDetail sets those flags from the record mode. Because the flags are WPF
 * dependency properties, bindings see each change without extra notification code.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.RemarkBusinessProcess;
using NORSAVAN.RemarkDataEntity;
using NORSAVAN.RemarkViewModel.ServiceProxy;
using System;
using System.ServiceModel;
using System.Windows; 
 
namespace NORSAVAN.RemarkViewModel
{
    public class RemarkViewModel : AB_ViewModel<RemarkEntity>
    { 
        /// <summary>
        /// Defaults to false, so the new-remark panel stays hidden until a mode sets it.
        /// </summary>
        public static readonly DependencyProperty NewRemarkPanelVisibilityProperty = DependencyProperty.Register("NewRemarkPanelVisibility", typeof(Boolean), typeof(RemarkViewModel), new PropertyMetadata((false)));
        /// <summary>
        /// Unlike the other two flags, this one defaults to true, so the audit panel shows before
        /// any mode is applied.
        /// </summary>
        public static readonly DependencyProperty AuditPanelVisibilityProperty = DependencyProperty.Register("AuditPanelVisibility", typeof(Boolean), typeof(RemarkViewModel), new UIPropertyMetadata(true));
        public static readonly DependencyProperty NotesIsReadOnlyProperty = DependencyProperty.Register("NotesIsReadOnly", typeof(Boolean), typeof(RemarkViewModel), new PropertyMetadata((false)));

        private void RG_SetParentProperties()
        {
            // This is the fully qualified name of the generated proxy class in the ServiceProxy
            // namespace. It is a string rather than a type, so renaming or moving that class is
            // not caught at compile time.
            ap_RemoteBPTypeFullName = "NORSAVAN.RemarkViewModel.ServiceProxy.RemarkBPServiceContractClient";
            ap_DirectBPType = typeof(RemarkBP);
            ap_RemoteBPServiceName = "RemarkBP.svc";
        }

        /// <summary>
        /// This override of the base hook only assigns fields. It applies the shared connection
        /// settings first and then the configuration key.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties(); 
            // Set the key for the client to retrieve the end service url from the configuration file.
            ap_BPServiceOverrideKey = "A4DNBP";

        }

        protected override void am_OnBPObjectInitialized()
        {

        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, System.Collections.IList CurrentSelectedItems, RemarkEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.None:

                    break;

                case AB_SelectionState.Single:

                    break;

                case AB_SelectionState.Multiple:

                    break;
            }
        }

        public Boolean NewRemarkPanelVisibility
        {
            get
            {
                return (Boolean)GetValue(NewRemarkPanelVisibilityProperty);
            }
            set
            {
                SetValue(NewRemarkPanelVisibilityProperty, value);
            }
        }
        public bool AuditPanelVisibility
        {
            get
            {
                return (Boolean)GetValue(AuditPanelVisibilityProperty);
            }
            set
            {
                SetValue(AuditPanelVisibilityProperty, value);
            }
        }




        public Boolean NotesIsReadOnly
        {
            get
            {
                return (Boolean)GetValue(NotesIsReadOnlyProperty);
            }
            set
            {
                SetValue(NotesIsReadOnlyProperty, value);
            }
        }
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, RemarkEntity CurrentDataContext)
        {
            // Each listed mode sets all three flags, so nothing carries over from the previous
            // mode. A mode with no case here leaves the flags as they were. Read and Delete give
            // the same result: notes are locked, the new panel is hidden and the audit panel
            // shows. Update differs from them only by unlocking the notes.
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.Read:
                    NewRemarkPanelVisibility = false;
                    NotesIsReadOnly = true;
                    AuditPanelVisibility = true;
                    break;

                case AB_RecordMode.Update:
                    NotesIsReadOnly = false;
                    NewRemarkPanelVisibility = false;
                    AuditPanelVisibility = true;
                    break;

                case AB_RecordMode.Delete:
                    NewRemarkPanelVisibility = false;
                    NotesIsReadOnly = true;
                    AuditPanelVisibility = true;
                    break;

                // This is the only mode that shows the new-remark panel and hides the audit panel.
                case AB_RecordMode.New:
                    NotesIsReadOnly = false;
                    NewRemarkPanelVisibility = true;
                    AuditPanelVisibility = false;
                    break;
            }
        }


        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, String PropertyName, RemarkEntity CurrentEntity)
        {

        }
    }
}
