/*
 * Sets up the property-type list window. A static constructor registers the resource culture once.
 * The parent-properties hook loads the XAML, then supplies field maps from a new PropTypeMaps,
 * PropTypeDetail as the form type to open, and the resource view model. Unlike the edit form, this
 * hook does not call the base.
 */
#pragma warning disable 1591

namespace WPF.PropType
{
	public partial class PropTypeExpContent_RFWPTY01
	{
		static PropTypeExpContent_RFWPTY01()
		{
			RG_StaticInit();
		}
		
		/// <summary>
		/// The initialization arguments pass straight to the base constructor.
		/// </summary>
		public PropTypeExpContent_RFWPTY01(OBMERA.Core.WPF.Base.AB_VisualComponentInitializationArgs InitializationArgs) : 
				base(InitializationArgs)
		{
		}

		private static void RG_StaticInit()
		{
			OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(PropTypeExpContent_RFWPTY01), WPF.PropType.Properties.Resources.Culture);
		}

		private void RG_SetParentProperties()
		{
			this.InitializeComponent();
			
			this.ap_DataMaps = new NORSAVAN.PropTypeDataMaps.PropTypeMaps().ap_FieldMaps;
			this.ap_MainDetailType = typeof(PropTypeDetail);
			
			// The as-cast yields null if the resource is missing or of another type, and that
			// value then becomes ap_ViewModel.
			this._VisualStateManager = this.FindResource("PropTypeViewModel") as NORSAVAN.PropTypeViewModel.PropTypeViewModel;
			
			this.ap_ViewModel = this._VisualStateManager;
		}

		protected override void am_SetParentProperties()
		{
			this.RG_SetParentProperties();
		}

		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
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
