/*
 * A WPF user control shows a folder name as read-only text and switches to a text box for
 * renaming. A left-button press on the text while its parent TreeViewItem is already selected sets
 * a flag, and TxtBlock_MouseLeftButtonUp enters edit mode only when that flag is set and the item
 * is still selected. Return moves focus out of the text box. Losing focus returns the control to
 * display mode and raises ae_FolderNameChanged when the entity's name differs from the one
 * captured at data-context change, or when the entity is not from the database.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Interaction logic for AB_FolderVisualization.xaml
    /// </summary>
    public partial class AB_FolderVisualization : UserControl
    {
        /// <summary>
        /// The entity's name as it was when the data context was set, kept so that a rename can be
        /// detected when the text box loses focus.
        /// </summary>
        private string _FolderName;
        /// <summary>
        /// Loaded can fire more than once, so this keeps the LostFocus handler from being attached
        /// twice.
        /// </summary>
        private bool _HasLoaded = false;
        /// <summary>
        /// Set by the preview press on an already-selected item and cleared by the mouse-up
        /// handler.
        /// </summary>
        private bool _SetFolderName = false;

        #region EventHandling
        /// <summary>
        /// Raised when the folder name has been changed or the folder is not yet stored
        /// </summary>
        public event System.EventHandler<AB_FolderChangedEventArgs> ae_FolderNameChanged;

        #endregion

        #region Initialization
        public AB_FolderVisualization()
        {
            DataContextChanged += AB_FolderVisualization_DataContextChanged;
            PreviewKeyDown += AB_NewFolderUC_PreviewKeyDown;
            Loaded += AB_FolderVisualization_Loaded;
            InitializeComponent();
            // handledEventsToo makes the text box select its whole text even when another handler
            // has already marked the focus event handled.
            TxtBox.AddHandler(GotKeyboardFocusEvent, new RoutedEventHandler(_SelectTextBoxContents), handledEventsToo: true);
            // Registered for the preview button-down event, so IsSelected is read before this
            // click can select the item; a click that first selects an item does not start
            // renaming.
            TxtBlock.AddHandler(PreviewMouseLeftButtonDownEvent, new RoutedEventHandler(TxtBlock_PreviewMouseLeftButtonUp), true);
        }

        void _SelectTextBoxContents(object sender, RoutedEventArgs e)
        {
            TextBox tb = e.OriginalSource as TextBox;
            if (tb != null)
                tb.SelectAll();
        }

        /// <summary>
        /// One-shot request: reset after use, so a later Loaded does not re-enter edit mode.
        /// </summary>
        public bool ap_SetFocusOnLoad = false;
        void AB_FolderVisualization_Loaded(object sender, RoutedEventArgs e)
        {
            if (_HasLoaded is false)
            {
                _HasLoaded = true;
                TxtBox.LostFocus += TxtBox_LostFocus;
            }

            if (ap_SetFocusOnLoad)
            {
                ap_SetFocusOnLoad = false;
                am_NameFolder();
            }
        }

        void AB_FolderVisualization_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Other data context types leave _FolderName unchanged.
            if (e.NewValue is AB_FoldersFavoritesEntity)
            {
                _FolderName = ((AB_FoldersFavoritesEntity)e.NewValue).FolderName;
            }
        }

        #endregion

        #region Keyboard Handling

        void AB_NewFolderUC_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Return)
            {
                // Marking the key handled keeps Return from other handlers; moving focus fires
                // LostFocus, which commits the edit.
                e.Handled = true;
                TxtBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }
        #endregion

        #region Folder Renaming
        /// <summary>
        /// Switches the folder name into edit mode
        /// </summary>
        public void am_NameFolder()
        {
            TxtBlock.Visibility = Visibility.Collapsed;
            TxtBox.Visibility = Visibility.Visible;
            TxtBox.Focus();
        }
        /// <summary>
        /// Send the new name from the UI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TxtBox_LostFocus(object sender, RoutedEventArgs e)
        {
            TxtBox.Visibility = Visibility.Collapsed;
            TxtBlock.Visibility = Visibility.Visible;
            // Raises only when a name was captured and either the current FolderName differs from
            // it (captured "Docs", now "Reports") or ap_IsFromDB is false.
            if (DataContext is AB_FoldersFavoritesEntity && !string.IsNullOrEmpty(_FolderName) && (((AB_FoldersFavoritesEntity)DataContext).FolderName != _FolderName || !((AB_FoldersFavoritesEntity)DataContext).ap_IsFromDB))
            {
                if (ae_FolderNameChanged != null)
                    ae_FolderNameChanged(this, new AB_FolderChangedEventArgs());
            }
        }

        private void TxtBlock_PreviewMouseLeftButtonUp(object sender, RoutedEventArgs e)
        {

            if (Parent is TreeViewItem && ((TreeViewItem)Parent).IsSelected == true)
            {
                _SetFolderName = true;
            }
        }

        private void TxtBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Parent is TreeViewItem && _SetFolderName == true)
            {
                _SetFolderName = false;
                // Selection is checked again at release, so renaming starts only if the item is
                // still selected.
                if (((TreeViewItem)Parent).IsSelected == true) am_NameFolder();
            }
        }

        #endregion
    }

    public class AB_FolderChangedEventArgs : EventArgs
    {
    }
}
