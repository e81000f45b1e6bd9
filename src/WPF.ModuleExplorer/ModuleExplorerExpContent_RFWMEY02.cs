/*
 * Sets up the module explorer's content window. Property setup builds the XAML tree, then gives
 * the base the module explorer field maps, ModuleExplorerDetail as the detail type, and the
 * ModuleExplorerViewModel found in resources. The setup hook does not call the base
 * implementation, and the command hooks only read the command ID.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.ModuleExplorerViewModel;
using NORSAVAN.ModuleExplorerDataMaps;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Controls;
namespace WPF.ModuleExplorer
{
	public partial class ModuleExplorerExpContent_RFWMEY02 : OBMERA.Core.WPF.Base.AB_ContentWindowBase
	{
		/// <summary>
		/// This field is also assigned to ap_ViewModel, and it is null when the resource found has
		/// another type.
		/// </summary>
		private NORSAVAN.ModuleExplorerViewModel.ModuleExplorerViewModel _ViewModel;
		static ModuleExplorerExpContent_RFWMEY02()
		{
			RG_StaticInit();
		}
		public ModuleExplorerExpContent_RFWMEY02(OBMERA.Core.WPF.Base.AB_VisualComponentInitializationArgs InitializationArgs)
			: base(InitializationArgs)
		{
		}
		private static void RG_StaticInit()
		{
			// Performs once-per-type culture enrollment against the ModuleExplorer assembly's
			// resources, the same enrollment the explorer bar search class makes.
			OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.ModuleExplorer.ModuleExplorerExpContent_RFWMEY02), WPF.ModuleExplorer.Properties.Resources.Culture);
		}
		private void RG_SetParentProperties()
		{
#line 170 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpContent_RFWMEY02.xaml.cs"
			this.InitializeComponent();
#line default
#line hidden
#line 172 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpContent_RFWMEY02.xaml.cs"
			// A new ModuleExplorerMaps is built on each call, and only its ap_FieldMaps collection
			// is kept.
			this.ap_DataMaps = new NORSAVAN.ModuleExplorerDataMaps.ModuleExplorerMaps().ap_FieldMaps;
#line default
#line hidden
#line 174 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpContent_RFWMEY02.xaml.cs"
			// Stores a Type, not an instance, so no detail window is created at this point.
			this.ap_MainDetailType = typeof(WPF.ModuleExplorer.ModuleExplorerDetail);
#line default
#line hidden
#line 176 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpContent_RFWMEY02.xaml.cs"
			// Runs after InitializeComponent so that resources declared in this window's markup
			// can be found; FindResource throws on an unknown key, and the as cast yields null for
			// an object of the wrong type.
			this._ViewModel = this.FindResource("ModuleExplorerViewModel") as NORSAVAN.ModuleExplorerViewModel.ModuleExplorerViewModel;
#line default
#line hidden
#line 178 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpContent_RFWMEY02.xaml.cs"
			this.ap_ViewModel = this._ViewModel;
#line default
#line hidden
		}
		protected override void am_SetParentProperties()
		{
#line 168 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpContent_RFWMEY02.xaml.cs"
			this.RG_SetParentProperties();
#line default
#line hidden
		}
		protected override void am_OnInitialized()
		{
#line 180 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpContent_RFWMEY02.xaml.cs"
			base.am_OnInitialized();
#line default
#line hidden
		}
		protected override void am_BeforeProcessCommand(OBMERA.Core.NORSAVAN.ViewModel.AB_Command Command, RoutedEventArgs e)
		{
#line 210 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpContent_RFWMEY02.xaml.cs"
			// Throws NullReferenceException when Command is null; the base is not called, and
			// nothing is done with the ID.
			System.String CommandID = Command.ap_CommandID;
#line default
#line hidden
		}
		protected override void am_AfterProcessCommand(OBMERA.Core.NORSAVAN.ViewModel.AB_Command Command, RoutedEventArgs e)
		{
#line 212 "F:/Source/TFS/NORSAVAN/Business Process Client/WPF_ModuleExplorer/ModuleExplorerExpContent_RFWMEY02.xaml.cs"
			System.String CommandID = Command.ap_CommandID;
#line default
#line hidden
		}
	}
}
