using System.Linq;
using System.Windows;
using System.Windows.Controls;

using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;

using NORSAVAN.OptionValueViewModel;

namespace WPF.OptionValue
{
	public partial class OptionValueExpContent_FWOVRY01 : AB_ContentWindowBase
	{
		private OptionValueViewModel _VisualStateManager;
		
        static OptionValueExpContent_FWOVRY01()
        {
			RG_StaticInit();
        }

		public OptionValueExpContent_FWOVRY01(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
		{
		}

		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(OptionValueExpContent_FWOVRY01), Properties.Resources.Culture);
		}
		
		private void RG_SetParentProperties()
		{
			InitializeComponent();
			ap_DataMaps = new NORSAVAN.OptionValueDataMaps.OptionValueMaps().ap_FieldMaps;
			
			ap_MainDetailType = typeof(OptionValueDetail);
			
			_VisualStateManager = FindResource("OptionValueViewModel") as OptionValueViewModel;
			ap_ViewModel = _VisualStateManager;
		}

		// Implementation for the method of the same name in the base class.  A default implementation
		// is provided for types who derive from AB_ContentWindowBase but we are usually adding controls
		// in the XAML file and we need access to those controls here in the code behind file
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}
		
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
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
