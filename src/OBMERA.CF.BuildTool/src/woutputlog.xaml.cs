/*
 * Shows the owner's dependency analysis log in a list that scrolls to its end, and lets the user
 * cancel that analysis. The caller must be a wDependencies window; Cancel and Close both request
 * cancellation of its worker, and DependencyAnalysisComplete turns the Cancel button off once the
 * analysis is done.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace OBMERA.CF.BuildTool {
    /// <summary>
    /// Interaction logic for wOutputLog.xaml
    /// </summary>
    public partial class wOutputLog : Window {

        public wOutputLog(Window caller) {
            owner = (wDependencies)caller;
            InitializeComponent();

            // Binding to the owner's outputLog collection lets new lines appear in the list as
            // they are added.
            lbOutputLog.DataContext = owner.outputLog;
            ((INotifyCollectionChanged)lbOutputLog.Items).CollectionChanged += (s, args) => ScrollToEnd(lbOutputLog);
            bCancel.IsEnabled = true;
        }

        private wDependencies owner;

        private void bCancel_Click(object sender, RoutedEventArgs e) {
            owner.DependencyAnalysysWorker.CancelAsync();
            bCancel.IsEnabled = false;
        }

        private void bClose_Click(object sender, RoutedEventArgs e) {
            // Cancellation is only requested while Cancel is still enabled, so it is skipped after
            // a cancel or after the analysis has finished.
            if (bCancel.IsEnabled == true) {
                owner.DependencyAnalysysWorker.CancelAsync();
            }
            bCancel.IsEnabled = false;
            Close();
        }

        public void DependencyAnalysisComplete() {
            bCancel.IsEnabled = false;
        }

        private void lbOutputLog_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (lbOutputLog.SelectedItem != null) {
                lbOutputLog.ScrollIntoView(lbOutputLog.SelectedItem);
            }
        }

        /// <summary>
        /// Depends on the ListBox template containing a ScrollViewer to scroll.
        /// </summary>
        public void ScrollToEnd(ListBox _ListView) {
            ScrollViewer _ScrollViewer = GetDescendantByType(_ListView, typeof(ScrollViewer)) as ScrollViewer;
            _ScrollViewer.ScrollToEnd();
        }

        /// <summary>
        /// Searches the visual tree depth-first for the first element whose runtime type is exactly
        /// the given one, so subclasses don't match; it returns null when none is found.
        /// </summary>
        public Visual GetDescendantByType(Visual element, Type type) {
            if (element == null) {
                return null;
            }
            if (element.GetType() == type) {
                return element;
            }
            Visual foundElement = null;
            // Applying the template first makes sure the template's children exist before
            // VisualTreeHelper walks them.
            if (element is FrameworkElement) {
                (element as FrameworkElement).ApplyTemplate();
            }
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++) {
                Visual visual = VisualTreeHelper.GetChild(element, i) as Visual;
                foundElement = GetDescendantByType(visual, type);
                if (foundElement != null) {
                    break;
                }
            }
            return foundElement;
        }
    }
}
