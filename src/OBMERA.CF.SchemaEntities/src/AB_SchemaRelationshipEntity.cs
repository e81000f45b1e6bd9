namespace OBMERA.CF.SchemaEntities
{
    public class AB_SchemaRelationshipEntity : System.ComponentModel.INotifyPropertyChanged
    {
        private string _PrimaryTable;
        private string _ForeignTable;
        private string _ForeignKeyColumn;
        private string _PrimaryKeyColumn;
        private string _ConstraintName;
        private string _PrimarySchema;
        private string _ForeignSchema;
        private SchemaRelationshipType _RelationshipType;


        /// <remarks>Indicates table, which contains primary key
        /// which is used in predicate of this join</remarks>
        public string PrimaryTable
        {
            get
            {
                return _PrimaryTable;
            }

            set
            {
                _PrimaryTable = value;
                am_FirePropertyChanged("PrimaryTable");
            }
        }

        /// <remarks>Indicates table, which contains foreign key
        /// which is used in predicate of this join</remarks>
        public string ForeignTable
        {
            get
            {
                return _ForeignTable;
            }

            set
            {
                _ForeignTable = value;
                am_FirePropertyChanged("ForeignTable");
            }
        }

        public string ForeignKeyColumn
        {
            get
            {
                return _ForeignKeyColumn;
            }

            set
            {
                _ForeignKeyColumn = value;
                am_FirePropertyChanged("ForeignKeyColumn");
            }
        }

        /// <remarks>Indicates primary key column name used in predicate of this join.
        /// Primary key can be composite in which case names are separated by comma.</remarks>
        public string PrimaryKeyColumn
        {
            get
            {
                return _PrimaryKeyColumn;
            }

            set
            {
                _PrimaryKeyColumn = value;
                am_FirePropertyChanged("PrimaryKeyColumn");
            }
        }


        /// <summary>
        /// Indicates constraint name, which relates two tables via PRIMARY and FOREIGN KEY
        /// </summary>
        public string ConstraintName
        {
            get
            {
                return _ConstraintName;
            }

            set
            {
                _ConstraintName = value;
                am_FirePropertyChanged("ConstraintName");
            }
        }

        /// <summary>
        /// Indicates scheme of table holding primary key
        /// </summary>
        public string PrimarySchema
        {
            get
            {
                return _PrimarySchema;
            }

            set
            {
                _PrimarySchema = value;
                am_FirePropertyChanged("PrimarySchema");
            }
        }

        /// <summary>
        /// Indicates scheme of table holding foreign key
        /// </summary>
        public string ForeignSchema
        {
            get
            {
                return _ForeignSchema;
            }

            set
            {
                _ForeignSchema = value;
                am_FirePropertyChanged("ForeignSchema");
            }
        }

        public SchemaRelationshipType RelationshipType
        {
            get
            {
                return _RelationshipType;
            }

            set
            {
                _RelationshipType = value;
                am_FirePropertyChanged("RelationshipType");
            }
        }

        #region Notification

        protected void am_FirePropertyChanged(string p)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(p));
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
