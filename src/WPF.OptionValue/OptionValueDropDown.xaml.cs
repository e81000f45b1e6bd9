/*
 * Drop-down for choosing an option value. OptionValueID holds the selected key and OptionID
 * narrows the list. Both are dependency properties whose changes go to the IdChanged and
 * FilterIdChanged callbacks. am_SetParentProperties gives the base the view model, detail form,
 * view, display member, entity type, a cap of 25, and the key and filter property arrays.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.OptionValueViewModel;
using OBMERA.Core.WPF.Base;

namespace WPF.OptionValue
{
	/// <summary>
	/// Interaction logic for OptionValueDropDown.xaml
	/// </summary>
	public partial class OptionValueDropDown : AB_DropDownBase
	{
		/// <summary>
		/// This binds two-way by default, so a selection flows back to a bound source without
		/// Mode=TwoWay in XAML. Null means no selection.
		/// </summary>
		public static readonly DependencyProperty OptionValueIDProperty = DependencyProperty.Register("OptionValueID",
			typeof(int?),
			typeof(OptionValueDropDown),
			new FrameworkPropertyMetadata((int?)null,
			FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
			new PropertyChangedCallback(IdChanged)));

		public int? OptionValueID
		{
			get
			{
				return (int?)this.GetValue(OptionValueIDProperty);
			}
			set
			{
				this.SetValue(OptionValueIDProperty, value);
			}
		}

		/// <summary>
		/// Unlike the key property, this one binds one-way by default.
		/// </summary>
		public static readonly DependencyProperty OptionIDProperty = DependencyProperty.Register("OptionID",
			typeof(int?),
			typeof(OptionValueDropDown),
			new FrameworkPropertyMetadata((int?)null,
			new PropertyChangedCallback(FilterIdChanged)));

		public int? OptionID
		{
			get
			{
				return (int?)this.GetValue(OptionIDProperty);
			}
			set
			{
				this.SetValue(OptionIDProperty, value);
			}
		}

		protected override void am_SetParentProperties()
		{
			InitializeComponent();
			ap_SbInterfaceReferenceID = "FWOVRP01";

			ap_ViewModel = new OptionValueViewModel();
			ap_DetailType = typeof(OptionValueDetail);
			ap_CurrentView = "FWOVV04_FWOP";
			// The combo box shows each entity's Value property, looked up by name.
			ap_ComboBoxDisplayMemberPath = AB_OptionValueEntity.ValueProperty.ap_PropertyName;
			ap_EntityType = typeof(AB_OptionValueEntity);
			ap_MaxCount = 25;
			// These arrays tell the base which property carries the selected key and which one
			// filters the list.
			ap_KeyDependencyProperties = new DependencyProperty[] { OptionValueIDProperty };
			ap_FilterDependencyProperties = new DependencyProperty[] { OptionIDProperty };
		}

		public void SetValue(int? OptionValueID)
		{
			// The flag is raised before the assignment, so it is already set when the property
			// change reaches IdChanged.
			this.ap_KeysPopulating = true;
			this.OptionValueID = OptionValueID;
		}
	}
}
