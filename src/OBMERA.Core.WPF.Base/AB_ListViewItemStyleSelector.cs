/*
 * Picks one of two named item styles by the container's index in its ItemsControl: even index gets
 * AB_ListViewItemStyle1 and odd gets AB_ListViewItemStyle2, resolved with FindResource. The item
 * equal to Items[0] is forced to index 0.
 */
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
	public class AB_ListViewItemStyleSelector : StyleSelector
	{
		private int _rowIndex = 0;

		public override Style SelectStyle(object item, DependencyObject container)
		{
			var itemsControl = ItemsControl.ItemsControlFromItemContainer(container);
			_rowIndex = itemsControl.ItemContainerGenerator.IndexFromContainer(container);
			if (item == itemsControl.Items[0])
			{
				_rowIndex = 0;
			}
			string styleName;

			if (_rowIndex % 2 == 0) styleName = "AB_ListViewItemStyle1";
			else styleName = "AB_ListViewItemStyle2";

			_rowIndex++;
			return (Style)itemsControl.FindResource(styleName);
		}
	}
}
