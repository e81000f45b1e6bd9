/*
 * Lets a user enter a library, fetches that library's tables asynchronously and lists them in a
 * combo box, raising ae_FileSelected when one is picked. A non-empty ap_Library or the library
 * text box losing focus calls am_GetFiles, which starts the request, posts a "Loading" message,
 * raises ap_IsSearching and starts the busy indicator. The completion handler binds the results to
 * the combo box, clears the flag and the message, and focuses the list. The control's real
 * IsEnabled follows ap_IsEnabled and ap_IsSearching together, and am_PreFill shows one known entry
 * without raising selection events.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.CF.SchemaReaderBusinessProcess;
using OBMERA.CF.SchemaEntities;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.CF.MetaDataViewer
{
    /// <summary>
    /// Interaction logic for AB_LibraryFileSelector.xaml
    /// </summary>

    public sealed partial class AB_LibraryFileSelector : UserControl
    {
        #region Ctor...

        #region AMPS
        /// <summary>
        ///   ap_ShowFileDescription
        /// </summary>
        public bool ap_ShowFileDescription
        {
            get
            {
                return (bool)GetValue(ap_ShowFileDescriptionProperty);
            }
            set
            {
                SetValue(ap_ShowFileDescriptionProperty, value);
            }
        }

        public static readonly DependencyProperty ap_ShowFileDescriptionProperty =
            DependencyProperty.Register(
                "ap_ShowFileDescription",
                typeof(bool),
                typeof(AB_LibraryFileSelector),
                new UIPropertyMetadata(true));

        /// <summary>
        ///   ap_ShowBusyIndicator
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

        /// <summary>
        /// Defaults to false, so StartBusyIndicator and StopBusyIndicator do nothing unless a host
        /// turns this on.
        /// </summary>
        public static readonly DependencyProperty ap_ShowBusyIndicatorProperty =
            DependencyProperty.Register(
                "ap_ShowBusyIndicator",
                typeof(bool),
                typeof(AB_LibraryFileSelector),
                new UIPropertyMetadata(false));

        /// <summary>
        ///   ap_IsEnabled
        /// </summary>
        public bool ap_IsEnabled
        {
            get
            {
                return (bool)GetValue(ap_IsEnabledProperty);
            }
            set
            {
                SetValue(ap_IsEnabledProperty, value);
            }
        }


        /// <summary>
        /// Using a DependencyProperty, but explictly declaring the PropertyChangedCallback, so it can be called.
        /// </summary>
        public static readonly DependencyProperty ap_IsEnabledProperty = DependencyProperty.Register(
            "ap_IsEnabled",
            typeof(bool),
            typeof(AB_LibraryFileSelector),
            new FrameworkPropertyMetadata(
                true,
                new PropertyChangedCallback(ap_IsEnabledChanged)));


        /// <summary>
        /// Recomputes the control's IsEnabled from both flags: it is true only when ap_IsEnabled is
        /// true and ap_IsSearching is false, and every other combination disables the control.
        /// </summary>
        private static void ap_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var o = sender as AB_LibraryFileSelector;

            if (o.ap_IsEnabled && !o.ap_IsSearching) { o.IsEnabled = true; return; }
            o.IsEnabled = false;
        }

        /// <summary>
        ///   ap_IsSearching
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
        /// Using a DependencyProperty, but explictly declaring the PropertyChangedCallback, so it can be called.
        /// </summary>
        public static readonly DependencyProperty ap_IsSearchingProperty = DependencyProperty.Register(
            "ap_IsSearching",
            typeof(bool),
            typeof(AB_LibraryFileSelector),
            new UIPropertyMetadata(
                false,
                new PropertyChangedCallback(ap_IsSearchingChanged)));

        /// <summary>
        /// Acts only while ap_IsEnabled is true, where a running search disables the control and a
        /// finished one re-enables it. When ap_IsEnabled is false, IsEnabled stays as
        /// ap_IsEnabledChanged left it.
        /// </summary>
        private static void ap_IsSearchingChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var o = sender as AB_LibraryFileSelector;

            if(o.ap_IsEnabled )
            {
                if (o.ap_IsEnabled && o.ap_IsSearching) { o.IsEnabled = false; return; }
                
                if(o.ap_IsEnabled && !o.ap_IsSearching) { o.IsEnabled = true; return; }
            }
        }

        /// <summary>
        ///   ap_File
        /// </summary>
        public SchemaEntities.AB_SchemaTableEntity ap_File
        {
            get
            {
                return (SchemaEntities.AB_SchemaTableEntity)GetValue(ap_FileProperty);
            }
            
            set
            {
                SetValue(ap_FileProperty, value);
            }
        }

        public static readonly DependencyProperty ap_FileProperty =
            DependencyProperty.Register(
                "ap_File",
                typeof(SchemaEntities.AB_SchemaTableEntity),
                typeof(AB_LibraryFileSelector),
                new UIPropertyMetadata(null));


        #endregion AMPS

        /// <summary>
        /// Raised both on selection change and when the combo box loses focus with a selection, so
        /// subscribers can receive the same entity more than once.
        /// </summary>
        public event EventHandler<AB_FileSelectedEventArgs> ae_FileSelected;

        #region Constructor(s)...
        public AB_LibraryFileSelector()
        {
            InitializeComponent();
            // Attached here so am_PreFill can remove and re-add this same handler around its own
            // programmatic selection.
            cbFiles.SelectionChanged += new SelectionChangedEventHandler(cbFiles_SelectionChanged);
        }
        #endregion
        #endregion ...Ctor

        #region event handler...
        /// <summary>
        /// Compares no request identifier, so every completion raised by this reader replaces the
        /// list in the order it arrives. Clearing ap_IsSearching re-enables the control when
        /// ap_IsEnabled is true.
        /// </summary>
        private void _schemaReaderBP_ae_GetFilesOperationCompleted(object sender, AB_GetFilesOperationCompletedEventArgs e)
        {
            StopBusyIndicator();

            ObservableCollection<AB_SchemaTableEntity> theList = e.Files;

            cbFiles.DataContext = theList;

            ap_IsSearching = false;

            // Submitting a single empty message with ClearExistingMessages replaces the "Loading"
            // message posted by am_GetFiles.
            AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this, new AB_SubmitMessagesEventArgs(new List<AB_Message> { new AB_Message(string.Empty) }, ClearExistingMessages: true, Source: this));

            cbFiles.Focus();
        }

        public AB_MessageConsole MessageConsole { get; set; }


        private string ap_libraryNonDep;
        /// <summary>
        /// Plain property mirrored into the library field's ap_Value. Unlike ap_Library, setting it
        /// never triggers a fetch.
        /// </summary>
        public string ap_LibraryNonDep
        {
            get { return ap_libraryNonDep; }
            set { ap_libraryNonDep = value; tLibrary.ap_Value = value; }
        }

        /// <summary>
        ///   ap_Library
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

        /// <summary>
        /// Runs on every change of ap_Library. Null or empty values are skipped, so clearing the
        /// library does not query the reader, while any non-empty value such as "A" starts
        /// am_GetFiles.
        /// </summary>
        private static void LibraryChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var o = sender as AB_LibraryFileSelector;

            if (o == null) return;
            if(!String.IsNullOrEmpty(o.ap_Library))
            {
                o.am_GetFiles();
            }
        }

        public static readonly DependencyProperty ap_LibraryProperty =
            DependencyProperty.Register(
                "ap_Library",
                typeof(string),
                typeof(AB_LibraryFileSelector),
                new UIPropertyMetadata(
                    string.Empty,
                    new PropertyChangedCallback(LibraryChanged)));

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void Grid_Unloaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion event handler

        #region Properties
        private AB_SchemaReaderBP _schemaReaderBP;
        /// <summary>
        /// Creates the reader on first use and subscribes the completion handler exactly once for
        /// it. An instance assigned through the setter is used as given, without that subscription.
        /// </summary>
        public AB_SchemaReaderBP SchemaReaderBP
        {
            get
            {
                if (null == _schemaReaderBP)
                {
                    _schemaReaderBP = new AB_SchemaReaderBP();
                    _schemaReaderBP.ae_GetFilesOperationCompleted += new EventHandler<AB_GetFilesOperationCompletedEventArgs>(_schemaReaderBP_ae_GetFilesOperationCompleted);
                }
                return _schemaReaderBP;
            }
            set
            {
                _schemaReaderBP = value;
            }
        }

        /// <summary>
        /// ap_ServerType
        /// </summary>
        AB_ServerTypes _ServerType;

        /// <summary>
        /// Assigning the current value does nothing, so the captions keep their XAML text until a
        /// different server type is set. Enum values not listed here also leave the captions
        /// unchanged.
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
                        tbFile.Text = "Table";
                        tbLibrary.Text = "Schema";
                    }
                    else if (_ServerType == AB_ServerTypes.Daltavo)
                    {
                        tbFile.Text = "File";
                        tbLibrary.Text = "Library";
                    }
                    else if (_ServerType == AB_ServerTypes.Db2)
                    {
                        tbFile.Text = "File";
                        tbLibrary.Text = "Library";
                    }
                }
            }
        }

        #endregion Properties

        #region am_ methods...
        /// <summary>
        /// Detaching SelectionChanged first means that selecting the single entry does not raise
        /// ae_FileSelected. The entry goes into ItemsSource, not DataContext, so am_Clear does not
        /// remove it. Setting ap_IsSearching to true turns IsEnabled off while ap_IsEnabled holds,
        /// until a completed fetch or am_Clear resets the flag.
        /// </summary>
        public void am_PreFill(string library,  string table,  string description)
        {
            cbFiles.SelectionChanged -= new SelectionChangedEventHandler(cbFiles_SelectionChanged);
            tDescription.ap_Value = description;
            tLibrary.ap_Value = library;
            var item = new AB_SchemaTableEntity { TableName = table, TableSchema = library, TableText = description };
            var tableList = new List<AB_SchemaTableEntity>();
            tableList.Add(item);
            cbFiles.ItemsSource = tableList;
            cbFiles.SelectedItem = cbFiles.Items[0];
            ap_IsSearching = true;
            cbFiles.SelectionChanged += new SelectionChangedEventHandler(cbFiles_SelectionChanged);
        }

        /// <summary>
        /// Requests all tables of ap_Library with an exact library match and a starts-with file
        /// match, and passes a null file name. The new Guid is not kept, so any completion is
        /// accepted.
        /// </summary>
        public void am_GetFiles()
        {
            SchemaReaderBP.am_GetFilesAsync(ap_Library, Guid.NewGuid(), null, SearchTypes.Exact, SearchTypes.Starting);
            AB_SystemController.ap_SystemPropertyMethods.am_SubmitMessagesToParentWindow(this, new AB_SubmitMessagesEventArgs(new List<AB_Message> { new AB_Message("Loading") }, ClearExistingMessages: true, Source: this));
            ap_IsSearching = true;
            StartBusyIndicator();
        }

        #endregion am_ methods...

        /// <summary>
        /// Starts a new fetch every time focus leaves the library field, whether or not the library
        /// changed.
        /// </summary>
        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            am_GetFiles();
        }

        public void am_SetFocus()
        {
            tLibrary.am_SetFocus();
        }

        /// <summary>
        /// SelectedValue is cast straight to AB_SchemaTableEntity, so the bound items must be that
        /// type. The description shows the table's TableText before subscribers are notified.
        /// </summary>
        private void cbFiles_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbFiles.SelectedItem != null)
            {
                tDescription.ap_Value = ((AB_SchemaTableEntity)cbFiles.SelectedValue).TableText;
                if (ae_FileSelected != null)
                {
                    ae_FileSelected(this, new AB_FileSelectedEventArgs((AB_SchemaTableEntity)cbFiles.SelectedValue));
                }
            }
        }

        /// <summary>
        /// Clears the fetched list and the description, and lowers ap_IsSearching, which re-enables
        /// the control when ap_IsEnabled is true.
        /// </summary>
        public void am_Clear()
        {
            tDescription.ap_Value = string.Empty;
            cbFiles.DataContext = null;
            ap_IsSearching = false;
        }

        /// <summary>
        /// Repeats the selection logic whenever the combo box loses focus with an item selected,
        /// re-raising ae_FileSelected for the current entry.
        /// </summary>
        private void cbFiles_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cbFiles.SelectedItem != null)
            {
                tDescription.ap_Value = ((AB_SchemaTableEntity)cbFiles.SelectedValue).TableText;
                if (ae_FileSelected != null)
                {
                    ae_FileSelected(this, new AB_FileSelectedEventArgs((AB_SchemaTableEntity)cbFiles.SelectedValue));
                }
            }
        }

        /// <summary>
        /// Shows and starts the indicator only when ap_ShowBusyIndicator is true, and
        /// StopBusyIndicator checks the same flag.
        /// </summary>
        public void StartBusyIndicator()
        {
            if (ap_ShowBusyIndicator)
            {
                BusyIndicator.Visibility = System.Windows.Visibility.Visible;
                BusyIndicator.am_Go();
            }
        }

        public void StopBusyIndicator()
        {
            if (ap_ShowBusyIndicator)
            {
                BusyIndicator.am_Stop();
                BusyIndicator.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
    }
}
