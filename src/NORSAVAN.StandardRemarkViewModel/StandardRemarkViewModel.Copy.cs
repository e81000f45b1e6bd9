/*
 * Provides the view model for StandardRemarkEntity records, built on AB_ViewModel. It points the
 * base class at either an in-process StandardRemarkBP type or a remote service client. It also
 * exposes two bindable flags: NewRemarkPanelVisibility, which shows or hides the new-remark panel,
 * and NotesIsReadOnly, which locks the notes. The detail setup sets both flags from the record
 * mode. Content setup and property-change handling do nothing.
 */
using System;
using System.Windows;
using System.Collections;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.DatabaseSupport;

using NORSAVAN.Shared;
using NORSAVAN.StandardRemarkBusinessProcess;
using NORSAVAN.StandardRemarkDataEntity;
using NORSAVAN.Shared.DataAccessSingleton;

using OBMERA.Core.NORSAVAN.Base.Interfaces;
using NORSAVAN.StandardRemarkViewModel.ServiceProxy;
using System.Windows.Controls;

// EntityViewModel_Options_Start

// EntityViewModel_Options_End
namespace NORSAVAN.StandardRemarkViewModel
{
    public class StandardRemarkViewModel : AB_ViewModel<StandardRemarkEntity>
    {
        #region dependency property

        /// <summary>
        /// Both flags are registered with a default of false, so until a detail mode sets them the
        /// new-remark panel is hidden and the notes stay editable.
        /// </summary>
        public static readonly DependencyProperty NewRemarkPanelVisibilityProperty =
            DependencyProperty.Register("NewRemarkPanelVisibility", typeof(Boolean), typeof(StandardRemarkViewModel),
            new PropertyMetadata(false));

        public Boolean NewRemarkPanelVisibility
        {
            get { return (Boolean)GetValue(NewRemarkPanelVisibilityProperty); }
            set { SetValue(NewRemarkPanelVisibilityProperty, value); }
        }

        public static readonly DependencyProperty NotesIsReadOnlyProperty =
            DependencyProperty.Register("NotesIsReadOnly", typeof(Boolean), typeof(StandardRemarkViewModel),
            new PropertyMetadata(false));

        public Boolean NotesIsReadOnly
        {
            get { return (Boolean)GetValue(NotesIsReadOnlyProperty); }
            set { SetValue(NotesIsReadOnlyProperty, value); }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Fills the service type settings through RG_SetParentProperties, then assigns the
        /// override key.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        private void RG_SetParentProperties()
        {
            // This string must match the full name of StandardRemarkBPServiceContractClient in the
            // ServiceProxy namespace, so renaming or moving that class requires changing it here
            // too.
            ap_RemoteBPTypeFullName = "NORSAVAN.StandardRemarkViewModel.ServiceProxy.StandardRemarkBPServiceContractClient";
            ap_DirectBPType = typeof(StandardRemarkBP);
            ap_RemoteBPServiceName = "StandardRemarkBP.svc";
        }

        protected override void am_OnBPObjectInitialized()
        { }

        /// <summary>
        /// Every selection state only breaks, so content setup leaves the view model unchanged.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, StandardRemarkEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.Nothing:
                    break;

                case AB_SelectionState.Single:
                    break;

                case AB_SelectionState.Multiple:
                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, StandardRemarkEntity CurrentDataContext)
        {
            // Insert is the only mode that shows the new-remark panel. Edit and Insert unlock the
            // notes, while View and Conflict lock them. None and unlisted modes keep the earlier
            // values, so going from Insert to None leaves the panel visible.
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.None:
                    break;

                case AB_RecordMode.View:
                    NewRemarkPanelVisibility = false;
                    NotesIsReadOnly = true;
                    break;

                case AB_RecordMode.Edit:
                    NotesIsReadOnly = false;
                    NewRemarkPanelVisibility = false;
                    break;

                case AB_RecordMode.Conflict:
                    NewRemarkPanelVisibility = false;
                    NotesIsReadOnly = true;
                    break;

                case AB_RecordMode.Insert:
                    NotesIsReadOnly = false;
                    NewRemarkPanelVisibility = true;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Empty between its markers, so property changes on the current entity cause no view-model
        /// updates.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, String PropertyName, StandardRemarkEntity CurrentEntity)
        {
            // EntityViewModel_OnCurrentEntityPropertyChanged_Start

            // EntityViewModel_OnCurrentEntityPropertyChanged_End
        }
        #endregion
    }
}
