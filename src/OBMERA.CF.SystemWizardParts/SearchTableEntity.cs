/*
 * Bindable record of one table search: the library and file names with their search types, a
 * filter text, the found tables, and a text Key derived from the four search values. Setters raise
 * PropertyChanged so bound views refresh, except Key and the two search types, which raise
 * nothing.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using OBMERA.CF.SchemaEntities;

namespace OBMERA.CF.SystemWizardParts
{
    public class SearchTableEntity : INotifyPropertyChanged
    {
        private ObservableCollection<AB_SchemaTableEntity> _Table;
        private string _Key;
        private string _FilterText;
        private string _Library;
        private string _FileName;

        public ObservableCollection<AB_SchemaTableEntity> Tables
        {
            get
            {
                return _Table;
            }
            set
            {
                _Table = value;
                NotifyPropertyChanged("Tables");
            }
        }
        public string Key
        {
            get
            {
                return _Key;
            }
            set
            {
                // Nothing recomputes Key when Library, FileName or the search types change after
                // construction.
                _Key = value;
            }
        }
        public string FilterText
        {
            get
            {
                return _FilterText;
            }
            set
            {
                _FilterText = value;
                NotifyPropertyChanged("FilterText");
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
                // Notifies only on an actual change.
                if (_Library != value)
                {
                    _Library = value;
                    NotifyPropertyChanged("Library");

                }
            }
        }
        public string FileName
        {
            get
            {
                return _FileName;
            }
            // Unlike Library, notifies on every assignment, even when the value is unchanged.
            set
            {
                if (_FileName != value)
                {
                    _FileName = value;

                }
                NotifyPropertyChanged("FileName");
            }
        }

        public SearchTypes FileSearchType
        {
            get;
            set;
        }
        public SearchTypes LibrarySearchType
        {
            get;
            set;
        }

        /// <summary>
        /// Runs the four-argument constructor first, which creates an empty Tables collection, then
        /// replaces it with the given one.
        /// </summary>
        public SearchTableEntity(string library, string fileName, SearchTypes librarySearchType, SearchTypes fileSearchType, ObservableCollection<AB_SchemaTableEntity> tables) :this(library, fileName, librarySearchType, fileSearchType)
        {
            Tables = tables;
        }

        public SearchTableEntity(string library, string fileName, SearchTypes librarySearchType, SearchTypes fileSearchType)
        {
            // No handler can be attached yet during construction, so these setter notifications
            // reach no one.
            Tables = new ObservableCollection<AB_SchemaTableEntity>();
            FilterText = string.Empty;
            Library = library;
            FileName = fileName;
            LibrarySearchType = librarySearchType;
            FileSearchType = fileSearchType;
            Key = CreateKey(Library, FileName, LibrarySearchType, FileSearchType);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public static string CreateKey(string Library, string FileName, SearchTypes LibrarySearchType, SearchTypes FileSearchType)
        {
            return string.Format("{0} {1} - {2} {3}", LibrarySearchType, Library, FileSearchType, FileName);
        }

    }
}
