/*
 * Groups table entries under a name and keeps the group's selection flag in step with its tables'
 * flags. Setting the group's ap_IsSelected pushes the value to every table. A property change on
 * any table makes the group recompute its flag from all the tables. Only the collection created in
 * the constructor has its CollectionChanged event hooked.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.ImportExportUtility.BP
{
    public class AB_TableGroupEntity : AB_ImplementsINotifyPropertyChanged
    {
        private string _groupName;
        private ObservableCollection<AB_DBTableEntity> _tablesCollection;
        private bool _IsSelected;

        public AB_TableGroupEntity(string groupName)
        {
            ap_GroupName = groupName;

            ap_TablesCollection = new ObservableCollection<AB_DBTableEntity>();
            ap_TablesCollection.CollectionChanged +=
                ap_TablesCollection_CollectionChanged;
        }

        /// <summary>
        /// Only Add actions subscribe new tables; remove, replace and reset actions attach and
        /// detach nothing.
        /// </summary>
        private void ap_TablesCollection_CollectionChanged(object sender,
            NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var newItem in notifyCollectionChangedEventArgs.NewItems)
                {
                    var abItems = ((AB_DBTableEntity) newItem);
                    abItems.PropertyChanged += NewItemOnPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Runs on any property change of a table, not only ap_IsSelected. The group flag is
        /// cleared when no table is selected and set when all tables are; a mix leaves it alone.
        /// For example, with three tables and one selected, doAnyNeedChecked is true and
        /// doAllNeedChcecked is false, so the group keeps its value.
        /// </summary>
        private void NewItemOnPropertyChanged(object sender,
            PropertyChangedEventArgs propertyChangedEventArgs)
        {
            var doAllNeedChcecked = true;
            var doAnyNeedChecked = false;
            foreach (var table in ap_TablesCollection)
            {
                if (table.ap_IsSelected) doAnyNeedChecked = true;
                else
                {
                    doAllNeedChcecked = false;
                }
            }

            if (!doAnyNeedChecked) ap_IsSelected = false;

            if (doAllNeedChcecked) ap_IsSelected = true;
        }

        #region Public Properties

        public string ap_GroupName
        {
            get { return _groupName; }
            set
            {
                if (_groupName != value)
                {
                    _groupName = value;
                    _NotifyPropertyChanged("ap_GroupName");
                }
            }
        }

        public ObservableCollection<AB_DBTableEntity> ap_TablesCollection
        {
            get { return _tablesCollection; }
            set
            {
                if (_tablesCollection != value)
                {
                    _tablesCollection = value;
                    _NotifyPropertyChanged("ap_TablesCollection");
                }
            }
        }

        public bool ap_IsSelected
        {
            get { return _IsSelected; }
            set
            {
                if (_IsSelected != value)
                {
                    _IsSelected = value;
                    _NotifyPropertyChanged("ap_IsSelected");
                }

                // This loop runs even when the value did not change, so assigning the current
                // value still forces every table to match. Each table that flips raises an event
                // that re-enters NewItemOnPropertyChanged.
                foreach (var tableEntity in ap_TablesCollection)
                {
                    tableEntity.ap_IsSelected = _IsSelected;
                }
            }
        }

        #endregion
    }
}
