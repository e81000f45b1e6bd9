/*
 * A content window that lists option tab records. Its static constructor enrolls the assembly's
 * resource culture. am_SetParentProperties loads the markup, supplies the field maps from
 * OptionTabMaps, names OptionTabDetail02 as the detail window to open, and takes the view model
 * from the window's resources. The command hooks only read the command ID.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.OptionTabViewModel;
using NORSAVAN.OptionTabDataMaps;

namespace WPF.OptionTab
{
	public partial class OptionTabExpContent_FWOGRY02 : AB_ContentWindowBase
	{
		private OptionTabViewModel _VisualStateManager;

		#region [ Constructors ]

		/// <summary>
		/// Default Static Constructor
		/// </summary>
		static OptionTabExpContent_FWOGRY02()
		{
			RG_StaticInit();
		}
		
		/// <summary>
		/// Constructor for Content.
		/// </summary>
		public OptionTabExpContent_FWOGRY02(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
		{ }

		#endregion [ Constructors ]
		
		#region [ ( Regioned ) Default Static Constructor ]
		
		private static void RG_StaticInit()
		{
			System.Globalization.CultureInfo
				_ResourceCultureInfo = WPF.OptionTab.Properties.Resources.Culture;
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(OptionTabExpContent_FWOGRY02), _ResourceCultureInfo);
		}
		
		#endregion [ ( Regioned ) Default Static Constructor ]
		
		#region [ Methods ]
		
		#region [ ( Regioned ) Component Resource Set Parent Properties ]
		
		private void RG_SetParentProperties()
		{
			this.InitializeComponent();
			// The field maps are taken from a fresh OptionTabMaps instance each time the window is
			// set up.
			this.ap_DataMaps = new OptionTabMaps().ap_FieldMaps;
			// Records opened from this list are shown in OptionTabDetail02, the detail window that
			// presets new records to "Option Group".
			this.ap_MainDetailType = typeof(OptionTabDetail02);
			// Looked up after InitializeComponent so the markup's resources exist; a resource of
			// another type gives null.
			this._VisualStateManager = this.FindResource("OptionTabViewModel") as OptionTabViewModel;
			this.ap_ViewModel = this._VisualStateManager;
		}
		
		#endregion [ ( Regioned ) Component Resource Set Parent Properties ]
		
		#endregion [ Methods ]
		
		#region [ Overridable Methods ]
		
		protected override void am_SetParentProperties()
		{
			this.RG_SetParentProperties();
		}

		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}
		
		protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			string _CommandID = Command.ap_CommandID;
		}	
		
		protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			string _CommandID = Command.ap_CommandID;
		}
		
		#endregion [ Overridable Methods ]
	}
}
