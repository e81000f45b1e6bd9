/*
 * Searches libraries and files by name with configurable match types through the shared
 * AB_SchemaReaderBP.ap_CurrentInstance and raises ae_FileSearchCompleted with the results. Each
 * search gets a new Guid in _CurrentSearchGUID, and the completion handler drops any result whose
 * Identifier differs, so stale or cancelled searches cannot overwrite Files. Because the reader is
 * shared, the handler is attached in the constructor and on Loaded and detached on Unloaded. A
 * search still pending when the control is loaded again is reissued.
 * AB_FileSearchCompletedEventArgs carries the found files together with the criteria the reader
 * echoes back.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.SchemaReaderBusinessProcess;
using OBMERA.CF.SchemaEntities;

namespace OBMERA.CF.MetaDataViewer
{
    /// <summary>
    /// Interaction logic for AB_LibrarySearchControl.xaml
    /// </summary>
    public partial class AB_LibrarySearchControl : UserControl
    {
        /// <summary>
        /// Raised only for the result matching the current search Guid, after Files has been
        /// replaced.
        /// </summary>
        public event EventHandler<AB_FileSearchCompletedEventArgs> ae_FileSearchCompleted;

        #region AMPS
        /// <summary>
        /// Setting DataContext to itself lets the XAML bind to this control's own dependency
        /// properties. Files starts as an empty collection so bindings see no null before the first
        /// search. _schemaReaderBP is assigned by its field initializer, which runs before this
        /// body, so the subscription below has an instance. The Unloaded lambda detaches the
        /// handler so the shared reader stops calling into an unloaded control.
        /// </summary>
        public AB_LibrarySearchControl()
        {
            InitializeComponent();
            this.DataContext = this;
            Files = new ObservableCollection<AB_SchemaTableEntity>();
            _schemaReaderBP.ae_GetFilesOperationCompleted += new EventHandler<AB_GetFilesOperationCompletedEventArgs>(_schemaReaderBP_ae_GetFilesOperationCompleted);
            Loaded += AB_LibrarySearchControl_Loaded;
            Unloaded += (s, e) => _schemaReaderBP.ae_GetFilesOperationCompleted -= _schemaReaderBP_ae_GetFilesOperationCompleted;
        }

        /// <summary>
        /// Removing before adding keeps exactly one subscription, both on the first load, when the
        /// constructor has already subscribed, and after an Unloaded. A search that was still
        /// running is reissued under a new Guid, because its result could have arrived while the
        /// handler was detached. The old Guid is discarded, so a late original result is ignored.
        /// </summary>
        private void AB_LibrarySearchControl_Loaded(object sender, RoutedEventArgs e)
        {
            _schemaReaderBP.ae_GetFilesOperationCompleted -= _schemaReaderBP_ae_GetFilesOperationCompleted;
            _schemaReaderBP.ae_GetFilesOperationCompleted += _schemaReaderBP_ae_GetFilesOperationCompleted;
            if (ap_IsSearching && _CurrentSearchGUID.HasValue)
            {
                _CurrentSearchGUID = Guid.NewGuid();
                _schemaReaderBP.am_GetFilesAsync(ap_Library, _CurrentSearchGUID.Value, ap_FileName, ap_LibrarySearchType, ap_FileSearchType);
            }
        }

        /// <summary>
        /// ap_LabelWidth
        /// </summary>
        public double ap_LabelWidth
        {
            get
            {
                return (double)GetValue(ap_LabelWidthProperty);
            }
            set
            {
                SetValue(ap_LabelWidthProperty, value);
            }
        }

        /// <summary>
        /// Double.NaN is WPF's automatic size, so the label sizes itself unless a width is set.
        /// ap_FileLabelWidth uses the same default.
        /// </summary>
        public static readonly DependencyProperty ap_LabelWidthProperty =
            DependencyProperty.Register(
                "ap_LabelWidth",
                typeof(double),
                typeof(AB_LibrarySearchControl),
                new UIPropertyMetadata(Double.NaN));

        /// <summary>
        /// ap_Label
        /// </summary>
        public string ap_Label
        {
            get
            {
                return (string)GetValue(ap_LabelProperty);
            }
            set
            {
                SetValue(ap_LabelProperty, value);
            }
        }

        public static readonly DependencyProperty ap_LabelProperty =
            DependencyProperty.Register(
                "ap_Label",
                typeof(string),
                typeof(AB_LibrarySearchControl),
                new UIPropertyMetadata("Library:"));
               
        /// <summary>
        /// ap_ShowFileNameSearch
        /// </summary>
        public bool ap_ShowFileNameSearch
        {
            get
            {
                return (bool)GetValue(ap_ShowFileNameSearchProperty);
            }
            set
            {
                SetValue(ap_ShowFileNameSearchProperty, value);
            }
        }

        /// <summary>
        /// Besides showing the file name field, this decides which field am_SetFocus targets.
        /// </summary>
        public static readonly DependencyProperty ap_ShowFileNameSearchProperty =
            DependencyProperty.Register(
                "ap_ShowFileNameSearch",
                typeof(bool),
                typeof(AB_LibrarySearchControl),
                new UIPropertyMetadata(false));

        /// <summary>
        /// ap_FileName
        /// </summary>
        public string ap_FileName
        {
            get
            {
                return (string)GetValue(ap_FileNameProperty);
            }
            set
            {
                SetValue(ap_FileNameProperty, value);
            }
        }

        /// <summary>
        /// Defaults to null, so an Exact file search is refused until a name is entered.
        /// </summary>
        public static readonly DependencyProperty ap_FileNameProperty =
            DependencyProperty.Register(
                "ap_FileName",
                typeof(string),
                typeof(AB_LibrarySearchControl),
                new UIPropertyMetadata(null));

        /// <summary>
        /// ap_FileLabelWidth
        /// </summary>
        public double ap_FileLabelWidth
        {
            get
            {
                return (double)GetValue(ap_FileLabelWidthProperty);
            }
            set
            {
                SetValue(ap_FileLabelWidthProperty, value);
            }
        }

        public static readonly DependencyProperty ap_FileLabelWidthProperty =
            DependencyProperty.Register(
                "ap_FileLabelWidth",
                typeof(double),
                typeof(AB_LibrarySearchControl),
                new UIPropertyMetadata(Double.NaN));

        /// <summary>
        /// ap_FileLabel
        /// </summary>
        public string ap_FileLabel
        {
            get
            {
                return (string)GetValue(ap_FileLabelProperty);
            }
            set
            {
                SetValue(ap_FileLabelProperty, value);
            }
        }

        public static readonly DependencyProperty ap_FileLabelProperty =
            DependencyProperty.Register(
                "ap_FileLabel",
                typeof(string),
                typeof(AB_LibrarySearchControl),
                new UIPropertyMetadata("File:"));

        /// <summary>
        /// ap_Library
        /// </summary>
        public string ap_Library
        {
            get
            {
                return (string)GetValue(ap_LibraryProperty);
            }
            set
            {
                SetValue(ap_LibraryProperty, value);
            }
        }

        // Using a DependencyProperty as the backing store for Library.  This enables animation, styling, binding, et
        public static readonly DependencyProperty ap_LibraryProperty =
            DependencyProperty.Register(
                "ap_Library",
                typeof(string),
                typeof(AB_LibrarySearchControl),
                new UIPropertyMetadata(null));

        /// <summary>
        /// Files
        /// </summary>
        public ObservableCollection<AB_SchemaTableEntity> Files
        {
            get
            {
                return (ObservableCollection<AB_SchemaTableEntity>)GetValue(FilesProperty);
            }
            set
            {
                SetValue(FilesProperty, value);
            }
        }

        /// <summary>
        /// The metadata default is null because a reference default there would be shared by every
        /// instance. The constructor supplies each control its own collection.
        /// </summary>
        public static readonly DependencyProperty FilesProperty =
            DependencyProperty.Register(
                "Files",
                typeof(ObservableCollection<AB_SchemaTableEntity>),
                typeof(AB_LibrarySearchControl),
                new UIPropertyMetadata(null));

        /// <summary>
        /// ap_IsSearching
        /// </summary>
        public bool ap_IsSearching
        {
            get
            {
                return (bool)GetValue(ap_IsSearchingProperty);
            }
            set
            {
                SetValue(ap_IsSearchingProperty, value);
            }
        }

        /// <summary>
        /// Has no change callback. Besides reflecting a running search, it is read on Loaded to
        /// decide whether to reissue one.
        /// </summary>
        public static readonly DependencyProperty ap_IsSearchingProperty =
            DependencyProperty.Register(
                "ap_IsSearching",
                typeof(bool),
                typeof(AB_LibrarySearchControl),
                new UIPropertyMetadata(false));

        /// <summary>
        /// ap_ShowBusyIndicator
        /// </summary>
        public bool ap_ShowBusyIndicator
        {
            get
            {
                return (bool)GetValue(ap_ShowBusyIndicatorProperty);
            }
            set
            {
                SetValue(ap_ShowBusyIndicatorProperty, value);
            }
        }

        public static readonly DependencyProperty ap_ShowBusyIndicatorProperty =
            DependencyProperty.Register(
                "ap_ShowBusyIndicator",
                typeof(bool),
                typeof(AB_LibrarySearchControl),
                new UIPropertyMetadata(false));

        /// <summary>
        /// ap_AllowContainsSearch
        /// </summary>
        public bool ap_AllowContainsSearch
        {
            get
            {
                return (bool)GetValue(ap_AllowContainsSearchProperty);
            }
            set
            {
                SetValue(ap_AllowContainsSearchProperty, value);
            }
        }

        public static readonly DependencyProperty ap_AllowContainsSearchProperty =
            DependencyProperty.Register(
                "ap_AllowContainsSearch",
                typeof(bool),
                typeof(AB_LibrarySearchControl),
                new UIPropertyMetadata(false));

        /// <summary>
        /// ap_LibrarySearchType
        /// </summary>
        public SearchTypes ap_LibrarySearchType
        {
            get
            {
                return (SearchTypes)GetValue(ap_LibrarySearchTypeProperty);
            }
            set
            {
                SetValue(ap_LibrarySearchTypeProperty, value);
            }
        }

        /// <summary>
        /// Defaults to starts-with matching. Exact requires a non-empty ap_Library before
        /// am_DoSearch will run, and ap_FileSearchType applies the same rule to ap_FileName.
        /// </summary>
        public static readonly DependencyProperty ap_LibrarySearchTypeProperty =
            DependencyProperty.Register(
                "ap_LibrarySearchType",
                typeof(SearchTypes),
                typeof(AB_LibrarySearchControl),
                new UIPropertyMetadata(SearchTypes.Starting));

        /// <summary>
        /// ap_FileSearchType
        /// </summary>
        public SearchTypes ap_FileSearchType
        {
            get
            {
                return (SearchTypes)GetValue(ap_FileSearchTypeProperty);
            }
            set
            {
                SetValue(ap_FileSearchTypeProperty, value);
            }
        }

        public static readonly DependencyProperty ap_FileSearchTypeProperty =
            DependencyProperty.Register(
                "ap_FileSearchType",
                typeof(SearchTypes),
                typeof(AB_LibrarySearchControl),
                new UIPropertyMetadata(SearchTypes.Starting));

        /// <summary>
        /// The one reader instance shared with every other user of ap_CurrentInstance. Its
        /// completions arrive for all their requests, which is why results are filtered by Guid.
        /// </summary>
        AB_SchemaReaderBP _schemaReaderBP = AB_SchemaReaderBP.ap_CurrentInstance;

        /// <summary>
        /// ap_ServerType
        /// </summary>

        AB_ServerTypes _ServerType;

        /// <summary>
        /// Sets the label dependency properties, so bound captions update. Assigning the current
        /// value, or an unlisted server type, leaves the labels unchanged.
        /// </summary>
        public AB_ServerTypes ap_ServerType
        {
            get { return _ServerType; }
            set
            {
                if (value != _ServerType)
                {
                    _ServerType = value;
                    if (_ServerType == AB_ServerTypes.iSeries)
                    {
                        ap_Label = "Schema:";
                        ap_FileLabel = "Table:";
                    }
                    else if (_ServerType == AB_ServerTypes.Daltavo)
                    {
                        ap_Label = "Library:";
                        ap_FileLabel = "File:";
                    }
                    else if (_ServerType == AB_ServerTypes.Db2)
                    {
                        ap_Label = "Library:";
                        ap_FileLabel = "File:";
                    }
                }
            }
        }
        #endregion

        #region ePORT Event Handlers
        /// <summary>
        /// Example: search g1 is cancelled and search g2 is started, so a late result tagged g1
        /// fails this test and is ignored, and only g2's result is applied. _CurrentSearchGUID
        /// keeps its value afterwards, but ap_IsSearching becomes false, so Loaded does not reissue
        /// the search. Files is replaced with a new collection rather than cleared, so bindings to
        /// the property see the change.
        /// </summary>
        private void _schemaReaderBP_ae_GetFilesOperationCompleted(object sender, AB_GetFilesOperationCompletedEventArgs e)
        {
            if(_CurrentSearchGUID.HasValue && _CurrentSearchGUID.Value == e.Identifier)
            {
                StopBusyIndicator();
                SearchBtn.IsEnabled = true;
                ap_IsSearching = false;
                Files = new ObservableCollection<AB_SchemaTableEntity>();

                foreach (var item in e.Files)
                {
                    Files.Add(item);
                }

                if(ae_FileSearchCompleted != null)
                {
                    ae_FileSearchCompleted(this, new AB_FileSearchCompletedEventArgs(Files, e.Collection, e.FileName, e.CollectionSearchType, e.FileSearchType));
                }
            }
        }

        private void SearchBtn_Click(object sender, RoutedEventArgs e)
        {
            am_DoSearch();
        }
        #endregion

        #region am_ Methods
        private Guid? _CurrentSearchGUID { get; set; }
        /// <summary>
        /// Validates the file name before the library, so when both are blank with Exact matching
        /// only the file message is shown. Virtual so a derived control can replace the search.
        /// </summary>
        protected virtual void am_DoSearch()
        {
            if (ap_FileSearchType == SearchTypes.Exact && String.IsNullOrEmpty(ap_FileName))
            {
                MessageBox.Show("File Name cannot be blank if search type is Exact.");
            }
            else if (ap_LibrarySearchType == SearchTypes.Exact && String.IsNullOrEmpty(ap_Library))
            {
                MessageBox.Show("Library cannot be blank if search type is Exact");
            }
            else
            {
                StartBusyIndicator();
                SearchBtn.IsEnabled = false;
                ap_IsSearching = true;
                // The Guid is stored before the request is made so the completion handler can
                // recognise this search's result.
                _CurrentSearchGUID = Guid.NewGuid();
                _schemaReaderBP.am_GetFilesAsync(ap_Library, _CurrentSearchGUID.Value, ap_FileName, ap_LibrarySearchType, ap_FileSearchType);
            }
        }

        /// <summary>
        /// Focuses the file name field when it is shown, otherwise the library field.
        /// </summary>
        public void am_SetFocus()
        {
            if (ap_ShowFileNameSearch)
            {
                Field_FileName.am_SetFocus();
            }
            else
            {
                Field_Library.am_SetFocus();
            }
        }

        /// <summary>
        /// The stop button appears only together with the indicator, so with ap_ShowBusyIndicator
        /// false this code never shows it.
        /// </summary>
        public void StartBusyIndicator()
        {
            if (ap_ShowBusyIndicator)
            {
                BusyIndicator.Visibility = System.Windows.Visibility.Visible;
                StopSearch.Visibility = System.Windows.Visibility.Visible;
                BusyIndicator.am_Go();
            }
        }

        public void StopBusyIndicator()
        {
            if (ap_ShowBusyIndicator)
            {
                BusyIndicator.am_Stop();
                BusyIndicator.Visibility = System.Windows.Visibility.Collapsed;
                StopSearch.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        private void StopSearch_Click(object sender, RoutedEventArgs e)
        {
            CancelSearch();
        }

        /// <summary>
        /// Issues no call to the reader. Forgetting the Guid is what makes the eventual result fail
        /// the match in the completion handler, while the button, flag and indicator are reset at
        /// once.
        /// </summary>
        public void CancelSearch()
        {
            _CurrentSearchGUID = null;
            SearchBtn.IsEnabled = true;
            ap_IsSearching = false;
            StopBusyIndicator();
        }

        #endregion
    }

    #region EventArgs
    /// <summary>
    /// Passes the found files to subscribers together with the library, file name and match types
    /// of the search that produced them.
    /// </summary>
    public class AB_FileSearchCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Fills the common fields through the three-argument constructor, then adds the two match
        /// types.
        /// </summary>
        public AB_FileSearchCompletedEventArgs(ObservableCollection<AB_SchemaTableEntity> files, string collection, string fileName, SearchTypes collectionSearchType, SearchTypes fileSearchType)
            : this(files, collection, fileName)
        {
            CollectionSearchType = collectionSearchType;
            FileSearchType = fileSearchType;
        }

        /// <summary>
        /// Leaves CollectionSearchType and FileSearchType at their enum default values, and
        /// FileName defaults to null when omitted.
        /// </summary>
        public AB_FileSearchCompletedEventArgs(ObservableCollection<AB_SchemaTableEntity> files, string collection, string fileName = null)
        {
            ap_Files = files;
            Collection = collection;
            FileName = fileName;
        }

        public ObservableCollection<AB_SchemaTableEntity> ap_Files { get; set; }
        public string Collection { get; set; }
        public string FileName { get; set; }
        public SearchTypes CollectionSearchType { get; set; }
        public SearchTypes FileSearchType { get; set; }
    }

    #endregion
}
