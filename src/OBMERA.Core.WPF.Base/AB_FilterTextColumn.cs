/*
 * A DataGrid bound column whose display cells are AB_ResultHightLightTextBlock elements.
 * GenerateElement copies the column's font and foreground settings and applies the non-editing
 * style. For business-object rows with metadata, it also binds background and foreground to that
 * row's property model. When filtering is active on the grid's data presenter, or else on the grid
 * itself, the cell gets the reflected PropertyInfo, the filter tokens and the filtered property
 * names, and the column Binding goes to ap_CurrentValue. Otherwise the Binding goes to Text. The
 * constructor turns filtering on for each new column.
 */
namespace OBMERA.Core.WPF.Base
{
    using OBMERA.Core.NORSAVAN.Base;
    using System;
    using System.Reflection;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Documents;
    using System.Windows.Media;

    public class AB_FilterTextColumn : AB_DataGridBoundColumn
    {
        /// <summary>
        /// A null style leaves the element's existing style as it is.
        /// </summary>
        internal void ApplyStyle(bool isEditing, bool defaultToElementStyle, FrameworkElement element)
        {
            Style newStyle = PickStyle(isEditing, defaultToElementStyle);
            if (newStyle != null)
            {
                element.Style = newStyle;
            }
        }

        /// <summary>
        /// Clearing when Binding is null removes any binding left on the target from earlier.
        /// </summary>
        internal void ApplyBinding(DependencyObject target, DependencyProperty property)
        {
            BindingBase binding = Binding;
            if (binding != null)
            {
                BindingOperations.SetBinding(target, property, binding);
            }
            else
            {
                BindingOperations.ClearBinding(target, property);
            }
        }

        /// <summary>
        /// Editing uses EditingElementStyle and falls back to ElementStyle only when
        /// defaultToElementStyle is set. Non-editing always uses ElementStyle. GenerateElement
        /// passes false, false.
        /// </summary>
        private Style PickStyle(bool isEditing, bool defaultToElementStyle)
        {
            Style style = isEditing ? EditingElementStyle : ElementStyle;
            if (isEditing && defaultToElementStyle && (style == null))
            {
                style = ElementStyle;
            }
            return style;
        }

        /// <summary>
        /// Copies font family, size, style, weight and foreground from the column onto the element,
        /// using the DataGridTextColumn properties as the column-side keys.
        /// </summary>
        private void SyncProperties(FrameworkElement e)
        {
            AB_DataGridHelper.SyncColumnProperty(this, e, TextElement.FontFamilyProperty, DataGridTextColumn.FontFamilyProperty);
            AB_DataGridHelper.SyncColumnProperty(this, e, TextElement.FontSizeProperty, DataGridTextColumn.FontSizeProperty);
            AB_DataGridHelper.SyncColumnProperty(this, e, TextElement.FontStyleProperty, DataGridTextColumn.FontStyleProperty);
            AB_DataGridHelper.SyncColumnProperty(this, e, TextElement.FontWeightProperty, DataGridTextColumn.FontWeightProperty);
            AB_DataGridHelper.SyncColumnProperty(this, e, TextElement.ForegroundProperty, DataGridTextColumn.ForegroundProperty);
        }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            AB_DataGrid dtg = DataGridOwner as AB_DataGrid;
            AB_ResultHightLightTextBlock textBlock = new AB_ResultHightLightTextBlock();          
            
            // Sync and style come first, and the bindings below are set afterwards on the same
            // element, including Foreground for business-object rows.
            SyncProperties(textBlock);
            ApplyStyle(false, false, textBlock);          

            AB_BusinessObjectEntityBase boeBase = dataItem as AB_BusinessObjectEntityBase;
            // Without metadata there is no property name to look up the model, so the cell keeps
            // only the synced and styled appearance.
            if ((boeBase != null) && (ap_PropertyMetaData != null))
            {
                AB_PropertyModel propertyModelObj = boeBase.am_GetPropertyModelObject(ap_PropertyMetaData.ap_PropertyName);
                // The background depends on both the model's brush and this column's IsReadOnly.
                // The converter gets the window brush and the read-only brush resource, which is
                // null if the resource is not found.
                MultiBinding backgroudBindng = new MultiBinding();
                backgroudBindng.Bindings.Add(new Binding("ap_BackgroundColorBrush")
                {
                    Source = propertyModelObj,
                    Mode = BindingMode.OneWay
                });
                backgroudBindng.Bindings.Add(new Binding("IsReadOnly")
                {
                    Source = this,
                    Mode = BindingMode.OneWay
                });
                backgroudBindng.Converter = new AB_InputControlBackgroundConverter(SystemColors.WindowBrush,
                                                    textBlock.TryFindResource("AB_Brush_ReadOnlyInputControl") as Brush, null);
                BindingOperations.SetBinding(textBlock, TextBlock.BackgroundProperty, backgroudBindng);

                //set foreground according to PropertyModel
                Binding foregroundBinding = new Binding("ap_ForegroundColorBrush")
                {
                    Source = propertyModelObj,
                    Mode = BindingMode.OneWay,
                    TargetNullValue = Brushes.Black
                };
                BindingOperations.SetBinding(textBlock, TextBlock.ForegroundProperty, foregroundBinding);
           }

            // The presenter check comes first. The grid-level branch runs only when it fails.
            // Example: a grid with a presenter whose ap_IsFiltered is false, but whose own
            // ap_IsFiltered is true, takes the second branch.
            if (((dtg != null) && (dtg.ap_DataPresenterBase != null)) && (dtg.ap_DataPresenterBase.ap_IsFiltered && ap_AllowFilter))
            {                
                AB_BusinessObjectEntityBase columnFilterClassObj = dataItem as AB_BusinessObjectEntityBase;
                // A row that is not a business object returns here with styling only, and no Text
                // or value binding is set.
                if (columnFilterClassObj == null) return textBlock;
                // The property name comes from the binding path, falling back to the metadata
                // name. A dotted path such as "Address.City" matches no top-level property, so the
                // lookup below returns null and the method exits.
                string columnFilterProperty = Binding != null ? Binding.Path.Path : ((AB_IDataGridColumn)this).ap_PropertyMetaData.ap_PropertyName;                
                Type columnFilterClassType = columnFilterClassObj.GetType();                
                // Exact, case-sensitive name match against public properties, taking the first
                // match.
                PropertyInfo columnFilterPropertyInfo = columnFilterClassType.GetProperties().Where(p => p.Name == columnFilterProperty).FirstOrDefault();
                // Boolean and nullable Boolean properties return here, so such cells get neither
                // highlighting data nor a value binding.
                if (columnFilterPropertyInfo == null || columnFilterPropertyInfo.PropertyType == typeof(bool) || columnFilterPropertyInfo.PropertyType == typeof(bool?)) return textBlock;

                textBlock.ap_BoundPropertyInfo = columnFilterPropertyInfo;
                textBlock.ap_FilterTokens = dtg.ap_DataPresenterBase.ap_FilterTokens;
                textBlock.ap_FilteredEntityPropertyNames = dtg.ap_DataPresenterBase.ap_FilteredEntityPropertyNames;
                Binding columnFilterPropertyBinding = Binding;                
                // In the filtered case the value is bound to ap_CurrentValue instead of Text.
                if (columnFilterPropertyBinding != null)
                    textBlock.SetBinding(AB_ResultHightLightTextBlock.ap_CurrentValueProperty, (BindingBase)columnFilterPropertyBinding);
            } 
            else if (dtg != null && dtg.ap_IsFiltered && ap_AllowFilter)
            {
                // Same steps as the presenter branch, except that the tokens and property names
                // come from the grid itself.
                AB_BusinessObjectEntityBase columnFilterClassObj = dataItem as AB_BusinessObjectEntityBase;
                if (columnFilterClassObj == null) return textBlock;
                string columnFilterProperty = Binding != null ? Binding.Path.Path : ((AB_IDataGridColumn)this).ap_PropertyMetaData.ap_PropertyName;
                Type columnFilterClassType = columnFilterClassObj.GetType();
                PropertyInfo columnFilterPropertyInfo = columnFilterClassType.GetProperties().Where(p => p.Name == columnFilterProperty).FirstOrDefault();
                if (columnFilterPropertyInfo == null || columnFilterPropertyInfo.PropertyType == typeof(bool) || columnFilterPropertyInfo.PropertyType == typeof(bool?)) return textBlock;

                textBlock.ap_BoundPropertyInfo = columnFilterPropertyInfo;
                textBlock.ap_FilterTokens = dtg.ap_FilterTokens;
                textBlock.ap_FilteredEntityPropertyNames = dtg.ap_FilteredEntityPropertyNames;
                Binding columnFilterPropertyBinding = Binding;                              
                if (columnFilterPropertyBinding != null)
                    textBlock.SetBinding(AB_ResultHightLightTextBlock.ap_CurrentValueProperty, (BindingBase)columnFilterPropertyBinding);
            }
            else
            {
               // Unfiltered cells get an ordinary Text binding, or a cleared one when Binding is
               // null.
               ApplyBinding(textBlock, TextBlock.TextProperty);
            }
            return (FrameworkElement)textBlock;
        }

        public AB_FilterTextColumn()
        {
            // Filtering is enabled by default. Set ap_AllowFilter to false to get plain text
            // cells.
            ap_AllowFilter = true;
        }
   }
}
