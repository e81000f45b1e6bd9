/*
 * Shows the list of assignment references under a system, application or module parent. It adds
 * two custom commands. SEQUENCE opens a reusable sequence dialog for the parent, and
 * CopyCommandBars opens a copy dialog; each refreshes the list afterwards. Opening a row opens the
 * command bar it references rather than the assignment. When a search completes, the SEQUENCE
 * command's state is updated from the record count and the parent keys.
 */
using System.Collections.Generic;
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AssignmentRefDataEntity;
using NORSAVAN.AssignmentRefDataMaps;
using System.ComponentModel;
using NORSAVAN.AssignmentRefViewModel;
using WPF.CommandBar;

namespace WPF.AssignmentRef
{
	public partial class AssignmentRefExpContent_RFWBRY01
	{
		/// <summary>
		/// Taken from the control's resources in RG_SetParentProperties and also assigned as
		/// ap_ViewModel; later used to set the SEQUENCE command state.
		/// </summary>
		private AssignmentRefViewModel _ViewModel;
		/// <summary>
		/// Created on the first SEQUENCE command that finds a parent number, owned by this
		/// control's window, and reused after that.
		/// </summary>
		private EditCommandBarSequenceDialog _SeqDialog;

		static AssignmentRefExpContent_RFWBRY01()
		{
			RG_StaticInit();
		}

		#region CONSTRUCTORS...


		public AssignmentRefExpContent_RFWBRY01(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
		{ }

		#endregion

		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(AssignmentRefExpContent_RFWBRY01),Properties.Resources.Culture);
		}

		private void RG_SetParentProperties()
		{
			this.InitializeComponent();

			ap_DataMaps = new AssignmentRefMaps().ap_FieldMaps;
			ap_MainDetailType = typeof(AssignmentRefDetail);
			_ViewModel = FindResource("AssignmentRefViewModel") as AssignmentRefViewModel;
			ap_ViewModel = _ViewModel;
			ap_ViewModel = _ViewModel;
		}

		#region ABSTRACTS & OVERRIDES...

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();

			ap_QuickAddType = typeof(AssignmentRefQuickAdd);
			// Lists the detail types whose record reads and writes this list listens for.
			ap_DetailTypesToListenForRecordIO = new[] {typeof(ApplicationM.ApplicationMDetail), typeof(ModuleM.ModuleMDetail), typeof(SystemM.SystemMDetail)};
		}

		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}

		protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			string ucCommand = Command.ap_CommandID;

			if(ucCommand == "SEQUENCE")
			{
				if(ap_ParentKeys != null)
				{
					int? num = null;
					string title = null;
					string refType = null;

					// A later matching key overwrites refType, and the loop stops once both a
					// number and a title are found. Example: SystemNumber 3 sets num 3 and SYSTEM,
					// ModuleNumber 7 sets num 7 and MODULE, then ModuleName sets the title and the
					// loop breaks.
					foreach(AB_KeyValueHolder key in ap_ParentKeys)
					{
						if(key.ap_KeyName == AB_SystemEntity.SystemNumberProperty.ap_PropertyName)
						{
							num = (int)key.ap_KeyValue;
							refType = "SYSTEM";
						}

						if(key.ap_KeyName == AB_ApplicationEntity.ApplicationNumberProperty.ap_PropertyName)
						{
							num = (int)key.ap_KeyValue;
							refType = "APPLICATION";
						}

						if(key.ap_KeyName == AB_ApplicationEntity.ApplicationNameProperty.ap_PropertyName)
						{
							title = (string)key.ap_KeyValue;
							refType = "APPLICATION";
						}

						if(key.ap_KeyName == AB_ModuleEntity.ModuleNumberProperty.ap_PropertyName)
						{
							num = (int)key.ap_KeyValue;
							refType = "MODULE";
						}

						if(key.ap_KeyName == AB_ModuleEntity.ModuleNameProperty.ap_PropertyName)
						{
							title = (string)key.ap_KeyValue;
							refType = "MODULE";
						}

						if(key.ap_KeyName == "ap_Title")
						{
							title = (string)key.ap_KeyValue;
						}

						if(title != null && num != null)
						{
							break;
						}
					}

					// The dialog needs a parent number; a title alone opens nothing.
					if(num != null)
					{
						if(_SeqDialog == null)
						{
							_SeqDialog = new EditCommandBarSequenceDialog();
							_SeqDialog.Owner = Window.GetWindow(this);
						}

						// The list is reloaded only when the dialog reports true.
						if(_SeqDialog.am_ShowSequenceDialog(num.Value, title, refType))
						{
							am_RefreshList();
						}
					}
				}

				// The command is marked handled even when there are no parent keys or no number
				// was found, so it goes no further.
				e.Handled = true;
				return;
			}

			if(ucCommand == "CopyCommandBars")
			{
				ShowCopyCommandBarsDialog();
				e.Handled = true;
			}
		}

		private void ShowCopyCommandBarsDialog()
		{
			int parentNum = 0;
			string refType = string.Empty;
			string title = string.Empty;

			// Key names are matched as literal strings here, and the last matching key wins. With
			// no match, the dialog gets 0 and an empty type.
			foreach(AB_KeyValueHolder key in ap_ParentKeys)
			{
				if(key.ap_KeyName == "SystemNumber")
				{
					parentNum = (int)key.ap_KeyValue;
					refType = "SYSTEM";
				}

				if(key.ap_KeyName == "ApplicationNumber")
				{
					parentNum = (int)key.ap_KeyValue;
					refType = "APPLICATION";
				}

				if(key.ap_KeyName == "ModuleNumber")
				{
					parentNum = (int)key.ap_KeyValue;
					refType = "MODULE";
				}
			}

			var dialog = new CopyAssignmentReferencesDialog(parentNum,refType);
			dialog.ShowDialog();

			// The list is refreshed after the dialog closes, whatever happened in it.
			am_RefreshList();
		}

		protected override void am_CallProperOpen(AB_Command Command, AB_BusinessObjectEntityBase entityToOpen, RoutedEventArgs e)
		{
			// Builds a command bar entity holding only the referenced CommandBarNumber. The detail
			// controller then opens the CommandBarDetail for it, using the module entity looked up
			// by the fixed number below.
			var cbEntity = new AB_CommandBarEntity();
			cbEntity.CommandBarNumber = ((AssignmentRefEntity)entityToOpen).CommandBarNumber;
			AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(AB_SystemController.ap_SystemPropertyMethods.am_GetModuleEntity(90000003)), typeof(CommandBar.CommandBarDetail), cbEntity, Command); 
		}

		protected override void am_BeforeSearchStarted(AB_SelectInputArgs InputArgs, AB_ModuleExplorerViewEntity ViewEntity, List<AB_KeyValueHolder> ParentKeys)
		{
			// Puts the grid into loading mode before the base class starts the search.
			ap_DataPresenter.ap_DataGridMode = AB_DataGridMode.LOADING_DATA;
			base.am_BeforeSearchStarted(InputArgs, ViewEntity, ParentKeys);
		}

		protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			string ucCommand = Command.ap_CommandID;
		}

		/// <summary>This method adds any specific criteria defined by the resource to determine if entity record is ready for commit. This method is not mandatory to implement.</summary>
		/// <param name="Boeb">Entity Record which is being processed.</param>
		/// <param name="e">Property changed event args from notify property change.</param>
		/// <returns>If true the entity is transmitted to the database (if MakeDbCommit is true in the event args), otherwise it is not.</returns>
		protected override bool am_IsEntityReadyForDbCommit(AB_BusinessObjectEntityBase Boeb, PropertyChangedEventArgs e)
		{
			return true;
		}

		//This method is called after the main search call called and results are presented to the user
		protected override void am_AsyncSearchCompleted(System.Collections.IList EntityRecords, AB_SelectReturnArgs SelectReturnArgs)
		{
			base.am_AsyncSearchCompleted(EntityRecords, SelectReturnArgs);

			// The first flag is true only when at least two records are shown. For example, 1
			// record passes false and 3 records pass true.
			if(ap_RecordCount < 2)
			{
				_ViewModel._SetCommandState("SEQUENCE", false, true, false);
			}
			else
			{
				_ViewModel._SetCommandState("SEQUENCE", true, true, false);
			}

			// A CommandBarNumber parent key overrides the count-based state and sets all three
			// flags to false.
			foreach(AB_KeyValueHolder key in ap_ParentKeys)
			{
				if(key.ap_KeyName == "CommandBarNumber")
				{
					_ViewModel._SetCommandState("SEQUENCE", false, false, false);
					break;
				}
			}
		}

		#endregion
	}
}
