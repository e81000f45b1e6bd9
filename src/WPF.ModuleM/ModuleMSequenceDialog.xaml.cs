/*
 * Lets the user reorder the child modules under one parent module and saves the new order as
 * display sequences. The caller fills ParentModuleCollection and ChildModuleCollection. Choosing a
 * parent filters its children into the grid. Each reorder button moves one row, copies the grid's
 * order back into ChildModuleCollection and records that parent as changed. On OK, each changed
 * parent's children are renumbered 5, 10, 15… and sent as one mass update, and ReturnCode reports
 * the outcome.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using NORSAVAN.ModuleMViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace WPF.ModuleM
{
    /// <summary>
    /// Interaction logic for ModuleMSequenceDialog.xaml
    /// </summary>
    public partial class ModuleMSequenceDialog : AB_DialogBase
    {     
        public ModuleMSequenceDialog()
        {
            // Loaded is hooked before InitializeComponent. DataContext is the dialog itself, so
            // the XAML binds to ParentModuleNumber. ReturnCode starts as Success and keeps that
            // value if OK is pressed with no changes.
            Loaded += new RoutedEventHandler(ModuleMSequenceDialog_Loaded);
            InitializeComponent();
            DataContext = this;

            ReturnCode = AB_ReturnCodes.Success.ToString();
        }

        private void ModuleMSequenceDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // ParentModuleCollection must be assigned before the dialog loads. The changed-parent
            // list and the OK handler exist only from here on, so reordering depends on Loaded
            // having run.
            Field_ParentModule.ItemsSource = ParentModuleCollection;

            _ParentModulesOrderChanged = new List<int?>();
            ap_OkButton.Click += new RoutedEventHandler(ap_OkButton_Click);
        }

        /// <summary>
        /// Holds the selected parent number; 0 and null both select the top-level modules that have
        /// no parent.
        /// </summary>
        public static readonly DependencyProperty ParentModuleNumberProperty =
           DependencyProperty.Register("ParentModuleNumber", typeof (int? ), typeof(ModuleMSequenceDialog), new PropertyMetadata(default(int?)));
        public int? ParentModuleNumber
        {
            get { return (int? ) GetValue(ParentModuleNumberProperty); }
            set { SetValue(ParentModuleNumberProperty, value); }
        }

        #region Sequence Management

        private void Field_ParentModule_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Rebuilds the grid from the children whose parent matches, in their
            // ChildModuleCollection order. The grid gets its own collection, so moving rows does
            // not by itself change ChildModuleCollection.
            ObservableCollection<AB_ModuleEntity> collection = new ObservableCollection<AB_ModuleEntity>();
            int? selmod = ParentModuleNumber;

            if (selmod == 0)
                selmod = null;

            var mods = from cm in ChildModuleCollection
                       where cm.ParentModuleNumber == selmod
                       select cm;

            foreach (AB_ModuleEntity me in mods)
                collection.Add(me);

            dg_Mods.ItemsSource = collection;
        }

        /// <summary>
        /// The direction comes from the clicked button's Name, tested for "Top", "Up", "Down" and
        /// "Bottom" in that order. For example, Up at index 3 removes the row and reinserts it at
        /// 2. Top or Up on the first row, and Down or Bottom on the last row, leave the list
        /// unchanged.
        /// </summary>
        private void BtnReorder_Click(object sender, RoutedEventArgs e)
        {
            bool reordered = false;

            Button btn = sender as Button;
            if (btn == null)
                return;
            if (dg_Mods.SelectedItem != null)
            {
                object obj = dg_Mods.SelectedItem;
                IList list = dg_Mods.ItemsSource as IList;
                int index = dg_Mods.SelectedIndex;

                // Selection is cleared while the list changes and restored afterwards, so the
                // moved row stays selected.
                dg_Mods.SelectedItem = null;

                if (btn.Name.Contains("Top"))
                {
                    if (index != 0)
                    {
                        reordered = true;
                        if (list != null)
                        {
                            list.RemoveAt(index);
                            list.Insert(0, obj);
                        }
                    }
                }
                else if (btn.Name.Contains("Up"))
                {
                    if (index != 0)
                    {
                        reordered = true;
                        if (list != null)
                        {
                            list.RemoveAt(index);
                            list.Insert(index - 1, obj);
                        }
                    }
                }
                else if (btn.Name.Contains("Down"))
                {
                    if (list != null && index != (list.Count - 1))
                    {
                        reordered = true;
                        list.RemoveAt(index);
                        list.Insert(index + 1, obj);
                    }
                }
                else if (btn.Name.Contains("Bottom"))
                {
                    if (list != null && index != (list.Count - 1))
                    {
                        reordered = true;
                        list.RemoveAt(index);
                        list.Add(obj);
                    }
                }

                dg_Mods.SelectedItem = obj;

                // The parent is noted once for OK. Its children are then removed from
                // ChildModuleCollection and appended back in grid order, so their relative order
                // there matches the grid, which is the order OK numbers them by.
                if (reordered)
                {
                    if (!_ParentModulesOrderChanged.Contains(ParentModuleNumber))
                        _ParentModulesOrderChanged.Add(ParentModuleNumber);

                    int? selmod = ParentModuleNumber;
                    if (selmod == 0)
                        selmod = null;

                    ObservableCollection<AB_ModuleEntity> remove =
                    new ObservableCollection<AB_ModuleEntity>();

                    var mods = from cm in ChildModuleCollection
                               where cm.ParentModuleNumber == selmod
                               select cm;

                    foreach (AB_ModuleEntity me in mods)
                        remove.Add(me);

                    foreach (AB_ModuleEntity me in remove)
                        ChildModuleCollection.Remove(me);

                    foreach (AB_ModuleEntity me in dg_Mods.ItemsSource)
                        ChildModuleCollection.Add(me);
                }
            }
        }

        public string ReturnCode;
        /// <summary>
        /// Nothing is sent unless at least one parent was reordered.
        /// </summary>
        private void ap_OkButton_Click(object sender, RoutedEventArgs e)
        {
            //  Any changes to the ParentModule Sequence?
            if (_ParentModulesOrderChanged.Count > 0)
            {
                List<AB_ModuleEntity> entities = new List<AB_ModuleEntity>();

                int displaySeq;

                foreach (int? ppn in _ParentModulesOrderChanged)
                {
                    int? selmod = ppn;
                    if (selmod == 0)
                        selmod = null;

                    // Numbering restarts at 5 for each parent and steps by 5, so three children
                    // get 5, 10 and 15. Each entity gets am_RecordAllChangedProperties before it
                    // joins the batch.
                    displaySeq = 5;
                    var mods = from me in ChildModuleCollection
                               where me.ParentModuleNumber == selmod
                               select me;

                    foreach (AB_ModuleEntity me in mods)
                    {
                        me.DisplaySequence = displaySeq;
                        me.am_RecordAllChangedProperties();
                        displaySeq = displaySeq + 5;

                        entities.Add(me);
                    }
                }

                // All renumbered entities go in one "MassUpdateFWSM" request. Its messages replace
                // what the console showed, and its return code becomes ReturnCode.
                AB_ProcessRequestInputArgs<AB_ModuleEntity> inputArgs =
                    new AB_ProcessRequestInputArgs<AB_ModuleEntity>("MassUpdateFWSM", null, false, false, 0, 0);
                inputArgs.ap_InputEntityCollection = entities;

                AB_ProcessRequestReturnArgs returnArgs =
                            new ModuleMViewModel().am_ProcessRequest(inputArgs);

                ap_MessageConsole.am_ClearMessages();
                foreach (AB_Message message in returnArgs.ap_Messages)
                    ap_MessageConsole.am_AddMessage(message, true);

                ReturnCode = returnArgs.ap_ReturnCode;
            }
        }

        public ObservableCollection<AB_ModuleEntity> ParentModuleCollection;
        public ObservableCollection<AB_ModuleEntity> ChildModuleCollection;
        List<int?> _ParentModulesOrderChanged;
        #endregion
    }
}
