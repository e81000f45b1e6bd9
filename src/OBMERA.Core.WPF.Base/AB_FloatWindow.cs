/*
 * A tool-style window, hidden from the taskbar, that hosts floated content. For a task pane, it
 * moves the presenter's Content into this window and keeps the presenter in ap_Presenter. It also
 * installs a task-pane context menu without the Float and AutoHide entries, and re-raises that
 * menu's clicks as ae_MenuItemClicked with this window as sender.
 */
namespace OBMERA.Core.WPF.Base
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    public class AB_FloatWindow : Window
    {
        public AB_TaskPanePresenter ap_Presenter;   

        public event EventHandler<AB_ContextMenuClickEventArgs> ae_MenuItemClicked;

        public AB_FloatWindow(bool IsTaskPane, object Content)
        {
            WindowStyle = WindowStyle.ToolWindow;
            ShowInTaskbar = false;

            if (IsTaskPane)
            {
                AB_TaskPaneContextMenu tpcm = new AB_TaskPaneContextMenu();
                tpcm.am_RemoveMenuItem("Float");
                tpcm.am_RemoveMenuItem("AutoHide");
                ContextMenu = tpcm;
                tpcm.ae_MenuItemClicked += new EventHandler<AB_ContextMenuClickEventArgs>(tpcm_ae_MenuItemClicked);
                // The cast runs before the type check below, so in the task-pane case Content must
                // be an AB_TaskPanePresenter or this line throws.
                Title = ((AB_TaskPanePresenter)Content).ap_Title;
                if (Content is AB_TaskPanePresenter)
                {
                    ap_Presenter = Content as AB_TaskPanePresenter;
                    // The presenter's Content is cleared before being reassigned here, because a
                    // WPF element can have only one logical parent at a time.
                    object TabContent = ((AB_TaskPanePresenter)Content).Content;
                    ((AB_TaskPanePresenter)Content).Content = null;
                    this.Content = TabContent;
                }
            }
            else
            {
                this.Content = Content;
            }
        }

        private void tpcm_ae_MenuItemClicked(object sender, AB_ContextMenuClickEventArgs e)
        {
            if (ae_MenuItemClicked != null)
            {
                ae_MenuItemClicked(this, e);
            }
        }
    }
}
