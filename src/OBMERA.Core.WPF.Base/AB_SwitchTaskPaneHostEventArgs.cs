/*
 * Carries a request to move a task pane presenter to a dock side or, when the float flag is set,
 * into a floating window, in which case the side is ignored by the manager's handler.
 */
using System;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    public class AB_SwitchTaskPaneHostEventArgs : EventArgs
    {
        public AB_SwitchTaskPaneHostEventArgs(AB_TaskPanePresenter Presenter, Dock Location, bool Float)
        {
            ap_PresenterToBeSwitched = Presenter;
            ap_Location = Location;
            ap_FloatInWindow = Float;
        }

        public AB_TaskPanePresenter ap_PresenterToBeSwitched { get; set; }

        public Dock ap_Location { get; set; }

        public bool ap_FloatInWindow { get; set; }
    }
}
