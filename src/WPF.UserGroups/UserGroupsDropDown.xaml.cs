/*
 * Shows a drop-down for choosing a user group. The group is keyed by a nullable int GroupID that
 * binds two-way by default. During setup, am_SetParentProperties loads the XAML and supplies the
 * base with the view model, the detail type, the view and the entity type. It also shows Name as
 * the display text and registers GroupIDProperty as the key property. SetValue lets code set the
 * key while marking it as being populated.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

using OBMERA.Core.WPF.Base;
using NORSAVAN.UserGroupsDataEntity;

namespace WPF.UserGroups
{
    /// <summary>
    /// Interaction logic for UserGroupsDropDown.xaml
    /// </summary>
    public partial class UserGroupsDropDown : AB_DropDownBase
    {
		
        /// <summary>
        /// The default is null, and changes go to the base's IdChanged callback.
        /// </summary>
        public static readonly DependencyProperty GroupIDProperty = DependencyProperty.Register("GroupID", typeof(Nullable<int>), typeof(UserGroupsDropDown),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IdChanged));
		
        public Nullable<int> GroupID
        {
            get { return (Nullable<int>)GetValue(GroupIDProperty); }
            set { SetValue(GroupIDProperty, value); }
        }
		
		protected override void am_SetParentProperties()
        {
            // Load the XAML node attributes for the control.
            this.InitializeComponent();

			this.ap_SbInterfaceReferenceID = "RFWUGI01";
		
			this.ap_ViewModel = new NORSAVAN.UserGroupsViewModel.UserGroupsViewModel();
			this.ap_DetailType = typeof(UserGroupsDetail);
			this.ap_CurrentView = "FWUGV13";
			this.ap_ComboBoxDisplayMemberPath = UserGroupsEntity.NameProperty.ap_PropertyName;
			this.ap_EntityType = typeof(UserGroupsEntity);
			this.ap_MaxCount = 25;
			
			// Setup the Key dependency property array
			this.ap_KeyDependencyProperties = new DependencyProperty[] { GroupIDProperty };
			
		}
		
		/// <summary>
		/// This overload takes a nullable int, so it does not clash with
		/// DependencyObject.SetValue(DependencyProperty, object).
		/// </summary>
		public void SetValue(Nullable<int> GroupID)
        {
            // The flag is raised before the assignment so that IdChanged, which fires on the
            // assignment, sees a key being populated.
            this.ap_KeysPopulating = true;
			this.GroupID = GroupID;
        }
		
	}
}
