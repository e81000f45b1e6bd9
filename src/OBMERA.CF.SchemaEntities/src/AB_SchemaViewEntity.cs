/*
 * Describes one view over a file: the logical file with its description, library and member, its
 * type, and the underlying file with its library and member. Settable properties store the value
 * and then raise PropertyChanged with their own name. Name, Description and IsView are read-only:
 * Name returns LogicalFile, Description returns the logical description field, and IsView is true
 * for every instance.
 */
using System;
using System.Collections.Generic;

namespace OBMERA.CF.SchemaEntities
{
    public class AB_SchemaViewEntity : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// All start null until set; no constructor fills them.
        /// </summary>
        private string _LogicalFile;
        private string _LogicalDescription;
        private string _LogicalLibrary;
        private string _LogicalMember;
        private string _Type;
        private string _FileName;
        private string _Library;
        private string _Member;

        public string LogicalFile
        {
            get
            {
                return _LogicalFile;
            }

            set
            {
                _LogicalFile = value;
                this.am_FirePropertyChanged("LogicalFile");
            }
        }

        public string LogicalDescription
        {
            get
            {
                return _LogicalDescription;
            }

            set
            {
                _LogicalDescription = value;
                this.am_FirePropertyChanged("LogicalDescription");
            }
        }

        public string LogicalLibrary
        {
            get
            {
                return _LogicalLibrary;
            }

            set
            {
                _LogicalLibrary = value;
                this.am_FirePropertyChanged("LogicalLibrary");
            }
        }

        public string LogicalMember
        {
            get
            {
                return _LogicalMember;
            }

            set
            {
                _LogicalMember = value;
                this.am_FirePropertyChanged("LogicalMember");
            }
        }

        public string Type
        {
            get
            {
                return _Type;
            }

            set
            {
                _Type = value;
                this.am_FirePropertyChanged("Type");
            }
        }

        public string FileName
        {
            get
            {
                return _FileName;
            }

            set
            {
                _FileName = value;
                this.am_FirePropertyChanged("FileName");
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

        public string Member
        {
            get
            {
                return _Member;
            }

            set
            {
                _Member = value;
                this.am_FirePropertyChanged("Member");
            }
        }

        /// <summary>
        /// Setting LogicalFile notifies only "LogicalFile", so a listener bound to Name receives no
        /// event when it changes.
        /// </summary>
        public string Name
        {
            get
            {
                return LogicalFile;    
            }
        }

        /// <summary>
        /// Reads the same field as LogicalDescription; changes are announced under
        /// "LogicalDescription" only.
        /// </summary>
        public string Description
        {
            get { return _LogicalDescription; }
        }

        /// <summary>
        /// Null until assigned, and assigning it raises no PropertyChanged, unlike the other
        /// settable members.
        /// </summary>
        public List<AB_SchemaKeyEntity> Keys { get; set; }

        /// <summary>
        /// Constant true, with no setter and no notification.
        /// </summary>
        public bool IsView { get { return true; } }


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
