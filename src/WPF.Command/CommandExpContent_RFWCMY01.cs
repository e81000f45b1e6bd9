/*
 * Sets up the content window for command details. The static constructor enrolls the resource
 * culture once for the type. The instance constructor passes its initialization arguments to the
 * base. When the base calls am_SetParentProperties, the window loads its XAML, then supplies field
 * maps from CommandMaps, the CommandDetail type and the view model. The view model is looked up
 * under the resource key "CommandViewModel", and a typed copy is kept. The command hooks switch on
 * the command ID with no cases.
 */
using NORSAVAN.CommandDataMaps;
using NORSAVAN.CommandViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.WPF.Base;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
namespace WPF.Command
{
     /// <summary>
	 /// Interaction logic for CommandExpContent_RFWCMY01.xaml
	  /// </summary>
	  public partial class CommandExpContent_RFWCMY01 : AB_ContentWindowBase
	    {
          		/// <summary>
          		/// Typed view model reference, filled in RG_SetParentProperties and shared with the
          		/// base through ap_ViewModel.
          		/// </summary>
          		private CommandViewModel _ViewModel = null;
		static CommandExpContent_RFWCMY01()
		{
			RG_StaticInit();
		}
		public CommandExpContent_RFWCMY01(AB_VisualComponentInitializationArgs InitializationArgs)
			: base(InitializationArgs)
		{ }
		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.Command.CommandExpContent_RFWCMY01), WPF.Command.Properties.Resources.Culture);
		}
		private void RG_SetParentProperties()
		{
			// Runs before FindResource so that the resources declared in this window's XAML exist
			// when the lookup happens.
			InitializeComponent();
			ap_DataMaps = (new CommandMaps()).ap_FieldMaps;
			ap_MainDetailType = typeof(CommandDetail);
			// FindResource throws if the key is absent, and "as" yields null if the resource is of
			// another type, so ap_ViewModel may end up null.
			this._ViewModel = this.FindResource("CommandViewModel") as CommandViewModel;
			ap_ViewModel = this._ViewModel;
		}
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}
        		#region Virtual Methods for Content
		protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			switch (Command.ap_CommandID)
			{
			}
		}
		protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			switch (Command.ap_CommandID)
			{
			}
		}
		#endregion Virtual methods for content
    }
}
