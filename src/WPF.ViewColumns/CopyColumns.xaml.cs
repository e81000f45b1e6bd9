/*
 * Lets the user copy column definitions from another view into the view passed to the constructor.
 * Picking a view in the dropdown loads that view's columns asynchronously into the grid. OK
 * retargets each ticked column to the destination view and sends them all as one "MassInsert"
 * request. The single view model created in the constructor serves both requests, and its two
 * completion handlers either fill the grid or close the window. Any other return code shows each
 * returned message in its own message box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using NORSAVAN.ViewColumnsViewModel;
using System.Windows.Threading;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace WPF.ViewColumns
{
    /// <summary>
    /// Interaction logic for CopyColumns.xaml
    /// </summary>
    public partial class CopyColumns : Window
    {
        public ViewColumnsViewModel ViewColumnVM { get; set; }
        public string ViewToAddColumns {get; set;}

        public CopyColumns(string viewToAddColumns)
        {
            InitializeComponent();
            ViewToAddColumns = viewToAddColumns;
            this.ViewColumnVM = new ViewColumnsViewModel();
            // Both handlers are attached here, before any request can start, so no completion is
            // missed.
            this.ViewColumnVM.ae_SelectAsyncCompleted += new OBMERA.Core.NORSAVAN.ViewModel.AB_ViewModel.ad_SelectCompletedDelegate(ViewColumnVM_ae_SelectAsyncCompleted);
            this.ViewColumnVM.ae_ProcessRequestAsyncCompleted += new EventHandler<AB_ProcessRequestEventArgs>(ViewColumnVM_ae_ProcessRequestAsyncCompleted);
        }

        void ViewColumnVM_ae_SelectAsyncCompleted(IList EntityRecords, AB_SelectReturnArgs SelectReturnArgs)
        {
            if (SelectReturnArgs.ap_ReturnCode == "OK")
            {
                // If the output records are not an ObservableCollection of AB_ViewColumnEntity,
                // the cast yields null. The grid then stays empty, and OK and the select-all boxes
                // return early.
                this.ViewColumnsDataGrid.ItemsSource = SelectReturnArgs.ap_OutputRecords as ObservableCollection<AB_ViewColumnEntity>;
            }
            else
            {
                foreach (AB_Message message in SelectReturnArgs.ap_Messages)
                {
                    MessageBox.Show(message.Text.ToString());
                }
            }
        }

        void ViewColumnVM_ae_ProcessRequestAsyncCompleted(object sender, AB_ProcessRequestEventArgs e)
        {
            if (e.ap_ReturnArgs.ap_ReturnCode == "OK")
            {
                // The window closes only after a successful insert. On failure it stays open with
                // the selections intact, so the user can try again.
                this.Close();
            }
            else
            {
                foreach (AB_Message message in e.ap_ReturnArgs.ap_Messages)
                {
                    MessageBox.Show(message.Text.ToString());
                }
            }
        }

        private void ViewsDropDown_ae_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            LoadRecordsForView(this.ViewsDropdown.ViewName);
        }

        private void LoadRecordsForView(string viewname)
        {
            // Only ViewName is set, so the search returns the columns of the chosen view.
            AB_ViewColumnEntity filter = new AB_ViewColumnEntity() { ViewName = viewname };
            AB_SelectInputArgs<AB_ViewColumnEntity> args =
                new AB_SelectInputArgs<AB_ViewColumnEntity>("",
                                                          AB_SearchMethods.TableSearch,
                                                          filter, int.MaxValue,
                                                          false,
                                                          0,
                                                          0);
            this.ViewColumnVM.am_SelectAsync(args);
        }

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            // Nothing has been loaded yet, so there is nothing to copy.
            if (ViewColumnsDataGrid.ItemsSource == null) return;
            List<AB_ViewColumnEntity> columnsToAdd = new List<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ViewColumnEntity>();
            foreach (AB_ViewColumnEntity column in this.ViewColumnsDataGrid.ItemsSource as ObservableCollection<AB_ViewColumnEntity>)
	        {
		        if (column.IsSelected == true)
                {
                     // This changes the record shown in the grid, not a copy. The grid's items
                     // carry the destination view name from here on, even if the insert later
                     // fails.
                     column.ViewName = ViewToAddColumns;
                     columnsToAdd.Add(column);
                }
	        }
            // With no column ticked, no request is sent and the dialog simply stays open.
            if (columnsToAdd.Count > 0)
            {
                // All chosen columns go in one request. For example, ticking 3 of 10 columns sends
                // a single "MassInsert" with 3 entities.
                AB_ProcessRequestInputArgs<AB_ViewColumnEntity> args = new AB_ProcessRequestInputArgs<AB_ViewColumnEntity>("MassInsert", null, false, false, 0, 0);
                args.ap_InputEntityCollection = columnsToAdd;
                this.ViewColumnVM.am_ProcessRequestAsync(args);
            }
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void SelectAll_Checked(object sender, RoutedEventArgs e)
        {
            // Checking or unchecking before a view is loaded does nothing.
            if (ViewColumnsDataGrid.ItemsSource == null) return;
            foreach (AB_ViewColumnEntity column in this.ViewColumnsDataGrid.ItemsSource as ObservableCollection<AB_ViewColumnEntity>)
            {
                column.IsSelected = true;
            }
        }

        private void SelectAll_Unchecked(object sender, RoutedEventArgs e)
        {
            if (ViewColumnsDataGrid.ItemsSource == null) return;
            foreach (AB_ViewColumnEntity column in this.ViewColumnsDataGrid.ItemsSource as ObservableCollection<AB_ViewColumnEntity>)
            {
                column.IsSelected = false;
            }
        }
    }
}
