/*
 * The main browser window sets its splash window type while it is constructed and intercepts two
 * command ids before the framework processes them. "MESSAGE_INBOX" looks up the messages module
 * entity and switches the current application and module to its numbers. "MESSAGE_CREATE" takes
 * the entity selected in the current module explorer's content window and creates a reference
 * message for it. The after-command hook lists the same ids with empty bodies.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using WPF.AcceleratorMain;
using System.Windows;
using WPF.MSG_Message;

namespace WPF.AcceleratorMessages
{
    public partial class Browser : AB_Browser
    {
        public Browser()
        {
            this.ap_SplashWindowType = typeof(Splash);
            InitializeComponent();
        }

        /// <summary>
        /// Allows code behind to do custom state setup based on command id
        /// </summary>
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            string v_CommandID = command.ap_CommandID;

            switch (v_CommandID)
            {
                case "MESSAGE_INBOX":
                    {
                        // the MSG_Message module (AB_FrameworkModules.Messages) in the application of the system that holds it
                        var v_Inbox = OBMERA.Core.NORSAVAN.FrameworkViewModel.AB_FrameworkViewModel.am_GetModuleEntity(AB_FrameworkModules.Messages);
                        // The target comes from the looked-up module entity, not fixed numbers, so
                        // the inbox opens wherever the messages module is registered.
                        AB_SystemController.am_SetAppAndModule(v_Inbox.ApplicationNumber, v_Inbox.ModuleNumber, true);
                    }
                    break;

                case "MESSAGE_CREATE":
                    {
                        // Each link of the presenter, explorer and content window chain is checked
                        // for null. If any link is missing, or nothing is selected, no message is
                        // created.
                        if (this.ap_CurrentModuleExplorerPresenter != null && this.ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer != null &&
                           this.ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentWindow != null)
                        {
                            AB_BusinessObjectEntityBase v_SelectedEntity = this.ap_CurrentModuleExplorerPresenter.ap_CurrrentModuleExplorer.ap_ContentWindow.ap_SelectedEntity;
                            if (v_SelectedEntity != null)
                            {
                                AB_MessagingHelper.CreateReferenceMessage(v_SelectedEntity);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Allows code behind to do custom state setup based on command id
        /// </summary>
        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            string v_CommandID = command.ap_CommandID;

            // Both cases are empty, and any other id also passes through without action after
            // processing.
            switch (v_CommandID)
            {
                case "MESSAGE_INBOX":
                    {
                    }
                    break;

                case "MESSAGE_CREATE":
                    {
                    }
                    break;
            }
        }
    }
}
