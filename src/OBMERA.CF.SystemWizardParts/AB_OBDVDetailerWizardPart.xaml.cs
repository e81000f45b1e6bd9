/*
 * Lets the user pick and order the columns of a generation module for its detail, audit stamp and
 * title field lists, set not-to-copy and required flags, and choose where detail labels sit. Each
 * time the step is about to be shown, the module entity is taken from DataContext and three
 * observable collections are rebuilt from its AllColumns, each sorted by its own display sequence.
 * The move buttons reorder the collection paired with whichever grid is visible and then pass the
 * whole new order to the shared wizard object. The check buttons and checkboxes set one boolean
 * per column on the visible grid's selected rows or on all of its rows.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using OBMERA.CF.WizardShared;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.WizardBase;

namespace OBMERA.CF.SystemWizardParts
{
	/// <summary>
	/// Interaction logic for AB_OBDVDetailerWizardPart.xaml
	/// </summary>
	public partial class AB_OBDVDetailerWizardPart : AB_WizardPartBase
	{
		public const string Step_ModuleDetailsWizardPart = "OBMERA.CF.SystemWizardParts.AB_OBDVDetailerWizardPart.StartStep1";

		/// <summary>
		/// Set once in the constructor by casting the base's ap_SharedWizardObject; Button_Click
		/// reports every reordering to it.
		/// </summary>
		AB_GenerationWizardShared _sharedObject;
		private AB_SystemEntity _systemEntity;
		private bool _isAsync;
		/// <summary>
		/// Null until am_BeforeStepShown reads DataContext; cobLabelPosition_SelectionChanged
		/// ignores changes while it is null.
		/// </summary>
		private AB_GenerationModuleEntity _moduleEntity;


        /// <summary>
        /// Registered as a dependency property so the view is notified when am_BeforeStepShown
        /// replaces the collection; it stays null until then.
        /// </summary>
        public static readonly DependencyProperty _detailFieldsProperty = DependencyProperty.Register("_detailFields",
            typeof(ObservableCollection<AB_GenerationViewColumnEntity>), typeof(AB_OBDVDetailerWizardPart), new UIPropertyMetadata(null));
        public ObservableCollection<AB_GenerationViewColumnEntity> _detailFields
        {
            get { return (ObservableCollection<AB_GenerationViewColumnEntity>)GetValue(_detailFieldsProperty); }
            set { SetValue(AB_OBDVDetailerWizardPart._detailFieldsProperty, value); }
        }

        public static readonly DependencyProperty _auditFieldsProperty = DependencyProperty.Register("_auditFields",
           typeof(ObservableCollection<AB_GenerationViewColumnEntity>), typeof(AB_OBDVDetailerWizardPart), new UIPropertyMetadata(null));
        public ObservableCollection<AB_GenerationViewColumnEntity> _auditFields
        {
            get { return (ObservableCollection<AB_GenerationViewColumnEntity>)GetValue(_auditFieldsProperty); }
            set { SetValue(_auditFieldsProperty, value); }
        }

        public static readonly DependencyProperty _titleFieldsProperty = DependencyProperty.Register("_titleFields",
           typeof(ObservableCollection<AB_GenerationViewColumnEntity>), typeof(AB_OBDVDetailerWizardPart), new UIPropertyMetadata(null));
        public ObservableCollection<AB_GenerationViewColumnEntity> _titleFields
        {
            get { return (ObservableCollection<AB_GenerationViewColumnEntity>)GetValue(_titleFieldsProperty); }
            set { SetValue(_titleFieldsProperty, value); }
        }

        public AB_OBDVDetailerWizardPart() : this(null) { }
		public AB_OBDVDetailerWizardPart(AB_WizardPartInitArgs InputArgs) : base(InputArgs)
		{
			InitializeComponent();
			_sharedObject = (AB_GenerationWizardShared) this.ap_SharedWizardObject;
		}

		public override void am_InitializeOrResetWizardPart()
		{
		}

		/// <summary>
		/// Requires DataContext to be an AB_GenerationModuleEntity, because its AllColumns is read
		/// without a null check.
		/// </summary>
		public override void am_BeforeStepShown(AB_WizardStep Step)
		{
			base.am_BeforeStepShown(Step);

			detailTab.IsSelected = true;
			
			_moduleEntity = this.DataContext as AB_GenerationModuleEntity;

			// Each of the three collections holds every column, and only the order differs. With
			// DetailFieldDisplaySequence values A=2, B=0 and C=1, _detailFields becomes B, C, A.
			_detailFields = new ObservableCollection<AB_GenerationViewColumnEntity>(
					_moduleEntity.AllColumns.OrderBy(o => o.DetailFieldDisplaySequence).ToList());

            _auditFields = new ObservableCollection<AB_GenerationViewColumnEntity>(
                    _moduleEntity.AllColumns.OrderBy(o => o.AuditStampDisplaySequence).ToList());

            _titleFields = new ObservableCollection<AB_GenerationViewColumnEntity>(
                    _moduleEntity.AllColumns.OrderBy(o => o.TitleFieldDiplaySequence).ToList());

            // Left selects index 1 and any other position selects index 2, so index 0 is never
            // chosen here. The change raises cobLabelPosition_SelectionChanged, which writes the
            // position back to the entity, now that it is set.
            if (_moduleEntity.DetailLabelPosition == AB_GenerationModuleEntity.AB_LabelPosition.Left)
				cobLabelPosition.SelectedIndex = 1;
			else
				cobLabelPosition.SelectedIndex = 2;
		}

		protected override void am_EnrollWizardSteps()
		{
			base.am_AddStep(new AB_WizardStep(
				"OBMERA.CF.SystemWizardParts.AB_ModuleManagerWizardPart.Detailer", "Detailer", "Detailer Options",
				"OBDVDetail.png", "OBMERA.CF.SystemWizardParts.AB_ModuleManagerWizardPart.Default"));
		}

		/// <summary>
		/// Follows the DataGrid template to its first visual child, expected to be a Decorator
		/// whose Child is the ScrollViewer. It does nothing if the grid is empty or the template
		/// does not match.
		/// </summary>
		private void _scrollDataGridUp(DataGrid dataGrid)
		{
			if (dataGrid.Items.Count > 0)
			{
				Decorator dataGridBorder = VisualTreeHelper.GetChild(dataGrid, 0) as Decorator;
				if (dataGridBorder != null)
				{
					ScrollViewer scrollViewer = dataGridBorder.Child as ScrollViewer;
					if (scrollViewer != null)
					{
						scrollViewer.ScrollToTop();
					}
				}
			}
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
		    ObservableCollection<AB_GenerationViewColumnEntity> collection;
            var grid = getVisibleGrid();
            // Only the audit, detail and title grids can be reordered. The not-to-copy and
            // required grids end the handler here.
            if (grid == dgAudit)
		        collection = _auditFields;
            else if (grid == dgDetail)
                collection = _detailFields;
		    else if (grid == dgTitle)
		        collection = _titleFields;
            else return; // not an aware grid, out of here

            if (grid.SelectedItems.Count == 0)
                return;

            // The selection is copied first, so the loops below do not enumerate
            // grid.SelectedItems while the collection is being moved.
            var selectedItems = new List<AB_GenerationViewColumnEntity>();
			foreach (AB_GenerationViewColumnEntity item in grid.SelectedItems)
				selectedItems.Add(item);
			
			// Items are handled in ascending current order and the k-th one goes to index k, with
			// IndexOf read again after every move. Selected rows at 3 and 5 end up at 0 and 1,
			// keeping their relative order.
			if (sender == bTop)
			{
				int index = 0;
				foreach (AB_GenerationViewColumnEntity item in selectedItems.OrderBy(x => collection.IndexOf(x)).ToList())
				{
					int selectedItemIndex = collection.IndexOf(item);
					collection.Move(selectedItemIndex, index);
					grid.ScrollIntoView(item);
					index++;
				}
			}
			else if (sender == bUp)
			{
				// Ascending order lets each item step over its unselected neighbour without
				// passing the selected item just moved. If the topmost selected row is already at
				// 0, nothing moves, so the block keeps its shape; rows 2 and 3 become rows 1 and
				// 2.
				List<AB_GenerationViewColumnEntity> sortedList = selectedItems.OrderBy(x => collection.IndexOf(x)).ToList();
				AB_GenerationViewColumnEntity firstItem = sortedList.First();
				if (collection.IndexOf(firstItem) == 0)
					return;

				foreach (AB_GenerationViewColumnEntity item in sortedList)
				{
					int selectedItemIndex = collection.IndexOf(item);
					collection.Move(selectedItemIndex, selectedItemIndex - 1);
                    grid.ScrollIntoView(item);
                }
			}
			else if (sender == bDown)
			{
				// This mirrors the up case. Descending order is used, and the whole move is
				// cancelled if the lowest selected row is already last.
				List<AB_GenerationViewColumnEntity> sortedList = selectedItems.OrderByDescending(x => collection.IndexOf(x)).ToList();
				AB_GenerationViewColumnEntity lastItem = sortedList.First();
				if (collection.IndexOf(lastItem) == (collection.Count - 1))
					return;

				foreach (AB_GenerationViewColumnEntity item in sortedList)
				{
					int selectedItemIndex = collection.IndexOf(item);
					collection.Move(selectedItemIndex, selectedItemIndex + 1);
                    grid.ScrollIntoView(item);
                }
			}
			else
			{
				// Any other sender moves the selection to the end. Descending order fills from
				// Count-1 upward: with 6 items and rows 1 and 3 selected, row 3 goes to 5 and then
				// row 1 goes to 4.
				List<AB_GenerationViewColumnEntity> sortedList = selectedItems.OrderByDescending(x => collection.IndexOf(x)).ToList();
				int index = collection.Count - 1;
				foreach (AB_GenerationViewColumnEntity item in sortedList)
				{
					int selectedItemIndex = collection.IndexOf(item);
					collection.Move(selectedItemIndex, index);
                    grid.ScrollIntoView(item);
                    index--;
				}
			}

		    // The full reordered collection is handed over, not just the moved rows, so the shared
		    // object can renumber every display index.
		    if (grid == dgAudit)
		        _sharedObject.am_SetAuditFieldsDisplayIndex(collection);
            else if (grid == dgDetail)
		        _sharedObject.am_SetDetailFieldsDisplayIndex(collection);
            else if (grid == dgTitle)
                _sharedObject.am_SetTitleFieldsDisplayIndex(collection);
        }

	    /// <summary>
	    /// The grids are checked in a fixed order. dgTitle is returned whenever none of the other
	    /// four is visible, even if dgTitle itself is not visible.
	    /// </summary>
	    private DataGrid getVisibleGrid()
	    {
	        if (dgAudit.IsVisible)
	            return dgAudit;
	        if (dgDetail.IsVisible)
	            return dgDetail;
            if (dgNotToCopy.IsVisible)
                return dgNotToCopy;
            if (dgRequiredFields.IsVisible)
                return dgRequiredFields;
            return dgTitle;
		}

        /// <summary>
        /// Used for any grid that raises the event. The control panel is turned off for the
        /// not-to-copy grid and otherwise enabled only while the grid has a selected row.
        /// </summary>
        private void dgDetail_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            var visibleGrid = (DataGrid)sender;
            if (visibleGrid == dgNotToCopy)
                spControls.IsEnabled = false;
            else spControls.IsEnabled = visibleGrid.SelectedItem != null;
        }

	    private void CheckSelectedBtn_Click(object sender, RoutedEventArgs e)
        {
            SetSelectedStates((DataGrid) getVisibleGrid(), true);
        }

        private void UncheckSelectedBtn_Click(object sender, RoutedEventArgs e)
        {
            SetSelectedStates((DataGrid)getVisibleGrid(), false);
        }

        private void CheckAllBtn_Click(object sender, RoutedEventArgs e)
        {
            SetAllStates((DataGrid)getVisibleGrid(), true);
        }

        private void UncheckAllBtn_Click(object sender, RoutedEventArgs e)
        {
            SetAllStates((DataGrid)getVisibleGrid(), false);
        }

        /// <summary>
        /// Sets the flag that belongs to the given grid on every row of its ItemsSource, and does
        /// nothing if ItemsSource is null. Virtual columns are skipped for the required flag, so
        /// they keep their current value.
        /// </summary>
        private void SetAllStates(DataGrid dg, bool flag)
        {
            if (dg.ItemsSource == null)
                return;
            
            foreach (AB_GenerationViewColumnEntity column in dg.ItemsSource)
            {
                if (dg == dgAudit)
                    column.IsAuditStampField = flag;
                else if (dg == dgDetail)
                    column.IsDetailField = flag;
                else if (dg == dgTitle)
                    column.IsTitleField = flag;
                else if (dg == dgNotToCopy)
                    column.IsFieldNotToCopy = flag;
                else if (dg == dgRequiredFields && !column.IsVirtual )
                    column.IsRequiredField= flag;
            }
        }

        /// <summary>
        /// Same mapping as SetAllStates, limited to the grid's selected rows.
        /// </summary>
        private void SetSelectedStates(DataGrid dg, bool flag)
        {
            if (dg.SelectedItems == null)
                return;

            foreach (AB_GenerationViewColumnEntity column in dg.SelectedItems)
            {
                if (dg == dgAudit)
                    column.IsAuditStampField = flag;
                else if (dg == dgDetail)
                    column.IsDetailField = flag;
                else if (dg == dgTitle)
                    column.IsTitleField = flag;
                else if (dg == dgNotToCopy)
                    column.IsFieldNotToCopy = flag;
                else if (dg == dgRequiredFields && !column.IsVirtual)
                    column.IsRequiredField = flag;
            }
        }

        /// <summary>
        /// All five checkbox handlers act on whichever grid is visible, not on a grid tied to the
        /// checkbox. ap_Value is read through .Value, so the checkbox is expected to hold a value
        /// when it raises the event.
        /// </summary>
        private void cbDetailSU_ae_ValueChanged(object sender, System.EventArgs e)
        {
            var flag = ((AB_CheckBoxWithLabel) sender).ap_Value.Value;
            SetAllStates((DataGrid)getVisibleGrid(), flag);
        }

        private void cbAuditSU_ae_ValueChanged(object sender, System.EventArgs e)
        {
            var flag = ((AB_CheckBoxWithLabel)sender).ap_Value.Value;
            SetAllStates((DataGrid)getVisibleGrid(), flag);
        }

        private void cbDetailTI_ae_ValueChanged(object sender, System.EventArgs e)
        {
            var flag = ((AB_CheckBoxWithLabel)sender).ap_Value.Value;
            SetAllStates((DataGrid)getVisibleGrid(), flag);
        }

        private void cbDetailNOTTOCOPY_ae_ValueChanged(object sender, System.EventArgs e)
        {
            var flag = ((AB_CheckBoxWithLabel)sender).ap_Value.Value;
            SetAllStates((DataGrid)getVisibleGrid(), flag);
        }

        private void cbDetailREQ_ae_ValueChanged(object sender, System.EventArgs e)
        {
            var flag = ((AB_CheckBoxWithLabel)sender).ap_Value.Value;
            SetAllStates((DataGrid)getVisibleGrid(), flag);
        }

        /// <summary>
        /// The selected item's text "Left" maps to Left, and any other text maps to Top.
        /// </summary>
        private void cobLabelPosition_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cobLabelPosition.SelectedItem == null || _moduleEntity == null)
                return;
            
            _moduleEntity.DetailLabelPosition = cobLabelPosition.SelectedItem.ToString() == "Left"
                ? AB_GenerationModuleEntity.AB_LabelPosition.Left
                : AB_GenerationModuleEntity.AB_LabelPosition.Top;
        }

        /// <summary>
        /// The move and check controls are enabled only on the detail, audit and title tabs. On any
        /// other tab they are turned off.
        /// </summary>
        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (detailTab.IsSelected || auditTab.IsSelected || titleTab.IsSelected)
            {
                spControls.IsEnabled = true;
            }
            else
            {
                spControls.IsEnabled = false;
            }
        }
    }
}
