/*
 * A configuration page in the generation wizard that edits the current system's connection and
 * generation settings. When its step is shown, it loads the system entity from the shared wizard
 * object, binds the entity's configuration as the data context, and sets the controls to match the
 * server type. The Next and Test Connection handlers both copy the page's values into the entity
 * and into the static properties of AB_SchemaDataController, then call am_TestConnect.
 * am_BeforeStepShown must run before those handlers or LogonImageName, because it is what sets
 * _systemEntity.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using OBMERA.CF.SystemWizardParts.Properties;

using OBMERA.Core.WPF.Base.WizardBase;
using OBMERA.Core.WPF.Base;

using OBMERA.CF.WizardShared;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.CF.SchemaDataController;
using OBMERA.CF.SchemaReaderBusinessProcess;

using OBMERA.CF.FrameworkDataComposer;

namespace OBMERA.CF.SystemWizardParts
	{
	/// <summary>
	/// Interaction logic for AB_SystemConfigurationWizardPart.xaml
	/// </summary>
	public partial class AB_SystemConfigurationWizardPart : AB_WizardPartBase
		{
		#region STEP CONSTS

		/// <summary>
		/// Step identifier passed to am_AddStep when this part enrolls its one step.
		/// </summary>
		public const string Step_SystemConfigurationWizardPart       = "OBMERA.CF.SystemWizardParts.AB_SystemConfigurationWizardPart.StartStep1";

		#endregion

		/// <summary>
		/// Taken from the base class's shared wizard object in the constructor; the cast fixes the
		/// shared object's type to AB_GenerationWizardShared.
		/// </summary>
		private AB_GenerationWizardShared _sharedObject;
		private AB_NamingStandardsBP _namingStdsBP = AB_NamingStandardsBP.GetInstance();
		/// <summary>
		/// Null until am_BeforeStepShown loads it, so every member that reads it depends on that
		/// call having run first.
		/// </summary>
		private AB_GenerationSystemEntity _systemEntity;

		// The default constructor needs to be present for design-time support.
		public AB_SystemConfigurationWizardPart()
			: this(null)
			{
			}

		// The custom constructor passes the initialization arguments
		// to the base class, and initializes the UI.
		public AB_SystemConfigurationWizardPart(AB_WizardPartInitArgs InputArgs)
			: base(InputArgs)
			{
			// Connect to the UI.
			this.InitializeComponent();

			_sharedObject = (AB_GenerationWizardShared)this.ap_SharedWizardObject;
			}

		#region OVERRIDES

		public override void am_BeforeStepShown(AB_WizardStep Step)
			{
			if (_sharedObject.ap_ServerType == AB_ServerTypes.iSeries)
				{
				cbMSSQLNamingScheme.Visibility = Visibility.Collapsed;
				}
			base.am_BeforeStepShown(Step);

			_systemEntity = _sharedObject.am_GetCurrentSystemEntity();
			// Bindings in the markup edit the configuration object directly; the password box is
			// not bound, so its value is copied in here and written back in
			// _setSchemaDataControllerDBInfo.
			this.DataContext = _systemEntity.SystemConfiguration;
			tbPass.ap_Value = _systemEntity.SystemConfiguration.SQLPassword;

			// With GenerateForReNew false, the eight fields start disabled;
			// cbRenew_ae_ValueChanged later toggles the same eight fields.
			if (_systemEntity.SystemConfiguration.GenerateForReNew == false)
				{
				nlIni.IsEnabled = false;
				nlLTPath.IsEnabled = false;
				nlConName.IsEnabled = false;
				nlRTMM.IsEnabled = false;
				nlMAX.IsEnabled = false;
				nlNumPre.IsEnabled = false;
				nlSO.IsEnabled = false;
				nlSoff.IsEnabled = false;
				}

			// Only iSeries, Mainframe and MSSQL pick a list item; any other server type leaves the
			// current selection as it is.
			if (_sharedObject.ap_ServerType == AB_ServerTypes.iSeries)
				{
				itemISeries.IsSelected = true;
				}

			else
				{
				if (_sharedObject.ap_ServerType == AB_ServerTypes.Mainframe)
					{
					itemMainframe.IsSelected = true;
					}
				else
				if (_sharedObject.ap_ServerType == AB_ServerTypes.MSSQL)
					{
					itemSQL.IsSelected = true;
					cbRenew.IsEnabled = false;
					}
				}

			// The static controller's Collection replaces whatever collection the entity had
			// loaded.
			_systemEntity.SystemConfiguration.SQLCollection = AB_SchemaDataController.Collection;
			}

		public override void am_OnNextClick(AB_WizardButtonClickEventArgs Args)
			{
			// Database searching stays on unless the connection fails and the user still chooses
			// to continue.
			_sharedObject.EnableDatabaseSearching = true;

			this._setSchemaDataControllerDBInfo();

			this.Cursor = Cursors.Wait;
			if (!AB_SchemaReaderBP.ap_CurrentInstance.am_TestConnect())
				{
				// Yes continues without database searching; No cancels the click and keeps the
				// user on this page.
				if (MessageBox.Show(DescriptionResource.CanNotConnectToDataBase, DescriptionResource.CanNotConnect, MessageBoxButton.YesNo, MessageBoxImage.Error) == MessageBoxResult.No)
					{
					Args.Cancel = true;
					}
				else
					{
					_sharedObject.EnableDatabaseSearching = false;
					// Generation data is serialized before the base class moves the wizard on, in
					// both the success and continue paths.
					_sharedObject.am_SerializeGenerationDataAsync();
					base.am_OnNextClick(Args);
					}
				}
			else
				{
				_sharedObject.am_SerializeGenerationDataAsync();
				base.am_OnNextClick(Args);
				}
			this.Cursor = Cursors.Arrow;
			}

		/// <summary>
		/// Maps the selected server item to a type string; if no item is selected, the entity keeps
		/// its previous SQLServerType. It then sets the naming scheme and pushes five connection
		/// values into AB_SchemaDataController's static properties, which keep those values after
		/// this page is left.
		/// </summary>
		private void _setSchemaDataControllerDBInfo()
			{
			if (itemISeries.IsSelected)
				{
				_systemEntity.SystemConfiguration.SQLServerType = "ISeries";
				}
			else
			if (itemSQL.IsSelected)
				{
				_systemEntity.SystemConfiguration.SQLServerType = "MSSQL";
				}
			else
			if (itemMainframe.IsSelected)
				{
				_systemEntity.SystemConfiguration.SQLServerType = "Mainframe";
				}

			_sharedObject.am_SetSQLServerNamingScheme(_systemEntity.SystemConfiguration.UseMSSQLObjectNamesInsteadOfDescriptions ? AB_MSSQLNamingScheme.ByObjectNames : AB_MSSQLNamingScheme.ByDescriptions);

			_systemEntity.SystemConfiguration.SQLPassword = tbPass.ap_Value;

			// A null or false checkbox value gives ByDescriptions; only true gives ByObjectNames.
			// This call sets the scheme that the method leaves in place.
			if (cbMSSQLNamingScheme.ap_Value != null && (Boolean)cbMSSQLNamingScheme.ap_Value == true)
				{
				_sharedObject.am_SetSQLServerNamingScheme(AB_MSSQLNamingScheme.ByObjectNames);
				}
			else
				{
				_sharedObject.am_SetSQLServerNamingScheme(AB_MSSQLNamingScheme.ByDescriptions);
				}

			_systemEntity.SystemConfiguration.SQLPassword = tbPass.ap_Value;

			AB_SchemaDataController.Collection = _systemEntity.SystemConfiguration.SQLCollection;
			AB_SchemaDataController.DataSource = _systemEntity.SystemConfiguration.SQLDataSource;
			AB_SchemaDataController.UserID = _systemEntity.SystemConfiguration.SQLUserID;
			AB_SchemaDataController.Password = _systemEntity.SystemConfiguration.SQLPassword;
			AB_SchemaDataController.Database = _systemEntity.SystemConfiguration.SQLDatabase;
			}

		/// <summary>
		/// Sets the layout for each server type: iSeries hides the database field and labels the
		/// collection box Collection; Mainframe shows both fields; MSSQL hides the database field
		/// and the renew expander, labels the box Database and shows the naming checkbox. Each
		/// branch also sets the static ServerType.
		/// </summary>
		private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
			{
			if (itemISeries.IsSelected)
				{
				tSQLDatabase.Visibility = Visibility.Collapsed;
				expRenew.Visibility = Visibility.Visible;
				tCollection.ap_Label = DescriptionResource.Collection;
				cbMSSQLNamingScheme.Visibility = Visibility.Collapsed;
				AB_SchemaDataController.ServerType = AB_ServerTypes.iSeries;

				if (tCollection != null)
					{
					tCollection.ap_Label = DescriptionResource.Collection;
					}
				}

			else
			if (itemMainframe.IsSelected)
				{
				tSQLDatabase.Visibility = Visibility.Visible;
				expRenew.Visibility = Visibility.Visible;
				tCollection.ap_Label = DescriptionResource.Collection;
				cbMSSQLNamingScheme.Visibility = Visibility.Collapsed;
				AB_SchemaDataController.ServerType = AB_ServerTypes.Mainframe;

				if (tCollection != null)
					{
					tCollection.ap_Label = DescriptionResource.Collection;
					}
				}

			else
			if (itemSQL.IsSelected)
				{
				tSQLDatabase.Visibility = Visibility.Collapsed;
				expRenew.Visibility = Visibility.Collapsed;
				tCollection.ap_Label = DescriptionResource.Database;
				cbMSSQLNamingScheme.Visibility = Visibility.Visible;
				AB_SchemaDataController.ServerType = AB_ServerTypes.MSSQL;

				if (tCollection != null)
					{
					tCollection.ap_Label = DescriptionResource.Database;
					}
				}
			}

		

		/// <summary>
		/// Both branches add the same single step, so the wizard type does not change what is
		/// enrolled.
		/// </summary>
		protected override void am_EnrollWizardSteps()
			{
			if (_sharedObject.ap_WizardType == AB_WizardType.Program)
				{
				am_AddStep(new AB_WizardStep(Step_SystemConfigurationWizardPart, "System Configuration", "System Configuration Options", "Settingsicon.png"));
				}

			else
				{
				am_AddStep(new AB_WizardStep(Step_SystemConfigurationWizardPart, "System Configuration", "System Configuration Options", "Settingsicon.png"));
				}
			}

		#endregion

		#region PROPERTIES

		/// <summary>
		/// The setter writes only when the value changes, and it fills SplashImageName when that is
		/// null or empty. For example, with an empty splash name, setting "a.png" makes both names
		/// "a.png"; with a splash name of "b.png", only the logon name changes.
		/// </summary>
		public String LogonImageName
			{
			get
				{
				return _systemEntity.SystemConfiguration.LogonImageName;
				}
			set
				{
				if (value != _systemEntity.SystemConfiguration.LogonImageName)
					{
					_systemEntity.SystemConfiguration.LogonImageName = value;

					if (String.IsNullOrEmpty(_systemEntity.SystemConfiguration.SplashImageName))
						{
						_systemEntity.SystemConfiguration.SplashImageName = _systemEntity.SystemConfiguration.LogonImageName;
						}
					}
				}
			}

		#endregion

		private void cbRenew_ae_ValueChanged(object sender, EventArgs e)
			{
			// Only an explicit true disables the fields; false or null (indeterminate) enables
			// them.
			if (cbRenew.ap_CheckBox.IsChecked == true)
				{
				nlIni.IsEnabled = false;
				nlLTPath.IsEnabled = false;
				nlConName.IsEnabled = false;
				nlRTMM.IsEnabled = false;
				nlMAX.IsEnabled = false;
				nlNumPre.IsEnabled = false;
				nlSO.IsEnabled = false;
				nlSoff.IsEnabled = false;
				}
			else
				{
				nlIni.IsEnabled = true;
				nlLTPath.IsEnabled = true;
				nlConName.IsEnabled = true;
				nlRTMM.IsEnabled = true;
				nlMAX.IsEnabled = true;
				nlNumPre.IsEnabled = true;
				nlSO.IsEnabled = true;
				nlSoff.IsEnabled = true;
				}
			}

		/// <summary>
		/// Runs the same settings sync as Next and then reports the result, but it neither
		/// serializes nor advances the wizard. The cursor is reset before the message box so it
		/// does not stay busy while the dialog is open.
		/// </summary>
		private void bTestConnection_Click(object sender, RoutedEventArgs e)
			{
			this.Cursor = Cursors.Wait;
			this._setSchemaDataControllerDBInfo();

			Boolean b = AB_SchemaReaderBP.ap_CurrentInstance.am_TestConnect();

			this.Cursor = Cursors.Arrow;
			if (!b)
				{
				MessageBox.Show(DescriptionResource.CanNotConnectToDataBase, DescriptionResource.CanNotConnect, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
				}
			MessageBox.Show(DescriptionResource.Connected, DescriptionResource.Connected, MessageBoxButton.OK, MessageBoxImage.Information);
			}
		}
	}
