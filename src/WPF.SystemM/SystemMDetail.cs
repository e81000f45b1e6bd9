/*
 * Detail form for system entity records: it wires its XAML tabs, layout root and view model into
 * the base detail class, and intercepts lock, unlock and delete commands to show its own dialogs.
 * The static constructor registers the resource culture once for this type. am_SetParentProperties
 * runs the local wiring before the base call, then turns on preview fetching and record locking.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.SystemMViewModel;
using WPF.SystemM;
using OBMERA.Core.NORSAVAN.Base;
namespace WPF.SystemM
{
	public partial class SystemMDetail : AB_DetailBase
	{
		private SystemMViewModel _ViewModel;
		/// <summary>
		/// Holds the delete dialog so its DialogResult can be read after ShowDialog returns.
		/// </summary>
		private SystemDeleteTreeView sdtv;

		static SystemMDetail()
		{
			RG_StaticInit();
		}
		public SystemMDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs) { }
		public SystemMDetail() { }
		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(SystemMDetail), WPF.SystemM.Properties.Resources.Culture);
		}
		private void RG_SetParentProperties()
		{
			// Must run first, because it creates the named controls that are assigned below.
			InitializeComponent();
			this.ap_MainTabControl = this.FieldsTabControl;
			this.ap_LayoutRoot = this.LayoutRoot;
			this.ap_MainFieldsTab = this.DetailFieldsTab;
			this.ap_AuditFieldsTab = this.AuditFieldsTab;
			this.ap_SubBrowserLoadID = "FFWSYD01";
			this.ap_EntityType = typeof(AB_SystemEntity);
			// The as cast gives null if the resource is of another type.
			this._ViewModel = this.FindResource("SystemMViewModel") as SystemMViewModel;
			this.ap_ViewModel = this._ViewModel;
			this.ap_ViewModel = this._ViewModel;
		}
		protected override void am_SetParentProperties()
		{
			// The local wiring runs before the base call, so these properties are already set when
			// the base code runs.
			RG_SetParentProperties();
			base.am_SetParentProperties();
			this.ap_FetchRecordForPreview = true;
			this.ap_IsRecordLockingEnabled = true;
		}
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
			// Keeps the system number field out of Tab navigation.
			this.Field_SystemNumber.ap_FieldTextBox.IsTabStop = false;
		}
		protected override void am_OnDataLoaded()
		{
			base.am_OnDataLoaded();
		}
		protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			var CmdID = Command.ap_CommandID;
			// Both commands open the same modal lockout dialog for the current entity.
			if (CmdID == "LockSystem" || CmdID == "UnlockSystem")
			{
				SystemLockout window = new SystemLockout(this.ap_CurrentEntity as AB_SystemEntity);
				window.ShowDialog();
				return;
			}
			else if (CmdID == "PERMDELETE" || CmdID == "DELETE")
			{
				// The cast result is used directly, so the current entity must be a system entity
				// here.
				sdtv = new SystemDeleteTreeView((this.ap_CurrentEntity as AB_SystemEntity).SystemNumber);
				sdtv.ShowDialog();
				// The event is marked handled whether or not the user confirms.
				e.Handled = true;
				if (sdtv.DialogResult == true)
				{
					// Only after confirmation: signals a delete for the current entity, then
					// closes the form.
					am_SignalRecordIo(AB_DetailIoType.Delete, this.ap_CurrentEntity, null);
					this.Close();
				}
			}
		}
		protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
		}
	}
}
