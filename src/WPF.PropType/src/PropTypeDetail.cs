/*
 * Sets up the property-type edit form. A static constructor registers this type's resource culture
 * with the system controller once, before any instance exists. The parent-properties hook loads
 * the XAML, then gives the framework base its tab control, layout root, field and audit tabs,
 * entity type and the view model taken from resources. These assignments run before
 * base.am_SetParentProperties, so the base already has them when its own setup runs.
 */
#pragma warning disable 1591

namespace WPF.PropType
{
	public partial class PropTypeDetail
	{
		static PropTypeDetail()
		{
			RG_StaticInit();
		}

		public PropTypeDetail(OBMERA.Core.WPF.Base.AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs)
		{
		}

		public PropTypeDetail() : base()
		{
		}

		private static void RG_StaticInit()
		{
			OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(PropTypeDetail), WPF.PropType.Properties.Resources.Culture);
		}

		/// <summary>
		/// InitializeComponent must come first, because the named elements read below are null
		/// until the XAML has loaded and connected them.
		/// </summary>
		private void RG_SetParentProperties()
		{
			this.InitializeComponent();
			
			this.ap_MainTabControl = this.FieldsTabControl;
			this.ap_LayoutRoot = this.LayoutRoot;
			this.ap_MainFieldsTab = this.DetailFieldsTab;
			this.ap_AuditFieldsTab = this.AuditFieldsTab;	
			
			this.ap_SubBrowserLoadID = "FFWPTD01";

			this.ap_EntityType = typeof(NORSAVAN.PropTypeDataEntity.PropTypeEntity);

			// The as-cast yields null if the PropTypeViewModel resource is missing or of another
			// type. The same instance is kept in _VisualStateManager and handed to the base as
			// ap_ViewModel.
			this._VisualStateManager = this.FindResource("PropTypeViewModel") as NORSAVAN.PropTypeViewModel.PropTypeViewModel;
			this.ap_ViewModel = this._VisualStateManager;
		}

		protected override void am_SetParentProperties()
		{
			this.RG_SetParentProperties();
			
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
		
		protected override void am_BeforeProcessCommand(OBMERA.Core.NORSAVAN.ViewModel.AB_Command Command, System.Windows.RoutedEventArgs e)
		{
			switch(Command.ap_CommandID)
			{
			}
		}
		
		protected override void am_AfterProcessCommand(OBMERA.Core.NORSAVAN.ViewModel.AB_Command Command, System.Windows.RoutedEventArgs e)
		{
			switch(Command.ap_CommandID)
			{
			}
		}
	}
}
#pragma warning restore 1591
