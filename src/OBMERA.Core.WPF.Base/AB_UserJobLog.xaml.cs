/*
 * Shows a list of job sessions as checkable rows in a dialog and returns the ones the user picks.
 * Setting ap_ItemsSource rebuilds the grid as JobLogEntity row copies, all checked at first. Each
 * checkbox click writes IsSelected back to its row. OK turns the checked rows into a filter over
 * the original items and closes the dialog through the window that is the control's direct parent;
 * Cancel closes it with a false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.ObjectModel;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Interaction logic for AB_UserJobLog.xaml
    /// </summary>
    public partial class AB_UserJobLog : UserControl
    {
        private ObservableCollection<JobLogEntity> _entities;

        private ObservableCollection<AB_UserJobLogEntity> _apItemsSource;

        public AB_UserJobLog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ap_ItemsSource.
        /// </summary>
        public ObservableCollection<AB_UserJobLogEntity> ap_ItemsSource
        {
            get { return _apItemsSource; }
            set
            {
                _apItemsSource = value;
                _BindGrid();
            }
        }

        /// <summary>
        /// Fills the grid with the job log entries of the items source.
        /// </summary>
        private void _BindGrid()
        {
            // Detaches the grid while the reused row collection is cleared and refilled, then
            // rebinds it at the end.
            JobLogs.ItemsSource = null;

            if (_entities == null) _entities = new ObservableCollection<JobLogEntity>();
            else
            {
                _entities.Clear();    
            }
            // SignOnDate comes from SignOnDate3. SystemName and IsOnline keep their defaults, so
            // every row shows Offline with the grey colour.
            foreach (var e in _apItemsSource)
                    _entities.Add(new JobLogEntity() { UserName = e.UserName, JobName = e.JobName, JobNumber = e.JobNumber, SignOnDate = e.SignOnDate3, UniqueKey = e.ap_UniqueKey, IsSelected = true });

            JobLogs.ItemsSource = _entities;
        }

        public IEnumerable<AB_UserJobLogEntity> ap_Entities
        {
            get; private set;
        }

        protected void Ok_Click(object sender, RoutedEventArgs e)
        {
            // With no row checked, the dialog stays open after the warning.
            if (!_entities.Any(o => o.IsSelected))
            {
                MessageBox.Show("Select a session from the list.", "Close Previous Session", MessageBoxButton.OK);
                return;
            }
            // Keeps original items whose ap_UniqueKey matches a checked row, e.g. keys A, B, C
            // with only B checked yields B. The query is deferred, so it is evaluated only when
            // ap_Entities is enumerated.
            ap_Entities = ap_ItemsSource.Where(o => _entities.Any(p => p.IsSelected && o.ap_UniqueKey == p.UniqueKey));

            var f = this.Parent as Window;
            f.DialogResult = true;
        }

        protected void Cancel_Click(object sender, RoutedEventArgs e)
        {
            var f = this.Parent as Window;
            f.DialogResult = false;
        }

        private void Entity_Check(object sender, System.Windows.RoutedEventArgs e)
        {
            var cb = (CheckBox)sender;
            var me = (JobLogEntity)cb.DataContext;
            // An indeterminate (null) checkbox state counts as unchecked.
            me.IsSelected = cb.IsChecked.GetValueOrDefault();
        }
    }

    public class JobLogEntity
    {
        public string UserName { get; set; }
        public string SystemName { get; set; }
        public string JobName { get; set; }
        public string JobNumber { get; set; }
        public DateTime? SignOnDate { get; set; }
        public bool IsSelected { get; set; }
        public bool IsOnline { get; set; }
        public string UniqueKey { get; set; }

        public string StatusColor
        {
            get
            {
                return IsOnline ? "#ff00cc00" : "#ff999999";
            }
        }

        public string Status
        {
            get
            {
                return IsOnline ? "Online" : "Offline";
            }
        }
    }
}
