/*
 * Event data for a column sort change, giving the sort member path, the header text and both the
 * old and new sort directions.
 */
using System;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.WPF.Base
{
    public class AB_SortingEventArgs : EventArgs
    {
        public readonly String SortMemberPath;
        public readonly String ColumnHeader;
        public readonly AB_SortDirection NewSortDirection;
        public readonly AB_SortDirection OldSortDirection;
        /// <summary>
        /// The four fields are readonly, so Handled, false by default, is the one value a handler
        /// can change.
        /// </summary>
        public Boolean Handled { get; set; }
        public AB_SortingEventArgs(String sortMemberPath, String columnHeader, AB_SortDirection newSortDirection, AB_SortDirection oldSortDirection)
        {
            SortMemberPath = sortMemberPath;
            ColumnHeader = columnHeader;
            NewSortDirection = newSortDirection;
            OldSortDirection = oldSortDirection;
        }

    }
}
