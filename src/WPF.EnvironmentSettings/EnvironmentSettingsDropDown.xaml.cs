/*
 * Sets up a drop-down of environment settings entities, each shown by its variable name, with that
 * name exposed as a bindable key. The base class's setup hook wires in the view model, detail
 * type, entity type and key properties, and any change to the key runs the base class's IdChanged
 * callback.
 */
namespace WPF.EnvironmentSettings
{
	using System.Windows;
	using System.Windows.Controls;
	using OBMERA.Core.WPF.Base;
	using NORSAVAN.EnvironmentSettingsViewModel;

	/// <summary>
	/// Interaction logic for EnvironmentSettingsDropDown.xaml
	/// </summary>
	public partial class EnvironmentSettingsDropDown : AB_DropDownBase
	{
		protected override void am_SetParentProperties()
		{
			InitializeComponent();
			ap_SbInterfaceReferenceID = "EnvironmentSettingsDropDown"; //DO NOT USE GLOBAL RESOURCE! _this.xaml files
			ap_ViewModel = new EnvironmentSettingsViewModel();
			ap_DetailType = typeof(EnvironmentSettingsDetail);
			ap_CurrentView = "FWEN";
			ap_ComboBoxDisplayMemberPath = NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity.EnvironmentVariableNameProperty.ap_PropertyName;
			ap_EntityType = typeof(NORSAVAN.EnvironmentSettingsDataEntity.EnvironmentSettingsEntity);
			ap_MaxCount = 25;

			// The only key property for this drop-down is the variable name.
			ap_KeyDependencyProperties = new DependencyProperty[] { EnvironmentVariableNameProperty };
		}



		public string EnvironmentVariableName
		{
			get
			{
				return (string)GetValue(EnvironmentVariableNameProperty);
			}
			set
			{
				SetValue(EnvironmentVariableNameProperty, value);
			}
		}

		/// <summary>
		/// Bindings default to two-way, so a bound value receives the selected key without setting
		/// Mode=TwoWay.
		/// </summary>
		public static readonly DependencyProperty EnvironmentVariableNameProperty =
		DependencyProperty.Register("EnvironmentVariableName", typeof(string), typeof(EnvironmentSettingsDropDown),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
			   new PropertyChangedCallback(AB_DropDownBase.IdChanged)));



		public void SetValue(string EnvironmentVariableName)
		{
			// The flag is set before the key is assigned, so it is already true when the
			// assignment triggers IdChanged.
			ap_KeysPopulating = true;
			this.EnvironmentVariableName = EnvironmentVariableName;
		}




	}
}
