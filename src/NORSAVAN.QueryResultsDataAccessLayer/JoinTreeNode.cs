using System;
using System.Collections.Generic;
using System.Linq;


namespace NORSAVAN.QueryResultsDataAccessLayer
{
    
    /// Node of Join tree used to resolve table joins
    public class JoinTreeNode
    {

        /// Norsavan Module Number.
        /// It is the same as table number.
        public int ModuleNumber { get; set; }

        /// Parent node module number.
        public Nullable<int> ParentModule { get; set; }

        /// Children of this node that would be final
        public List<JoinTreeNode> Children { get; set; }

        public JoinTreeNode() { }

        /// <param name="moduleNumber">Norsavan Module number that will be assigned this node.</param>
        /// <param name="parentModule">Parent module number.</param>
        public JoinTreeNode(int moduleNumber, Nullable<int> parentModule = null)
        {
            ModuleNumber = moduleNumber;
            ParentModule = parentModule;
        }

        /// <param name="ModuleNumber">Module Number.</param>
        /// <param name="ParentNumber">Parent Module Number.</param>
        public void Add(int ModuleNumber, int ParentNumber)
        {
        }

        /// Checks if there is an immediate child with given module number.
        /// <param name="moduleNumber">Child module number.</param>
        /// <returns>If child is in node children.</returns>
        /// note - checks children only not their children.
        public bool HasChild(int moduleNumber)
        {
            return
                Children != null 
                && Children.Where(w => w.ModuleNumber == moduleNumber).Count() > 0;
        }

        /// If this node has a child node.
        /// <param name="moduleNumber">Child module number.</param>
        /// <returns>Child node or null if not found.</returns>
        public JoinTreeNode GetChild(int moduleNumber)
        {
            if (Children != null)
            {
                return
                    Children
                    .Where(w => w.ModuleNumber == moduleNumber)
                    .FirstOrDefault();
            }
            return null;
        }        
    }
}
