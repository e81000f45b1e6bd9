/*
 * A paging toolbar: first, previous, next and last buttons placed around an editable combo box
 * that holds the maximum number of records to fetch. am_PerformBindings must run before anything
 * else, because it attaches the toolbar to an AB_INextPrevManager, binds visibility, loads the
 * page sizes from configuration and sets the initial button states. Every edit to the combo box (a
 * selection, Enter, or leaving the box with changed text) goes through _RefreshData. _RefreshData
 * parses the count, passes it to the manager and asks the manager, when it is a ready
 * AB_ModuleExplorerBase, to requery. The manager's PropertyChanged events flow back into the
 * toolbar to keep the button states and the shown count in step.
 */
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// This class is a command bar control that displays a command bar with next prev buttons
    /// </summary>
    /// 
    /// <example>
    /// The example below shows how to add the next prev toolbar.
    /// <code language="C#">
    /// Add the following main code.  Wire the toolbar to the correct data
    /// var toolbar = new AB_NextPrevToolbar();
    /// 
    /// Add the following xaml code.
    /// <AB_ModuleExplorerBase.CommandBarToolbars>
    ///           <MainCode:AB_NextPrevToolbar/>
    ///</AB_ModuleExplorerBase.CommandBarToolbars>
    /// </code>
    /// </example>
    /// 
    public class AB_NextPrevToolbar : AB_ToolBar
    {
        #region AB_PreviousRecords

        /// <summary>
        /// The <see cref="ap_PreviousRecords"/> dependency property's name.
        /// </summary>
        public static readonly DependencyProperty ap_PreviousRecordsProperty = DependencyProperty.Register(
            "ap_PreviousRecords", 
            typeof(bool), 
            typeof(AB_ModuleExplorerBase), 
            new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Gets or sets the value of the <see cref="ap_PreviousRecords"/> property.  This is a 
        /// dependency property.
        /// </summary>
        public bool ap_PreviousRecords
        {
            get { return (bool)this.GetValue(AB_NextPrevToolbar.ap_PreviousRecordsProperty); }
            set { this.SetValue(AB_NextPrevToolbar.ap_PreviousRecordsProperty, value); }
        }

        #endregion AB_PreviousRecords

        #region AB_MoreRecords

        /// <summary>
        /// The <see cref="ap_MoreRecords"/> dependency property's name.
        /// </summary>
        public static readonly DependencyProperty ap_MoreRecordsProperty = DependencyProperty.Register(
            "ap_MoreRecords",
            typeof(bool),
            typeof(AB_ModuleExplorerBase),
            new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Gets or sets the value of the <see cref="ap_MoreRecords"/> property.  This is a 
        /// dependency property.
        /// </summary>
        public bool ap_MoreRecords
        {
            get { return (bool)this.GetValue(AB_NextPrevToolbar.ap_MoreRecordsProperty); }
            set { this.SetValue(AB_NextPrevToolbar.ap_MoreRecordsProperty, value); }
        }

        #endregion AB_MoreRecords

        /// <summary>
        /// Null until am_PerformBindings runs and cleared again on Dispose; the event handlers
        /// check it before using it.
        /// </summary>
        private AB_INextPrevManager _NextPrevManager;
        /// <summary>
        /// The four button entities; _setPrev and _setMore toggle their Command.IsEnabled from the
        /// manager's flags.
        /// </summary>
        private AB_CommandBarElementEntity firstPage = new AB_CommandBarElementEntity();
        private AB_CommandBarElementEntity prevPage = new AB_CommandBarElementEntity();
        private AB_CommandBarElementEntity nextPage = new AB_CommandBarElementEntity();
        private AB_CommandBarElementEntity lastPage = new AB_CommandBarElementEntity();
        private ComboBox maxRecordCount;
        /// <summary>
        /// Last count text applied, or "All" when the count is unlimited; the focus-loss handler
        /// requeries only when the box text differs from it.
        /// </summary>
        private string prevText;
        /// <summary>
        /// Page sizes offered in the drop-down, filled by _GetPagingRange.
        /// </summary>
        private List<int> pageList;

        /// <summary>
        /// Set by am_SetSingleValue when it gets a value below 1; once true, _setPrev and _setMore
        /// leave the button states as they are. No shown code sets it back to false.
        /// </summary>
        private bool _NoMorePrev = false;
        private bool _Disposed = false;

        /// <summary>
        /// Default constructor
        /// </summary>
        public AB_NextPrevToolbar()
        {

            #region First Page
            // Besides being a button, this element is what _RefreshData builds its command from
            // when the count becomes unlimited.
            firstPage.Command.CommandDescription = DescriptionResource.FirstSet;
            firstPage.Command.CommandID = "BLD_FIRST";
            firstPage.Command.CommandName = DescriptionResource.FirstSet;
            firstPage.Command.CommandImage = "np_FirstPage";
            firstPage.ElementType = "COMMAND";
            firstPage.ShowImage = true;
            firstPage.ShowText = false;
            #endregion
            #region prev Page
            prevPage.Command.CommandDescription = DescriptionResource.PreviousSet;
            prevPage.Command.CommandID = "BLD_BKWD";
            prevPage.Command.CommandName = DescriptionResource.PreviousSet;
            prevPage.Command.CommandImage = "np_PreviousPage";
            prevPage.ElementType = "COMMAND";
            prevPage.ShowImage = true;
            prevPage.ShowText = false;

            #endregion
            #region next Page
            nextPage.Command.CommandDescription = DescriptionResource.NextSet;
            nextPage.Command.CommandID = "BLD_FORW";
            nextPage.Command.CommandName = DescriptionResource.NextSet;
            nextPage.Command.CommandImage = "np_NextPage";
            nextPage.ElementType = "COMMAND";
            nextPage.ShowImage = true;
            nextPage.ShowText = false;

            #endregion
            #region last Page
            lastPage.Command.CommandDescription = DescriptionResource.LastSet;
            lastPage.Command.CommandID = "BLD_LAST";
            lastPage.Command.CommandName = DescriptionResource.LastSet;
            lastPage.Command.CommandImage = "np_LastPage";
            lastPage.ElementType = "COMMAND";
            lastPage.ShowImage = true;
            lastPage.ShowText = false;
            #endregion



            // Text search is turned off so that typed digits are not auto-completed to a listed
            // item; keys are filtered in PreviewKeyDown and Enter is handled in KeyUp.
            maxRecordCount = new ComboBox();
            maxRecordCount.IsEditable = true;
            maxRecordCount.IsTextSearchEnabled = false;
            maxRecordCount.PreviewKeyDown += maxCount_PreviewKeyDown;
            maxRecordCount.KeyUp += maxCount_KeyUp;
            maxRecordCount.ToolTip = DescriptionResource.MaximumnumberofRecordstoget;
            maxRecordCount.Width = 54;
            maxRecordCount.IsKeyboardFocusWithinChanged += MaxRecordCount_IsKeyboardFocusWithinChanged;
            // Items are shown in the order they are added: first, previous, count box, next, last.
            this.Items.Add(firstPage);
            this.Items.Add(prevPage);
            this.Items.Add(maxRecordCount);
            this.Items.Add(nextPage);
            this.Items.Add(lastPage);
        }

        /// <summary>
        /// Reads "Module.PagingRange" as a comma-separated list, skips entries that are not
        /// integers and keeps order and duplicates, so "10,x,40" gives [10, 40]. If the setting is
        /// empty or nothing in it parses, the defaults 25 to 1000 are used.
        /// </summary>
        private void _GetPagingRange()
        {
            pageList = new List<int>();
            string configure = AB_DataPropertyController.am_GetConfigurationValue("Module.PagingRange");
            if (!string.IsNullOrEmpty(configure))
            {
                string[] values = configure.Split(new string[] { "," }, StringSplitOptions.None);
                foreach (string value in values)
                {
                    int count;
                    if (int.TryParse(value, out count))
                        pageList.Add(count);
                }
            }
            if (pageList.Count == 0)
                pageList.AddRange(new int[] { 25, 50, 100, 150, 250, 500, 1000 });
        }
        /// <summary>
        /// Needs _NextPrevManager and pageList to be set, so it runs after _GetPagingRange. Each
        /// item is an (Item1 value, Item2 text) pair. "Module.PagingAllowAll" counts as true when
        /// it is missing or can't be parsed, and in that case adds (0, "All").
        /// </summary>
        private void _BindPagingRange()
        {
            // Removing this handler before various operations - will put back at the end.
            maxRecordCount.SelectionChanged -= maxCount_SelectionChanged;
            string configure = AB_DataPropertyController.am_GetConfigurationValue("Module.PagingAllowAll");
            bool allowAll;
            if (!bool.TryParse(configure, out allowAll))
                allowAll = true;

            List<Tuple<int, string>> source = new List<Tuple<int, string>>();
            maxRecordCount.DisplayMemberPath = "Item2";
            maxRecordCount.SelectedValuePath = "Item1";
            int max = _NextPrevManager.ap_MaxCount;

            pageList.ForEach(o => source.Add(new Tuple<int, string>(o, o.ToString())));

            if (allowAll)
            {
                source.Add(new Tuple<int, string>(0, "All"));
            }
            maxRecordCount.ItemsSource = null;
            maxRecordCount.ItemsSource = source;
            // The text shows the manager's current count even when that count is not in the list,
            // for example 75. prevText is given the same value so that leaving the box without
            // editing does not trigger a requery.
            maxRecordCount.Text = max.ToString();
            prevText = max.ToString();

            maxRecordCount.SelectionChanged += maxCount_SelectionChanged;
        }

        /// <summary>
        /// Sets the value for the next prev toolbar. This is used when next prev component 
        /// part is instructed to show a single record only. Specifically, used by arrow section
        /// and also during search from accordion board.
        /// </summary>
        public void am_SetSingleValue(int value)
        {
            // Removing this handler before various operations - will put back at the end.
            maxRecordCount.SelectionChanged -= maxCount_SelectionChanged;

            // Shows exactly one choice and locks the box. A value below 1 becomes a single "All"
            // item with int.MaxValue as the count and freezes the button states. A value of 1
            // becomes a single "1" item with a count of 1.
            List<Tuple<int, string>> source = new List<Tuple<int, string>>();
            maxRecordCount.DisplayMemberPath = "Item2";
            maxRecordCount.SelectedValuePath = "Item1";
            int max = 0;
            if (value < 1)
            {
                _NoMorePrev = true;
                source.Add(new Tuple<int, string>(0, "All"));
                max = int.MaxValue;
                prevText = "All";
            }
            else
            {
                source.Add(new Tuple<int, string>(value, value.ToString()));
                max = value;
                prevText = max.ToString();
            }
            // The selection handler is detached at this point, so setting SelectedIndex does not
            // start a refresh. _NextPrevManager is used without a null check, so
            // am_PerformBindings must have run first.
            maxRecordCount.ItemsSource = null;
            maxRecordCount.ItemsSource = source;
            maxRecordCount.SelectedIndex = 0;
            maxRecordCount.IsEditable = false;
            _NextPrevManager.am_SetMaxCount(max);

            maxRecordCount.SelectionChanged += maxCount_SelectionChanged;
        }

        void maxCount_KeyUp(object sender, KeyEventArgs e)
        {
            // When Enter is pressed, focus moves off the box and the typed count is applied.
            if (e.Key.Equals(Key.Return) || e.Key.Equals(Key.Return))
            {
                maxRecordCount.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));

                if (_NextPrevManager != null)
                    _RefreshData(e, true, null);
            }
        }

        /// <summary>
        /// Requery data if the content of Prev/Next box is not valid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="routedEventArgs"></param>
        void MaxRecordCount_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs routedEventArgs)
        {
            // Example: prevText is "50", the user types "75" and tabs away; the texts differ, so
            // the data is requeried with 75.
            if (!maxRecordCount.IsKeyboardFocusWithin && prevText != maxRecordCount.Text)
                if (_NextPrevManager != null)
                    _RefreshData(new RoutedEventArgs(), true, null);
        }

        /// <summary>
        /// Only allow numbers to be entered into box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>
        /// Used PreviewKeyDown instead of PreviewKeyUp so key could be cancelled before it reached the Keyboard Listener.
        /// </remarks>
        void maxCount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only top-row and numpad digits, Delete, Backspace, Left, Right, Tab and Return get
            // through. Every other key is marked handled before the box sees it, so "All" can only
            // be picked from the list, never typed.
            if (!(e.Key.Equals(Key.Return) || e.Key.Equals(Key.Return) || // Return Keys
                e.Key.Equals(Key.NumPad1) || e.Key.Equals(Key.NumPad2) || e.Key.Equals(Key.NumPad3) || // Numberpad Keys
                e.Key.Equals(Key.NumPad4) || e.Key.Equals(Key.NumPad5) || e.Key.Equals(Key.NumPad6) ||
                e.Key.Equals(Key.NumPad7) || e.Key.Equals(Key.NumPad8) || e.Key.Equals(Key.NumPad9) || e.Key.Equals(Key.NumPad0) ||
                e.Key.Equals(Key.Delete) || e.Key.Equals(Key.Back) || e.Key.Equals(Key.Left) || e.Key.Equals(Key.Right) || // Delete, BackSpace and Arrow Keys
                e.Key.Equals(Key.D1) || e.Key.Equals(Key.D2) || e.Key.Equals(Key.D3) || // Regular Number Keys
                e.Key.Equals(Key.D4) || e.Key.Equals(Key.D5) || e.Key.Equals(Key.D6) ||
                e.Key.Equals(Key.D7) || e.Key.Equals(Key.D8) || e.Key.Equals(Key.D9) || e.Key.Equals(Key.D0) ||
                e.Key.Equals(Key.Tab)))

                e.Handled = true;
        }

        void maxCount_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedValue is Item1, so picking "All" passes "0", and _RefreshData treats that as
            // unlimited.
            if (_NextPrevManager != null && maxRecordCount.SelectedValue != null)
            {
                _RefreshData(e, true, maxRecordCount.SelectedValue.ToString());
            }
        }

        /// <summary>
        /// With no value given, it falls back to the box text. Text that does not parse, such as
        /// "All", or a count of 0 becomes Int32.MaxValue and sends the first-page command in place
        /// of a refresh, while "100" keeps the refresh command with a count of 100. When user is
        /// false the count is not passed to the manager. The command runs only when the manager is
        /// a module explorer with a content window and command bar host that is ready for search;
        /// otherwise only the count is stored.
        /// </summary>
        private void _RefreshData(RoutedEventArgs e, Boolean user, String value)
        {
            AB_Command newCommand = AB_Command.RefreshCommand;
            if (String.IsNullOrEmpty(value))
                value = maxRecordCount.Text;

            int count;
            if (!Int32.TryParse(value, out count) || count == 0)
            {
                count = Int32.MaxValue;
                newCommand = new AB_Command(firstPage);
                prevText = "All";
            }
            else
            {
                prevText = count.ToString();
            }

            if (user)
                _NextPrevManager.am_SetMaxCount(count);

            AB_ModuleExplorerBase moduleExplorer = _NextPrevManager as AB_ModuleExplorerBase;
            if (moduleExplorer != null)
            {
                if (moduleExplorer.ap_ContentWindow != null && moduleExplorer.ap_CommandBarHost != null
                    && moduleExplorer.ap_ContentWindow.ap_IsReadyForSearch)
                {
                    moduleExplorer.am_ProcessCommand(newCommand, e);
                }
            }
        }


        /// <summary>
        /// Performs the data bindings in code.
        /// </summary>
        /// <param name="NextPrevManager"></param>
        public void am_PerformBindings(AB_INextPrevManager NextPrevManager)
        {
            // Unhooks from the previous manager so that binding again does not leave a second
            // subscription.
            if (_NextPrevManager != null) _NextPrevManager.PropertyChanged -= _NextPrevManager_PropertyChanged;

            Binding binding = new Binding("ap_NextPrevToolbarVisibility");
            binding.Source = NextPrevManager;
            binding.Mode = BindingMode.OneWay;
            this.SetBinding(VisibilityProperty, binding);

            // The manager must be assigned before _BindPagingRange, which reads its ap_MaxCount.
            _NextPrevManager = NextPrevManager;
            _NextPrevManager.PropertyChanged += _NextPrevManager_PropertyChanged;
            _GetPagingRange();
            _BindPagingRange();
            _setMore();
            _setPrev();
        }

        /// <summary>
        /// Responds only to these three property names; every other change is ignored.
        /// </summary>
        void _NextPrevManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ap_MoreRecords")
            {
                _setMore();
            }
            else if (e.PropertyName == "ap_PreviousRecords")
            {
                _setPrev();
            }
            else if (e.PropertyName == "ap_MaxCount")
            {
                _SetMaxCount();
            }

        }

        private void _SetMaxCount()
        {
            if (_NextPrevManager != null)
            {
                // A positive count is shown and requeried with user false, so the value that
                // raised this event is not pushed back to the manager. Zero or less shows "All";
                // that text fails to parse in _RefreshData, which then passes Int32.MaxValue to
                // the manager and sends the first-page command.
                if (_NextPrevManager.ap_MaxCount > 0)
                {
                    /** NOTE: force RefreshData to disreguard the max count set since this event handler will be triggered by the 
                     * same event called from RefreshData.
                     */
                    maxRecordCount.Text = _NextPrevManager.ap_MaxCount.ToString();
                    _RefreshData(new RoutedEventArgs(), false, null);
                }
                else
                {
                    maxRecordCount.Text = "All";
                    _RefreshData(new RoutedEventArgs(), true, null);                    
                }
            }
        }
        /// <summary>
        /// First and previous are enabled or disabled together from the manager's
        /// ap_PreviousRecords.
        /// </summary>
        private void _setPrev()
        {
            if (_NextPrevManager != null && !_NoMorePrev)
            {
                firstPage.Command.IsEnabled = _NextPrevManager.ap_PreviousRecords;
                prevPage.Command.IsEnabled = _NextPrevManager.ap_PreviousRecords;
            }
        }

        /// <summary>
        /// Next and last are enabled or disabled together from the manager's ap_MoreRecords.
        /// </summary>
        private void _setMore()
        {
            if (_NextPrevManager != null && !_NoMorePrev)
            {
                nextPage.Command.IsEnabled = _NextPrevManager.ap_MoreRecords;
                lastPage.Command.IsEnabled = _NextPrevManager.ap_MoreRecords;
            }
        }


        #region AB_Toolbar Members



        /// <summary>
        /// These toolbar state notifications do nothing here; paging state comes only from the
        /// manager's PropertyChanged events.
        /// </summary>
        public override void am_MultipleSelected()
        {
            // Not Required
        }

        public override void am_NewState()
        {
            // Not Required
        }

        public override void am_OneSelected()
        {
            // Not Required
        }

        public override void am_OpenState()
        {
            // Not Required
        }

        public override void am_DisplayState()
        {
            // Not Required
        }

        public override void am_ZeroSelected()
        {
            // Not Required
        }
        #endregion
        #region Disposable
        /// <summary>
        /// The base class is disposed first. Only an explicit dispose unsubscribes from the manager
        /// and clears the Visibility binding; both paths drop the manager reference.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            base.Dispose(Disposing);
            if (!_Disposed)
            {
                if (Disposing && _NextPrevManager != null) _NextPrevManager.PropertyChanged -= _NextPrevManager_PropertyChanged;
                _NextPrevManager = null;
                if (Disposing) System.Windows.Data.BindingOperations.ClearAllBindings(this);
            }
        }

        /// <summary>
        /// The finalizer path only drops the manager reference and does not touch event
        /// subscriptions or bindings.
        /// </summary>
        ~AB_NextPrevToolbar()
        {
            this.Dispose(false);
        }

        #endregion Disposable
    }
}
