using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using NORSAVAN.AcceleratorShared.Properties;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AssignmentRefViewModel;
using NORSAVAN.AssignmentRefBusinessProcess;
using NORSAVAN.AssignmentRefDataEntity;

namespace WPF.CommandBar {
  #region class: PropertiesDialog
  /// <summary>
  /// Interaction logic for PropertiesDialog.xaml
  /// </summary>
  public partial class PropertiesDialog : AB_Window {
    #region Methods, Public
    public PropertiesDialog() {
      InitializeComponent();
      //Provide the closing event
      Closing += PropertiesDialog_Closing;
    } // PropertiesDialog()

    private void PropertiesDialog_Closing(object sender,
                                          CancelEventArgs e) {
      //Cancel the close operation and hide the dialog
      baseViewModel = null;
      e.Cancel = true;
      Hide();
    }

    public void am_ShowPropertiesDialogForSelectedRecord(AB_CommandBarEntity selectedEntity,
                                                         AB_ViewModel baseViewModel) {
      curEntity = selectedEntity.am_CreateDeepCopy() as AB_CommandBarEntity;
      this.baseViewModel = baseViewModel;
      curEntity.am_AcceptChanges();

      //Set the DataContext of the Grid
      Grid_MainFields.DataContext = curEntity;

      //Set the Title based on the Name of the command bar
      Title = string.Format("{0} {1}", DescriptionResource.PROPERTIESFOR, curEntity.CommandBarName);
      //Show the dialog
      ShowDialog();
    } // am_ShowPropertiesDialogForSelectedRecord()
    #endregion Methods, Public

    #region Local variables
    AB_ViewModel baseViewModel = null;
    AB_CommandBarEntity curEntity = null;
    #endregion Local variables

    #region Event Handlers, private
    private void Btn_Cancel_Click(object Sender, RoutedEventArgs e) {
      baseViewModel = null;
      Hide();
    } // Btn_Cancel_Click()

    private void Btn_OK_Click(object Sender, RoutedEventArgs e) {
      //Update the db only if some changes are made
      if (curEntity.ap_IsModified == true) {
        //Update the db
        baseViewModel.am_ProcessRequest(new AB_ProcessRequestInputArgs<AB_CommandBarEntity>("Update_FWBR",
                                                                                   curEntity));
        //Raise the Record Changed Event
        AB_DetailController.am_SignalRecordIO(typeof(CommandBarDetail),
                                              AB_DetailIoType.Update,
                                              curEntity, null);
                
        }

        baseViewModel = null;
      Hide();
    } // Btn_OK_Click
    #endregion Event Handlers, private
  } // class
  #endregion class: PropertiesDialog
}
