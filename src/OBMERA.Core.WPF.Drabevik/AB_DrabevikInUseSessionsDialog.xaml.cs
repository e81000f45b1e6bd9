/*
 * Modal window that lists OCX sessions from a caller-supplied dictionary, either for viewing only
 * or for picking one to reuse. Each show call copies dictionary entries into an observable
 * collection that serves as the window's data context, then blocks in ShowDialog. In selection
 * mode, the select handler records the chosen entry's dictionary key, and the caller receives that
 * key once the window closes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;


namespace OBMERA.Core.WPF.Drabevik
{
    /// <summary>
    /// Interaction logic for AB_DrabevikInUseSessionsDialog.xaml
    /// </summary>
    public partial class AB_DrabevikInUseSessionsDialog : Window
    {
        #region class DrabevikSession

        /// <summary>
        /// One list row: display fields copied from an OCX control, plus the dictionary key and the
        /// control itself, so a chosen row can be mapped back to its entry.
        /// </summary>
        class DrabevikSession
        {
            public string Screen_Name { get; set; }

            public string Status { get; set; }

            public string Screen_Title { get; set; }

            public string Location { get; set; }

            public int OCXRefKey { get; set; }

            public AB_DrabevikOCXControl Reference { get; set; }

        }

        #endregion


        #region private
        /// <summary>
        /// Key of the session picked in selection mode; it stays at the int default of 0 unless the
        /// select handler sets it before closing.
        /// </summary>
        private int _OCXReturnKey;

        private ObservableCollection<DrabevikSession> _DrabevikSessions = new ObservableCollection<DrabevikSession>();
        #endregion


        #region CTor
        public AB_DrabevikInUseSessionsDialog()
        {
            InitializeComponent();

            // Binding the collection itself means rows added later by the show methods appear
            // without further wiring, since ObservableCollection raises change notifications.
            this.DataContext = _DrabevikSessions;
        }

        #endregion

        #region Private

        private void _Adddrabeviklist(string screenName,
                                     string status,
                                     string screenTitle,
                                     string location,
                                     int OCXKey,
                                     AB_DrabevikOCXControl OCXReferencer)
        {

            // A missing screen name falls back to the title, so a null name with title "Orders"
            // yields a row named "Orders".
            if (string.IsNullOrEmpty(screenName))
            {
                screenName = screenTitle;
            }

            _DrabevikSessions.Add(new DrabevikSession()
            {
                Screen_Name = screenName,
                Status = status,
                Screen_Title = screenTitle,
                Location = location,
                Reference = OCXReferencer,
                OCXRefKey = OCXKey
            });
        }

        #endregion


        #region AccessMethod


        /// <summary>
        /// am_ShowDialogForSelection
        /// </summary>
        /// <param name="drabevikOCXCollection">drabevikOCXCollection</param>
        /// <returns>OCXReturnKey</returns>
        public int am_ShowDialogForSelection(Dictionary<int, AB_DrabevikOCXControl> drabevikOCXCollection)
        {
            // Selection mode shows the prompt and select button, which view-only mode hides.
            textBlockLabel.Visibility = Visibility.Visible;
            ButtonSelect.Visibility = Visibility.Visible;

            // Only sessions whose ap_KeepSession is false are offered for reuse; kept sessions are
            // left out of the list.
            foreach (var entry in drabevikOCXCollection.Where((ci) => { return ci.Value.ap_KeepSession == false; }))
            {
                _Adddrabeviklist(entry.Value.ap_ScreenName, entry.Value.ap_ActiveXStatus, entry.Value.ap_ScreenTitle, entry.Value.ap_Location, entry.Key, entry.Value);
            }

            // Blocks until the window closes, so the return below reads the key set by the select
            // handler, or 0 if the user closed without selecting.
            ShowDialog();
            
            return _OCXReturnKey;
        }

        /// <summary>
        /// am_ShowDialog
        /// </summary>
        /// <param name="drabevikOCXCollection">drabevikOCXCollection</param>
        public void am_ShowDialog(Dictionary<int, AB_DrabevikOCXControl> drabevikOCXCollection)
        {
            textBlockLabel.Visibility = Visibility.Hidden;
            ButtonSelect.Visibility = Visibility.Hidden;

            // View-only mode lists every entry, including kept sessions, and returns nothing.
            foreach (var entry in drabevikOCXCollection)
            {
                _Adddrabeviklist(entry.Value.ap_ScreenName, entry.Value.ap_ActiveXStatus, entry.Value.ap_ScreenTitle, entry.Value.ap_Location, entry.Key, entry.Value);
            }
       
            ShowDialog();

        }

        #endregion

        #region Event

        /// <summary>
        /// Closes without setting the return key, so a selection caller gets 0.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            var selectitem = Sessionlist.SelectedItem as DrabevikSession;

            // With nothing selected, warn and keep the dialog open.
            if (selectitem == null)
            {
                MessageBox.Show("Must Select a Session to reuse.");
                return;
            }

            // The list can hold several selections, so multiple picks are rejected rather than
            // silently taking the first.
            if( Sessionlist.SelectedItems.Count > 1)
            {
                MessageBox.Show("Only one Session can be selected.");
                return;
            }
            // The chosen control's am_ReleaseSession is called before its key is recorded and the
            // window closes.
            selectitem.Reference.am_ReleaseSession();
            _OCXReturnKey = selectitem.OCXRefKey;
            this.Close();
        }

        #endregion
  
    }
}
