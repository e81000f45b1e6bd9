/*
 * Routed event arguments carrying an expanded tree item's entity, its depth level, and whether its
 * children had already been loaded before expansion.
 */
using System.Windows;

namespace OBMERA.Core.WPF.Base.DataPresentation
{
    public class AB_ItemExpandedEventArgs : RoutedEventArgs
    {
        public object Entity { get; set; }

        public int Level { get; set; }

        public bool Loaded { get; set; }

        public AB_ItemExpandedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }
    }
}
