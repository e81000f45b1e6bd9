/*
 * Shows and edits one command entity on top of AB_DetailBase. The static constructor registers
 * this type's resource culture once, before any instance exists. The am_SetParentProperties
 * override loads the XAML and then hands the tab control, layout root, tabs, sub-browser load ID,
 * entity type and view model to the base, in that order, before the base version runs. After the
 * base initializes, two stack panels are added to the controls that receive the data context. The
 * command hooks switch on the command ID but have no cases.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.CommandViewModel;
using NORSAVAN.CommandDataMaps;
namespace WPF.Command
{
	/// <summary>
    /// Interaction logic for Detail.xaml
    /// </summary>
	public partial class CommandDetail : AB_DetailBase
    {
		/// <summary>
		/// Filled from the CommandViewModel resource in RG_SetParentProperties; it stays null until
		/// then, and is also null if that resource is not a CommandViewModel.
		/// </summary>
		private CommandViewModel _ViewModel = null;
		static CommandDetail()
		{
			RG_StaticInit();
		}
		public CommandDetail(AB_DetailInitializationArgs DetailInitArgs)
			: base(DetailInitArgs)
		{ }
		public CommandDetail()
		{ }
		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.Command.CommandDetail), WPF.Command.Properties.Resources.Culture);
		}
		private void RG_SetParentProperties()
		{
			// Must run first: the named elements and the CommandViewModel resource used below come
			// from the XAML, so they are not available before this call.
			InitializeComponent();
			ap_MainTabControl = this.FieldsTabControl;
			ap_LayoutRoot = this.LayoutRoot;
			ap_MainFieldsTab = this.DetailFieldsTab;
			ap_AuditFieldsTab = this.AuditFieldsTab;
			ap_SubBrowserLoadID = "FFWCMD01";
			ap_EntityType = typeof(AB_CommandEntity);
			this._ViewModel = this.FindResource("CommandViewModel") as CommandViewModel;
			ap_ViewModel = this._ViewModel;
		}
		protected override void am_SetParentProperties()
		{
			// Local properties are set before the base call, so the base version already sees
			// them.
			RG_SetParentProperties();
			base.am_SetParentProperties();
		}
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
			// These panels are added after base initialization, so they get the data context along
			// with the other controls.
			ap_AdditionalControlsToSetDataContextOn.Add(this.FieldsStackPanel);
			ap_AdditionalControlsToSetDataContextOn.Add(this.AuditStampStackPanel);
		}
		protected override void am_OnDataLoaded()
		{
			base.am_OnDataLoaded();
		}
        #region Virtual Methods for Detail
		protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			// With no cases, every command ID passes through here unchanged.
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
        #endregion Virtual methods for Detail
    }
}
