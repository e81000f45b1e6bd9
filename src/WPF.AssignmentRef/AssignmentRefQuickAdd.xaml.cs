/*
 * Provides the quick-add form for an assignment reference. The location combo offers a fixed list
 * of values. Choosing a location or a command bar sets both the WPF and Web radios and the
 * entity's matching flags, following one table. Parent keys set the reference type and seed the
 * next sequence number. A reset keeps the reference fields and reseeds the number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AssignmentRefDataEntity;
using NORSAVAN.AssignmentRefViewModel;
using WPF.CommandBar;

namespace WPF.AssignmentRef
{
	public partial class AssignmentRefQuickAdd : AB_QuickAddBase
	{
		/// <summary>
		/// These location values are the cases matched by the switch in _SetCheckboxes.
		/// </summary>
		private List<string> locationSource = new List<string>{"SYSTEM","MODULE", "SUB-MODULE", "SYSTEM_SEARCH_SELECT", "MODULE_SEARCH_SELECT", "DETAIL", "PREVIEW", "RECORD_ACTION"};

		public AssignmentRefQuickAdd()
		{
		}

		public AssignmentRefQuickAdd(AB_ModuleEntity ModuleEntity, Type DetailType)
			: base(ModuleEntity, DetailType)
		{
		}

		protected override void am_SetParentProperties()
		{
			InitializeComponent();
			ap_BaseViewModelController = new AssignmentRefViewModel();
			ap_EntityType = typeof(AssignmentRefEntity);

			combo_ReferenceExt.ItemsSource = locationSource;

			// Both targets start disabled until a location and a command bar type are known.
			_SetWPFEnabled(false);
			_SetWebEnabled(false); 
		}

		/// <summary>
		/// Keeps the entity flag and the radio's enabled state in step. When there is no current
		/// entity, only the radio changes.
		/// </summary>
		private void _SetWPFEnabled(bool IsEnabled)
		{
			var entity = ap_CurrentEntity as AssignmentRefEntity;

			if(entity != null)
			{
				entity.EnableForWPF = IsEnabled;
			}

			WPFRadio.IsEnabled = IsEnabled;
		}

		private void _SetWebEnabled(bool IsEnabled)
		{
			var entity = ap_CurrentEntity as AssignmentRefEntity;

			if(entity != null)
			{
				entity.EnableForSilverlight = IsEnabled;
			}

			WebRadio.IsEnabled = IsEnabled;
		}

		private void ComboReferenceExtOnSelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
		{
			_SetCheckboxes();
		}

		/// <summary>
		/// Either target is disabled when no location is selected or the command bar type is empty.
		/// SYSTEM and DETAIL enable both. MODULE, SUB-MODULE and the two SEARCH_SELECT values
		/// enable WPF, and enable Web unless the type is POPUP. PREVIEW enables WPF only, and
		/// RECORD_ACTION enables Web only.
		/// </summary>
		private void _SetCheckboxes()
		{
			string commandBarType = null;
			var entity = CommandDropdown.ap_CurrentSelectedEntity as AB_CommandBarEntity;
			if(entity != null)
			{
				commandBarType = entity.CommandBarType;
			}
			if(combo_ReferenceExt != null && (combo_ReferenceExt.SelectedValue != null && !string.IsNullOrEmpty(commandBarType)))
			{
				string type = combo_ReferenceExt.SelectedValue.ToString();
				switch(type)
				{
					case "SYSTEM":
						_SetWPFEnabled(true);
						_SetWebEnabled(true);
						return;
					case "MODULE":
						_SetWPFEnabled(true);
						if(commandBarType == "POPUP")
						{
							_SetWebEnabled(false);
							return;
						}
						_SetWebEnabled(true);
						return;
					case "SUB-MODULE":
						_SetWPFEnabled(true);
						if(commandBarType == "POPUP")
						{
							_SetWebEnabled(false);
							return;
						}
						_SetWebEnabled(true);
						return;
					case "SYSTEM_SEARCH_SELECT":
						_SetWPFEnabled(true);
						if(commandBarType == "POPUP")
						{
							_SetWebEnabled(false);
							return;
						}
						_SetWebEnabled(true);
						return;
					case "MODULE_SEARCH_SELECT":
						_SetWPFEnabled(true);
						if(commandBarType == "POPUP")
						{
							_SetWebEnabled(false);
							return;
						}
						_SetWebEnabled(true);
						return;
					case "DETAIL":
						_SetWPFEnabled(true);
						_SetWebEnabled(true);
						return;
					case "PREVIEW":
						_SetWPFEnabled(true);
						_SetWebEnabled(false);
						return;
					case "RECORD_ACTION":
						_SetWPFEnabled(false);
						_SetWebEnabled(true);
						return;
				}
				// A location not covered by the switch leaves both states as they were.
				return;
			}
			_SetWPFEnabled(false);
			_SetWebEnabled(false);
		}

		public override void am_SetParentKeys(List<AB_KeyValueHolder> ParentKeys)
		{
			base.am_SetParentKeys(ParentKeys);

			var entity = ap_CurrentEntity as AssignmentRefEntity;

			// A later matching key wins. For example, ApplicationNumber followed by ModuleNumber
			// leaves MODULE.
			foreach(AB_KeyValueHolder key in ParentKeys)
			{
				if(key.ap_KeyName == "SystemNumber")
				{
					entity.ReferenceType = "SYSTEM";
				}

				if(key.ap_KeyName == "ApplicationNumber")
				{
					entity.ReferenceType = "APPLICATION";
				}

				if(key.ap_KeyName == "ModuleNumber")
				{
					entity.ReferenceType = "MODULE";
				}
			}
			if (combo_ReferenceExt.SelectedItem != null) entity.ReferenceTypeExtension = combo_ReferenceExt.SelectedItem.ToString();

			// Runs after the reference fields are set, so the request sees the current parent.
			getSequenceNumber(ap_CurrentEntity);
		}

		/// <summary>
		/// Sends a GetSequenceNumber request through the view model with the module and application
		/// numbers. The new number is 5 past the first returned entity's number, or 5 when nothing
		/// comes back. For example, a returned 20 gives 25.
		/// </summary>
		private void getSequenceNumber(AB_BusinessObjectEntityBase CurrentEntity)
		{
			var returnArgs = ap_BaseViewModelController.am_ProcessRequest(new AB_ProcessRequestInputArgs<AssignmentRefEntity>("GetSequenceNumber", (AssignmentRefEntity)CurrentEntity, false, false, ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ApplicationNumber)) as AB_ProcessRequestReturnArgs<AssignmentRefEntity>;

			var sRefEntity = CurrentEntity as AssignmentRefEntity;
			if(returnArgs.ap_OutputRecords.Count > 0)
			{
				sRefEntity.SequenceNumber = returnArgs.ap_EntityCollection[0].SequenceNumber + 5;
			}
			else
			{
				sRefEntity.SequenceNumber = 5;
			}
		}

		private void CommandBarDropDown_ae_ValueChanged(object sender, EventArgs e)
		{
			_SetCheckboxes();
		}
		#region Search Base Controller Methods

		protected override void am_OnAddClick()
		{
			var entity = ap_CurrentEntity as AssignmentRefEntity;
			// The command bar number is read before the extension is assigned and written back
			// afterwards, so the base add sees the value held before that assignment.
			int? commandBarNum = entity.CommandBarNumber;
			if (combo_ReferenceExt.SelectedItem != null) entity.ReferenceTypeExtension = combo_ReferenceExt.SelectedItem.ToString();

			entity.CommandBarNumber = commandBarNum;
			base.am_OnAddClick();
		}

		protected override void am_ResetSearchEntity()
		{
			// Saves the reference type, extension and number across the base reset, then reapplies
			// them and reseeds the sequence. With no prior entity, empty strings and 0 are
			// applied.
			var entity = ap_CurrentEntity as AssignmentRefEntity;
			string refTypeExt = "";
			string refType = "";
			int? refNumber = 0;
			if(entity != null)
			{
				refTypeExt = entity.ReferenceTypeExtension;
				refType = entity.ReferenceType;
				refNumber = entity.ReferenceNumber;
			}
			base.am_ResetSearchEntity();

			var testEntity = ap_CurrentEntity as AssignmentRefEntity;
			if(testEntity != null)
			{
				testEntity.ReferenceTypeExtension = refTypeExt;
				testEntity.ReferenceType = refType;
				testEntity.ReferenceNumber = refNumber;
				getSequenceNumber(testEntity);
			}
		}

		#endregion
	}
}
