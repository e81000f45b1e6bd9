/*
 * Runs a list window of command bar records and takes over three toolbar commands before the base
 * class processes them. COPY_COMMAND_BARS searches the parent keys for a reference type and a
 * system, module or application number. PROPERTIES opens a reusable properties dialog for the
 * selected record. REMOVE sends one remove request per selected record through the view model and
 * then refreshes the list. Setup loads the XAML, field maps, detail type, view model and quick-add
 * type. A tooltip handler fills the hovered row's tooltip with that command bar's elements.
 */
using System;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AcceleratorShared.Properties;
using NORSAVAN.AssignmentRefBusinessProcess;
using NORSAVAN.AssignmentRefDataEntity;
using NORSAVAN.AssignmentRefViewModel;
using NORSAVAN.CommandBarViewModel;
using NORSAVAN.CommandBarDataMaps;
using WPF.CommandBar.Properties;
using NORSAVAN.CommandBarElementsViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace WPF.CommandBar {
  #region class: CommandBarExpContent_RFWBCY01
  /// <summary>
  /// Interaction logic for CommandBarExpContent_RFWBCY01.xaml
  /// </summary>
  public partial class CommandBarExpContent_RFWBCY01 : AB_ContentWindowBase {
    #region Methods, Protected
    protected override void am_AfterProcessCommand(AB_Command Command,
                                                   RoutedEventArgs e)
    {
      string lv_CommandID = Command.ap_CommandID;

    }

    /// <summary>
    /// Every recognised command sets e.Handled, even when it does nothing. Unknown IDs reach the
    /// default branch and return without touching e.
    /// </summary>
    protected override void am_BeforeProcessCommand(AB_Command Command,
                                                    RoutedEventArgs e)
    {
      String lv_CommandID = Command.ap_CommandID;

      #region Switch command
      switch (lv_CommandID) {
        #region COPY_COMMAND_BARS case
        case "COPY_COMMAND_BARS": {

            #region Check for Data Referenced by the Selected Code Base
            // With no parent keys the lookup is skipped, but the command is still marked handled
            // below.
            if (ap_ParentKeys != null) {

              #region Instantiate the Data Storage Classes
              // Created lazily on the first COPY_COMMAND_BARS and kept in a field, so later
              // invocations reuse the same instance.
              if (_AssignmentRefBP == null) {
                _AssignmentRefBP = new AssignmentRefBP();
              } //if
              #endregion Instantiate the Data Storage Classes

              #region Find the Reference ID
              // ---------------------------
              String gv_CommandBarReferenceType = null;
              int gv_Number = 0;
              #region Set the Assignment Ref Types
              // Reads the reference type from the key named "CommandBarReferenceType". The number
              // can come from any of the system, module or application number keys, and a later
              // matching key overwrites an earlier one.
              foreach (AB_KeyValueHolder lv_Pair in ap_ParentKeys) {
                #region Set the Propery Types
                if (lv_Pair.ap_KeyName == "CommandBarReferenceType") {
                  gv_CommandBarReferenceType = lv_Pair.ap_KeyValue.ToString();
                } else {
                  if (lv_Pair.ap_KeyName == AB_SystemEntity.SystemNumberProperty.ap_PropertyName ||
                      lv_Pair.ap_KeyName == AB_ModuleEntity.ModuleNumberProperty.ap_PropertyName ||
                      lv_Pair.ap_KeyName == AB_ApplicationEntity.ApplicationNumberProperty.ap_PropertyName) {
                    // A direct unboxing cast, so the key value must be a boxed int or an
                    // InvalidCastException is thrown.
                    gv_Number = (int)lv_Pair.ap_KeyValue;
                  } //if

                } //if
                #endregion Set the Propery Types

                // Stops scanning once both values are known. For keys
                // [CommandBarReferenceType="S", SystemNumber=3, ModuleNumber=7] the loop breaks
                // after the second pair with gv_Number = 3. A number of 0 counts as not found.
                if (string.IsNullOrEmpty(gv_CommandBarReferenceType) == false && gv_Number != 0) {
                  break;
                } // if

              } // foreach
              #endregion Set the Assignment Ref Types

              // The message appears only when both a reference type and a non-zero number were
              // found.
              if (string.IsNullOrEmpty(gv_CommandBarReferenceType) == false && gv_Number != 0) {
                MessageBox.Show("This feature is under development");
              } // if
              #endregion Find the Reference ID

            } // if

            e.Handled = true;
            #endregion Check for Data Referenced by the Selected Code Base
            return;
          } // case 
        #endregion COPY_COMMAND_BARS case

        #region PROPERTIES case
        case "PROPERTIES": {
            #region Instantiate the Dialog class
            // The dialog is built once and owned by this window, so it stays modal to it. Its
            // Closing handler cancels the close and hides it, which keeps this cached instance
            // reusable.
            if (_PropDialog == null) {
              _PropDialog = new PropertiesDialog();
              _PropDialog.Owner = Window.GetWindow(this);
            } //if
            #endregion Instantiate the Dialog class

            #region Show the Dialog
            // ------------------
            AB_BusinessObjectEntityBase lv_SelectedEntity = am_GetSelectedItem();

            // With no selection no dialog opens, but the command is still handled.
            if (lv_SelectedEntity != null) {
              _PropDialog.am_ShowPropertiesDialogForSelectedRecord(lv_SelectedEntity as AB_CommandBarEntity, ap_ViewModel);
            } //if

            e.Handled = true;
            #endregion Show the Dialog
            
            return;
          } // case 
        #endregion PROPERTIES case

        #region REMOVE case
        case "REMOVE": {
            #region Have the View Model Process a Remove Request
            // The foreach casts each selected item to AB_CommandBarEntity and issues a separate
            // "REMOVE_FWBR" request for each one.
            foreach (AB_CommandBarEntity lv_Entity in am_GetSelectedItems()) {
              AB_ProcessRequestInputArgs<AB_CommandBarEntity> lv_InputArgs =
              new AB_ProcessRequestInputArgs<AB_CommandBarEntity>("REMOVE_FWBR", lv_Entity);
              ap_ViewModel.am_ProcessRequest(lv_InputArgs);
            } //foreach
            // The list is refreshed once, after all remove requests have been sent.
            am_RefreshList();
            e.Handled = true;
            #endregion Have the View Model Process a Remove Request
            return;
          } // case 
        #endregion REMOVE case

        default:
          return;
      } // switch
      #endregion Switch command

    }


    // ------------------------------------------------------------------
    protected override void am_OnInitialized() {
      base.am_OnInitialized();
    }

    /// <summary>
    /// RG_SetParentProperties must run first, because it calls InitializeComponent and sets the
    /// view model the base class relies on.
    /// </summary>
    protected override void am_SetParentProperties() {
      #region Delegate to RG_Set method, required for in place updating
      RG_SetParentProperties();
      #endregion Delegate to RG_Set method, required for in place updating

      ap_QuickAddType = typeof(CommandBarQuickAdd);
    }

    #endregion Methods, Protected

    #region Methods, Public
    /// <summary>
    /// Runs once per process, before the first instance, so the culture is enrolled only once.
    /// </summary>
    static CommandBarExpContent_RFWBCY01() {
      RG_StaticInit();
    }

    public CommandBarExpContent_RFWBCY01(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs) {
      
    } // CommandBarExpContent_RFWBCY01()

    // To enroll the resource culture info of this window.
    private static void RG_StaticInit() {
      AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(CommandBarExpContent_RFWBCY01),
                                                                                WPF.CommandBar.Properties.Resources.Culture);
    }

    // To set the variables which will be inherited by child. 
    private void RG_SetParentProperties() {
      #region InitializeComponent()
      //InitializeComponent() generated at compilation time(from the XAML file), in the current partial class.
      InitializeComponent();
      #endregion InitializeComponent()

      #region Basic Setup
      ap_DataMaps = new CommandBarMaps().ap_FieldMaps;

      ap_MainDetailType = typeof(CommandBarDetail);
      #endregion Basic Setup

      #region Interactions Setup
      // The view model is declared as a resource in the XAML, so this lookup works only after
      // InitializeComponent. The same instance is kept locally and also handed to the base class.
      _ViewModel = FindResource("CommandBarViewModel") as CommandBarViewModel;
      this.ap_ViewModel = _ViewModel;
      #endregion Interactions Setup
    } // RG_SetParentProperties()

    #endregion Methods, Public

    #region Local variables
    CommandBarViewModel _ViewModel = null;
    PropertiesDialog _PropDialog = null;
    AssignmentRefBP _AssignmentRefBP = null;
    #endregion Local variables

    #region ----------- Event Handlers, private
    /// <summary>
    /// create the tooltip
    /// </summary>
    private void CommandBar_ToolTipOpening(object sender, ToolTipEventArgs e) {
      // Assumes the sender is a TextBlock whose DataContext is a command bar entity and whose
      // ToolTip is a CommandBarToolTip.
      TextBlock _panel = sender as TextBlock;
      AB_CommandBarEntity _selectedItem = (AB_CommandBarEntity)_panel.DataContext;
      CommandBarToolTip _tip = _panel.ToolTip as CommandBarToolTip;
      _getElements(_selectedItem, _tip);
    }

    /// <summary>
    /// One row of the tooltip's element list: a sequence number and a command ID as text.
    /// </summary>
    public class TipData {
      private string _commandId;

      public string SequenceNumber { get; set; }

      public string CommandID {
        get { return _commandId; }
        set {
          // A null or empty ID is replaced by an underscore placeholder, so the row still shows a
          // visible blank.
          if (string.IsNullOrEmpty(value))
            value = "___________________";
          _commandId = value;
        }
      }
    }

    /// <summary>
    /// Queries the elements of the given command bar with a probe entity that carries only its
    /// CommandBarNumber. The subset search "FWBEV04BR" uses the default query without sort order
    /// and is capped at 999 records. The list is rebuilt from the results.
    /// </summary>
    private void _getElements(AB_CommandBarEntity _selectedItem, CommandBarToolTip tip) {
      AB_SelectInputArgs<AB_CommandBarElementEntity> _commandInputArgs;
      AB_SelectReturnArgs _commandReturnArgs;
      CommandBarElementsViewModel _actionViewModel = new CommandBarElementsViewModel();

      AB_CommandBarElementEntity _commandEntity = new AB_CommandBarElementEntity() {
        CommandBarNumber = _selectedItem.CommandBarNumber
      };

      _commandInputArgs = new AB_SelectInputArgs<AB_CommandBarElementEntity>("FWBEV04BR",
          AB_SearchMethods.SubsetSearch,
          _commandEntity,
          _commandEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.ExcludeSortOrder),
          999, false);
      _commandReturnArgs = _actionViewModel.am_Select(_commandInputArgs);

      // The list is cleared and refilled only when the select returns "OK" with at least one
      // record. An error or an empty result leaves the previous rows in place.
      if (_commandReturnArgs.ap_ReturnCode == "OK") {
        if (_commandReturnArgs.ap_RecordCount > 0) {
          tip.CommandElementList.Items.Clear();

          foreach (AB_CommandBarElementEntity item in _commandReturnArgs.ap_OutputRecords) {
            tip.CommandElementList.Items.Add(new TipData() {
              SequenceNumber = item.SequenceNumber.ToString(),
              CommandID = item.CommandID
            });
          }
        }
      }
    }



    #endregion ----------- Event Handlers, private
  } // class
  #endregion class: CommandBarExpContent_RFWBCY01
}
