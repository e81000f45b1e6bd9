/*
 * Holds the metadata of one database column as plain mutable properties, with no logic beyond
 * storage. Each setter stores the value first and then calls am_FirePropertyChanged with the
 * property's own name, so a PropertyChanged subscriber reads the new value when notified. The
 * event is raised on every assignment, even when the value is unchanged. Nothing checks one flag
 * against another, so a column can be marked both IsPrimaryKey and IsNullable, or IsDateType with
 * a null DateFormat.
 */
namespace OBMERA.CF.SchemaEntities
{
    public class AB_SchemaColumnEntity
    {
        #region members

        /// <summary>
        /// No constructor fills these, so they hold their defaults (null strings, zero numbers,
        /// false flags) until a setter runs.
        /// </summary>
        private string _ColumnName;
        private string _ColumnDescription;
        private string _TableName;
        /// <summary>
        /// Stored as given; zero is also the default, so an unset position can't be told apart from
        /// a stored zero.
        /// </summary>
        private int _OrdinalPosition;
        private string _DataType;
        /// <summary>
        /// Length and NumericPrecision are kept separately; neither is derived from the other or
        /// from DataType.
        /// </summary>
        private int _Length;
        private bool _IsPrimaryKey;
        private bool _IsIdentity;
        private bool _IsComputedColumn;
        private int _NumericPrecision;
        private bool _IsNullable;
        private bool _IsYesOrNoField;
        /// <summary>
        /// IsDateType and DateFormat are independent: setting one leaves the other untouched, and
        /// DateFormat is neither parsed nor validated here.
        /// </summary>
        private bool _IsDateType;
        private string _DateFormat;

        #endregion

        #region Properties

        public string ColumnName
        {
            get
            {
                return _ColumnName;
            }

            set
            {
                _ColumnName = value;
                // The name passed must match the property name exactly; a misspelt string would
                // notify a name no binding listens to, and the compiler would not catch it.
                this.am_FirePropertyChanged("ColumnName");
            }
        }

        public string ColumnDescription
        {
            get
            {
                return _ColumnDescription;
            }

            set
            {
                _ColumnDescription = value;
                this.am_FirePropertyChanged("ColumnDescription");
            }
        }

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

        public int OrdinalPosition
        {
            get
            {
                return _OrdinalPosition;
            }

            set
            {
                _OrdinalPosition = value;
                this.am_FirePropertyChanged("OrdinalPosition");
            }
        }

        public string DataType
        {
            get
            {
                return _DataType;
            }

            set
            {
                _DataType = value;
                this.am_FirePropertyChanged("DataType");
            }
        }

        public int Length
        {
            get
            {
                return _Length;
            }

            set
            {
                _Length = value;
                this.am_FirePropertyChanged("Length");
            }
        }

        public bool IsPrimaryKey
        {
            get
            {
                return _IsPrimaryKey;
            }

            set
            {
                _IsPrimaryKey = value;
                this.am_FirePropertyChanged("IsPrimaryKey");
            }
        }

        public bool IsIdentity
        {
            get
            {
                return _IsIdentity;
            }

            set
            {
                _IsIdentity = value;
                this.am_FirePropertyChanged("IsIdentity");
            }
        }

        public bool IsComputedColumn
        {
            get
            {
                return _IsComputedColumn;
            }

            set
            {
                _IsComputedColumn = value;
                this.am_FirePropertyChanged("IsComputedColumn");
            }
        }

        public int NumericPrecision
        {
            get
            {
                return _NumericPrecision;
            }

            set
            {
                _NumericPrecision = value;
                this.am_FirePropertyChanged("NumericPrecision");
            }
        }

        public bool IsNullable
        {
            get
            {
                return _IsNullable;
            }

            set
            {
                _IsNullable = value;
                this.am_FirePropertyChanged("IsNullable");
            }
        }

        public bool IsYesOrNoField
        {
            get
            {
                return _IsYesOrNoField;
            }

            set
            {
                _IsYesOrNoField = value;
                this.am_FirePropertyChanged("IsYesOrNoField");
            }
        }

        public bool IsDateType
        {
            get
            {
                return _IsDateType;
            }

            set
            {
                _IsDateType = value;
                this.am_FirePropertyChanged("IsDateType");
            }
        }


        public string DateFormat
        {
            get
            {
                return _DateFormat;
            }

            set
            {
                _DateFormat = value;
                this.am_FirePropertyChanged("DateFormat");
            }
        }


        #endregion

        #region Notification

        /// <summary>
        /// Raises PropertyChanged for the given name; when no handler is subscribed the event is
        /// null and the call does nothing. It is protected, so a subclass can raise notifications
        /// for its own properties.
        /// </summary>
        protected void am_FirePropertyChanged(string p)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(p));
        }

        /// <summary>
        /// Handlers receive this instance as sender and the changed property's name in the event
        /// arguments.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
