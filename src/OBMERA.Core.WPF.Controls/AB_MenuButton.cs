/*
 * Split button whose whole click toggles its menu, without calling the base click handling.
 */
namespace OBMERA.Core.WPF.Controls
{
    public class AB_MenuButton : AB_SplitButton
    {
        public AB_MenuButton()
        {
            DefaultStyleKey = typeof(AB_MenuButton);
        }

        protected override void OnClick()
        {
            ToggleButtonMenu();
        }
    }
}
