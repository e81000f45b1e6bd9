/*
 * A drop-down for choosing an option group record, keyed by a nullable integer and filtered by an
 * option type string. Both values are dependency properties. am_SetParentProperties hands the base
 * drop-down everything it needs: the view model, the detail window type, view "FWOGV01", Name as
 * the display member, the entity type, a 25-item cap, and which properties act as key and filter.
 * SetValue lets callers set the key with the populating flag raised.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using NORSAVAN.OptionTabViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace WPF.OptionTab
{
	public partial class OptionGroupDropDown : AB_DropDownBase
	{
		/// <summary>
		/// Binds two-way by default, so a bound source receives the selected group's ID, and
		/// IdChanged runs whenever the value changes.
		/// </summary>
		public static readonly DependencyProperty OptionGroupIDProperty =
			DependencyProperty.Register("OptionGroupID",
				typeof(int?), typeof(OptionGroupDropDown),
					new FrameworkPropertyMetadata(
						null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
							IdChanged));

		public int? OptionGroupID
		{
			get
			{
				return (int?)base.GetValue(OptionGroupIDProperty);
			}
			set
			{
				base.SetValue(OptionGroupIDProperty, value);
			}
		}

		/// <summary>
		/// Defaults to "Option Group", so unless a binding overrides it the filter limits entries
		/// to that option type.
		/// </summary>
		public static readonly DependencyProperty OptionTypeProperty =
			DependencyProperty.Register("OptionType",
				typeof(string), typeof(OptionGroupDropDown),
					new UIPropertyMetadata("Option Group"));

		public string OptionType 
		{
			get
			{
				return (string)base.GetValue(OptionTypeProperty);
			}
			set
			{
				base.SetValue(OptionTypeProperty, value);
			}
		}

		protected override void am_SetParentProperties()
		{
			this.InitializeComponent();
			
			this.ap_SbInterfaceReferenceID = "FWOGRP01";

			this.ap_ViewModel = new OptionTabViewModel();
			this.ap_DetailType = typeof(OptionTabDetail);
			this.ap_CurrentView = "FWOGV01";
			this.ap_ComboBoxDisplayMemberPath = AB_OptionTabEntity.NameProperty.ap_PropertyName;
			this.ap_EntityType = typeof(AB_OptionTabEntity);
			
			this.ap_MaxCount = 25;
			// The key property is what identifies the selected record; the filter property narrows
			// the list rather than selecting an entry.
			this.ap_KeyDependencyProperties = new DependencyProperty[] { OptionGroupIDProperty };
			this.ap_FilterDependencyProperties = new DependencyProperty[] { OptionTypeProperty };

		}
    
		public void SetValue(int? OptionGroupID)
		{
			// The flag is set before the assignment, because a changed value fires IdChanged
			// synchronously inside the setter and the callback must already see the flag.
			this.ap_KeysPopulating = true;
			this.OptionGroupID = OptionGroupID;
		}

	}
}
