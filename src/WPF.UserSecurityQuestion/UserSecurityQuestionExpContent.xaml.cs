using System.Windows;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;

namespace WPF.UserSecurityQuestion
{
	/// <summary>
	/// Interaction logic for UserSecurityQuestionExpContent.xaml
	/// </summary>
	public partial class UserSecurityQuestionExpContent : AB_ContentWindowBase
	{
	
		static UserSecurityQuestionExpContent()
		{
			RG_StaticInit();
		}	
		
		public UserSecurityQuestionExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs)
		{
			
		}
		
		static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.UserSecurityQuestion.UserSecurityQuestionExpContent), WPF.UserSecurityQuestion.Properties.Resources.Culture);			
		}
	
	
		NORSAVAN.UserSecurityQuestionViewModel.UserSecurityQuestionVM _ViewModel;
		
		
		void RG_SetParentProperties()
		{
			//Load XAML node attributes for the control
			this.InitializeComponent();
			
			// Create AB_FieldMap collection and expose it to the Window
			this.ap_DataMaps = new NORSAVAN.UserSecurityQuestionDataMaps.UserSecurityQuestionMaps().ap_FieldMaps;
			
			// Create Window's ViewModel and expose it to the Window.
			_ViewModel = this.FindResource("UserSecurityQuestionVM") as NORSAVAN.UserSecurityQuestionViewModel.UserSecurityQuestionVM;
			this.ap_ViewModel = _ViewModel;
			
			// Setup which DetailType is the primary DetailType
			this.ap_MainDetailType = typeof(UserSecurityQuestionDetail);
		}

		protected override void am_SetParentProperties()
		{
			this.RG_SetParentProperties();
		}

		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}

		
		/// <summary>
		/// This method gets executed, whenever a Command is executed on the Window, before the Command is processed.
		/// </summary>
		/// <param name="command">Command that is being executed</param>
		/// <param name="e">Parameters of the executing Command</param>
		protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
		{
			string CommandID = command.ap_CommandID;
		}
		
		/// <summary>
		/// This method gets executed, whenever a Command is executed on the Window, after the Command is processed.
		/// </summary>
		/// <param name="command">Command that is being executed</param>
		/// <param name="e">Parameters of the executing Command</param>
		protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
		{
			string CommandID = command.ap_CommandID;
		}
	}
}
