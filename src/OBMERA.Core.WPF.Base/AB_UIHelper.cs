/*
 * Lets queued dispatcher work run while the calling method waits, by pushing a nested dispatcher
 * frame that ends once a Background-priority operation executes.
 */
using System.Windows.Threading;

namespace OBMERA.Core.WPF.Base
{
    public class AB_UIHelper
    {
        #region Private Fields

        private static DispatcherOperationCallback exitFrameCallback = new DispatcherOperationCallback(ExitFrame);

        #endregion Private Fields

        #region Public Methods

        public static void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();
            DispatcherOperation dispatcherOperation = 
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, exitFrameCallback, frame);
            // PushFrame blocks here, processing queued operations, until ExitFrame sets Continue
            // to false; work queued at priorities above Background runs before that happens.
            Dispatcher.PushFrame(frame);
            // If the frame ended without the operation completing, the operation is aborted so it
            // cannot run later.
            if (dispatcherOperation.Status != DispatcherOperationStatus.Completed)
            {
                dispatcherOperation.Abort();
            }
        }

        #endregion Public Methods

        #region Private Methods

        private static object ExitFrame(object state)
        {
            DispatcherFrame frame = state as DispatcherFrame;
            frame.Continue = false;
            return null;
        }

        #endregion Private Methods
    }
}
