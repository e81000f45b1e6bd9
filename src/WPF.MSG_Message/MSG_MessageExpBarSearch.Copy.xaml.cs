/*
 * Explorer-bar search panel for message entities. The static constructor enrolls this assembly's
 * resource culture for the type, and am_SetParentProperties loads the XAML and sets the search
 * entity type to MSG_MessageEntity. am_BuildFilter returns the search entity's default query and
 * adds no field conditions of its own. The other overrides either stay empty or pass straight to
 * the base class.
 */
using System.Windows;
using System.CodeDom.Compiler;
using System.Windows.Controls;

using OBMERA.Core.WPF.Base;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

using NORSAVAN.MSG_AcceleratorMessagesShared;
using NORSAVAN.MSG_MessageBusinessProcess;
using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.System;
using OBMERA.Core.NORSAVAN.DataController;

namespace WPF.MSG_Message
{
	/// <summary>
	/// Interaction logic for MSG_MessageExpBarSearch.xaml
	/// </summary>
	public partial class MSG_MessageExpBarSearch : AB_ExplorerBarBase
	{
		#region Resources

		static MSG_MessageExpBarSearch()
		{
			// A static constructor runs once per type before first use, so the culture is enrolled
			// before any panel instance exists.
			RG_StaticInit();
		}

		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof (MSG_MessageExpBarSearch),
				global::WPF.MSG_Message.Properties.Resources.Culture);
		}

		private void RG_SetParentProperties()
		{
			this.InitializeComponent();
			ap_SearchEntityType = typeof (MSG_MessageEntity);
		}

		/// <summary>
		/// Left empty, so switching views changes nothing in this panel.
		/// </summary>
		protected override void am_ViewSwitched(string currentView)
		{
		}

		#endregion // Resources
		#region Protected Abstract Methods

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}

		protected override void am_ResetSearchEntity()
		{
			base.am_ResetSearchEntity();
		}

		protected override void am_AfterSubBrowserKeysLoaded()
		{
		}
		#region Am_BuildFilter

		/// <summary>
		/// Any filtering comes only from the default query that ap_SearchEntity builds from its own
		/// values.
		/// </summary>
		protected override AB_Query am_BuildFilter()
		{
			return ap_SearchEntity.am_BuildDefaultQuery();
		}

		#endregion // Am_BuildFilter

		#endregion // Protected Abstract Methods
	}
}
