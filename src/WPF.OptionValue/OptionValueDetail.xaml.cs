/*
 * Form for viewing and editing one option-value entity. The static constructor registers the
 * class's resource culture with the system controller. The am_SetParentProperties override loads
 * the XAML, passes the tab control, layout root and main and audit tabs to the base, sets the
 * sub-browser load ID and entity type, and takes the view model from the XAML resources.
 */
using System.Windows;
using System.Windows.Controls;

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.OptionValueViewModel;

namespace WPF.OptionValue
{
	public partial class OptionValueDetail : AB_DetailBase
	{
		//Reference to local view model for easy access
		private OptionValueViewModel _VisualStateManager;

		static OptionValueDetail()
		{
			RG_StaticInit();
		}

		public OptionValueDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs)
		{
		}

		public OptionValueDetail()
		{
		}

		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(OptionValueDetail), Properties.Resources.Culture);
		}

		private void RG_SetParentProperties()
		{
			// This must run first so that FieldsTabControl, LayoutRoot and the tab fields exist
			// before they are assigned below.
			InitializeComponent();
			
			ap_MainTabControl = FieldsTabControl;
			ap_LayoutRoot = LayoutRoot;
			ap_MainFieldsTab = DetailFieldsTab;
			ap_AuditFieldsTab = AuditFieldsTab;
			
			ap_SubBrowserLoadID = "FWOVFD01";
			ap_EntityType = typeof(AB_OptionValueEntity);
			
			// FindResource throws if the key is missing, and the "as" cast yields null if the
			// resource is of another type.
			_VisualStateManager = FindResource("OptionValueViewModel") as OptionValueViewModel;
			ap_ViewModel = _VisualStateManager;
		}
		
		protected override void am_SetParentProperties()
		{
			// The local setup runs before the base call, so these values are already assigned when
			// the base implementation runs.
			RG_SetParentProperties();
			
			base.am_SetParentProperties();
		}
		
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}
		
		protected override void am_OnDataLoaded()
		{
			base.am_OnDataLoaded();
		}
		
		protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			string CommandID = Command.ap_CommandID;
		}
		
		protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			string CommandID = Command.ap_CommandID;		
		}
	}
}
