/*
 * Detail form for a message-recipient entity. The static constructor enrolls this assembly's
 * resource culture for the type. am_SetParentProperties loads the XAML and hands the named tab
 * control, layout root, fields tab and audit tab to the base class. It also sets the sub-browser
 * load ID and entity type and takes the view model from the resources, and only then calls the
 * base am_SetParentProperties. The command hooks intercept nothing.
 */
using System;
using System.Windows;
using System.CodeDom.Compiler;
using System.Windows.Controls;

using OBMERA.Core.WPF.Base;

using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.MSG_MessageRecipientBusinessProcess;
using NORSAVAN.MSG_MessageRecipientDataEntity;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace WPF.MSG_MessageRecipient
{
	public partial class MSG_MessageRecipientDetail : AB_DetailBase
	{
		#region Attributes

		NORSAVAN.MSG_MessageRecipientViewModel.MSG_MessageRecipientVM _ViewModel;

		#endregion // Attributes

		#region Resources

		static MSG_MessageRecipientDetail()
		{
			RG_StaticInit();
		}

		public MSG_MessageRecipientDetail(AB_DetailInitializationArgs detailInitArgs)
			: base(detailInitArgs)
		{
		}

		public MSG_MessageRecipientDetail()
		{
		}

		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof (MSG_MessageRecipientDetail),
				global::WPF.MSG_MessageRecipient.Properties.Resources.Culture);
		}

		private void RG_SetParentProperties()
		{
			this.InitializeComponent();
			base.ap_MainTabControl = FieldsTabControl;
			base.ap_LayoutRoot = LayoutRoot;
			base.ap_MainFieldsTab = DetailFieldsTab;
			base.ap_AuditFieldsTab = AuditFieldsTab;
			base.ap_SubBrowserLoadID = "MSG_MessageRecipientDetail";
			ap_EntityType = typeof (MSG_MessageRecipientEntity);
			// FindResource throws if the key is missing, and the as cast leaves null if the
			// resource has another type.
			_ViewModel = FindResource("MSG_MessageRecipientVM") as NORSAVAN.MSG_MessageRecipientViewModel.MSG_MessageRecipientVM;
			base.ap_ViewModel = _ViewModel;
		}

		#endregion // Resources
		#region Protected Abstract Methods

		protected override void am_SetParentProperties()
		{
			// The base call comes after these assignments, so the tabs, entity type and view model
			// are already set when it runs.
			RG_SetParentProperties();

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

		protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
		{
			String senderCommandId = command.ap_CommandID;
			// The switch has no cases, so every command goes through unchanged.
			switch (senderCommandId)
			{
			}
		}

		protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
		{
			String senderCommandId = command.ap_CommandID;
			switch (senderCommandId)
			{
			}
		}

		#endregion // Protected Abstract Methods
	}
}
