/*
 * Reorders selected elements inside an ObservableCollection by calling Move, so each shift raises
 * a move notification rather than a remove and add. Each single-item overload wraps its item in a
 * one-element collection and calls the matching multi-item overload. Every multi-item overload
 * returns at once on a null selection. The overloads first sort the selection by each element's
 * current position, so the selection keeps its relative order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace OBMERA.CF.WizardShared
{
    public static class CollectionHelperMethods
    {
        public static void MoveItemsTop<T>(T selectedItem, ObservableCollection<T> Items)
        {
            MoveItemsTop(new ObservableCollection<T>() { selectedItem }, Items);
        }

        public static void MoveItemsTop<T>(ObservableCollection<T> selectedItems, ObservableCollection<T> Items)
        {
            if (selectedItems == null)
                return;

            int i = 0;
            // Ascending order lets each element be placed right after the ones already moved, e.g.
            // Items [A,B,C,D] with selection {C,A}: A goes to 0, then C goes to 1, giving
            // [A,C,B,D].
            foreach (var item in selectedItems.OrderBy(x => Items.IndexOf(x)).ToList())
            {
                var index = Items.IndexOf(item);
                Items.Move(index, i);
                i++;
            }
        }

        public static void MoveItemsUp<T>(T selectedItem, ObservableCollection<T> Items)
        {
            MoveItemsUp(new ObservableCollection<T>() { selectedItem }, Items);
        }

        public static void MoveItemsUp<T>(ObservableCollection<T> selectedItems, ObservableCollection<T> Items)
        {
            if (selectedItems == null)
                return;

            List<T> SortedList = selectedItems.OrderBy(x => Items.IndexOf(x)).ToList();

            if (SortedList.Count == 0)
                return;

            var FirstItem = SortedList.First();

            // If the topmost selected element is already first, nothing moves, so the selection's
            // spacing never collapses against the top.
            if (Items.IndexOf(FirstItem) == 0)
                return;

            // Processing from the top down lets adjacent selected elements move as a block, e.g.
            // [A,B,C] with selection {B,C}: B moves to 0 giving [B,A,C], then C moves to 1 giving
            // [B,C,A].
            foreach (var item in SortedList)
            {
                var index = Items.IndexOf(item);
                Items.Move(index, index - 1);
            }
        }

        public static void MoveItemsDown<T>(T selectedItem, ObservableCollection<T> Items)
        {
            MoveItemsDown(new ObservableCollection<T>() { selectedItem }, Items);
        }

        public static void MoveItemsDown<T>(ObservableCollection<T> selectedItems, ObservableCollection<T> Items)
        {
            if (selectedItems == null)
                return;

            // Descending order mirrors the upward case, so the bottom-most selected element moves
            // first and adjacent selections shift together.
            List<T> SortedList = selectedItems.OrderByDescending(x => Items.IndexOf(x)).ToList();

            if (SortedList.Count == 0)
                return;

            var FirstItem = SortedList.First();

            // If the lowest selected element is already last, the whole move is skipped.
            if (Items.IndexOf(FirstItem) == Items.Count - 1)
                return;

            foreach (var item in SortedList)
            {
                var index = Items.IndexOf(item);
                Items.Move(index, index + 1);
            }
        }

        public static void MoveItemsBottom<T>(T selectedItem, ObservableCollection<T> Items)
        {
            MoveItemsBottom(new ObservableCollection<T>() { selectedItem }, Items);
        }

        public static void MoveItemsBottom<T>(ObservableCollection<T> selectedItems, ObservableCollection<T> Items)
        {
            if (selectedItems == null)
                return;

            List<T> SortedList = selectedItems.OrderByDescending(x => Items.IndexOf(x)).ToList();

            // Slots are filled from the end backwards, so [A,B,C,D] with selection {A,C} becomes
            // [B,D,A,C].
            int i = Items.Count - 1;
            foreach (var item in SortedList)
            {
                var index = Items.IndexOf(item);
                Items.Move(index, i);
                i--;
            }
        }
    }
}
