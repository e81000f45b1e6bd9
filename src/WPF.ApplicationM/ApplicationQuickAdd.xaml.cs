/*
 * Quick-add form for application entities. Setup creates its own view model, sets the entity type
 * and routes the insert through an INSERT_FWSA process request. Once parent keys are loaded, an
 * Add_Application request reads the parent's sequence number, and the new entity's display
 * sequence is set to that number plus 5. Saving depends on the entity's ValidateSystemApplication,
 * whose messages are shown on failure. After a record is added, a modal modules dialog opens for
 * its application and system numbers.
 */
namespace WPF.ApplicationM
{
    #region using directives

    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.ApplicationMViewModel;
    using System;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using System.Collections.ObjectModel;
    using OBMERA.Core.NORSAVAN.ViewModel;

    #endregion directives

    public partial class ApplicationQuickAdd : AB_QuickAddBase
    {
        public ApplicationQuickAdd()
            : base()
        {
        }

        public ApplicationQuickAdd(AB_ModuleEntity ModuleEntity, Type DetailType)
            : base(ModuleEntity, DetailType)
        {
        }

        public override void am_AfterRecordAdded(AB_BusinessObjectEntityBase AddedEntity)
        {
            AB_ApplicationEntity app = AddedEntity as AB_ApplicationEntity;
            // ShowDialog blocks until the modules dialog closes.
            AddModulesDialog addMDialog = new AddModulesDialog(app.ApplicationNumber, app.SystemNumber);
            addMDialog.ShowDialog();
        }

        protected override void am_SetParentProperties()
        {
            InitializeComponent();            
            this.ap_BaseViewModelController = new ApplicationMViewModel();
            this.ap_EntityType = typeof(AB_ApplicationEntity);

            this.ap_UseProcessRequestToAddRecord = true;
            this.ap_ProcessRequestCommandID = "INSERT_FWSA";// Is the BP specific. We don't use other VM for BPs.
        }

        protected override bool am_ValidateCurrentEntity()
        {
            ObservableCollection<AB_Message> vMessages;
            // The validation messages come back through vMessages and are shown only when
            // validation fails.
            if ((this.ap_CurrentEntity as AB_ApplicationEntity).ValidateSystemApplication(out vMessages))
            {
                return true;
            }
            else
            {
                this.am_ShowMessagesForFailedValidation(vMessages);
                return false;
            }
        }

        protected override void am_AfterParentKeysLoaded(AB_BusinessObjectEntityBase CurrentEntity)
        {
            AB_ProcessRequestInputArgs<AB_ApplicationEntity> indata = new AB_ProcessRequestInputArgs<AB_ApplicationEntity>("Add_Application",
                (AB_ApplicationEntity)CurrentEntity, false, false, 
                ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ApplicationNumber);
            // The as cast gives null when the view model returns null or another return type, and
            // the check below handles that.
            AB_ProcessRequestReturnArgs<AB_ApplicationEntity> outdata = this.ap_BaseViewModelController.am_ProcessRequest(indata) as AB_ProcessRequestReturnArgs<AB_ApplicationEntity>;

            AB_ApplicationEntity entity = CurrentEntity as AB_ApplicationEntity;

            // In case response is null.
            if (outdata == null)
            {
                // With no response the sequence falls back to 5, the same result as a parent
                // sequence of 0.
                entity.DisplaySequence = 5;
                return;
            }

            // Application Quick Add will always have SYS added.
            int parentSeq = 0;
            if (outdata.ap_ReturnInfo.ContainsKey("SequenceNumber"))
            {
                // A missing or unparsable value leaves parentSeq at 0, because TryParse writes 0
                // on failure. For example, "10" gives a DisplaySequence of 15.
                int.TryParse(outdata.ap_ReturnInfo["SequenceNumber"].ap_Value, out parentSeq);
            }

            entity.DisplaySequence = parentSeq + 5; // Default increment to 5.
        }
    }
}
