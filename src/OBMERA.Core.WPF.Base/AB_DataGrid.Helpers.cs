/*
 * Supplies data-grid helpers for copying column properties onto cell content and for search
 * highlighting. The converter paints a whole cell yellow when the grid is filtered and the filter
 * recorded a match for that row's entity and the cell's property. When the grid highlights inline,
 * the converter stays transparent, and am_SetHighlightOnTextBlock rebuilds a TextBlock's inlines
 * so only the matched substrings get the highlight background. That method formats the value and
 * finds every case-insensitive token match. It keeps the longest match per start index, trims
 * overlaps, then emits plain and highlighted runs in order.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;

using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Data;
using System.Dynamic;
using System.IO;
using OBMERA.Core.WPF.OfficeInterop;
using OBMERA.Core.WPF.LogonBase;
using System.Windows.Threading;

namespace OBMERA.Core.WPF.Base
{
    internal static class AB_DataGridHelper
    {
        /// <summary>
        /// Clearing instead of setting when the column is at its default lets the content fall back
        /// to its own style or inherited value, rather than pinning the default as a local value.
        /// </summary>
        internal static void SyncColumnProperty(DependencyObject column, DependencyObject content, DependencyProperty contentProperty, DependencyProperty columnProperty)
        {
            if (IsDefaultValue(column, columnProperty))
            {
                content.ClearValue(contentProperty);
            }
            else
                content.SetValue(contentProperty, column.GetValue(columnProperty));
        }

        public static bool IsDefaultValue(DependencyObject d, DependencyProperty dp)
        {
            // True only when no local value, style, trigger, inheritance or other source supplies
            // the property, so the value comes from the property metadata default.
            return DependencyPropertyHelper.GetValueSource(d, dp).BaseValueSource == BaseValueSource.Default;
        }
    }

    /// <summary>
    /// <para>Determines if grid input text is contained in a data grid cell, it is highlighted if true</para>
    /// </summary>
    /// <remarks>
    /// <para>Converter for highlighting grid cell background colour.</para>
    /// </remarks>
    public class AB_CellHighlightConverter : IMultiValueConverter
    {
        /// <summary>
        /// Both brushes are public static fields shared by every converter instance and by
        /// am_SetHighlightOnTextBlock, so reassigning one affects all grids.
        /// </summary>
        public static System.Windows.Media.Brush DefaultBrush = new SolidColorBrush(Colors.Transparent);
        public static System.Windows.Media.Brush HighlightBrush = new SolidColorBrush(System.Windows.Media.Colors.Yellow);

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Expects the cell first and the grid second; anything else yields the transparent
            // brush.
            if (values.Length < 2) return DefaultBrush;
            DataGridCell DataGridCell = values[0] as DataGridCell;
            AB_DataGrid DataGrid = values[1] as AB_DataGrid;
            if (DataGrid == null || !DataGrid.ap_IsFiltered || DataGridCell == null) return DefaultBrush;

            // Inline mode highlights the matched text itself, so the whole-cell background stays
            // transparent.
            if (DataGrid.ap_IsHighlightInline) return DefaultBrush;

            AB_BusinessObjectEntityBase CurrentEntity = DataGridCell.DataContext as AB_BusinessObjectEntityBase;
            if (CurrentEntity == null)
                return DefaultBrush;

            DataGridBoundColumn Column = DataGridCell.Column as DataGridBoundColumn;
            string PropertyName = null;
            // The property name comes from a bound column's binding path, otherwise from a custom
            // column's metadata; any other column type is never highlighted.
            if (Column != null && Column.Binding != null)
                PropertyName = (Column.Binding as Binding).Path.Path;
            else if (DataGridCell.Column is AB_IDataGridColumn)
            {
                PropertyName = ((AB_IDataGridColumn)DataGridCell.Column).ap_PropertyMetaData.ap_PropertyName;
            }
            else
                return DefaultBrush;

            HashSet<string> FilteredPropertyNames;
            // The map is keyed by the entity's unique key and holds the names of properties that
            // matched the filter; a missing map, key or name means no highlight.
            if (DataGrid.ap_FilteredEntityPropertyNames == null
                || !DataGrid.ap_FilteredEntityPropertyNames.TryGetValue(CurrentEntity.ap_UniqueKey, out FilteredPropertyNames)
                || !FilteredPropertyNames.Contains(PropertyName))
                return DefaultBrush;

            return HighlightBrush;
        }

        public static void am_SetHighlightOnTextBlock(TextBlock TxtBlock, object CurValue, List<string> FilterTokens, PropertyInfo pi, AB_BusinessObjectEntityBase CurrentEntity)
        {
            // Clearing first keeps repeated calls from appending to earlier inlines, and leaves
            // the block empty when the method returns early.
            if(TxtBlock.Inlines.Count > 0)
            {
                TxtBlock.Inlines.Clear();
            }

            if (CurrentEntity == null || CurValue == null) return;
            string Text = string.Empty;
            object[] Attrs;
            // A format attribute on the property makes the value render through its
            // ToString(string) overload. A missing overload, an exception or an empty result falls
            // back to plain ToString.
            if (CurrentEntity.ap_EntityInfo.ap_AttributesForProperties.TryGetValue(pi.Name, out Attrs))
            {
                AB_ApplyFormatBaseAttribute AfAttr = Attrs.FirstOrDefault(o => o is AB_ApplyFormatBaseAttribute) as AB_ApplyFormatBaseAttribute;
                if (AfAttr != null)
                {
                    MethodInfo mi = CurValue.GetType().GetMethod("ToString", new Type[] { typeof(string) });
                    if (mi != null)
                    {
                        try
                        {
                            Text = mi.Invoke(CurValue, new object[] { AfAttr.ap_Format }) as string;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            if (Text == string.Empty)
                Text = CurValue.ToString();

            var LastPos = 0;

            var PositionsAndLengths = new Dictionary<int, int>();
            foreach (var Token in FilterTokens)
            {
                // Tokens match literally except '?', which Regex.Escape turns into \? and is then
                // rewritten to '.', matching any single character. Each match is therefore exactly
                // Token.Length long.
                var Matches = Regex.Matches(Text,
                       Regex.Escape(Token).Replace("\\?", "."),
                       RegexOptions.IgnoreCase);
                foreach (Match Match in Matches)
                {
                    if (!Match.Success)
                        continue;
                    var position = Match.Index;
                    // When two tokens match at the same index, only the longer length is kept.
                    if (!PositionsAndLengths.Keys.Contains(position))
                        PositionsAndLengths.Add(position, Token.Length);
                    else
                    {
                        var origLength = PositionsAndLengths[position];
                        if (Token.Length > origLength)
                            PositionsAndLengths[position] = Token.Length;
                    }
                }
            }

            Dictionary<int, int> NewPositionsAndLengths = new Dictionary<int, int>();
            int PrvPos = 0,
                PrvLen = 0;
            // Overlaps are trimmed in start order. Example: "abc" at 0 (length 3) then "cd" at 2
            // (length 2) gives ShouldStartAfter 3 and end 4, so the second becomes index 3, length
            // 1. A match wholly inside an earlier one gets a length of zero or less and is
            // dropped.
            foreach (var LookAt in PositionsAndLengths.OrderBy(o => o.Key))
            {
                int ShouldStartAfter = PrvPos + PrvLen;
                var CurrPos = LookAt.Key;
                var CurrLen = LookAt.Value;
                var CurEnds = CurrPos + CurrLen;

                if (CurrPos < ShouldStartAfter)
                {
                    CurrPos = ShouldStartAfter;
                    CurrLen = CurEnds - CurrPos;
                }

                if (CurrLen > 0)
                {
                    NewPositionsAndLengths.Add(CurrPos, CurrLen);
                    // The untrimmed position and length still give the trimmed end, because
                    // trimming only moves the start.
                    PrvPos = LookAt.Key;
                    PrvLen = LookAt.Value;

                }

            }

            foreach (KeyValuePair<int, int> PositionsAndLength in NewPositionsAndLengths)

            {
                // A match at index 0 has no preceding plain text.
                if (PositionsAndLength.Key == 0)
                {
                    TxtBlock.Inlines.Add(new Span(new Run(Text.Substring(PositionsAndLength.Key, PositionsAndLength.Value))
                    {
                        Background = HighlightBrush,
                    }));
                }
                else
                {
                    // Adds the unhighlighted text between the previous highlight's end and this
                    // match.
                    TxtBlock.Inlines.Add(Text.Substring(LastPos, PositionsAndLength.Key - LastPos));
                    TxtBlock.Inlines.Add(new Span(new Run(Text.Substring(PositionsAndLength.Key, PositionsAndLength.Value))
                    {
                        Background = HighlightBrush,
                    }));
                }

                LastPos = PositionsAndLength.Key + PositionsAndLength.Value;
            }
            // Adds any trailing unmatched text, which is whenever LastPos is below Text.Length.
            if (LastPos + 1 <= Text.Length)
                TxtBlock.Inlines.Add(Text.Substring(LastPos));
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }



    }
}
