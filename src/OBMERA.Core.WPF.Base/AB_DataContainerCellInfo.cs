/*
 * Plain data holder for one grid cell: its row and column positions, the column object, and the
 * row's bound item.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.WPF.Base
{
    public class AB_DataContainerCellInfo
    {
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public DependencyObject Column { get; set; }
        public object Item { get; set; }
    }
}
