/*
 * Flattens a tree of wrapped entities: Traverse walks every node below this one and returns those
 * that pass the predicate, leaving out the starting node.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBMERA.Core.NORSAVAN.Base
{
    public class AB_HierarchyNode<T> where T : class
    {
        public T Entity { get; set; }
        public List<AB_HierarchyNode<T>> ChildNodes { get; set; }
        public int Depth { get; set; }
        public T Parent { get; set; }

        public IEnumerable<AB_HierarchyNode<T>> Traverse(Func<AB_HierarchyNode<T>, bool> predicate)
        {
            /* Uses a fixed point combinator (Y Combinator) that is compatible with anonymous functions */
            Func<
                AB_HierarchyNode<T>, IEnumerable<AB_HierarchyNode<T>>
            >
            Traverse = Functional.Y<
                AB_HierarchyNode<T>, IEnumerable<AB_HierarchyNode<T>>
            >(
                f => item =>
                {
                    // Children that pass come first, then each child's own results in child order;
                    // a failing child is still descended into, and each visited node needs a
                    // non-null ChildNodes.
                    var items = new List<AB_HierarchyNode<T>>(
                        item.ChildNodes.Where(predicate));
                    items.AddRange(item.ChildNodes.SelectMany(f));
                    return items;
                });
            return Traverse(this);
        }
    }
}
