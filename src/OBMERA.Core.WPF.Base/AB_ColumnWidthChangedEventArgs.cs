/*
 * Event data that pairs a column's sort member path with its new DataGridLength width, which may
 * be a pixel, star or auto size.
 */
using System;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ColumnWidthChangedEventArgs : EventArgs
    {
        public readonly String SortMemberPath;
        public readonly DataGridLength Width;
        public AB_ColumnWidthChangedEventArgs(String sortMemberPath, DataGridLength width)
        {
            SortMemberPath = sortMemberPath;
            Width = width;
        }
    }
}
