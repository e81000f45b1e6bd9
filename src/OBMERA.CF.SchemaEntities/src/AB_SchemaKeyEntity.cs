/*
 * Describes one key field of a file: its name, its sequence and position in the key, the file and
 * library it belongs to, and its data type details. Settable properties store the value and then
 * raise PropertyChanged with their own name. Name and Type are read-only and computed on each
 * read: Name mirrors KeyFieldName and Type is the fixed string "Key", so neither keeps state of
 * its own.
 */
using System;

namespace OBMERA.CF.SchemaEntities
{
    public class AB_SchemaKeyEntity : System.ComponentModel.INotifyPropertyChanged
    {

        #region members

        private string _KeyFieldName;
        /// <summary>
        /// KeySequence is a string and KeyPosition an int; they are stored independently and
        /// nothing keeps them consistent with each other.
        /// </summary>
        private string _KeySequence;
        private int _KeyPosition;
        private string _File;
        private string _Library;
        private string _FileType;
        private string _Description;
        private string _DataType;
        private int _Length;
        private int _NumericPrecision;
        /// <summary>
        /// Stored as given; it is not derived from KeyFieldName.
        /// </summary>
        private string _ColumnAlias;
        #endregion

        #region properties

        public string KeyFieldName
        {
            get
            {
                return _KeyFieldName;
            }

            set
            {
                _KeyFieldName = value;
                this.am_FirePropertyChanged("KeyFieldName");
            }
        }

        public string KeySequence
        {
            get
            {
                return _KeySequence;
            }

            set
            {
                _KeySequence = value;
                this.am_FirePropertyChanged("KeySequence");
            }
        }

        public int KeyPosition
        {
            get
            {
                return _KeyPosition;
            }

            set
            {
                _KeyPosition = value;
                this.am_FirePropertyChanged("KeyPosition");
            }
        }

        public string File
        {
            get
            {
                return _File;
            }

            set
            {
                _File = value;
                this.am_FirePropertyChanged("File");
            }
        }

        public string Library
        {
            get
            {
                return _Library;
            }

            set
            {
                _Library = value;
                this.am_FirePropertyChanged("Library");
            }
        }

        public string FileType
        {
            get
            {
                return _FileType;
            }

            set
            {
                _FileType = value;
                this.am_FirePropertyChanged("FileType");
            }
        }

        /// <summary>
        /// Setting KeyFieldName raises a notification for "KeyFieldName" only, not for "Name", so a
        /// listener watching Name is not told when it changes.
        /// </summary>
        public string Name
        {
            get
            {             
                    return KeyFieldName;               
            }          
        }

        public string Description
        {
            get
            {
                return _Description;
            }

            set
            {
                _Description = value;
                this.am_FirePropertyChanged("Description");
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

        public string ColumnAlias
        {
            get
            {
                return _ColumnAlias;
            }

            set
            {
                _ColumnAlias = value;
                this.am_FirePropertyChanged("ColumnAlias");
            }
        }

        /// <summary>
        /// Returns "Key" for every instance; with no setter and no backing field, no change
        /// notification is ever raised for it.
        /// </summary>
        public string Type
        {
            get
            {
                return "Key";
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
