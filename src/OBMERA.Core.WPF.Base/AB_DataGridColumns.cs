/*
 * Provides a template column for grids that show business entities, adding rules around edits and
 * the clipboard. A paste first checks the target field's enabled and read-only state. It then
 * gives subscribers to ae_PastingCellClipboardContent the chance to handle it. Only if none does
 * is the property written by reflection. Copy works the same way through
 * ae_CopyingCellClipboardContent, and delete raises ae_DeletePressed only for editable fields.
 * GenerateEditingElement records the edited entity and element, and the next GenerateElement for
 * that entity validates the column's property. PrepareCellForEdit moves focus into the first child
 * of the template, with special text handling for dropdowns.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Base
{
    public class AB_DataGridTemplateColumn : DataGridTemplateColumn, AB_IDataGridColumn, AB_IDataContainerGridColumn
    {
        /// <summary>
        /// Defaults to true. Declared here so styles and bindings can set whether the column can be
        /// filtered.
        /// </summary>
        public static readonly DependencyProperty ap_AllowFilterProperty = DependencyProperty.Register("ap_AllowFilter",
            typeof(bool), typeof(AB_DataGridTemplateColumn), new UIPropertyMetadata(true));

        public AB_DataGridTemplateColumn()
        {
            this.ap_AllowFilter = true;
        }

        /// <summary>
        /// Ap_AllowFilter
        /// </summary>
        public bool ap_AllowFilter
        {
            get { return (bool)GetValue(ap_AllowFilterProperty); }
            set { SetValue(ap_AllowFilterProperty, value); }
        }


        /// <summary>
        /// Ap Property Metadata.
        /// </summary>
        public AB_IPropertyMetadata ap_PropertyMetaData { get; set; }

        /// <summary>
        /// Null when the column is not attached to a grid or the owning grid is not an AB_DataGrid.
        /// </summary>
        public AB_DataGrid ap_DataGridOwner { get { return this.DataGridOwner as AB_DataGrid; } }

        public event EventHandler<AB_DataGridCellClipboardEventArgs> ae_PastingCellClipboardContent;

        public event EventHandler<AB_DataGridCellClipboardEventArgs> ae_CopyingCellClipboardContent;

        public event EventHandler<AB_DataGridOnDeletePressedEventArgs> ae_DeletePressed;

        /// <summary>
        /// Pastes into a field that is disabled or read-only end before the event is raised, so
        /// handlers never see them. This check needs both an entity item and metadata; other items
        /// skip it.
        /// </summary>
        public override void OnPastingCellClipboardContent(object item, object cellContent)
        {
            if (item is AB_BusinessObjectEntityBase && ap_PropertyMetaData != null)
            {
                AB_BusinessObjectEntityBase entity = item as AB_BusinessObjectEntityBase;
                AB_PropertyModel propertyModel = entity.am_GetPropertyModelObject(ap_PropertyMetaData.ap_PropertyName);
                if (!propertyModel.ap_IsEnabled || propertyModel.ap_IsReadOnly)
                {
                    return;
                }
            }

            // A handler that sets Handled takes over the paste completely, and the reflective
            // write below is skipped.
            AB_DataGridCellClipboardEventArgs pasteEventArgs = new AB_DataGridCellClipboardEventArgs(item, cellContent, this);
            if (ae_PastingCellClipboardContent != null)
            {
                ae_PastingCellClipboardContent(this, pasteEventArgs);
            }

            if (!pasteEventArgs.Handled)
            {
                System.Reflection.PropertyInfo propInfo;
                AB_BusinessObjectEntityBase entityToPasteInTo = item as AB_BusinessObjectEntityBase;
                // check if column has metadata associated with it.
                if (ap_PropertyMetaData != null &&
                    entityToPasteInTo != null &&
                    entityToPasteInTo.ap_EntityInfo.ap_AllProperties.TryGetValue(ap_PropertyMetaData.ap_PropertyName, out propInfo) && propInfo.CanWrite)
                {
                    // The write happens only when the metadata names a property in the entity's
                    // ap_AllProperties that has a setter. Otherwise the paste does nothing.
                    try
                    {
                        string valueToSetInModel = null;
                        if (cellContent != null)
                        {
                            valueToSetInModel = AB_GridCopyPasteHelper.am_CleanDataBeforePaste(cellContent.ToString(), ap_PropertyMetaData);
                        }
                        {
                            if (string.IsNullOrWhiteSpace(valueToSetInModel)) valueToSetInModel = null;
                            propInfo.SetValue(entityToPasteInTo, valueToSetInModel, null);
                        }
                    }
                    catch (Exception ex)
                    {
                        // With no debugger attached, the exception is swallowed and that cell's
                        // paste is silently dropped. With one attached, it is rethrown with the
                        // column's property name.
                        if (System.Diagnostics.Debugger.IsAttached)
                        {
                            throw new Exception("Unable to paste into data into the " + ap_PropertyMetaData.ap_PropertyName + " column.", ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set when an editing element is generated and cleared on every display-element
        /// generation, so validation runs at most once per edit.
        /// </summary>
        AB_BusinessObjectEntityBase _LastEditingEntity;
        /// <summary>
        /// Kept so that commit and cancel can empty the presenter built for editing.
        /// </summary>
        FrameworkElement _CurrentEditingElement;

        /// <summary>
        /// Starts editing with the kb mouse ect. as input
        /// </summary>
        /// <param name="e"></param>
        public virtual void am_BeginCellEdit(InputEventArgs e)
        {
            DataGrid datagrid = this.DataGridOwner;
            if (datagrid != null && datagrid.BeginEdit(e))
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Leaving edit mode makes the grid rebuild the display element. Matching the item against
        /// _LastEditingEntity limits validation to the row just edited. SortMemberPath is used as
        /// the key into the entity's metadata dictionary. A column without a sort path, or a path
        /// not found there, is not validated.
        /// </summary>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            // validate for class validation, on leaving the editing element
            if (!string.IsNullOrEmpty(this.SortMemberPath) && dataItem == _LastEditingEntity)
            {
                AB_BusinessObjectEntityBase entity = dataItem as AB_BusinessObjectEntityBase;
                if (entity != null)
                {
                    AB_IPropertyMetadata classProp;
                    ObservableCollection<AB_Message> messages;
                    if (entity.ap_EntityInfo.ap_PropertyMetaDataDictionary.TryGetValue(this.SortMemberPath, out classProp))
                    {
                        entity.am_ValidateEntity(out messages, new AB_IPropertyMetadata[] { classProp });
                    }
                }
            }
            _LastEditingEntity = null;
            return base.GenerateElement(cell, dataItem);
        }


        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            // Items that are not business entities store null, which turns off validation in
            // GenerateElement.
            _LastEditingEntity = dataItem as AB_BusinessObjectEntityBase;
            _CurrentEditingElement = base.GenerateEditingElement(cell, dataItem);
            return _CurrentEditingElement;
        }


        /// <summary>
        /// Only ContentPresenter editing elements are handled, and only their first visual child
        /// gets focus.
        /// </summary>
        protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            if (editingElement is ContentPresenter)
            {
                int count = VisualTreeHelper.GetChildrenCount(editingElement);
                if (count > 0)
                {
                    // just handle the first child in this case. Usually there would be one more more.
                    FrameworkElement child = VisualTreeHelper.GetChild(editingElement, 0) as FrameworkElement;
                    if (child != null)
                    {
                        if (child is AB_DropDownBase)
                        {
                            AB_DropDownBase dropdown = child as AB_DropDownBase;
                            dropdown.am_SetFocus();

                            // Get a reference to the textbox inside the control:
                            // Keyboard.Focus doesn't work on dropdowns when their isReadOnly property is setup to true. Also of the dropdown is not enabled (combobox will have no textbox in that case)
                            if (!dropdown.IsReadOnly && dropdown.IsEnabled && dropdown.ap_MainComboBox != null)
                            {
                                // PART_EditableTextBox is the standard template part of an
                                // editable ComboBox. If it is missing, focus has been set but no
                                // text is changed.
                                TextBox comboBoxTextBox = dropdown.ap_MainComboBox.Template.FindName("PART_EditableTextBox", dropdown.ap_MainComboBox) as TextBox;
                                if (comboBoxTextBox != null)
                                {
                                    // Check if there is any edit session to edit the datagrid cell, set the textbox text with that otherwise select the current text (for F2)
                                    if (editingEventArgs is TextCompositionEventArgs)
                                    {
                                        dropdown.ap_MainComboBox.Text = (editingEventArgs as TextCompositionEventArgs).Text;
                                        if (comboBoxTextBox != null)
                                            comboBoxTextBox.CaretIndex = dropdown.ap_MainComboBox.Text.Length;
                                        dropdown.am_HandleTextChangedEvent(); // Hacking the textbox's text changed event to forcefully perform the new filter
                                    }
                                    else if (dropdown.ap_MainComboBox.Text != null && dropdown.ap_MainComboBox.Text.Length > 0)
                                        comboBoxTextBox.SelectAll();
                                }
                            }
                        }
                        else
                            child.Focus();
                    }
                }
            }

            return base.PrepareCellForEdit(editingElement, editingEventArgs);
        }

        /// <summary>
        /// Clears the editing presenter before the base cancel. Commit does the same after the base
        /// call, so the edited value is committed before the template is removed.
        /// </summary>
        protected override void CancelCellEdit(FrameworkElement editingElement, object uneditedValue)
        {
            _DisconnectEditingElementFromVisualTree();
            base.CancelCellEdit(editingElement, uneditedValue);
        }

        protected override bool CommitCellEdit(FrameworkElement editingElement)
        {
            bool retval = base.CommitCellEdit(editingElement);
            _DisconnectEditingElementFromVisualTree();

            return retval;
        }

        /// <summary>
        /// Setting ContentTemplate and Content to null detaches the editing controls and their
        /// bindings from the row item. Editing elements that are not presenters are left as they
        /// are.
        /// </summary>
        private void _DisconnectEditingElementFromVisualTree()
        {
            if (_CurrentEditingElement != null)
            {
                if (_CurrentEditingElement is ContentPresenter)
                {
                    (_CurrentEditingElement as ContentPresenter).ContentTemplate = null;
                    (_CurrentEditingElement as ContentPresenter).Content = null;
                }
            }
        }

        // To handle datagrid copy
        // Currently there is no event in the Datagrid to modify the data to copy.

        #region Modification Copy/Paste Events

        public override object OnCopyingCellClipboardContent(object item)
        {
            // A handler that sets Handled supplies the copied value through Content. Otherwise, or
            // with no subscriber, the base column's value is copied.
            if (ae_CopyingCellClipboardContent != null)
            {
                AB_DataGridCellClipboardEventArgs copyEventArgs = new AB_DataGridCellClipboardEventArgs(item, null, this);
                ae_CopyingCellClipboardContent(this, copyEventArgs);
                if (copyEventArgs.Handled)
                    return copyEventArgs.Content;
            }
            return base.OnCopyingCellClipboardContent(item);
        }

        /// <summary>
        /// Raises ae_DeletePressed only for business entities whose field for this column is
        /// enabled and not read-only. Other objects are ignored.
        /// </summary>
        public virtual void am_OnDeletePressed(object objectToDelete)
        {
            AB_BusinessObjectEntityBase entity = objectToDelete as AB_BusinessObjectEntityBase;
            if (entity != null && ap_PropertyMetaData != null)
            {
                AB_PropertyModel propertyModel = entity.am_GetPropertyModelObject(ap_PropertyMetaData.ap_PropertyName);
                if (propertyModel.ap_IsEnabled && !propertyModel.ap_IsReadOnly && ae_DeletePressed != null)
                {
                    ae_DeletePressed(this, new AB_DataGridOnDeletePressedEventArgs((objectToDelete as AB_BusinessObjectEntityBase), this));
                }
            }
        }

        #endregion Modification Copy/Paste Events
    }

    public class AB_DataGridCellClipboardEventArgs : DataGridCellClipboardEventArgs
    {
        /// <summary>
        /// Reorders the arguments into the base constructor's order: item, column, content.
        /// </summary>
        public AB_DataGridCellClipboardEventArgs(object item, object cellContent, DataGridColumn column) : base(item, column, cellContent) { }

        /// <summary>
        /// Set by a subscriber to stop the column's default copy or paste behavior.
        /// </summary>
        public bool Handled { get; set; }
    }

    public class AB_DataGridOnDeletePressedEventArgs : EventArgs
    {
        public AB_DataGridOnDeletePressedEventArgs() { }
        public AB_DataGridOnDeletePressedEventArgs(AB_BusinessObjectEntityBase item, AB_IDataGridColumn column)
        {
            this.Item = item;
            this.Column = column;
        }

        public AB_IDataGridColumn Column { get; set; }

        public AB_BusinessObjectEntityBase Item { get; set; }

        public bool Handled { get; set; }
    }
}
