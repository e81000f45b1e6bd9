/*
 * Shows a list of messages in a data grid, in a window kept above other windows, and reuses that
 * one window. am_ShowMessages binds the given list, selects an entry and then shows the window. Ok
 * hides it. Clear empties the linked console when one is set, rebinds the grid to an empty
 * collection and hides the window.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Interaction logic for AB_MessagePopup.xaml
    /// </summary>
    public partial class AB_MessagePopup : Window
    {
        public AB_MessageConsole ap_Console { get; set; }

        public AB_MessagePopup()
        {
            InitializeComponent();
            this.Closing += new System.ComponentModel.CancelEventHandler(AB_MessagePopup_Closing);
            this.Topmost = true;
        }

        void AB_MessagePopup_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the close and hiding instead keeps the window reusable, because WPF does
            // not allow Show on a window that has already been closed.
            e.Cancel = true; ;
            this.Hide();
        }
        public void  am_ShowMessages(IList MessageList, int IndexToShow)
        {
            this.DataGridMessages.ItemsSource = MessageList;
            if (MessageList.Count > 0)
            {
                try
                {
                    // With five messages, index 4 only selects the last item, while index 2
                    // scrolls to it and then selects it. An index outside the list throws and is
                    // ignored here, so the window still shows.
                    if (IndexToShow != MessageList.Count - 1)
                    {
                        this.DataGridMessages.ScrollIntoView(MessageList[IndexToShow]);
                        this.DataGridMessages.SelectedIndex = IndexToShow;
                    }
                    else
                    {
                        this.DataGridMessages.SelectedItem = MessageList[MessageList.Count-1];
                    }
                }
                catch { }
            }

            this.Show();

        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();

        }

        private void BtnClear_Click(object sender, RoutedEventArgs e)
        {
            if (ap_Console != null) ap_Console.am_ClearMessages();
            am_ShowMessages(new System.Collections.ObjectModel.ObservableCollection<AB_Message>(), 0);
            this.Hide();
        }


    }

}
