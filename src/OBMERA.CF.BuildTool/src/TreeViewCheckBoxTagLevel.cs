/*
 * Pairs a tree item with its checkbox and depth, and orders such entries by depth, deepest first.
 */
using System;
using System.Windows.Controls;

namespace OBMERA.CF.BuildTool
{
    public class TreeViewCheckBoxTagLevel : IComparable
    {
        public TreeViewItem TVItem;
        public CheckBox Cb;
        public int Level;

        public TreeViewCheckBoxTagLevel(TreeViewItem tvItem, CheckBox cb, int level)
        {
            this.TVItem = tvItem;
            this.Cb = cb;
            this.Level = level;
        }

        public int CompareTo(object obj)
        {
            if(obj == null)
            {
                throw new NullReferenceException();
            }
            // Exact type check, so subclasses are rejected too.
            if(obj.GetType() != typeof(TreeViewCheckBoxTagLevel))
            {
                throw new InvalidCastException();
            }

            var newTVCTL = (TreeViewCheckBoxTagLevel)obj;

            // Returns 1 when the other entry is deeper, so sorting puts higher Level values first;
            // e.g. levels 0, 2, 1 sort to 2, 1, 0.
            if (newTVCTL.Level == this.Level)
                return 0;
            else if ((newTVCTL.Level) > this.Level)
                return 1;
            else
                return -1;
        }

       
    }
}
