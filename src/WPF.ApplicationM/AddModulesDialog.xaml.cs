/*
 * Shows the modules returned for one application and leaves out those already assigned to the
 * given system and application, so the user can tick the rest and add them. The load handler fills
 * the grid, and the check-box handler sets every row's IsSelected to match the box. The OK handler
 * collects the ticked rows, stamps each with the system number, and sends them as an "Add_Modules"
 * request through the view model created in the constructor. The window closes on cancel, on an
 * empty selection, or when the request returns "OK"; otherwise each returned message is shown and
 * the window stays open.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ModuleMViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace WPF.ApplicationM
{
    /// <summary>
    /// Interaction logic for AddModulesDialog.xaml
    /// </summary>
    public partial class AddModulesDialog : AB_Window
    {
        /// <summary>
        /// Set once in the constructor; read when the grid is filled and again when the chosen
        /// modules are stamped on OK.
        /// </summary>
        public int ApplicationNumber { get; set; }

        public int SystemNumber { get; set; }

        public ModuleMViewModel _moduleVM { get; set; }

        public AddModulesDialog(int _ApplicationNumber, int _SystemNumber)
        {
            ApplicationNumber = _ApplicationNumber;
            SystemNumber = _SystemNumber;

            // One view model instance serves both the load query and the later add request.
            _moduleVM = new ModuleMViewModel();

            InitializeComponent();
            // The grid is filled when the window's Loaded event fires, not in the constructor.
            this.Loaded += AddModulesDialog_Loaded;
        }

        private void AddModulesDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Module numbers already linked to this system and application; rows matching them are
            // removed from the grid below.
            List<int> modulesInThisApp = _moduleVM.GetModuleNumersForSystemAndApp(SystemNumber, ApplicationNumber);

            var returnArgs = _moduleVM.am_GetModulesForApplication(ApplicationNumber) as AB_ProcessRequestReturnArgs<AB_ModuleEntity> ;
            if (returnArgs.ap_ReturnCode == "OK")
            {
                // The matches are copied into a separate list first, because removing items from
                // the collection while enumerating it would throw. Example: the application
                // returns modules 1, 2 and 3 and module 2 is already linked, so only 1 and 3 are
                // shown.
                var listToRemove = returnArgs.ap_EntityCollection.Where(mod => modulesInThisApp.Contains(mod.ModuleNumber)).ToList();
                // The same collection object returned by the view model is edited in place and
                // bound to the grid.
                var observableList = returnArgs.ap_EntityCollection;
                foreach (AB_ModuleEntity mod in listToRemove)
                {
                    observableList.Remove(mod);
                }
                ModulesDataGrid.ItemsSource = observableList;
            }
            else
            {
                // On any return code other than "OK", each message appears in its own box and the
                // grid gets no items source.
                foreach (AB_Message msg in returnArgs.ap_Messages)
                {
                    MessageBox.Show(msg.Text.ToString());
                }
            }
        }

        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            List<AB_ModuleEntity> mods = new List<AB_ModuleEntity>();
            // Falls back to an empty collection when ItemsSource is not an ObservableCollection,
            // for example after a failed load left it null; the selection stays empty and the
            // window just closes.
            foreach (AB_ModuleEntity ent in (ModulesDataGrid.ItemsSource as ObservableCollection<AB_ModuleEntity>) ?? new ObservableCollection<AB_ModuleEntity>())
            {
                if (ent.IsSelected)
                {
                    // The system number is written onto the grid's own entity objects, not onto
                    // copies.
                    ent.SystemNumber = SystemNumber;
                    mods.Add(ent);
                }
            }
            if (!mods.Any())
            {
                this.Close(); // kann nur passieren, wenn nichts ausgewählt war
                return;
            }

            AB_ProcessRequestInputArgs<AB_ModuleEntity> reqArgs = new AB_ProcessRequestInputArgs<AB_ModuleEntity>("Add_Modules", null);
            reqArgs.ap_InputEntityCollection = mods;

            var retArgs = _moduleVM.am_ProcessRequest(reqArgs);
            // On failure the dialog stays open with the user's ticks intact, so OK can be pressed
            // again.
            if (retArgs.ap_ReturnCode != "OK")
            {
                foreach (AB_Message msg in retArgs.ap_Messages)
                {
                    MessageBox.Show(msg.Text.ToString());
                }
            }
            else
            {
                this.Close();
            }
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the sender's checked state onto every row: true selects all rows and false or
        /// null clears them. Does nothing while the grid has no items source.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (ModulesDataGrid.ItemsSource != null)
            {
                if (cb.IsChecked == true)
                {
                    foreach (AB_ModuleEntity ent in ModulesDataGrid.ItemsSource as ObservableCollection<AB_ModuleEntity>)
                    {
                        ent.IsSelected = true;
                    }
                }
                else
                {
                    foreach (AB_ModuleEntity ent in ModulesDataGrid.ItemsSource as ObservableCollection<AB_ModuleEntity>)
                    {
                        ent.IsSelected = false;
                    }
                }
            }
        }
    }
}
