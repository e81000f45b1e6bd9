/*
 * Drives the StandardRemark screens in WPF through two bindable boolean dependency properties,
 * NewRemarkPanelVisibility and NotesIsReadOnly. am_SetUpVisualModelForDetail sets both from the
 * record mode. am_SetParentProperties gives the base view model the business-process type, the
 * remote proxy type name, the service file name and an override key. The content-mode setup, the
 * BP-initialized hook and the property-change hook leave all state unchanged.
 */
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.StandardRemarkDataEntity;
using NORSAVAN.StandardRemarkBusinessProcess;
using System.Collections;
using OBMERA.Core.NORSAVAN.Base;
using System.Windows;

namespace NORSAVAN.StandardRemarkViewModel
{
    /// <summary>
    /// View Model Class for StandardRemark Entity.
    /// </summary>
    public class StandardRemarkViewModel : AB_ViewModel<StandardRemarkEntity>
    {
        /// <summary>
        /// Registered with a default of false, so the panel reads as hidden until detail setup
        /// assigns it. Assigning it through SetValue raises WPF change notification for any
        /// binding.
        /// </summary>
        public static readonly DependencyProperty NewRemarkPanelVisibilityProperty =
            DependencyProperty.Register("NewRemarkPanelVisibility", typeof(bool), typeof(StandardRemarkViewModel), new PropertyMetadata(false));

        public bool NewRemarkPanelVisibility
        {
            get { return (bool)GetValue(NewRemarkPanelVisibilityProperty); }
            set { SetValue(NewRemarkPanelVisibilityProperty, value); }
        }

        /// <summary>
        /// Also defaults to false, so the notes read as editable until a detail setup sets them
        /// read-only.
        /// </summary>
        public static readonly DependencyProperty NotesIsReadOnlyProperty =
   DependencyProperty.Register("NotesIsReadOnly", typeof(bool), typeof(StandardRemarkViewModel), new PropertyMetadata(false));

        public bool NotesIsReadOnly
        {
            get { return (bool)GetValue(NotesIsReadOnlyProperty); }
            set { SetValue(NotesIsReadOnlyProperty, value); }
        }

        /// <summary>
        /// Sets the three values used to reach StandardRemarkBP: directly by type, or remotely by
        /// proxy type full name and service file name.
        /// </summary>
        void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.StandardRemarkViewModel.ServiceProxy.StandardRemarkBPServiceContractClient";
            ap_DirectBPType = typeof(StandardRemarkBP);
            ap_RemoteBPServiceName = "StandardRemarkBP.svc";
        }

        /// <summary>
        /// Runs RG_SetParentProperties first and then adds the override key, so all four parent
        /// values are set once this returns.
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
        /// sets-up the view behavior when target mode is CONTENT
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <param name="CurrentSelectedItems"></param>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, StandardRemarkEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.CW_NoneSelected:
                    break;
                case AB_SelectionState.CW_SingleSelect:
                    break;
                case AB_SelectionState.CW_MultiSelect:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// sets-up the view behavior in detail mode when driven by the main list
        /// </summary>
        /// <param name="CurrentDataContext"></param>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, StandardRemarkEntity CurrentDataContext)
        {
            // Display and Update hide the panel and lock the notes. Create unlocks the notes and
            // keeps the panel hidden. Copy unlocks the notes and shows the panel. Any other mode
            // returns without touching either property, so their earlier values remain.
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.CW_Display:
                    NewRemarkPanelVisibility = false;
                    NotesIsReadOnly = true; 
                    break;
                case AB_RecordMode.CW_Create:
                    NotesIsReadOnly = false;
                    NewRemarkPanelVisibility = false;
                    break;
                case AB_RecordMode.CW_Update:
                    NewRemarkPanelVisibility = false;
                    NotesIsReadOnly = true;
                    break;
                case AB_RecordMode.CW_Copy:
                    NotesIsReadOnly = false;
                    NewRemarkPanelVisibility = true;
                    break;
                default:
                    return;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, StandardRemarkEntity CurrentEntity)
        {
            switch (PropertyName)
            {
                default:
                    break;
            }
        }

    }
}
