/*
 * Shows record-count summaries for a data view, next to a next/previous toolbar and a view-switch
 * control that it creates itself. Counts and labels are string dependency properties that a
 * template can bind to. The summary mode chooses which labels appear and whether the total count
 * is shown. Two button-visibility properties are pushed one way into the owned switch view through
 * bindings set in the constructor. Dispose tears down the toolbar and those bindings; like any
 * DependencyObject access it belongs on the UI thread, while the finalizer only sets the disposed
 * flag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using OBMERA.Core.WPF.Base.Properties;

namespace OBMERA.Core.WPF.Base
{
    public class AB_DataSummary : Control, IDisposable
    {
        /// <summary>
        /// Guards Dispose so that the toolbar is disposed once, however many times Dispose is
        /// called.
        /// </summary>
        private Boolean _Disposed = false;
        /// <summary>
        /// Defaults to true. Through the constructor's binding, this value is written into the
        /// switch view's property of the same name.
        /// </summary>
        public static readonly DependencyProperty ap_IsSwitchViewButtonVisibleProperty = DependencyProperty.Register("ap_IsSwitchViewButtonVisible", typeof(Boolean), typeof(AB_DataSummary), new UIPropertyMetadata(true));
        public Boolean ap_IsSwitchViewButtonVisible {
            get {
                return (Boolean)GetValue(ap_IsSwitchViewButtonVisibleProperty);
            }
            set {
                SetValue(ap_IsSwitchViewButtonVisibleProperty, value);
            }
        }
        /// <summary>
        /// Uses the same one-way link as the property above, here for the view-settings button. It
        /// also defaults to true.
        /// </summary>
        public static readonly DependencyProperty ap_IsViewSettingsButtonVisibleProperty = DependencyProperty.Register("ap_IsViewSettingsButtonVisible", typeof(Boolean), typeof(AB_DataSummary), new UIPropertyMetadata(true));
        public Boolean ap_IsViewSettingsButtonVisible {
            get {
                return (Boolean)GetValue(ap_IsViewSettingsButtonVisibleProperty);
            }
            set {
                SetValue(ap_IsViewSettingsButtonVisibleProperty, value);
            }
        }


        public AB_DataSummary()
        {
            // A resource reference, unlike a fixed style, follows the AB_DataSummaryStyle key if
            // that resource is replaced or is resolved later in the tree.
            SetResourceReference(StyleProperty, "AB_DataSummaryStyle");
            // Both child controls are created before the bindings below, because each of those
            // bindings uses ap_SwitchView as its source.
            ap_NextPrevious = new AB_NextPrevToolbar();
            ap_SwitchView = new AB_SwitchView();
            // The path is the registered name of the switch view's property. With OneWayToSource
            // this control is the target, and its value flows out to the switch view; changes made
            // on the switch view do not come back here.
            Binding MyBinding = new Binding(AB_SwitchView.ap_IsSwitchViewButtonVisibleProperty.Name) {
                Source = ap_SwitchView,
                Mode = BindingMode.OneWayToSource
            };
            SetBinding(ap_IsSwitchViewButtonVisibleProperty, MyBinding);
            MyBinding = new Binding(AB_SwitchView.ap_IsViewSettingsButtonVisibleProperty.Name) {
                Source = ap_SwitchView,
                Mode = BindingMode.OneWayToSource
            };
            SetBinding(ap_IsViewSettingsButtonVisibleProperty, MyBinding);
            // _HookUpEvents has an empty body, so no handlers are attached.
            _HookUpEvents();
        }
        /// <summary>
        /// Defaults to Visible, unlike the two count visibilities below, which start Collapsed.
        /// </summary>
        public static readonly DependencyProperty ap_RecordsLoadedVisibilityProperty = DependencyProperty.Register("ap_RecordsLoadedVisibility", typeof(Visibility), typeof(AB_DataSummary), new PropertyMetadata(Visibility.Visible));
        public Visibility ap_RecordsLoadedVisibility {
            get {
                return (Visibility)GetValue(ap_RecordsLoadedVisibilityProperty);
            }
            set {
                SetValue(ap_RecordsLoadedVisibilityProperty, value);
            }
        }

        /// <summary>
        /// Collapsed by default. _ChangeSummaryMode makes it Visible only in FilterResults mode.
        /// </summary>
        public static readonly DependencyProperty ap_TotalRecordCountVisibilityProperty = DependencyProperty.Register("ap_TotalRecordCountVisibility", typeof(Visibility), typeof(AB_DataSummary), new PropertyMetadata(Visibility.Collapsed));
        public Visibility ap_TotalRecordCountVisibility {
            get {
                return (Visibility)GetValue(ap_TotalRecordCountVisibilityProperty);
            }
            set {
                SetValue(ap_TotalRecordCountVisibilityProperty, value);
            }
        }

        /// <summary>
        /// No code in this class changes it, so it keeps its Collapsed default unless it is set
        /// from outside.
        /// </summary>
        public static readonly DependencyProperty ap_SearchTotalRecordCountVisibilityProperty = DependencyProperty.Register("ap_SearchTotalRecordCountVisibility", typeof(Visibility), typeof(AB_DataSummary), new PropertyMetadata(Visibility.Collapsed));
        public Visibility ap_SearchTotalRecordCountVisibility {
            get {
                return (Visibility)GetValue(ap_SearchTotalRecordCountVisibilityProperty);
            }
            set {
                SetValue(ap_SearchTotalRecordCountVisibilityProperty, value);
            }
        }

        /// <summary>
        /// Counts are held as strings, so whoever sets them formats the numbers first.
        /// </summary>
        public static readonly DependencyProperty ap_DisplayedSearchTotalRecordCountProperty = DependencyProperty.Register("ap_DisplayedSearchTotalRecordCount", typeof(String), typeof(AB_DataSummary));
        public String ap_DisplayedSearchTotalRecordCount {
            get {
                return (String)GetValue(ap_DisplayedSearchTotalRecordCountProperty);
            }
            set {
                SetValue(ap_DisplayedSearchTotalRecordCountProperty, value);
            }
        }

        public static readonly DependencyProperty ap_SearchTotalRecordCountLabelProperty = DependencyProperty.Register("ap_SearchTotalRecordCountLabel", typeof(String), typeof(AB_DataSummary), new PropertyMetadata(DescriptionResource.TotalSQLRecords));
        public String ap_SearchTotalRecordCountLabel {
            get {
                return (String)GetValue(ap_SearchTotalRecordCountLabelProperty);
            }
            set {
                SetValue(ap_SearchTotalRecordCountLabelProperty, value);
            }
        }

        public static readonly DependencyProperty ap_DisplayedRecordCountProperty = DependencyProperty.Register("ap_DisplayedRecordCount", typeof(String), typeof(AB_DataSummary));
        public String ap_DisplayedRecordCount {
            get {
                return (String)GetValue(ap_DisplayedRecordCountProperty);
            }
            set {
                SetValue(ap_DisplayedRecordCountProperty, value);
            }
        }

        /// <summary>
        /// This default equals the label that _ChangeSummaryMode restores for every mode other than
        /// FilterResults.
        /// </summary>
        public static readonly DependencyProperty ap_DisplayedRecordCountLabelProperty = DependencyProperty.Register("ap_DisplayedRecordCountLabel", typeof(String), typeof(AB_DataSummary), new PropertyMetadata(DescriptionResource.RecordsLoaded));
        public String ap_DisplayedRecordCountLabel {
            get {
                return (String)GetValue(ap_DisplayedRecordCountLabelProperty);
            }
            set {
                SetValue(ap_DisplayedRecordCountLabelProperty, value);
            }
        }

        public static readonly DependencyProperty ap_TotalRecordCountProperty = DependencyProperty.Register("ap_TotalRecordCount", typeof(String), typeof(AB_DataSummary));
        public String ap_TotalRecordCount {
            get {
                return (String)GetValue(ap_TotalRecordCountProperty);
            }
            set {
                SetValue(ap_TotalRecordCountProperty, value);
            }
        }

        public static readonly DependencyProperty ap_TotalRecordCountLabelProperty = DependencyProperty.Register("ap_TotalRecordCountLabel", typeof(String), typeof(AB_DataSummary), new PropertyMetadata(DescriptionResource.TotalRecords));
        public String ap_TotalRecordCountLabel {
            get {
                return (String)GetValue(ap_TotalRecordCountLabelProperty);
            }
            set {
                SetValue(ap_TotalRecordCountLabelProperty, value);
            }
        }

        /// <summary>
        /// The callback runs only when the value changes, so a new instance left at Standard never
        /// calls it. The label and visibility defaults already match what the default branch would
        /// set.
        /// </summary>
        public static readonly DependencyProperty ap_SummaryModeProperty = DependencyProperty.Register("ap_SummaryMode", typeof(AB_DataSummaryMode), typeof(AB_DataSummary), new PropertyMetadata(AB_DataSummaryMode.Standard, _SummaryModePropertyChanged));
        public AB_DataSummaryMode ap_SummaryMode {
            get {
                return (AB_DataSummaryMode)GetValue(ap_SummaryModeProperty);
            }
            set {
                SetValue(ap_SummaryModeProperty, value);
            }
        }

        /// <summary>
        /// Registered with no default; the constructor fills it with a new toolbar.
        /// </summary>
        public static readonly DependencyProperty ap_NextPreviousProperty = DependencyProperty.Register("ap_NextPrevious", typeof(AB_NextPrevToolbar), typeof(AB_DataSummary), new PropertyMetadata(null));
        public AB_NextPrevToolbar ap_NextPrevious {
            get {
                return (AB_NextPrevToolbar)GetValue(ap_NextPreviousProperty);
            }
            set {
                SetValue(ap_NextPreviousProperty, value);
            }
        }

        public static readonly DependencyProperty ap_SwitchViewProperty = DependencyProperty.Register("ap_SwitchView", typeof(AB_SwitchView), typeof(AB_DataSummary), new PropertyMetadata(null));
        public AB_SwitchView ap_SwitchView {
            get {
                return (AB_SwitchView)GetValue(ap_SwitchViewProperty);
            }
            set {
                SetValue(ap_SwitchViewProperty, value);
            }
        }

        private static void _SummaryModePropertyChanged(Object sender, DependencyPropertyChangedEventArgs e)
        {
            // The cast is unchecked, but the property's registered type guarantees an
            // AB_DataSummaryMode.
            AB_DataSummaryMode mode = (AB_DataSummaryMode)e.NewValue;
            _ChangeSummaryMode((AB_DataSummary)sender, mode);
        }

        private static void _ChangeSummaryMode(AB_DataSummary summary, AB_DataSummaryMode mode)
        {
            // Example: setting FilterResults shows the total count, relabels the displayed count
            // as FilteredItems and labels the total as FilterItemsLoaded. Setting Standard
            // afterwards collapses the total again and restores RecordsLoaded and TotalRecords.
            switch (mode) {
                case AB_DataSummaryMode.FilterResults:
                    summary.ap_TotalRecordCountVisibility = Visibility.Visible;
                    summary.ap_DisplayedRecordCountLabel = DescriptionResource.FilteredItems;
                    summary.ap_TotalRecordCountLabel = DescriptionResource.FilterItemsLoaded;

                    break;
                // Every other member of the enum also ends up here.
                default:
                    // NOTE: This will handle the Standard mode as well...
                    summary.ap_TotalRecordCountVisibility = Visibility.Collapsed;
                    summary.ap_DisplayedRecordCountLabel = DescriptionResource.RecordsLoaded;
                    summary.ap_TotalRecordCountLabel = DescriptionResource.TotalRecords;
                    break;
            }
        }
        #region Events
        #endregion
        #region IDisposable Support
        /// <summary>
        /// Suppresses finalization because the managed cleanup has already run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(Boolean Disposing)
        {
            // The flag is set first, so a second call, or the finalizer, does nothing more.
            if (!this._Disposed) {
                this._Disposed = true;
                if (Disposing) {
                    // Expects ap_NextPrevious to be non-null at this point; if it was set to null
                    // earlier, this call throws.
                    ap_NextPrevious.Dispose();
                    ap_NextPrevious = null;
                    // Removes the two OneWayToSource bindings set in the constructor, along with
                    // any other bindings on this control.
                    BindingOperations.ClearAllBindings(this);
                    // _UnhookEvents has an empty body, matching _HookUpEvents.
                    _UnhookEvents();
                }
            }
        }

        ~AB_DataSummary()
        {
            // Passing false skips the managed cleanup, so the finalizer thread never touches
            // dependency properties owned by the UI thread.
            Dispose(false);
        }

        #endregion
        #region Private methods
        private void _HookUpEvents()
        {
        }
        private void _UnhookEvents()
        {
        }
        #endregion

    }
}
