/*
 * Picks the WPF style for each menu item bound to a command-bar element. When the element asks for
 * an image, it also sets a 16-pixel icon on the item's MenuItem container. The image name comes
 * from the sub-menu's command bar for sub-menus and from the command otherwise. The style is
 * chosen by the element type string from five settable style properties.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.SharedResources;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.IO;

namespace OBMERA.Core.WPF.Base
{
    public class AB_MenuItemStyleSelector : StyleSelector
    {
        /// <summary>
        /// These are set from outside, typically in XAML; any left unset makes SelectStyle return
        /// null for its element type.
        /// </summary>
        public Style ap_CommandMenuBarStyle { get; set; }
        public Style ap_CheckedCommandMenuBarStyle { get; set; }
        public Style ap_SeparatorMenuBarStyle { get; set; }
        public Style ap_SubMenuBarStyle { get; set; }
        public Style ap_AutoRefreshCommandStyle { get; set; }

        //Overrides of StyleSelector
        public override Style SelectStyle(object item, DependencyObject container)
        {
            AB_CommandBarElementEntity ac_CommandBarElementItem = null;
            if (item is AB_CommandBarElementEntity)
            {
                ac_CommandBarElementItem = (AB_CommandBarElementEntity)item;
            }

            // Items that are not command-bar elements get no style and no icon.
            if (ac_CommandBarElementItem == null)
                return null;

            //Based on 16 pixel images Vs 32 pixel images
            if (ac_CommandBarElementItem.ShowImage)
            {
                // Any exception here is swallowed so a bad image, a null command or a container
                // that is not a MenuItem never stops style selection.
                try
                {
                    #region "Changing for 16px Images"
                    MenuItem item1 = (MenuItem)container;
                    Image image1 = new Image();
                    image1.Height = 16;
                    image1.Width = 16;
                    image1.Stretch = System.Windows.Media.Stretch.Fill;

                    //Get Main Image
                    string aImageName;

                    if (ac_CommandBarElementItem.ElementType == "SUB-MENU")
                        aImageName = ac_CommandBarElementItem.SubMenuCommandBar.Image;
                    else
                        aImageName = ac_CommandBarElementItem.Command.CommandImage;

                    // The extension is dropped and the configured suffix appended, e.g. "Save.png"
                    // with suffix "_16" gives "Save_16".
                    string a16ImageName = System.IO.Path.GetFileNameWithoutExtension(aImageName) + AB_DataPropertyController.am_GetConfigurationValue("System.16PixelImageSuffix");

                    //Set image, if it cannot be located load regardless
                    image1.Source = AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(a16ImageName, true, false) ?? AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(aImageName, false, false);
                    // Setting the icon is a side effect on the container, done here because the
                    // selector is handed the MenuItem for each item.
                    item1.Icon = image1;
                    #endregion
                }
                catch
                {
                    //Dont do anything, just exit;
                }
            }

            //Return style
            switch (ac_CommandBarElementItem.ElementType)
            {
                case "COMMAND":
                    // A checkable command gets its own style, so check state can be shown.
                    if (ac_CommandBarElementItem.Checkbutton)
                        return ap_CheckedCommandMenuBarStyle;
                    else
                        return ap_CommandMenuBarStyle;

                case "SEPARATOR":
                    return ap_SeparatorMenuBarStyle;

                case "SUB-MENU":
                    return ap_SubMenuBarStyle;

                case "AR_COMMAND":
                    return ap_AutoRefreshCommandStyle;

                // An unknown element type returns null, which leaves the item with its default
                // style.
                default:
                    return null;
            }            
        }
    }
}
