using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// A plain dialog that edits the view's name (its caller: AB_ViewsWizardPart "Rename View").
    /// </summary>
    public class AB_RenameViewWindow : Window
    {
        public AB_RenameViewWindow(AB_GenerationModuleExplorerViewEntity View)
        {
            Title = "Rename View";
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            TextBox nameBox = new TextBox { MinWidth = 250, Margin = new Thickness(8) };
            nameBox.SetBinding(TextBox.TextProperty, new Binding("ViewName") { Source = View, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            Content = nameBox;
        }
    }
}
