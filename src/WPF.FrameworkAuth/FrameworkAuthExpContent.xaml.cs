namespace WPF.FrameworkAuth 
{
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;

	using OBMERA.Core.WPF.Base;
	using NORSAVAN.AcceleratorShared;
	using NORSAVAN.FrameworkAuthViewModel;
	using NORSAVAN.FrameworkAuthDataMaps;
	using OBMERA.Core.NORSAVAN.Base;
	using OBMERA.Core.NORSAVAN.DataController;
	using OBMERA.Core.NORSAVAN.ViewModel;

	/// <summary>
	/// Interaction logic for FrameworkAuthExpContent.xaml.
	/// </summary>
	public partial class FrameworkAuthExpContent : AB_ContentWindowBase
	{


		#region ' Last Maintenance Time: 8/7/2021 9:50:34 AM '

		FrameworkAuthViewModel _ViewModel;

		static FrameworkAuthExpContent()
		{
			RG_StaticInit();
		}

		/// <summary>
		/// Constructor to use when dynamically instantiating control.
		/// </summary>
		/// <param name="InitializationArgs">AB_VisualComponentInitializationArgs</param>
		public FrameworkAuthExpContent(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs){}

		static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.FrameworkAuth.FrameworkAuthExpContent), WPF.FrameworkAuth.Properties.Resources.Culture);
		}


		void RG_SetParentProperties()
		{
			InitializeComponent();

			//*** SET THE DETAIL TYPE
			ap_MainDetailType = typeof(FrameworkAuthDetail);

			//*** SET THE PRIMARY VIEWMODEL
			_ViewModel = this.FindResource("FrameworkAuthViewModel") as FrameworkAuthViewModel;
			ap_ViewModel = _ViewModel;

			//*** SET THE FIELD MAPS HERE
			ap_DataMaps = new FrameworkAuthMaps().ap_FieldMaps;

		}





		/// <summary>
		///     This method is here to initialize custom members for this class, 
		///    and establish initial values thru assignment operators in any instantiation constructor constructor.
		/// </summary>
		protected override void am_SetParentProperties()
		{


			RG_SetParentProperties();

			if (ap_ModuleEntity.IsModule(NORSAVAN.AcceleratorShared.SharedEnums.Modules.EnableRowLevelSecurityRestrictionMgmt))
			{
				ap_QuickAddType = typeof(CommandQuickAdd);

				foreach (var map in ap_DataMaps.Where(v => v.Key == "FWFAFWKY").ToList())
				{
					map.Value.ap_PropertyMetaData.ap_Description = NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMMANDID;
				}
			}

		}


		/// <summary>
		/// Called during the InitializeComponents() method.
		/// </summary> 
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();

		}




		/// <summary>
		/// Called when the view model has detected a command and resources have been evaluated, but before command execution.
		/// 
		/// </summary>
		/// <param name="Command">AB_Command</param>
		/// <param name="e">RoutedEventArgs</param>
		protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			string commandID = Command.ap_CommandID;

			switch (commandID)
			{
				case "OPEN":
				case "DISPLAY":
					if (ap_ModuleEntity.IsModule(NORSAVAN.AcceleratorShared.SharedEnums.Modules.EnableRowLevelSecurityRestrictionMgmt))
					{
						e.Handled = true;
					}
					break;
			}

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
