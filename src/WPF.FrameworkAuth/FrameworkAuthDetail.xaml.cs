namespace WPF.FrameworkAuth
{
	using System.Windows;
	using System.Windows.Controls;
	using OBMERA.Core.WPF.Base;
	using NORSAVAN.FrameworkAuthViewModel;
	using NORSAVAN.AcceleratorShared;
	using NORSAVAN.FrameworkAuthDataEntity;
	using OBMERA.Core.NORSAVAN.ViewModel;

	/// <summary>
	/// Interaction logic for FrameworkAuthDetail.xaml
	/// <para>Last Maintenance Date:	08/07/21  9:50:34</para>
	/// </summary>
	public partial class FrameworkAuthDetail : AB_DetailBase
	{

		#region ' Last Maintenance Time: 8/7/2021 9:50:34 AM '

		FrameworkAuthViewModel _ViewModel;

		static FrameworkAuthDetail()
		{
			RG_StaticInit();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="DetailInitArgs">AB_DetailInitializationArgs</param>
		public FrameworkAuthDetail(AB_DetailInitializationArgs DetailInitArgs)
		   : base(DetailInitArgs)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public FrameworkAuthDetail()
		{
		}

		static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.FrameworkAuth.FrameworkAuthDetail), WPF.FrameworkAuth.Properties.Resources.Culture);
		}


		void RG_SetParentProperties()
		{
			InitializeComponent();
			ap_MainTabControl = FieldsTabControl;
			ap_LayoutRoot = LayoutRoot;
			ap_MainFieldsTab = DetailFieldsTab;
			ap_AuditFieldsTab = AuditFieldsTab;
			ap_SubBrowserLoadID = "FrameworkAuthDetail";
			ap_EntityType = typeof(NORSAVAN.FrameworkAuthDataEntity.FrameworkAuthEntity);
			_ViewModel = this.FindResource("FrameworkAuthViewModel") as NORSAVAN.FrameworkAuthViewModel.FrameworkAuthViewModel;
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
