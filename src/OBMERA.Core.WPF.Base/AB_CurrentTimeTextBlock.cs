using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// This is a text block that self initializes with the current date using the specified <see cref="AB_CurrentTimeDisplayMode"/>.  Every five seconds it updates its text to the current date and time
    /// </summary>
    public class AB_CurrentTimeTextBlock : TextBlock, IDisposable
    {
        #region fields
        /// <summary>
        /// The display mode for the text block.
        /// </summary>
        AB_CurrentTimeDisplayMode _displayMode;
        /// <summary>
        /// The timer used to display the current time on the text block
        /// </summary>
        private DispatcherTimer _Timer;
        #endregion fields
        #region constructors/destructors
        /// <summary>
        /// This is the overloaded constructor of the control. This allows the client to specify the display mode for the text block.
        /// </summary>
        /// <param name="displayMode">The desired <see cref="AB_CurrentTimeDisplayMode"/></param>
        public AB_CurrentTimeTextBlock(AB_CurrentTimeDisplayMode displayMode)
        {
            _displayMode = displayMode;
            dt_Tick(null, null);
            _Timer = new DispatcherTimer(DispatcherPriority.Background, Dispatcher);
            _Timer.Interval = new TimeSpan(0, 0, 5);
            _Timer.Tick += new EventHandler(dt_Tick);
            _Timer.Start();
        }
        /// <summary>
        /// This method is called when the timer ticks.
        /// </summary>
        /// <param name="sender">The sender object; it could be nothing</param>
        /// <param name="e">The events associated with a timer tick.</param>
        private void dt_Tick(object sender, EventArgs e)
        {
            DateTime DateToDisplay = DateTime.Now;
            switch (_displayMode)
            {
                case AB_CurrentTimeDisplayMode.Time:
                    {
                        Text = DateToDisplay.ToShortTimeString();
                        break;
                    }
                case AB_CurrentTimeDisplayMode.Date:
                    {
                        Text = DateToDisplay.ToShortDateString();
                        break;
                    }
                case AB_CurrentTimeDisplayMode.DateAndTime:
                    {
                        Text = DateToDisplay.ToShortDateString() + "  " + DateToDisplay.ToShortTimeString();
                        break;
                    }
            }
        }
        /// <summary>
        /// This method is called to release the object from memory
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool IsDisposing)
        {
            if (IsDisposing)
            {
                if (_Timer != null)
                {
                    _Timer.Stop();
                    _Timer.Tick -= new EventHandler(dt_Tick);
                    _Timer = null;
                }
            }
        }
        ~AB_CurrentTimeTextBlock()
        {
            Dispose(false);
        }
        #endregion constructors/destructors
    }
}
