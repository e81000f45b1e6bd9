/*
 * Builds a toolbar with one command element, configured in the constructor and added to the
 * toolbar's Items, so it is present as soon as the instance exists. The selection and state
 * overrides have empty bodies, so none of those notifications changes this toolbar.
 */
using System.Windows;
using OBMERA.Core.WPF.Base.Properties;

namespace OBMERA.Core.WPF.Base
{
    public class AB_SwitchToolbar : AB_ToolBar
    {
        /// <summary>
        /// Each toolbar instance gets its own element, created here and filled in by the
        /// constructor before it is added to Items.
        /// </summary>
        private OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarElementEntity switchBrowser = new OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarElementEntity();
        public AB_SwitchToolbar()
        {
            switchBrowser.Command.CommandDescription = DescriptionResource.SwitchtoToolbars;
            switchBrowser.Command.CommandID = "SWITCH_BROWSER";
            switchBrowser.Command.CommandName = DescriptionResource.SwitchtoToolbars;
            switchBrowser.Command.CommandImage = "np_switch";
            switchBrowser.ElementType = "COMMAND";
            // ShowImage is on and ShowText is off, so the element is set to show its image without
            // its name.
            switchBrowser.ShowImage = true;
            switchBrowser.ShowText = false;
            this.Items.Add(switchBrowser);
        }

        private void AB_SwitchToolbar_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public void am_PerformBindings(AB_ModuleExplorerBase moduleExplorerBase)
        {
        }

        public override void am_MultipleSelected()
        {
        }

        public override void am_NewState()
        {
        }

        public override void am_OneSelected()
        {
        }

        public override void am_OpenState()
        {
        }

        public override void am_DisplayState()
        {
        }

        public override void am_ZeroSelected()
        {
        }
    }
}
