namespace OBMERA.WF.WPF.WF_Workflow
{
	#region -- using --

	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using OBMERA.Core.NORSAVAN.Base;
	using OBMERA.Core.WPF.Base;
	using OBMERA.Core.NORSAVAN.ViewModel;
	using OBMERA.WF.NORSAVAN.WF_WorkflowViewModel;
	using OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity;
	using ap = OBMERA.WF.WPF.WF_Workflow.Properties;

	#endregion
	
	/// <summary>
	/// Interaction logic for WF_WorkflowDetail.xaml
	/// </summary>
	/// <summary>
	/// <para>AB: Detail for WF_WorkflowEntity with a main fields tab and an audit fields tab.</para>
	/// </summary>
	public partial class WF_WorkflowDetail : AB_DetailBase
	{
		#region -- fields --

		private WF_WorkflowVM _ViewModel = null;

		#endregion -- fields --
		#region -- static constructors --

		static WF_WorkflowDetail()
		{
			RG_StaticInit();
		}

		#endregion -- static constructors --

		#region -- constructors --
		
		/// <summary>
		/// <para>AB: Constructor with specified Initialization Arguments.</para>
		/// </summary>
		/// <param name="detailInitArgs">Initialization arguments.</param>
		public WF_WorkflowDetail(AB_DetailInitializationArgs detailInitArgs) : base(detailInitArgs) { }
		
		/// <summary>
		/// <para>AB: Parameterless C'tor for XAML designer compatibility.</para>
		/// </summary>
		public WF_WorkflowDetail() { }
		
		#endregion -- constructors --

		#region -- methods --

		/// <summary>
		/// <para>AB: Explicit static constructor to tell C# compiler not to mark type as beforefieldinit.</para>
		/// </summary>
		private static void RG_StaticInit()
		{
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WF_WorkflowDetail), ap.Resources.Culture);
		}

		/// <summary>
		/// <para>AB: Implementation of <see cref="OBMERA.Core.WPF.Base.AB_VisualComponent.am_SetParentProperties()">AB_VisualComponent.am_SetParentProperties()</see>.</para>
		/// </summary>
		private void RG_SetParentProperties()
		{
			this.InitializeComponent();
			//Need to cast the AB_TabControl type to the interface used by AB_DetailBase
			this.ap_MainTabControl = this.FieldsTabControl	 as AB_ITabHost;
			this.ap_LayoutRoot = this.LayoutRoot as FrameworkElement;
			this.ap_MainFieldsTab = this.DetailFieldsTab as AB_ITabItem;
			this.ap_AuditFieldsTab = this.AuditFieldsTab as AB_ITabItem;
            
            //Key to Sub Browser dictionaries
            this.ap_SubBrowserLoadID = ("WF_WorkflowDetail");
			//Set the entity type of the AB_DetailBase.
            ap_EntityType = typeof(WF_WorkflowEntity);
			//Set up and Initialize the ViewModel
			this._ViewModel = this.FindResource("WF_WorkflowVM") as WF_WorkflowVM;
			this.ap_ViewModel = this._ViewModel as AB_ViewModel;
		}

		#endregion -- methods --
		
		#region -- methods: overrides --

		/// <summary>
		/// <para>AB: Implementation of AB_TopLevelVisualComponent.am_SetParentProperties()</para>
		/// </summary>
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();

			base.am_SetParentProperties();
		}
		
		
		/// <summary>
		/// <para>AB: Implementation of AB_VisualComponent.am_OnInitialized()</para>
		/// </summary>
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}

		/// <summary>
		/// <para>AB: Runs after the data has been loaded.</para>
		/// </summary>
		protected override void am_OnDataLoaded()
		{
			base.am_OnDataLoaded();
		}
		
		
		/// <summary>
		/// <para>AB: Implementation for detail specific commands, run before the base processes the command.</para>
		/// </summary>
		protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
		{
			switch(command.ap_CommandID){
			}
		}

		/// <summary>
		/// <para>AB: Implementation for detail specific commands, run after the base has processed the command.</para>
		/// </summary>
		protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
		{
			switch(command.ap_CommandID){
			}
		}

		#endregion -- methods: overrides --
	}
}
