/*
 * Code-behind for a detail view of property code value entities, built on AB_DetailBase. The
 * static constructor enrolls the resource culture once for the type. During setup,
 * am_SetParentProperties calls RG_SetParentProperties, which loads the XAML, passes the named tabs
 * and layout root to the base class, and picks a sub-browser load ID from the module number. It
 * also takes the view model from the resources. For all but one module number,
 * am_SetParentProperties then marks that view model as a table explorer.
 */
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;

namespace WPF.PropCodeValue
{
	/// <summary>
	/// Interaction logic for PropCodeValueDetail.xaml
	/// </summary>
	public partial class PropCodeValueDetail : AB_DetailBase
	{
		#region constructors

		/// <summary>
		/// A static constructor runs once per type, so both instance constructors share a single
		/// culture enrollment.
		/// </summary>
		static PropCodeValueDetail()
		{
			RG_StaticInit();
		}
        
		public PropCodeValueDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs)
		{

		}

		public PropCodeValueDetail() : base()
		{

		}

		#endregion constructors

		#region member fields

		/// <summary>
		/// Typed alias of the same object later stored in ap_ViewModel.
		/// </summary>
		private NORSAVAN.PropCodeValueViewModel.PropCodeValueViewModel _VisualStateManager;

		#endregion

		#region class protected methods

		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(PropCodeValueDetail), Properties.Resources.Culture);
		}

		private void RG_SetParentProperties()
		{
			// The XAML must load first, because FieldsTabControl, LayoutRoot and the tab fields
			// are null until InitializeComponent runs.
			this.InitializeComponent();
			this.ap_MainTabControl = this.FieldsTabControl;
			this.ap_LayoutRoot = this.LayoutRoot;

			this.ap_MainFieldsTab = this.DetailFieldsTab;
 			this.ap_AuditFieldsTab = this.AuditFieldsTab;

			// Any other module builds its ID from the number, e.g. module 12345 gives
			// "PropertyCode12345Detail".
			if (this.ap_ModuleEntity.ModuleNumber != 90000206)
			{
				this.ap_SubBrowserLoadID = string.Format("PropertyCode{0}Detail", this.ap_ModuleEntity.ModuleNumber);
			}
			else
			{
				this.ap_SubBrowserLoadID = "FFWPVD01";
			}

			this.ap_EntityType = typeof(NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity);
			
			// FindResource throws if the key is missing. If the resource is of another type, the
			// as-cast yields null, and that null is what ap_ViewModel receives.
			this._VisualStateManager = this.FindResource("PropCodeValueViewModel") as NORSAVAN.PropCodeValueViewModel.PropCodeValueViewModel;
			this.ap_ViewModel = this._VisualStateManager;

        }

		#endregion class protected methods

		#region class protected event methods

		protected override void am_SetParentProperties()
		{
			this.RG_SetParentProperties();

			// Repeats the module test from RG_SetParentProperties; it relies on ap_ViewModel
			// having been set there just before.
			if (this.ap_ModuleEntity.ModuleNumber != 90000206)
			{
				(this.ap_ViewModel as NORSAVAN.PropCodeValueViewModel.PropCodeValueViewModel).IsPropCodeTableExplorer = true;
			}

			// Must be the last statement in this method (per OBMERA Themes Framework base classes)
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

		protected override void am_BeforeProcessCommand(AB_Command Command, System.Windows.RoutedEventArgs e)
		{
		}

		protected override void am_AfterProcessCommand(AB_Command Command, System.Windows.RoutedEventArgs e)
		{
		}
        
        #endregion class protected event methods

    }
}
