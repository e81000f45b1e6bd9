/*
 * Defines the table categories readers filter on and the entity that carries one table's catalogue
 * details. TableType has seven distinct values, Alias through TemporaryTable numbered 0 to 6, and
 * every other member is an alias of one of them. AB_SchemaTableEntity stores a table's name,
 * owner, schema, descriptions and keys, plus flags for enabled, selected and checked state; most
 * setters store the value and then raise PropertyChanged with the property's name. Its TableType
 * property is a free string, not the TableType enum.
 */
using System.Collections.Generic;

namespace OBMERA.CF.SchemaEntities
{
    /// <summary>
    /// Members without an explicit value number on from zero: Alias 0, Logical 1, QueryTable 2,
    /// Physical 3, Table 4, View 5, TemporaryTable 6.
    /// </summary>
    public enum TableType
    {
        Alias,
        Logical,
        QueryTable,
        Physical,
        Table,
        View,
        TemporaryTable,

        // the catalogue type codes the readers map: A, L, Q, P, T, V (IBM i names of OBMERA.CF.SchemaReader, z/OS names of OBMERA.CF.SchemaReaderForzOSDB2)
        LogicalView = Logical,
        /// <summary>
        /// Aliases reuse those numbers, so many names share one value; for example TABLE equals
        /// Alias (0) and ALIAS equals Logical (1). Enum.ToString on a shared value may return any
        /// of its names.
        /// </summary>
        Queue = QueryTable,
        TABLE = Alias,
        ALIAS = Logical,
        BACKUP = QueryTable,
        TABLEVIEW = Table,
        TVIEW = TemporaryTable,
        VIEW = View,
        AB_TABLE = Table,
        /// <summary>
        /// All has value 4, the same as Table, TABLEVIEW and AB_TABLE, so a comparison or switch
        /// can't tell a request for all types from one for Table.
        /// </summary>
        All = Table
    }

    public class AB_SchemaTableEntity : System.ComponentModel.INotifyPropertyChanged
    {

        #region members

        private string _TableName;
        private string _TableOwner;
        private string _TableType;
        private int _ColumnCount;
        private string _TableText;
        private string _LongComment;
        private string _TableSchema;
        /// <summary>
        /// IsEnabled starts true, while the string Enabled is a separate field that starts null;
        /// setting one does not change the other.
        /// </summary>
        private bool _IsEnabled = true;
        private string _Enabled;
        /// <summary>
        /// Null until a list is assigned. The getter returns the stored list itself, so items added
        /// through it raise no PropertyChanged; only assigning a new list does.
        /// </summary>
        private List<AB_SchemaKeyEntity> _keys;
        private bool _IsSelected;
        private bool _IsCheckBoxChecked;
        #endregion

        #region properties

        public string TableName
        {
            get
            {
                return _TableName;
            }

            set
            {
                _TableName = value;
                this.am_FirePropertyChanged("TableName");
            }
        }

        public string TableOwner
        {
            get
            {
                return _TableOwner;
            }

            set
            {
                _TableOwner = value;
                this.am_FirePropertyChanged("TableOwner");
            }
        }

        public string TableType
        {
            get
            {
                return _TableType;
            }

            set
            {
                _TableType = value;
                this.am_FirePropertyChanged("TableType");
            }
        }

        /// <summary>
        /// Only stores the value; unlike the other setters it raises no PropertyChanged.
        /// </summary>
        public int ColumnCount {
            get { return _ColumnCount; }
            set { _ColumnCount = value;  } }

        public string TableText {
            get { return _TableText; }
            set {
                _TableText = value; this.am_FirePropertyChanged("TableText"); } }

         public string LongComment {
            get { return _LongComment; }
            set {
                _LongComment = value; this.am_FirePropertyChanged("LongComment"); } }

        public string TableSchema
        {
            get
            {
                return _TableSchema;
            }

            set
            {
                _TableSchema = value;
                this.am_FirePropertyChanged("TableSchema");
            }
        }

        public string Enabled
        {
            get
            {
                return _Enabled;
            }

            set
            {
                _Enabled = value;
                this.am_FirePropertyChanged("Enabled");
            }
        }

        public List<AB_SchemaKeyEntity> Keys
        {
            get
            {
                return _keys;
            }

            set
            {
                _keys = value;
                this.am_FirePropertyChanged("Keys");
            }
        }

        public bool IsSelected
        {
            get
            {
                return _IsSelected;
            }

            set
            {
                _IsSelected = value;
                this.am_FirePropertyChanged("IsSelected");
            }
        }

        public bool IsCheckBoxChecked
        {
            get
            {
                return _IsCheckBoxChecked;
            }

            set
            {
                _IsCheckBoxChecked = value;
                this.am_FirePropertyChanged("IsCheckBoxChecked");
            }
        }

        public bool IsEnabled
        {
            get
            {
                return _IsEnabled;
            }

            set
            {
                _IsEnabled = value;
                this.am_FirePropertyChanged("IsEnabled");
            }
        }



        #endregion

        #region Notification

        /// <summary>
        /// Raises PropertyChanged for the given name and does nothing when no handler is
        /// subscribed.
        /// </summary>
        protected void am_FirePropertyChanged(string p)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(p));
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
