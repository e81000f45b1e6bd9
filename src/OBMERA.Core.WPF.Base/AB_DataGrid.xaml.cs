/*
 * Event data for a finished filter pass, carrying the original and filtered item counts and a
 * Filtered flag, all set by the constructor.
 */
using System;
using System.Windows;

namespace OBMERA.Core.WPF.Base
{
    public class FilterCompleteEventArgs : EventArgs
    {
        public int OriginalCount
        {
            get;
            set;
        }
        public int FilteredCount
        {
            get;
            set;
        }
        public bool Filtered
        {
            get;
            set;
        }
        /// <summary>
        /// The properties stay publicly settable after construction.
        /// </summary>
        public FilterCompleteEventArgs(int originalCount, int filteredCount, bool filtered)
        {
            this.OriginalCount = originalCount;
            this.FilteredCount = filteredCount;
            this.Filtered = filtered;
        }
    }
}
