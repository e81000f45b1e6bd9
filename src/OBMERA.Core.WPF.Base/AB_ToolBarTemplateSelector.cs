/*
 * Chooses a DataTemplate for each command bar element from its ElementType and display flags, and
 * collapses the item's container when none applies. COMMAND elements pick among six settable
 * templates by their toggle, image and text flags, while SEPARATOR and TEXT map to fixed
 * templates. USERCONTROL elements look up a template named by ComponentName in the resources
 * reachable from the container.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Selects the toolbar item template for a command bar element.
    /// </summary>
    public class AB_ToolBarTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ap_buttonTemplate { get; set; }
        public DataTemplate ap_separatorTemplate { get; set; }
        public DataTemplate ap_noImageTemplate { get; set; }
        public DataTemplate ap_noTextTemplate { get; set; }
        public DataTemplate ap_toggleTemplate { get; set; }
        public DataTemplate ap_noImageToggleTemplate { get; set; }
        public DataTemplate ap_noTextToggleTemplate { get; set; }
        public DataTemplate ap_textOnlyTemplate { get; set; }
        public override DataTemplate SelectTemplate(object cbe, DependencyObject container)
        {
            var parent = container as FrameworkElement;
            // The item must be an AB_CommandBarElementEntity or null; a null item skips the switch
            // and its container is collapsed below.
            var buttonElementBO = (AB_CommandBarElementEntity)cbe;
            if(buttonElementBO != null)
            switch(buttonElementBO.ElementType)
            {
                case "COMMAND":
                    // Toggle buttons test the image flag first, so one with neither image nor text
                    // gets ap_noImageToggleTemplate.
                    if(buttonElementBO.Checkbutton)
                    {
                        if(!buttonElementBO.ShowImage)
                            return ap_noImageToggleTemplate;
                        if(!buttonElementBO.ShowText)
                            return ap_noTextToggleTemplate;
                        return ap_toggleTemplate;
                    }
                    else
                    {
                        // Plain buttons test the text flag first, so one with neither image nor
                        // text gets ap_noTextTemplate.
                        if(!buttonElementBO.ShowText)
                            return ap_noTextTemplate;
                        if(!buttonElementBO.ShowImage)
                            return ap_noImageTemplate;
                        return ap_buttonTemplate;
                    }
                case "SEPARATOR":
                    return ap_separatorTemplate;
                case "USERCONTROL":
                    // A null ComponentName returns null without collapsing the container. A name
                    // with no matching DataTemplate breaks out and is collapsed.
                    if(buttonElementBO.ComponentName != null)
                    {
                        // Look for the template in the resources
                        if(parent.TryFindResource(buttonElementBO.ComponentName) is DataTemplate template)
                            return template;
                    }
                    else
                        return null;
                    break;
                case "TEXT":            
                    return ap_textOnlyTemplate;        
            }

            // Reached for unknown element types, a null item or an unresolved user control. The
            // container must be a ContentPresenter here, and collapsing it keeps the empty item
            // from taking layout space.
            var presenter = (ContentPresenter)container;

            presenter.Visibility = Visibility.Collapsed;

            return null;
        }
    }
}
