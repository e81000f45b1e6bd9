/*
 * A templated panel that edits a fresh entity held in its DataContext. On Add it validates the
 * entity, saves it through a view model by insert or by process request, and then starts over with
 * a new entity carrying the same parent keys. Derived classes must set the detail type, view model
 * and entity type inside am_SetParentProperties, which runs during construction. Outside design
 * mode, the constructor throws if any of them is missing. Callers learn of outcomes through the
 * record-added and close events or through the detail controller's insert signal.
 */
#region

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Media;
using System.Windows;
using System.Windows.Controls;

#endregion

namespace OBMERA.Core.WPF.Base {
    [TemplatePart(Name = "PART_BtnAdd", Type = typeof(Button))]
    [TemplatePart(Name = "PART_BtnClose", Type = typeof(Button))]
    [TemplatePart(Name = "PART_QuickAddLabel", Type = typeof(TextBlock))]
    public class AB_QuickAddBase : ContentControl {
        /// <summary>
        /// Kept apart from the label control so that a header set before the template is applied
        /// still shows once OnApplyTemplate finds the text block.
        /// </summary>
        private string _HeaderLabel = "Quick Add";

        private AB_ForeignKeySetter _ForeignKeySetter;
        /// <summary>
        /// The last keys passed to am_LoadParentKeys. They are reapplied to each new entity after a
        /// save, so consecutive records keep their parent.
        /// </summary>
        private List<AB_KeyValueHolder> _ParentKeys;

        /// <summary>
        /// When true, Add skips all saving and only raises ae_RecordAdded with the entity.
        /// </summary>
        public bool ap_DoNotPerformIO { get; set; }
        protected bool ap_UseProcessRequestToAddRecord { get; set; }

        protected string ap_ProcessRequestCommandID { get; set; }
        public event EventHandler<AB_RecordAddedEventArgs> ae_RecordAdded;
        public event EventHandler<EventArgs> ae_CloseQuickAddClicked;

        protected AB_ModuleEntity ap_ModuleEntity { get; set; }

        protected Button ap_BtnAdd { get; set; }
        protected Button ap_BtnClose { get; set; }
        protected TextBlock ap_TextBlockQuickAddLabel { get; set; }

        protected AB_ViewModel ap_BaseViewModelController { get; set; }

        protected Type ap_EntityType { get; set; }

        protected Type ap_DetailType { get; set; }

        protected AB_BusinessObjectEntityBase ap_CurrentEntity {
            get {
                try {
                    var entity = DataContext as AB_BusinessObjectEntityBase;
                    return entity;
                } catch {
                    return null;
                }
            }
        }

        protected string ap_HeaderLabel {
            get { return _HeaderLabel; }
            set {
                _HeaderLabel = value;
                if (ap_TextBlockQuickAddLabel != null) ap_TextBlockQuickAddLabel.Text = _HeaderLabel;
            }
        }

        /// <summary>
        /// The module and detail type are set before the shared init, so am_SetParentProperties and
        /// the completeness check already see them. The parameterless form leaves them to the
        /// override.
        /// </summary>
        public AB_QuickAddBase(AB_ModuleEntity ModuleEntity, Type DetailType) {
            ap_DetailType = DetailType;
            ap_ModuleEntity = ModuleEntity;

            _CtorIndependantInit();
        }

        public AB_QuickAddBase() {
            _CtorIndependantInit();
        }

        private void _CtorIndependantInit() {
            // The style is a resource reference, so it follows later changes to the
            // AB_QuickAddDefaultStyle resource.
            SetResourceReference(StyleProperty, "AB_QuickAddDefaultStyle");

            // This virtual call runs from the constructor. An override therefore runs before the
            // derived class's own constructor body and can rely only on field initializers and
            // base state.
            am_SetParentProperties();

            if ((ap_DetailType == null || ap_BaseViewModelController == null || ap_EntityType == null)
                && !AB_DataPropertyController.ap_IsDesignMode) {
                throw new Exception("All required properties were not initialized in the am_SetParentPropertiesMethod");
            }
        }

        protected void am_FireRecordAddedEvent(AB_RecordAddedEventArgs e) {
            if (ae_RecordAdded != null) ae_RecordAdded.Invoke(this, e);
        }

        protected void am_RefreshParentKeys() {
            am_LoadParentKeys(_ParentKeys);
        }

        protected virtual void am_SetParentProperties() {
            /* Base does nothing.
             * 
             * Derived classes must implement logic to set following properties:
             * 
             * ap_DetailType
             * ap_BaseViewModelController
             * ap_EntityType
             * 
             * */
        }

        public override void OnApplyTemplate() {
            base.OnApplyTemplate();

            ap_BtnAdd = Template.FindName("PART_BtnAdd", this) as Button;
            ap_BtnClose = Template.FindName("PART_BtnClose", this) as Button;
            ap_TextBlockQuickAddLabel = Template.FindName("PART_QuickAddLabel", this) as TextBlock;

            if (ap_BtnAdd != null) {
                ap_BtnAdd.Click += ap_BtnAdd_Click;
                // With IsDefault and IsCancel set, Enter clicks Add and Escape clicks Close.
                ap_BtnAdd.IsDefault = true;
            }
            if (ap_BtnClose != null) {
                ap_BtnClose.Click += ap_BtnClose_Click;
                ap_BtnClose.IsCancel = true;
            }

            if (ap_TextBlockQuickAddLabel != null) ap_TextBlockQuickAddLabel.Text = _HeaderLabel;
        }

        private void ap_BtnClose_Click(object sender, RoutedEventArgs e) {
            OnCloseClick();
            e.Handled = true;
        }

        protected virtual void OnCloseClick() {
            if (ae_CloseQuickAddClicked != null) ae_CloseQuickAddClicked.Invoke(this, EventArgs.Empty);
        }

        private void ap_BtnAdd_Click(object sender, RoutedEventArgs e) {
            am_OnAddClick();
            e.Handled = true;
        }

        protected virtual bool am_ValidateCurrentEntity() {
            ObservableCollection<AB_Message> ResultMessages;

            // Shows the entity's own validation messages and returns false. am_OnAddClick checks
            // that the entity exists before calling this.
            if (!ap_CurrentEntity.am_ValidateEntity(out ResultMessages)) {
                am_ShowMessagesForFailedValidation(ResultMessages);
                return false;
            }
            return true;
        }

        protected virtual void am_ShowMessagesForFailedValidation(IList<AB_Message> Messages) {
            am_ShowMessagesForFailedValidation(Messages, false);
        }

        protected virtual void am_ShowMessagesForFailedValidation(IList<AB_Message> Messages, bool ShowForError) {
            string MessageBoxText;
            if (ShowForError)
                MessageBoxText = "Error Adding Record.  ";
            else
                MessageBoxText = "Validation Failed.  ";

            if (Messages != null) {
                // Each message ends up on its own line after the "Messages:" header.
                MessageBoxText += "Messages:  \n";

                foreach (AB_Message Msg in Messages) {
                    MessageBoxText += Msg.Text + " \n";
                }
            }


            MessageBox.Show(MessageBoxText);
        }

        protected virtual void am_OnAddClick() {
            // Nothing happens when the DataContext is not a business object entity, for example
            // before am_SetParentKeys or am_ResetSearchEntity has supplied one.
            if (ap_CurrentEntity != null) {
                if (!am_ValidateCurrentEntity()) {
                    return;
                }

                if (!ap_DoNotPerformIO) {
                    AB_ReturnArgsBase ReturnArgs;
                    // Starts as ER, so a null result from either call counts as failure.
                    string ReturnCode = "ER";
                    if (!ap_UseProcessRequestToAddRecord) {
                        ReturnArgs = ap_BaseViewModelController.am_Insert(AB_InsertInputArgs.am_CreateGenericInsertInputArgs(
                            ap_CurrentEntity, ap_ModuleEntity.ModuleNumber,
                            ap_ModuleEntity.ApplicationNumber));
                        if (ReturnArgs != null) ReturnCode = ((AB_InsertReturnArgs)ReturnArgs).ap_ReturnCode;
                    } else {
                        ReturnArgs = ap_BaseViewModelController.am_ProcessRequest(AB_ProcessRequestInputArgs
                            .am_CreateGenericProcessInputRequestArgs(ap_ProcessRequestCommandID,
                                ap_CurrentEntity, ProcessChildCollection: false, FetchRecordFirst: false,
                                ModuleNumber: ap_ModuleEntity.ModuleNumber,
                                ApplicationNumber: ap_ModuleEntity.ApplicationNumber, EntityType: ap_EntityType));
                        if (ReturnArgs != null)
                            ReturnCode = ((AB_ProcessRequestReturnArgs)ReturnArgs).ap_ReturnCode;
                    }

                    // On failure the entity keeps its data so it can be corrected. Errors from the
                    // return args are attached to it and shown, and the method returns before any
                    // reset.
                    if (ReturnCode != "OK") {
                        SystemSounds.Beep.Play();
                        if (ReturnArgs != null && ReturnArgs.ap_Messages != null) {
                            ap_CurrentEntity.am_SetErrors(ReturnArgs.ap_Messages);
                            am_ShowMessagesForFailedValidation(ReturnArgs.ap_Messages, true);
                        }
                        return;
                    }
                    // The order matters: this hook sees the saved entity before the detail
                    // controller is signalled and before the DataContext is replaced.
                    am_AfterRecordAdded(ap_CurrentEntity);
                    AB_DetailController.am_SignalRecordIO(ap_DetailType, AB_DetailIoType.Insert, ap_CurrentEntity, null);
                } else {
                    // Without IO, the event hands over the unsaved entity. In the IO path
                    // ae_RecordAdded is not raised here; it is raised only when derived code calls
                    // am_FireRecordAddedEvent.
                    if (ae_RecordAdded != null)
                        ae_RecordAdded.Invoke(this, new AB_RecordAddedEventArgs(ap_CurrentEntity));
                }

                // A new Insert-mode entity replaces the saved one. The remembered parent keys are
                // then copied onto it, so the form is ready for the next record.
                am_ResetSearchEntity();

                am_LoadParentKeys(_ParentKeys);
            }
        }

        public virtual void am_AfterRecordAdded(AB_BusinessObjectEntityBase AddedEntity) {
        }

        public virtual void am_SetParentKeys(List<AB_KeyValueHolder> ParentKeys) {
            // Creates an entity first when there is none, because the foreign-key setter writes
            // into ap_CurrentEntity.
            if(null == ap_CurrentEntity) {
                am_ResetSearchEntity();
            }
            am_LoadParentKeys(ParentKeys);
        }

        protected virtual void am_ResetSearchEntity() {
            // Requires ap_EntityType to have a parameterless constructor that yields an
            // AB_BusinessObjectEntityBase.
            var newEntity =
              Activator.CreateInstance(ap_EntityType) as
                  AB_BusinessObjectEntityBase;
            newEntity.ap_RecordMode = AB_RecordMode.Insert;
            DataContext = newEntity;
        }

        protected virtual void am_LoadParentKeys(List<AB_KeyValueHolder> ParentKeys) {
            _ParentKeys = ParentKeys;
            // The setter is built once for the entity type and reused for every later entity.
            if (_ForeignKeySetter == null) _ForeignKeySetter = new AB_ForeignKeySetter(ap_EntityType);

            _ForeignKeySetter.am_SetParentKeys(ParentKeys, ap_CurrentEntity);

            am_AfterParentKeysLoaded(ap_CurrentEntity);
        }

        protected virtual void am_AfterParentKeysLoaded(AB_BusinessObjectEntityBase CurrentEntity) {
        }
    }

    /// <summary>
    /// Payload of ae_RecordAdded. The parameterless constructor leaves ap_AddedEntity null.
    /// </summary>
    public class AB_RecordAddedEventArgs : EventArgs {
        public AB_RecordAddedEventArgs() {
        }

        public AB_RecordAddedEventArgs(AB_BusinessObjectEntityBase AddedEntity) {
            ap_AddedEntity = AddedEntity;
        }

        public AB_BusinessObjectEntityBase ap_AddedEntity { get; set; }
    }
}
