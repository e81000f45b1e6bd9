/*
 * A button for use inside a ListBoxItem template: clicking it marks the hosting item as selected,
 * so a click on the button also changes the list's selection.
 */
using System;
using OBMERA.Core.NORSAVAN.Base;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ApplicationButton : Button
    {
        public AB_ApplicationButton()
        {
            Click += ApplicationButton_Click;
        }

        private void ApplicationButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A templated parent that is not a ListBoxItem makes the cast throw, and a null
                // parent makes the next line throw; either way the catch only logs the message.
                var lbi = (ListBoxItem)TemplatedParent;
                lbi.IsSelected = true;
            }
            catch (Exception ex)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.AB_ERROR, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }
                 
        }
    }
}
