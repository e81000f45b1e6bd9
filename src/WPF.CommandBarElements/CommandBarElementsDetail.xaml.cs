/*
 * Binds a WPF detail form to a command bar element entity and keeps the form and the entity in
 * step. The element type combo box and six groups of three radio buttons hold the entity's
 * ElementType and its six single-letter state codes ("E", "D" or "H"). am_SetParentProperties
 * hands the XAML controls and the view model to the base. am_OnDataLoaded then copies entity
 * values into the controls, and the two event handlers copy the user's choices back. For "SAVE AND
 * NEW", the command bar number and sub-menu description are saved before the command runs and put
 * onto the current entity afterwards. A fresh display sequence number is then requested from the
 * view model.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;

using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.CommandBarElementsViewModel;
using WPF.MExt;
using WPF.UserGroups;

namespace WPF.CommandBarElements {
	public partial class CommandBarElementsDetail : AB_DetailBase {
		/// <summary>
		/// Set from the XAML resource "CommandBarElementsViewModel". The `as` cast leaves it null
		/// if that resource is of another type.
		/// </summary>
		private CommandBarElementsViewModel _ViewModel;
		/// <summary>
		/// Holds the sub-menu description from the entity that was current before "SAVE AND NEW"
		/// ran. It is only written in am_BeforeProcessCommand.
		/// </summary>
		private string _CommandBarDescription;
		/// <summary>
		/// Holds the command bar number from before "SAVE AND NEW". It stays null until that
		/// command has run with a non-null entity.
		/// </summary>
		private int? _CommandBarNumber;

		public CommandBarElementsDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs) { }

		/// <summary>
		/// Runs once for the type, before any instance is created, and registers the resource
		/// culture for this form.
		/// </summary>
		static CommandBarElementsDetail() {
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(CommandBarElementsDetail),WPF.CommandBarElements.Properties.Resources.Culture);
		}

		/// <summary>
		/// Uses the base's parameterless constructor, so no initialization args are passed.
		/// </summary>
		public CommandBarElementsDetail() {
		}

		private void RG_SetParentProperties()  { 
			// Must run first, because the named XAML elements used below are only assigned by
			// InitializeComponent.
			InitializeComponent();

			ap_MainTabControl = FieldsTabControl;
			ap_LayoutRoot = LayoutRoot;
			ap_MainFieldsTab = DetailFieldsTab;
			ap_AuditFieldsTab = AuditFieldsTab;
			ap_SubBrowserLoadID = "FFWBED01";

			ap_EntityType = typeof(AB_CommandBarElementEntity);
      // FindResource throws if no resource has this key.
      _ViewModel  = FindResource("CommandBarElementsViewModel") as CommandBarElementsViewModel;
			ap_ViewModel = _ViewModel;
		}

		/// <summary>
		/// Sets this form's properties before calling the base version, so the base sees the
		/// controls, entity type and view model.
		/// </summary>
		protected override void am_SetParentProperties() { RG_SetParentProperties(); base.am_SetParentProperties(); }
		protected override void am_OnInitialized() {
			base.am_OnInitialized();
		}

		protected override void am_OnDataLoaded() {
			base.am_OnDataLoaded();
			// Expects the current entity to be an AB_CommandBarElementEntity; the switches below
			// read it without a null check.
			AB_CommandBarElementEntity RQ_CommandBarElement = ap_CurrentEntity as AB_CommandBarElementEntity;

			//Selects cobElementType
			switch (RQ_CommandBarElement.ElementType)
			{
				case ("COMMAND"):
					cbiCommand.IsSelected = true;
					break;
				case ("SEPARATOR"):
					cbiSeparator.IsSelected = true;
					break;
				case ("SUB-MENU"):
					cbiSubMenu.IsSelected = true;
					break;
				case ("USERCONTROL"):
					cbiUserControl.IsSelected = true;
					break;
			}

			//Selects the ZeroItemsSelected radiobutton
			switch (RQ_CommandBarElement.ZeroItemsSelected)
			{
				// The same E/D/H mapping repeats for each of the six state properties, each with
				// its own three radio buttons. Any other code checks no button.
				case ("E"):
					rbE0.IsChecked = true;
					break;
				case ("D"):
					rbD0.IsChecked = true;
					break;
				case ("H"):
					rbH0.IsChecked = true;
					break;
			}

			//Selects the OneItemSelected radiobutton
			switch (RQ_CommandBarElement.OneItemSelected)
			{
				case ("E"):
					rbE1.IsChecked = true;
					break;
				case ("D"):
					rbD1.IsChecked = true;
					break;
				case ("H"):
					rbH1.IsChecked = true;
					break;
			}

			//Selects the MultipleItemsSelected radiobutton
			switch (RQ_CommandBarElement.MultipleItemsSelected)
			{
				case ("E"):
					rbEm.IsChecked = true;
					break;
				case ("D"):
					rbDm.IsChecked = true;
					break;
				case ("H"):
					rbHm.IsChecked = true;
					break;
			}

			//Selects the NewState radiobutton
			switch (RQ_CommandBarElement.NewState)
			{
				case ("E"):
					rbEn.IsChecked = true;
					break;
				case ("D"):
					rbDn.IsChecked = true;
					break;
				case ("H"):
					rbHn.IsChecked = true;
					break;
			}

			//Selects the OpenState radiobutton
			switch (RQ_CommandBarElement.OpenState)
			{
				case ("E"):
					rbEo.IsChecked = true;
					break;
				case ("D"):
					rbDo.IsChecked = true;
					break;
				case ("H"):
					rbHo.IsChecked = true;
					break;
			}

			//Selects the DisplayState radiobutton
			switch (RQ_CommandBarElement.DisplayState)
			{
				case ("E"):
					rbEd.IsChecked = true;
					break;
				case ("D"):
					rbDd.IsChecked = true;
					break;
				case ("H"):
					rbHd.IsChecked = true;
					break;
			}
		}

		/// <summary>
		/// Takes the values before the command runs, because am_AfterProcessCommand writes them
		/// onto whatever entity is current afterwards.
		/// </summary>
		protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			AB_CommandBarElementEntity RQ_CommandBarElements = ap_CurrentEntity as AB_CommandBarElementEntity;

			switch (Command.ap_CommandID)
			{
				case ("SAVE AND NEW"):
					// If there is no current entity, the fields keep their earlier values, which
					// may be null.
					if (RQ_CommandBarElements != null)
					{
						_CommandBarNumber = RQ_CommandBarElements.CommandBarNumber;
						_CommandBarDescription = RQ_CommandBarElements.SubMenuCommandBarDescription;
					}
					break;
			}
		}

		/// <summary>
		/// After the parent keys are loaded, the entity gets the next display sequence number.
		/// </summary>
		protected override void am_AfterParentKeysLoaded(List<AB_KeyValueHolder> ParentKeys, AB_BusinessObjectEntityBase CurrentEntity)
		{
			_GetNExtDispSeq(CurrentEntity);
		}

		public void _GetNExtDispSeq(AB_BusinessObjectEntityBase CurrentEntity)
		{
			AB_ProcessRequestReturnArg RetArg;

			// Builds a "GET_NEXT_DISPSEQ" request for the entity, with both flags false.
			AB_ProcessRequestInputArgs Params = new AB_ProcessRequestInputArgs<AB_CommandBarElementEntity>("GET_NEXT_DISPSEQ", CurrentEntity as AB_CommandBarElementEntity, false, false);

			var c = ap_ViewModel.am_ProcessRequest(Params);
			// The sequence is set only if the reply has that key. Int32.Parse turns text such as
			// "12" into 12 and throws on text that is not an integer.
			if (c.ap_ReturnInfo.TryGetValue("GET_NEXT_DISPSEQ", out RetArg))
			{
				((AB_CommandBarElementEntity)CurrentEntity).SequenceNumber = Int32.Parse(RetArg.ap_Value);
			}
		}

		protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			switch (Command.ap_CommandID) 
			{
				case ("SAVE AND NEW"):
					if (ap_CurrentEntity != null) {
						AB_CommandBarElementEntity RQ_CommandBarElement = ap_CurrentEntity as AB_CommandBarElementEntity;
						
						// Copies the values saved before the command, so entries made in a row
						// share the same command bar.
						RQ_CommandBarElement.CommandBarNumber = _CommandBarNumber;
						RQ_CommandBarElement.SubMenuCommandBarDescription = _CommandBarDescription;
						// Asks for a new sequence number so the new entity does not reuse the
						// previous one.
						_GetNExtDispSeq(RQ_CommandBarElement);
					}
					break;
			}
		}

		//Selects the correct element type
		private void cobElementType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			AB_CommandBarElementEntity RQ_CommandBarElement = ap_CurrentEntity as AB_CommandBarElementEntity;

			if (cobElementType.SelectedItem == null)
			{
				// The selection can be null, for example when it is cleared, and nothing is
				// changed then.
				return;
			}
			else if(((ComboBoxItem)(cobElementType.SelectedItem)).Content.ToString() == "COMMAND")
			{
				RQ_CommandBarElement.ElementType = "COMMAND";
			}
			else if (((ComboBoxItem)(cobElementType.SelectedItem)).Content.ToString() == "SEPARATOR")
			{
				RQ_CommandBarElement.ElementType = "SEPARATOR";
			}
			else if (((ComboBoxItem)(cobElementType.SelectedItem)).Content.ToString() == "SUB-MENU")
			{
				RQ_CommandBarElement.ElementType = "SUB-MENU";
			}
			else if (((ComboBoxItem)(cobElementType.SelectedItem)).Content.ToString() == "USERCONTROL")
			{
				RQ_CommandBarElement.ElementType = "USERCONTROL";
			}
		}

		//Radiobutton checked changed. Sets the value the button is associated with.
		private void rb_Checked(object sender, RoutedEventArgs e)
		{
			AB_CommandBarElementEntity RQ_CommandBarElement = ap_CurrentEntity as AB_CommandBarElementEntity;

			// Compares the sender with each button in turn and sets one property on the first
			// match. The suffix picks the property (0 zero items, 1 one item, m multiple, n new, o
			// open, d display), and the leading letter is the code written.
			if (sender.Equals(rbE0))
			{
				RQ_CommandBarElement.ZeroItemsSelected = "E";
			}
			else if (sender.Equals(rbD0))
			{
				RQ_CommandBarElement.ZeroItemsSelected = "D";
			}
			else if (sender.Equals(rbH0))
			{
				RQ_CommandBarElement.ZeroItemsSelected = "H";
			}

			else if (sender.Equals(rbE1))
			{
				RQ_CommandBarElement.OneItemSelected = "E";
			}
			else if (sender.Equals(rbD1))
			{
				RQ_CommandBarElement.OneItemSelected = "D";
			}
			else if (sender.Equals(rbH1))
			{
				RQ_CommandBarElement.OneItemSelected = "H";
			}

			else if (sender.Equals(rbEm))
			{
				RQ_CommandBarElement.MultipleItemsSelected = "E";
			}
			else if (sender.Equals(rbDm))
			{
				RQ_CommandBarElement.MultipleItemsSelected = "D";
			}
			else if (sender.Equals(rbHm))
			{
				RQ_CommandBarElement.MultipleItemsSelected = "H";
			}

			else if (sender.Equals(rbEn))
			{
				RQ_CommandBarElement.NewState = "E";
			}
			else if (sender.Equals(rbDn))
			{
				RQ_CommandBarElement.NewState = "D";
			}
			else if (sender.Equals(rbHn))
			{
				RQ_CommandBarElement.NewState = "H";
			}

			else if (sender.Equals(rbEo))
			{
				RQ_CommandBarElement.OpenState = "E";
			}
			else if (sender.Equals(rbDo))
			{
				RQ_CommandBarElement.OpenState = "D";
			}
			else if (sender.Equals(rbHo))
			{
				RQ_CommandBarElement.OpenState = "H";
			}

			else if (sender.Equals(rbEd))
			{
				RQ_CommandBarElement.DisplayState = "E";
			}
			else if (sender.Equals(rbDd))
			{
				RQ_CommandBarElement.DisplayState = "D";
			}
			else if (sender.Equals(rbHd))
			{
				RQ_CommandBarElement.DisplayState = "H";
			}
		}
    }
}
