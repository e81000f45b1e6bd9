/*
 * Holds a table's name, a description and a selection flag as a bindable item. Each property
 * setter stores a differing value and raises a change notification through the inherited
 * _NotifyPropertyChanged, and stays silent when the value is the same.
 */
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.ImportExportUtility.BP
{
    public class AB_DBTableEntity : AB_ImplementsINotifyPropertyChanged
    {
        private string _tableName;
        private string _tableDescription;
        private bool _IsSelected;

        public AB_DBTableEntity(string tableName, string tableDescription)
        {
            ap_TableName = tableName;
            ap_TableDescription = tableDescription;
        }

        #region Public Properties

        public string ap_TableName
        {
            get { return _tableName; }
            set
            {
                if (_tableName != value)
                {
                    _tableName = value;
                    _NotifyPropertyChanged("ap_TableName");
                }
            }
        }

        public string ap_TableDescription
        {
            get { return _tableDescription; }
            set
            {
                if (_tableDescription != value)
                {
                    _tableDescription = value;
                    _NotifyPropertyChanged("ap_TableDescription");
                }
            }
        }

        public bool ap_IsSelected
        {
            get { return _IsSelected; }
            set
            {
                // The equality check matters because AB_TableGroupEntity rescans all its tables on
                // each event from a table, so skipping unchanged assignments also stops needless
                // rescans.
                if (_IsSelected != value)
                {
                    _IsSelected = value;
                    _NotifyPropertyChanged("ap_IsSelected");
                }
            }
        }

        #endregion
    }
}
