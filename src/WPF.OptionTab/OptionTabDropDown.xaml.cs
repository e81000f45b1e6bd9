/*
 * Provides a drop-down for picking one option tab by OptionGroupID, showing each record's Name,
 * with ap_MaxCount set to 25. OptionGroupID is the key property, bound two-way by default.
 * OptionType defaults to "Option Tab" and is registered as a filter property, so by default the
 * list is narrowed by that value, the same one the detail form presets on new records.
 */
using System.Windows;
using System.Windows.Controls;

using OBMERA.Core.WPF.Base;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionTabViewModel;

#pragma warning disable

namespace WPF.OptionTab
{
	public partial class OptionTabDropDown : AB_DropDownBase
	{
		#region Dependency Properties

        /// <summary>
        /// Every change of the key, including changes arriving through a binding, goes through the
        /// base's IdChanged callback.
        /// </summary>
        public static readonly DependencyProperty OptionGroupIDProperty = DependencyProperty.Register("OptionGroupID", typeof(int?), typeof(OptionTabDropDown),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                new PropertyChangedCallback(AB_DropDownBase.IdChanged)));
        public int? OptionGroupID
        {
            set { SetValue(OptionGroupIDProperty, value); }
            get { return (int?)GetValue(OptionGroupIDProperty); }
        }

        public static readonly DependencyProperty OptionTypeProperty = DependencyProperty.Register("OptionType",
            typeof(string), typeof(OptionTabDropDown), new UIPropertyMetadata("Option Tab"));
        public string OptionType
        {
            get { return (string)GetValue(OptionTypeProperty); }
            set { SetValue(OptionTypeProperty, value); }
        }

       #endregion

        protected override void am_SetParentProperties()
        {
            InitializeComponent();
            ap_SbInterfaceReferenceID = "FWOGRP01";
            // A new view model instance is created here rather than taken from a XAML resource.
            ap_ViewModel = new OptionTabViewModel();
            ap_DetailType = typeof(OptionTabDetail);
            ap_CurrentView = "FWOGV01"; // Option Tab Name Filter
            ap_ComboBoxDisplayMemberPath = AB_OptionTabEntity.NameProperty.ap_PropertyName;
            ap_EntityType = typeof(AB_OptionTabEntity);
            ap_MaxCount = 25;
            ap_KeyDependencyProperties = new DependencyProperty[]{ OptionGroupIDProperty };
            ap_FilterDependencyProperties = new DependencyProperty[]{ OptionTypeProperty };
        }

        /// <summary>
        /// Raises ap_KeysPopulating before assigning the key, so IdChanged runs with the flag
        /// already set; a call with an int? argument reaches this overload rather than
        /// DependencyObject.SetValue.
        /// </summary>
        public void SetValue(int? OptionGroupID)
        {
            ap_KeysPopulating = true;
            this.OptionGroupID = OptionGroupID;

        }
    }
}
