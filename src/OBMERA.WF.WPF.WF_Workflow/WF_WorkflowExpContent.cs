namespace OBMERA.WF.WPF.WF_Workflow
{
	#region -- using --

	using System.Windows;
	using System.Windows.Controls;
	using OBMERA.Core.NORSAVAN.Base;
	using OBMERA.Core.NORSAVAN.ViewModel;
	using OBMERA.Core.WPF.Base;
	using OBMERA.WF.NORSAVAN.WF_WorkflowViewModel;
	using OBMERA.WF.NORSAVAN.WF_WorkflowDataMaps;
	using ap = OBMERA.WF.WPF.WF_Workflow.Properties;

	#endregion
	
	/// <summary>
	/// Interaction logic for WF_WorkflowExpContent.xaml
	/// </summary>
	/// <summary>
	/// <para>AB: Expanded Content Window for WF_WorkflowEntity.</para>
	/// </summary>
	public partial class WF_WorkflowExpContent : AB_ContentWindowBase
	{
		#region -- fields --

		private WF_WorkflowVM _ViewModel = null;

		#endregion -- fields --
		#region -- static constructors --

		static WF_WorkflowExpContent()
		{
			RG_StaticInit();
		}

		#endregion -- static constructors --

		#region -- constructors --
		
		public WF_WorkflowExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs)
		{
		}

		#endregion -- constructors --
		#region -- methods --

		/// <summary>
		/// <para>AB: Explicit static constructor to tell C# compiler not to mark type as beforefieldinit.</para>
		/// </summary>
		private static void RG_StaticInit()
		{
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WF_WorkflowExpContent), ap.Resources.Culture);
		}

		private void RG_SetParentProperties()
		{
			this.InitializeComponent();

			//Set up and Initialize the ViewModel
			this.ap_DataMaps = new WF_WorkflowMaps().ap_FieldMaps;
			this._ViewModel = this.FindResource("WF_WorkflowVM") as WF_WorkflowVM;
			this.ap_ViewModel = this._ViewModel as AB_ViewModel;
			this.ap_MainDetailType = typeof(WF_WorkflowDetail);
		}

		#endregion -- methods --

		#region -- methods: overrides --

		protected override void am_SetParentProperties()
		{
			//Just call generated method.
			RG_SetParentProperties();
		}
		
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}

		protected override AB_IDataPresenter am_SetupDataPresenter()
		{
			//Use the base implementation for populating the data presenter.
			this.ap_UseDataPresenterBase = true;

			return base.am_SetupDataPresenter();
		}

		/// <summary>
		/// <para>AB: Implementation for window specific commands, run before the base processes the command.</para>
		/// </summary>
		protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
		{
			switch(command.ap_CommandID){
			}
		}

		/// <summary>
		/// <para>AB: Implementation for window specific commands, run after the base has processed the command.</para>
		/// </summary>
		protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
		{
			switch(command.ap_CommandID){
			}
		}


		#endregion -- methods: overrides --
	}
}
