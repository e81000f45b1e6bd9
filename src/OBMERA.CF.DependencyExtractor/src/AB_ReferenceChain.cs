/*
 * An ordered list of names whose text form joins items with " -> "; equality and hash both come
 * from that text, so chains with the same names in the same order are equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBMERA.CF.DependencyExtractor
{
    public class AB_ReferenceChain : List<String>, IEquatable<AB_ReferenceChain>
    {
        public override string ToString()
        {
            return string.Join(" -> ", ToArray());
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Copies the items into a new chain, so later changes to either list leave the other
        /// untouched.
        /// </summary>
        public AB_ReferenceChain am_Clone()
        {
            var cloned = new AB_ReferenceChain();
            cloned.AddRange(this.Take(Count));
            return cloned;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is AB_ReferenceChain))
            {
                return false;
            }
            return Equals((AB_ReferenceChain)obj);
        }

        public bool Equals(AB_ReferenceChain other)
        {
            return ToString().Equals(other.ToString());
        }
    }
}
