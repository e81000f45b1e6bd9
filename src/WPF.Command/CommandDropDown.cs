/*
 * A drop-down that picks a command by its CommandID, on top of AB_DropDownBase. CommandID is a
 * dependency property that binds two-way by default, and its changes are handled by
 * AB_DropDownBase.IdChanged. The am_SetParentProperties override loads the XAML and configures the
 * base with a new CommandViewModel, CommandDetail as the detail type, the entity's CommandID as
 * the display member, and a cap of 25 entries. SetValue raises ap_KeysPopulating before it assigns
 * CommandID.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Media.TextFormatting;
using System.Windows.Threading;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.CommandViewModel;
namespace WPF.Command
{
	/// <summary>
    /// Interaction logic for DropDown.xaml
    /// </summary>
	public partial class CommandDropDown : AB_DropDownBase
	{
		/// <summary>
		/// The default is null. Because the property binds two-way by default, a binding with no
		/// explicit Mode writes the selection back to its source.
		/// </summary>
		public static readonly DependencyProperty CommandIDProperty = DependencyProperty.Register("CommandID", typeof(string), typeof(CommandDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(AB_DropDownBase.IdChanged)));
		/// <summary>
		/// Gets or sets the CommandID value
        /// </summary>
		public string CommandID
        {
            get { return (string)GetValue(CommandIDProperty);   }
            set { SetValue(CommandIDProperty, value); }
        }
		protected override void am_SetParentProperties()
		{
			InitializeComponent();
			ap_SbInterfaceReferenceID = "RFWCMI03";
			ap_ViewModel = new CommandViewModel();
			ap_DetailType = typeof(CommandDetail);
			ap_CurrentView = "FWCMV01";
			ap_ComboBoxDisplayMemberPath = AB_CommandEntity.CommandIDProperty.ap_PropertyName;
			ap_EntityType = typeof(AB_CommandEntity);
			ap_MaxCount = 25;
			// CommandIDProperty is the only key property given to the base.
			ap_KeyDependencyProperties = (new[] { CommandIDProperty });
		}
		public void SetValue(string CommandID)
		{
			// The flag is set first so that it is already true when the property-changed callback
			// runs during the assignment below.
			ap_KeysPopulating = true;
			this.CommandID = CommandID;
		}
	}
}
