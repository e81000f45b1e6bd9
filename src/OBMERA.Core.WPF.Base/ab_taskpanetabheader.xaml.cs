/*
 * Builds a task pane tab header from a text and an image, assigning them to the PART_HeaderImage
 * and PART_TxtBlock elements that InitializeComponent creates from the XAML.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Interaction logic for AB_TaskPaneTabHeader.xaml
    /// </summary>
    public partial class AB_TaskPaneTabHeader : UserControl
    {
        public AB_TaskPaneTabHeader(String HeaderText, ImageSource Image)
        {
            InitializeComponent();
            PART_HeaderImage.Source = Image;
            PART_TxtBlock.Text = HeaderText;
        }
    }
}
