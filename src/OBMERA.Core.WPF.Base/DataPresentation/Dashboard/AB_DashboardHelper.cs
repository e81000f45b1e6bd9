/*
 * Searches an element's content depth-first for elements of a given type, and builds grids whose
 * rows and columns share the space equally. The search only descends into Panel children and
 * ContentControl content. Each level calls back into the public method, so the same break
 * condition and depth rule apply all the way down.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base.DataPresentation.Dashboard
{
	/// <summary>
	/// Helper methods to handle AB_Dashboard and AB_DashboardPart objects
	/// </summary>
	
	public static class AB_DashboardHelper
	{
		/// <summary>
		/// The starting element itself is never returned, only its descendants. Elements that are
		/// neither a Panel nor a ContentControl yield nothing. When the break condition holds for
		/// an element, its subtree is skipped. A panel child of type T is still returned, though,
		/// because it is yielded before the recursive call checks that condition.
		/// </summary>
		public static IEnumerable<T> am_GetAllChildControlsOfType<T>(UIElement element, bool immediateChildrenOnly = false, System.Func<UIElement, bool> additionalBreakCondition = null) where T : UIElement
		{
			if(element == null) yield break;
			if(additionalBreakCondition != null && additionalBreakCondition(element)) yield break;

			if(element is Panel)
			{
				foreach(T panelChild in _GetAllChildControlOfTypeFromPanel<T>(element as Panel, immediateChildrenOnly, additionalBreakCondition))
				{
					yield return panelChild;
				}
			}
			else if(element is ContentControl)
			{
				foreach(T contentChild in _GetAllChildControlOfTypeFromContentControl<T>(element as ContentControl, immediateChildrenOnly, additionalBreakCondition))
				{
					yield return contentChild;
				}
			}
		}

		private static IEnumerable<T> _GetAllChildControlOfTypeFromPanel<T>(Panel element, bool immediateChildrenOnly = false, System.Func<UIElement, bool> additionalBreakCondition = null) where T : UIElement
		{
			foreach(UIElement child in element.Children)
			{
				// A match is yielded and then still searched, so nested matches come after their
				// parent.
				if(child is T) yield return child as T;

				if(!immediateChildrenOnly)
				{
					foreach(T childControl in am_GetAllChildControlsOfType<T>(child, immediateChildrenOnly, additionalBreakCondition)) yield return childControl;
				}
			}
		}

		private static IEnumerable<T> _GetAllChildControlOfTypeFromContentControl<T>(ContentControl element, bool immediateChildrenOnly = false, System.Func<UIElement, bool> additionalBreakCondition = null) where T : UIElement
		{
			// Content that is not a UIElement becomes null in the recursive call, which ends the
			// search there.
			if(element.Content is T) yield return element.Content as T;
			
			if(!immediateChildrenOnly)
			{
				foreach(T childControl in am_GetAllChildControlsOfType<T>(element.Content as UIElement, immediateChildrenOnly, additionalBreakCondition)) yield return childControl;
			}
		}

		/// <summary>
		/// Every row and column is 1*, so the grid divides evenly. Two rows and three columns give
		/// each cell half the height and a third of the width. A count of zero or less adds no
		/// definitions.
		/// </summary>
		public static Grid am_BuildGrid(int rowsToCreate, int columnsToCreate)
		{
			var newGrid = new Grid();

			_CreateRowsAndColumns(newGrid, rowsToCreate, columnsToCreate);

			return newGrid;
		}

		private static void _CreateRowsAndColumns(Grid newGrid, int rows, int columns)
		{
			_CreateRows(newGrid, rows, _ => new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
			_CreateColumns(newGrid, columns, _ => new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
		}

		/// <summary>
		/// Existing rows are cleared first, so calling this on a used grid replaces its rows rather
		/// than adding to them.
		/// </summary>
		private static void _CreateRows(Grid newGrid, int rows, System.Func<int, RowDefinition> rowCreateFunction = null)
		{
			// Remove all existing rows from grid

			if(newGrid.RowDefinitions.Count > 0) newGrid.RowDefinitions.Clear();

			// Create new rows based on rowCreateFunction

			if(rowCreateFunction == null) rowCreateFunction = (index) => new RowDefinition();
			for(int rowDefCount = 0; rowDefCount < rows; rowDefCount++)
			{
				newGrid.RowDefinitions.Add(rowCreateFunction(rowDefCount));
			}
		}

		private static void _CreateColumns(Grid newGrid, int columns, System.Func<int, ColumnDefinition> colCreateFunction = null)
		{
			// Remove all existing columns from grid

			if(newGrid.ColumnDefinitions.Count > 0) newGrid.ColumnDefinitions.Clear();

			// Create new columns based on colCreateFunction

			if(colCreateFunction == null) colCreateFunction = (index) => new ColumnDefinition();
			for(int colDefCount = 0; colDefCount < columns; colDefCount++)
			{
				newGrid.ColumnDefinitions.Add(colCreateFunction(colDefCount));
			}
		}
	}
}
