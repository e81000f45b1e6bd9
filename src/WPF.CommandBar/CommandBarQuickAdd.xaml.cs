/*
 * Quick-add form that creates command bar records by sending an "INSERT_FWBR" process request
 * through a CommandBarViewModel. Each time the search entity is reset, the view model is asked for
 * the current sequence number, and the new record gets that value plus 5. Before adding, the
 * entity's assignment reference check runs, and any failure messages are shown.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using NORSAVAN.CommandBarViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AcceleratorShared;
using NORSAVAN.AcceleratorShared.Properties;
using NORSAVAN.AssignmentRefBusinessProcess;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.AssignmentRefViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace WPF.CommandBar {
  /// <summary>
  /// Interaction logic for CommandBarQuickAdd.xaml
  /// </summary>
  public partial class CommandBarQuickAdd : AB_QuickAddBase {
    #region Methods, Event handlers, private
    void CommandBarQuickAdd_Loaded(object sender, RoutedEventArgs e) {
    }
    #endregion Methods, Event handlers, private

    #region Methods, Public
    public CommandBarQuickAdd() {
    } // CommandBarQuickAdd()

    /// <summary>
    /// The module entity passed here later supplies the module and application numbers for the
    /// sequence-number request.
    /// </summary>
    public CommandBarQuickAdd(AB_ModuleEntity ModuleEntity,
                              Type DetailType) : base(ModuleEntity,
                                                    DetailType) {
      this.Loaded += CommandBarQuickAdd_Loaded;
    }// CommandBarQuickAdd
    #endregion Methods, Public

    #region Methods, Protected
    protected override void am_ResetSearchEntity() {

      // The base reset runs first so that ap_CurrentEntity is the fresh entity before its sequence
      // number is set.
      base.am_ResetSearchEntity();
      getSequenceNumber(ap_CurrentEntity);

    }

    
    
    protected override void am_SetParentProperties() {
      InitializeComponent();
      ap_BaseViewModelController = new CommandBarViewModel();
      ap_EntityType = typeof(AB_CommandBarEntity);
      // With this flag set, records are added through the process request named on the next line
      // instead of a plain insert.
      ap_UseProcessRequestToAddRecord = true;
      ap_ProcessRequestCommandID = "INSERT_FWBR";
    }

    protected override bool am_ValidateCurrentEntity() {
      List<AB_Message> gv_OutputMessages;

      // On failure the validation messages are shown and false is returned, which blocks the add.
      if (((AB_CommandBarEntity)ap_CurrentEntity).ValidateAssignmentReferenceEntity(out gv_OutputMessages)) {
        return true;
      } else {
        am_ShowMessagesForFailedValidation(gv_OutputMessages);
        return false;
      } // if
    }

    #endregion Methods, Protected

    #region Local Data

    private void getSequenceNumber(AB_BusinessObjectEntityBase CurrentEntity) {

      AB_ProcessRequestInputArgs<AB_CommandBarEntity> _inputArgs;
      AB_ProcessRequestReturnArgs<AB_CommandBarEntity> _returnArgs;
      // Scopes the "Add_CommandBar" request to this form's module and application numbers.
      _inputArgs = new AB_ProcessRequestInputArgs<AB_CommandBarEntity>("Add_CommandBar", CurrentEntity as AB_CommandBarEntity, false, false, ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ApplicationNumber);
      // The reply's "SequenceNumber" entry is parsed and offset by 5. For example, a returned "20"
      // gives the new record 25. A non-numeric value makes int.Parse throw.
      _returnArgs = ap_BaseViewModelController.am_ProcessRequest(_inputArgs) as AB_ProcessRequestReturnArgs<AB_CommandBarEntity>;
      (CurrentEntity as AB_CommandBarEntity).SequenceNumber = int.Parse(_returnArgs.ap_ReturnInfo["SequenceNumber"].ap_Value) + 5;
    }

    #endregion Local Data

  } // class CommandBarQuickAdd
}
