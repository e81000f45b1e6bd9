/*
 * A ListBox that implements AB_IDataContainer, so presenters can drive it through the same
 * interface as other data containers. Construction wires selection, double-click and key handlers
 * and attaches a drag-drop behaviour for AB_BusinessObjectEntityBase items. Selection changes are
 * passed on as ae_SelectionChanged. A double-click on an item, or Return when not in Editable
 * mode, raises ae_OpenRecord with the selected item. The Style in use follows ap_Style, filtered
 * by ap_DataGridMode. Most interface members forward straight to the matching ListBox member.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Interaction logic for AB_ListBox.xaml
    /// </summary>
    public class AB_ListBox : ListBox, AB_IDataContainer
    {
        public AB_DataPresenterBase ap_DataPresenterBase { get; set; }

        public AB_ListBox()
        {
            _Initialize();
            
        }

        /// <summary>
        /// Chains to the parameterless constructor so handlers and drag-drop are in place before
        /// the presenter is stored.
        /// </summary>
        public AB_ListBox(AB_DataPresenterBase dataPresenterBase):this()
        {
            ap_DataPresenterBase = dataPresenterBase;
        }

        private void _Initialize()
        {
            this.SelectionChanged += new SelectionChangedEventHandler(AB_ListBox_SelectionChanged);
            this.MouseDoubleClick += AB_ListBox_MouseDoubleClick;
            this.PreviewKeyDown += AB_ListBox_PreviewKeyDown;

            // The method is virtual and called from the constructor, so a subclass override runs
            // before that subclass's own constructor body and field initialisers.
            am_AddDefaultDragDropBehavior();

        }

        #region Events

        private void AB_ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {   
            am_FireSelectionChanged(sender, e);
        }

        private void am_FireSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ae_SelectionChanged != null)
                this.ae_SelectionChanged(sender, e);
        }

        private void am_FireOpenRecord(object sender, AB_OpenRecordEventArgs e)
        {
            if (ae_OpenRecord != null)
            {
                this.ae_OpenRecord(sender, e);
            }
        }
	    #endregion


		#region Mouse and Keyboard actions
		void AB_ListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Returns without firing when the helper finds no ListBoxItem for the clicked element,
			// so double-clicks on empty space or scroll bars open nothing.
			var listBoxItem = AB_SystemController.ap_SystemPropertyMethods.am_TryFindParent<ListBoxItem>(e.OriginalSource as DependencyObject);
			if (listBoxItem == null) return;

	        // The record passed on is SelectedItem, not the ListBoxItem found; the cast yields
	        // null when the selected item is not an AB_BusinessObjectEntityBase.
	        am_FireOpenRecord(this, new AB_OpenRecordEventArgs(SelectedItem as AB_BusinessObjectEntityBase));
		}

		/// <summary>
		/// OpenRecord is fired from here because ListBox with click selection will select the item on keyboard down and up, thus giving a
		/// false firing when using mouse clicks.
		/// </summary>
		void AB_ListBox_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			// In Editable mode Return is left to the control, so it does not open a record.
			if (ap_DataGridMode != AB_DataGridMode.Editable)
			{
				if (e.Key == Key.Return || e.Key == Key.Return)
				{
					am_FireOpenRecord(this, new AB_OpenRecordEventArgs(SelectedItem as AB_BusinessObjectEntityBase));
					// Marking the key handled keeps the ListBox from processing this Return as
					// well.
					e.Handled = true;
				}
			}
		}
		#endregion

		#region Drag and drop

		public AB_ItemsControlDragDropBehavior ap_DefaultDragDropBehavior { get; set; }

		public virtual void am_AddDefaultDragDropBehavior()
		{
			// Created once and reused, so remove and re-add work on the same instance; the
			// Contains check keeps it from being attached twice.
			if (ap_DefaultDragDropBehavior == null)
			{
				ap_DefaultDragDropBehavior = new AB_ItemsControlDragDropBehavior
				{
					ap_ItemType = typeof(AB_BusinessObjectEntityBase)
				};
			}

			if (!Interaction.GetBehaviors(this).Contains(ap_DefaultDragDropBehavior))
				Interaction.GetBehaviors(this).Add(ap_DefaultDragDropBehavior);

		}

		public virtual void am_RemoveDefaultDragDropBehavior()
		{
			// Nothing to detach when the behaviour was never created.
			if (ap_DefaultDragDropBehavior == null) return;
            if (Interaction.GetBehaviors(this).Contains(ap_DefaultDragDropBehavior))
                Interaction.GetBehaviors(this).Remove(ap_DefaultDragDropBehavior);
		}
		#endregion



		#region AB_IDataContainer implementation

		public event SelectionChangedEventHandler ae_SelectionChanged;
		public event EventHandler<AB_OpenRecordEventArgs> ae_OpenRecord;

		public string ap_UniqueIdentifier
		{
			get => (string)GetValue(ap_UniqueIdentifierProperty);
			set => SetValue(ap_UniqueIdentifierProperty, value);
		}

		public static readonly DependencyProperty ap_UniqueIdentifierProperty = DependencyProperty.Register("ap_UniqueIdentifier",
			typeof(string), typeof(AB_ListBox), new PropertyMetadata(null));

		#region Styling & Grid Mode
		/// <summary>
		/// Assigns Style directly, bypassing ap_Style and the mode check in am_OnStyleChanged.
		/// </summary>
		public void am_SetStyle(Style style)
		{
			this.Style = style;
		}

		public Style ap_Style
		{
			get => (Style)GetValue(ap_StyleProperty);
			set => SetValue(ap_StyleProperty, value);
		}

		public static readonly DependencyProperty ap_StyleProperty = DependencyProperty.Register("ap_Style",
			typeof(Style), typeof(AB_ListBox),
			new PropertyMetadata(null, Style_DependencyPropertyChanged));

		private static void Style_DependencyPropertyChanged(DependencyObject dependencyObject,
			DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
		{
            if (!(dependencyObject is AB_ListBox instance)) return;
			// Runs only when ap_Style changes; changing ap_DataGridMode or ap_EditStyle does not
			// reapply a style.
			instance.am_OnStyleChanged();
		}

		protected void am_OnStyleChanged()
		{

			// ReadOnly always applies ap_Style. Editable applies it only when ap_EditStyle is
			// null, and otherwise keeps the current Style. Any other mode throws.
			switch (ap_DataGridMode)
			{
				case AB_DataGridMode.ReadOnly:
					Style = ap_Style;
					break;
				case AB_DataGridMode.Editable:
					if (ap_EditStyle == null) Style = ap_Style;
					break;
				default:
					throw new ArgumentOutOfRangeException(
						$"The DataGridMode:{ap_DataGridMode} is not handled for am_OnStyleChanged for the AB_ListBox");
			}

		}

		public Style ap_EditStyle
		{
			get => (Style)GetValue(ap_EditStyleProperty);

			set => SetValue(ap_EditStyleProperty, value);
		}

		public static readonly DependencyProperty ap_EditStyleProperty = DependencyProperty.Register("ap_EditStyle",
			typeof(Style), typeof(AB_ListBox), new PropertyMetadata(null));

		/// <summary>
		/// A plain property, not a dependency property, so setting it triggers no style update or
		/// binding notification.
		/// </summary>
		public AB_DataGridMode ap_DataGridMode { get; set; }
		public bool ap_FreezeDataGridMode { get; set; }


		public bool ap_IsReadOnly
		{
			get => (bool)GetValue(ap_IsReadOnlyProperty);
			set => SetValue(ap_IsReadOnlyProperty, value);
		}

		public static readonly DependencyProperty ap_IsReadOnlyProperty = DependencyProperty.Register("ap_IsReadOnly",
			typeof(bool), typeof(AB_ListBox), new PropertyMetadata(false));
		#endregion

		#region Move to interface IDataContainer

		public void am_ScrollIntoView(object o)
		{
			this.ScrollIntoView(o);
		}

		public void am_SelectAll()
		{
			this.SelectAll();
		}

		public IList am_GetSelectedItems()
		{
			return this.SelectedItems;
		}

		public object am_GetSelectedItem()
		{
			return this.SelectedItem;
		}

		public void am_SetSelectedItem(object item)
		{
			this.SelectedItem = item;
		}

		public void am_SetSelectionMode(SelectionMode selectionMode)
		{
			this.SelectionMode = selectionMode;
		}

		public void am_SetItemsSource(IEnumerable itemsSource)
		{
			this.ItemsSource = itemsSource;
		}

		public IEnumerable am_GetItemsSource()
		{
			return this.ItemsSource;
		}

		public IList am_GetItems()
		{
			return this.Items;
		}

		public void am_SetSelectedIndex(int index)
		{
			this.SelectedIndex = index;
		}

		public int am_GetSelectedIndex()
		{
			return this.SelectedIndex;
		}


		public void am_CancelEdit()
		{
		}

		public bool am_IsEditing()
		{
			return false;
		}

		public bool am_CanFilterRecords()
		{
			return false;
		}

		public System.Collections.ObjectModel.ObservableCollection<AB_DataContainerColumnEntity> am_GetColumns()
		{
			throw new NotImplementedException();
		}

		public Dictionary<string, string> am_BuildColumnDictionary(bool forFilter)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Sets the Context Menu
		/// </summary>
		/// <param name="contextMenu"></param>
		public void am_SetContextMenu(ContextMenu contextMenu)
		{
			this.ContextMenu = contextMenu;
		}

		public bool ap_CanUserAddRows
		{
			get => (bool)GetValue(ap_CanUserAddRowsProperty);
			set => SetValue(ap_CanUserAddRowsProperty, value);
		}

		public static readonly DependencyProperty ap_CanUserAddRowsProperty = DependencyProperty.Register("ap_CanUserAddRows",
			typeof(bool), typeof(AB_ListBox), new PropertyMetadata(false));


		#endregion

		/// <summary>
		/// Detaches the default drag-drop behaviour; a later am_AddDefaultDragDropBehavior call
		/// reattaches the same instance.
		/// </summary>
		public virtual void am_SetupForAddRemovePresenter()
		{
			this.am_RemoveDefaultDragDropBehavior();
		}


			#endregion
		}
}
