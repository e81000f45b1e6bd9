/*
 * Event data for a clipboard action on one cell, carrying the cell's row item, its content and its
 * column.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base
{
    public class AB_DataContainerCellClipboardEventArgs : EventArgs
    {
        public Object Item { get; set; }
        public Object CellContent { get; set; }
        public DependencyObject Column { get; set; }
        /// <summary>
        /// Handled starts false. Every property is writable, so a handler may replace any of them.
        /// </summary>
        public Boolean Handled { get; set; }
        public AB_DataContainerCellClipboardEventArgs(Object item, Object cellContent, DependencyObject column)
        {
            Item = item;
            CellContent = cellContent;
            Column = column;
        }
    }
}
