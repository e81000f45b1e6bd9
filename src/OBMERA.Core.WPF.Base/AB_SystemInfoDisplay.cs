using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// This class is meant to generalize the process of displaying system information such as connections to the database and the user.
    /// </summary>
    public class AB_SystemInfoDisplay : StackPanel, IDisposable
    {
        #region constructors/destructors
        /// <summary>
        /// This is the default constructor of the <see cref="AB_SystemInfoDisplay"/> class.
        /// </summary>
        public AB_SystemInfoDisplay()
        {
            // get the default brush to display the text
            SolidColorBrush TextBrush = TryFindResource("AB_Brush_BrowserText") as SolidColorBrush;
            Margin = new Thickness(10, 0, 25, 0);
            Orientation = Orientation.Horizontal;
            // prepare the default items to be shown in the status bar
            TextBlock VersionBlock = new TextBlock() { Text = string.Format("{0} {1}", AB_DataPropertyController.ap_Version, AB_DataPropertyController.ap_EnvironmentInfo) };
            TextBlock UserBlock = new TextBlock() { Text = AB_DataPropertyController.ap_UserIdentityStore.ap_UserName };
            AB_CurrentTimeTextBlock TimeBlock = new AB_CurrentTimeTextBlock(AB_CurrentTimeDisplayMode.DateAndTime);
            // add the system display items along with separation items.
            if (!string.IsNullOrWhiteSpace(AB_DataPropertyController.ap_Version) || !string.IsNullOrWhiteSpace(AB_DataPropertyController.ap_EnvironmentInfo))
            {
                am_AddSeparator();
                am_AddSystemDisplayItem(VersionBlock);
            }
            am_AddSeparator();
            am_AddSystemDisplayItem(UserBlock);
            am_AddSeparator();
            am_AddSystemDisplayItem(TimeBlock);
            // set the styling
            if (TextBrush != null)
            {
                VersionBlock.Foreground = TextBrush;
                UserBlock.Foreground = TextBrush;
                TimeBlock.Foreground = TextBrush;
            }
            try
            {
                if (!string.IsNullOrEmpty(AB_FrameworkViewModel.ap_SystemEntity.DaltavoPartition))
                {
                    TextBlock PartitionBlock = new TextBlock();
                    PartitionBlock.Text = AB_FrameworkViewModel.ap_SystemEntity.DaltavoPartition;
                    am_AddSeparator();
                    am_AddSystemDisplayItem(PartitionBlock);
                    if (TextBrush != null)
                    {
                        PartitionBlock.Foreground = TextBrush;
                    }
                }
            }
            catch
            {
                // no-op
            }
        }
        #endregion constructors/destructors
        #region methods
        /// <summary>
        /// This method is called to add a separator to the display
        /// </summary>
        public void am_AddSeparator()
        {
            Separator TimeSeparator = new Separator();
            TimeSeparator.SetResourceReference(StyleProperty, "AB_SystemStatusSeparatorStyle");
            TimeSeparator.Margin = new Thickness(10, 0, 10, 0);
            Children.Add(TimeSeparator);
        }
        /// <summary>
        /// This method is called to add a separator at the index in the display
        /// </summary>
        /// <param name="Index">Integer index in the display</param>
        public void am_AddSeparatorAt(int Index)
        {
            Separator TimeSeparator = new Separator();
            TimeSeparator.SetResourceReference(StyleProperty, "AB_SystemStatusSeparatorStyle");
            TimeSeparator.Margin = new Thickness(10, 0, 10, 0);
            Children.Insert(Index, TimeSeparator);
        }
        /// <summary>
        /// This method is called to add a system display item to the panel.
        /// </summary>
        /// <param name="ObjectToAdd">The <see cref="UIElement"/> object to add</param>
        public void am_AddSystemDisplayItem(UIElement ObjectToAdd)
        {
            Children.Add(ObjectToAdd);
        }
        /// <summary>
        /// This method is called to add a system display item at the index in the panel.
        /// </summary>
        /// <param name="Index">The integer index in the panel</param>
        /// <param name="ObjectToAdd">The <see cref="UIElement"/> object to add.</param>
        public void am_AddSystemDisplayItemAt(int Index, UIElement ObjectToAdd)
        {
            Children.Insert(Index, ObjectToAdd);
        }
        /// <summary>
        /// This method is called to release the control from memory.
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
                Children.Clear();
            }
        }
        /// <summary>
        /// Destructor
        /// </summary>
        ~AB_SystemInfoDisplay()
        {
            Dispose(false);
        }
        #endregion methods
    }
}
