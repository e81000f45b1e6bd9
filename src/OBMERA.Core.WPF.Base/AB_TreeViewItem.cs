using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Tree view item that keeps a reference to its parent entity.
    /// </summary>
    internal class AB_TreeViewItem : TreeViewItem
    {
        /// <summary>
        /// Gets or sets the parent entity.
        /// </summary>
        public AB_ApplicationEntity ap_ParentEntity { get; set; }
    }
}
