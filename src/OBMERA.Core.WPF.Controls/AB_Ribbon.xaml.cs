/*
 * A Grid that gives host code direct access to inner controls of its child parts Rib, titleBar and
 * appMenu through flat properties. Each getter reads the child's member at the moment of the call.
 * Each setter assigns straight to that member.
 */
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Controls
{
  public partial class AB_Ribbon : Grid
  {
    public TabControl ap_TabControl
    {
      get { return Rib.Tc; }
      set { Rib.Tc = value; }
    }
    public Button ap_CloseButton
    {
      get { return titleBar.closeButton; }
      set { titleBar.closeButton = value; }
    }
    public Button ap_MaximizeButton
    {
      get { return titleBar.maximizeButton; }
      set { titleBar.maximizeButton = value; }
    }
    public Button ap_MinimizeButton
    {
      get { return titleBar.minimizeButton; }
      set { titleBar.minimizeButton = value; }
    }
    public ListBox ap_RecentItems
    {
      get { return appMenu.RecentList; }
      set { appMenu.RecentList = value; }
    }
    public ListBox ap_FileMenuItems
    {
      get { return appMenu.FileMenuList; }
      set { appMenu.FileMenuList = value; }
    }
    public Grid ap_TitleBarGrid
    {
      get { return titleBar.tbGrid; }
      set { titleBar.tbGrid = value; }
    }
    public TextBlock ap_Title
    {
      get { return titleBar.txtTitle; }
      set { titleBar.txtTitle = value; }
    }

    /// <summary>
    /// Builds the XAML content, which creates the child parts the properties read. Before this runs
    /// they would be null.
    /// </summary>
    public AB_Ribbon()
    {
      InitializeComponent();
    }
  }
}
