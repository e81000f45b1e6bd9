/*
 * Event data that names a column by its sort member path and gives its new display index. Both
 * values are fixed at construction.
 */
using System;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ColumnReorderedEventArgs : EventArgs
    {
        public readonly String SortMemberPath;
        public readonly Int32 DisplayIndex;
        public AB_ColumnReorderedEventArgs(String sortMemberPath, Int32 displayIndex)
        {
            SortMemberPath = sortMemberPath;
            DisplayIndex = displayIndex;
        }
    }
}
