/*
 * Connects a detail form for MExtEntity records to the framework's detail base class. The static
 * constructor enrolls this type's resource culture once. The property-setup hook builds the XAML
 * tree and then hands the base the tab control, layout root, field and audit tabs, entity type and
 * view model. The other overrides either forward to the base or only read the command ID.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.MExtViewModel;
using NORSAVAN.MExtDataMaps;
using NORSAVAN.MExtDataEntity;
using OBMERA.Core.WPF.Controls;
namespace WPF.MExt
{
	public partial class MExtDetail : OBMERA.Core.WPF.Base.AB_DetailBase
	{
		private NORSAVAN.MExtViewModel.MExtViewModel _ViewModel;
		static MExtDetail()
		{
			RG_StaticInit();
		}
		public MExtDetail(OBMERA.Core.WPF.Base.AB_DetailInitializationArgs DetailInitArgs)
			: base(DetailInitArgs)
		{
		}
		public MExtDetail()
			: base()
		{
		}
		private static void RG_StaticInit()
		{
			// Registers this type with the culture of the WPF.MExt generated resources; since it
			// is called from the static constructor, it runs once, before the first instance is
			// created or any static member is used.
			OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.MExt.MExtDetail), WPF.MExt.Properties.Resources.Culture);
		}
		private void RG_SetParentProperties()
		{
#line 375 "F:/Source/TFS/NORSAVAN/BusinessProcessClient/WPF_MExt/MExtDetail.xaml.cs"
			// This must come first because it creates the named elements that the assignments
			// below read; without it those fields are still null.
			this.InitializeComponent();
#line default
#line hidden
#line 377 "F:/Source/TFS/NORSAVAN/BusinessProcessClient/WPF_MExt/MExtDetail.xaml.cs"
			this.ap_MainTabControl = this.FieldsTabControl;
#line default
#line hidden
#line 379 "F:/Source/TFS/NORSAVAN/BusinessProcessClient/WPF_MExt/MExtDetail.xaml.cs"
			this.ap_LayoutRoot = this.LayoutRoot;
#line default
#line hidden
#line 381 "F:/Source/TFS/NORSAVAN/BusinessProcessClient/WPF_MExt/MExtDetail.xaml.cs"
			this.ap_MainFieldsTab = this.DetailFieldsTab;
#line default
#line hidden
#line 383 "F:/Source/TFS/NORSAVAN/BusinessProcessClient/WPF_MExt/MExtDetail.xaml.cs"
			this.ap_AuditFieldsTab = this.AuditFieldsTab;
#line default
#line hidden
#line 385 "F:/Source/TFS/NORSAVAN/BusinessProcessClient/WPF_MExt/MExtDetail.xaml.cs"
			this.ap_SubBrowserLoadID = "";
#line default
#line hidden
#line 387 "F:/Source/TFS/NORSAVAN/BusinessProcessClient/WPF_MExt/MExtDetail.xaml.cs"
			this.ap_EntityType = typeof(NORSAVAN.MExtDataEntity.MExtEntity);
#line default
#line hidden
#line 389 "F:/Source/TFS/NORSAVAN/BusinessProcessClient/WPF_MExt/MExtDetail.xaml.cs"
			// Runs after InitializeComponent so that resources declared in this control's markup
			// can be found; FindResource throws on an unknown key, and the as cast yields null
			// rather than an exception for an object of another type.
			this._ViewModel = this.FindResource("MExtViewModel") as NORSAVAN.MExtViewModel.MExtViewModel;
#line default
#line hidden
#line 391 "F:/Source/TFS/NORSAVAN/BusinessProcessClient/WPF_MExt/MExtDetail.xaml.cs"
			this.ap_ViewModel = this._ViewModel;
#line default
#line hidden
		}
		protected override void am_SetParentProperties()
		{
#line 373 "F:/Source/TFS/NORSAVAN/BusinessProcessClient/WPF_MExt/MExtDetail.xaml.cs"
			// This class's own properties are set before the base hook runs, so the base already
			// sees the tab control, entity type and view model in place.
			this.RG_SetParentProperties();
#line default
#line hidden
			base.am_SetParentProperties();
		}
		protected override void am_OnInitialized()
		{
#line 393 "F:/Source/TFS/NORSAVAN/BusinessProcessClient/WPF_MExt/MExtDetail.xaml.cs"
			base.am_OnInitialized();
#line default
#line hidden
		}
		protected override void am_OnDataLoaded()
		{
#line 395 "F:/Source/TFS/NORSAVAN/BusinessProcessClient/WPF_MExt/MExtDetail.xaml.cs"
			base.am_OnDataLoaded();
#line default
#line hidden
		}
		protected override void am_BeforeProcessCommand(OBMERA.Core.NORSAVAN.ViewModel.AB_Command Command, RoutedEventArgs e)
		{
#line 431 "F:/Source/TFS/NORSAVAN/BusinessProcessClient/WPF_MExt/MExtDetail.xaml.cs"
			// Throws NullReferenceException if Command is null; this override neither calls the
			// base implementation nor uses the ID further.
			System.String CommandID = Command.ap_CommandID;
#line default
#line hidden
		}
		protected override void am_AfterProcessCommand(OBMERA.Core.NORSAVAN.ViewModel.AB_Command Command, RoutedEventArgs e)
		{
#line 433 "F:/Source/TFS/NORSAVAN/BusinessProcessClient/WPF_MExt/MExtDetail.xaml.cs"
			System.String CommandID = Command.ap_CommandID;
#line default
#line hidden
		}
    }
}
