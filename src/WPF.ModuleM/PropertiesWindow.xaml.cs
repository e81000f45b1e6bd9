/*
 * Runs a dialog that edits a module entity and saves it with the "UPDATE_FWSM" process request. A
 * caller can assign ModuleEntity before the window loads. On load, the window hooks up the OK
 * button, disables it, takes the entity's current values as the unchanged baseline and binds the
 * fields. Field change events enable OK only while the entity differs from that baseline. Clicking
 * OK sends the update, shows any returned messages on failure and records the outcome in
 * IsUpdatedSuccessfully.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;
using NORSAVAN.ModuleMViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace WPF.ModuleM
{
    public partial class PropertiesWindow : AB_DialogBase
    {
        #region Public Properties
        public AB_ModuleEntity ModuleEntity;
        /// <summary>
        /// Stays false when OK is clicked without changes, because no request is sent then.
        /// </summary>
        public bool IsUpdatedSuccessfully;
        #endregion Public Properties

        #region Constructor
        public PropertiesWindow()
        {
            ModuleEntity = new AB_ModuleEntity();
            // Subscribed before InitializeComponent so the handler is in place before the window
            // can load.
            Loaded += new RoutedEventHandler(PropertiesWindow_Loaded);
            InitializeComponent();
        }
        #endregion Constructor

        #region Private Events
        /// <summary>
        /// Resposible for Wiring the click event to the “OkButton” listed Parent AB_DialogBase & Initializing the Module Entities Copy by using AB_BusinessObjectEntityBase 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PropertiesWindow_Loaded(object sender, RoutedEventArgs e)
        {
            ap_OkButton.Click += new RoutedEventHandler(ap_OkButton_Click);

            // OK starts disabled and is enabled again only by the change handlers below.
            ap_OkButtonIsEnabled = false;

            // Accepting changes here sets the baseline, so ap_IsModified afterwards reflects only
            // edits made in this dialog.
            ModuleEntity.am_AcceptChanges();
            Field_StackPanel.DataContext = ModuleEntity;
        }

        /// <summary>
        /// This function is responsible for updating the module record.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ap_OkButton_Click(object sender, RoutedEventArgs e)
        {
            // An unmodified entity sends no request and leaves IsUpdatedSuccessfully unchanged.
            if (ModuleEntity.ap_IsModified)
            {
                ModuleMViewModel vm_ViewModel = new ModuleMViewModel();
                AB_ProcessRequestInputArgs<AB_ModuleEntity> vm_InputArgs = new AB_ProcessRequestInputArgs<AB_ModuleEntity>("UPDATE_FWSM", ModuleEntity, "", "", "", "");
                AB_ProcessRequestReturnArgs vm_ReturnArgs = vm_ViewModel.am_ProcessRequest(vm_InputArgs);
                
                if (!vm_ReturnArgs.ap_IsSuccess)
                {
                    string vm_Message = "";
                    if (vm_ReturnArgs.ap_Messages != null)
                    {
                        // Joins the message texts, each followed by a newline; for example, "A"
                        // and "B" become "A\nB\n". A failure with null messages shows no box.
                        vm_Message = vm_ReturnArgs.ap_Messages.Aggregate(vm_Message, (current, msg) => current + (msg.Text + Environment.NewLine));
                     
                        MessageBox.Show(vm_Message);
                    }
                }

                // Recorded for both outcomes, so the caller can read the result after the dialog
                // closes.
                IsUpdatedSuccessfully = vm_ReturnArgs.ap_IsSuccess;
            }

        }

        private void Field_ae_ValueChanged(object sender, EventArgs e)
        {
            ap_OkButtonIsEnabled = ModuleEntity.ap_IsModified;
        }
        private void Field_ae_ModuleParametersValueChanged(object sender, EventArgs e)
        {
            // Parameter edits are first stored onto the entity, so they count in ap_IsModified
            // when the OK state is set.
            ModuleEntity.am_StoreChangesToModuleParametersAttributes();
            ap_OkButtonIsEnabled = ModuleEntity.ap_IsModified;
        }
        #endregion Private Events
    }
}
