namespace WPF.EnvironmentSettings
{
	using System.Windows;
	using System.Windows.Controls;
	using OBMERA.Core.WPF.Base;
	using NORSAVAN.EnvironmentSettingsViewModel;
	using NORSAVAN.AcceleratorShared;
	using NORSAVAN.EnvironmentSettingsDataEntity;
	using OBMERA.Core.NORSAVAN.ViewModel;

	/// <summary>
	/// Interaction logic for EnvironmentSettingsDetail.xaml
	/// <para>Last Maintenance Date:	12/31/20  12:07:20</para>
	/// </summary>
	public partial class EnvironmentSettingsDetail : AB_DetailBase
	{

		#region ' Last Maintenance Time: 12/31/2020 12:07:21 PM '

		EnvironmentSettingsViewModel _ViewModel;

		static EnvironmentSettingsDetail()
		{
			RG_StaticInit();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="DetailInitArgs">AB_DetailInitializationArgs</param>
		public EnvironmentSettingsDetail(AB_DetailInitializationArgs DetailInitArgs)
		   : base(DetailInitArgs)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public EnvironmentSettingsDetail()
		{
		}

		static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.EnvironmentSettings.EnvironmentSettingsDetail), WPF.EnvironmentSettings.Properties.Resources.Culture);
		}


		void RG_SetParentProperties()
		{
			InitializeComponent();
			ap_MainTabControl = FieldsTabControl;
			ap_LayoutRoot = LayoutRoot;
			ap_MainFieldsTab = DetailFieldsTab;
			ap_AuditFieldsTab = AuditFieldsTab;
			ap_SubBrowserLoadID = "EnvironmentSettingsDetail";
			ap_EntityType = typeof(NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity);
			_ViewModel = this.FindResource("EnvironmentSettingsViewModel") as NORSAVAN.EnvironmentSettingsViewModel.EnvironmentSettingsViewModel;
			ap_ViewModel = _ViewModel;

		}




		/// <summary>
		/// Called at the beginning of the AB_DetailBase class constructor.
		/// </summary>
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();

			//Call base class last to ensure any re-assignments of 
			//field retain metadata defined in the constructor.
			base.am_SetParentProperties();
		}


		/// <summary>
		/// Called during the InitializeComponents() method.
		/// </summary>
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}


		/// <summary>
		/// Called when the Detail has completed loading it's data.
		/// </summary>
		protected override void am_OnDataLoaded()
		{
			base.am_OnDataLoaded();


		}



		/// <summary>
		/// Called when the view model has detected a command and resources have been evaluated, but before command execution.
		/// </summary>
		/// <param name="Command">AB_Command</param>
		/// <param name="e">RoutedEventArgs</param>
		protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			string commandID = Command.ap_CommandID;

		}


		/// <summary>
		/// Called after the ViewModel has processed a command.
		/// </summary>
		/// <param name="Command">AB_Command</param>
		/// <param name="e">RoutedEventArgs</param>
		protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
		{

			string commandID = Command.ap_CommandID;

		}


		#endregion

	}

}
