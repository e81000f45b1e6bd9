/*
 * A toggle button whose style is bound by resource key, so it takes whatever style that key
 * resolves to at runtime.
 */
using System.Windows.Controls.Primitives;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ModuleExplorerFavoriteButton:ToggleButton
    {
        public AB_ModuleExplorerFavoriteButton()
        {

            this.SetResourceReference(System.Windows.FrameworkElement.StyleProperty, "AB_NavigatorFavoritesModuleExplorerStyle");
        }
  

  
    }
}
