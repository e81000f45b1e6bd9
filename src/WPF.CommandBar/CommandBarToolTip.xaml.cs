using System.Windows.Controls;

namespace WPF.CommandBar {
  #region class: CommandBarToolTip
  /// <summary>
  /// Interaction logic for CommandBarToolTip.xaml
  /// </summary>
  public partial class CommandBarToolTip : UserControl {
    #region Methods, Public
    public CommandBarToolTip() {
      InitializeComponent();

    } // CommandBarToolTip()
    #endregion Methods, Public
  } // class CommandBarToolTip
  #endregion class: CommandBarToolTip
}
