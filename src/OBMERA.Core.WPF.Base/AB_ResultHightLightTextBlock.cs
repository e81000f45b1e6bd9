/*
 * Renders a bound value with filter-match highlighting, while AB_CellHighlightConverter builds the
 * actual inlines. Filter tokens and a per-entity map of matched property names come in through
 * am_SetFilterProperties. On Loaded, the highlight is applied only if the entity's ap_UniqueKey
 * maps to a set containing the bound property name. Any later change of ap_CurrentValue reapplies
 * the highlight with the new value, without that check.
 */
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ResultHightLightTextBlock : TextBlock
    {
        public object ap_CurrentValue
        {
            get { return (object)GetValue(ap_CurrentValueProperty); }
            set { SetValue(ap_CurrentValueProperty, value); }
        }

        private static void _OnCurrentValueChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            AB_ResultHightLightTextBlock textBlock = o as AB_ResultHightLightTextBlock;
            if (textBlock == null)
                return;

            // If this text block has bindings lets clear it so we can adjust it.
            BindingOperations.ClearBinding(textBlock, TextBlock.TextProperty);
            // A data context that is not an AB_BusinessObjectEntityBase reaches the converter as
            // null.
            AB_CellHighlightConverter.am_SetHighlightOnTextBlock(textBlock, e.NewValue, textBlock.ap_FilterTokens, textBlock.ap_BoundPropertyInfo, textBlock.DataContext as AB_BusinessObjectEntityBase);
        }

        public AB_ResultHightLightTextBlock()
        {
            this.Loaded += new RoutedEventHandler(AB_ResultHightLightTextBlock_Loaded);
        }

        public PropertyInfo ap_BoundPropertyInfo { get; set; }
        public Dictionary<string, HashSet<string>> ap_FilteredEntityPropertyNames { get; internal set; }
        public List<string> ap_FilterTokens { get; set; }
        /// <summary>
        /// The default is null, and the callback runs only when a newly set value differs from the
        /// current one, so assigning the same value again does not reapply highlighting.
        /// </summary>
        public static readonly DependencyProperty ap_CurrentValueProperty = DependencyProperty.Register("ap_CurrentValue", typeof(object), typeof(AB_ResultHightLightTextBlock), new UIPropertyMetadata(null, new PropertyChangedCallback(_OnCurrentValueChanged)));

        /// <summary>
        /// When the text block is loaded with plain text, highlights are applied if the bound
        /// property was matched by the filter for this entity.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AB_ResultHightLightTextBlock_Loaded(object sender, RoutedEventArgs e)
        {
            // A block that already holds several runs is skipped, as are blocks missing the map,
            // the property info or an entity data context.
            if (this.Inlines.Count == 1 &&  // Means its just simple text
                this.ap_FilteredEntityPropertyNames != null &&
                this.ap_BoundPropertyInfo != null &&
                this.DataContext is AB_BusinessObjectEntityBase)
            {
                HashSet<string> propertiesModifiedByFilter;
                // Example: if the map's entry for key K holds {"Name"}, a block bound to Name on
                // entity K is highlighted, while a block bound to City, or on an entity with no
                // entry, keeps plain text.
                if (this.ap_FilteredEntityPropertyNames.TryGetValue(((AB_BusinessObjectEntityBase)this.DataContext).ap_UniqueKey, out propertiesModifiedByFilter))
                {
                    if (propertiesModifiedByFilter.Contains(ap_BoundPropertyInfo.Name))
                    {
                        AB_CellHighlightConverter.am_SetHighlightOnTextBlock(this, ap_CurrentValue, ap_FilterTokens, ap_BoundPropertyInfo, DataContext as AB_BusinessObjectEntityBase);
                    }
                }
            }
        }

        /// <summary>
        /// Must run before the block loads for the Loaded check to see the map; both references are
        /// stored as given.
        /// </summary>
        public void am_SetFilterProperties(List<string> filterTokens, Dictionary<string, HashSet<string>> filteredEntityPropertyNames)
        {
            ap_FilterTokens = filterTokens;
            ap_FilteredEntityPropertyNames = filteredEntityPropertyNames;
        }
    }
}
