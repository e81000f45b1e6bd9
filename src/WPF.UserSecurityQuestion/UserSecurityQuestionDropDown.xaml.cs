/*
 * Shows a drop-down for choosing a user security question, keyed by a nullable Guid that binds
 * two-way by default. Setup follows the same pattern as the user group drop-down: it loads the
 * XAML and sets the view model, the detail type, the "FWUQ" view and the entity type. The display
 * member path is the UserSecurityQuestionId property itself, so the combo box text comes from the
 * Guid key. SetValue marks the key as populating and then assigns it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace WPF.UserSecurityQuestion
{
    /// <summary>
    /// Interaction logic for UserSecurityQuestionDropDown.xaml
    /// </summary>
    public partial class UserSecurityQuestionDropDown : AB_DropDownBase
    {
		
        /// <summary>
        /// The default is null, and changes are routed to the base's IdChanged callback.
        /// </summary>
        public static readonly DependencyProperty UserSecurityQuestionIdProperty = DependencyProperty.Register("UserSecurityQuestionId", typeof(Nullable<Guid>), typeof(UserSecurityQuestionDropDown),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IdChanged));
		
        public Nullable<Guid> UserSecurityQuestionId
        {
            get { return (Nullable<Guid>)GetValue(UserSecurityQuestionIdProperty); }
            set { SetValue(UserSecurityQuestionIdProperty, value); }
        }
		
		protected override void am_SetParentProperties()
        {
            // Load the XAML node attributes for the control.
            this.InitializeComponent();

			this.ap_SbInterfaceReferenceID = "UserSecurityQuestionDropDown";
		
			this.ap_ViewModel = new NORSAVAN.UserSecurityQuestionViewModel.UserSecurityQuestionVM();
			this.ap_DetailType = typeof(UserSecurityQuestionDetail);
			this.ap_CurrentView = "FWUQ";
			// The display text is bound to the key property, so each entry shows its Guid value.
			this.ap_ComboBoxDisplayMemberPath = AB_UserSecurityQuestionEntity.UserSecurityQuestionIdProperty.ap_PropertyName;
			this.ap_EntityType = typeof(AB_UserSecurityQuestionEntity);
			this.ap_MaxCount = 25;
			
			// Setup the Key dependency property array
			this.ap_KeyDependencyProperties = new DependencyProperty[] { UserSecurityQuestionIdProperty };
			
		}
		
		/// <summary>
		/// A typed overload that does not clash with DependencyObject.SetValue; it raises
		/// ap_KeysPopulating before the assignment fires IdChanged.
		/// </summary>
		public void SetValue(Nullable<Guid> UserSecurityQuestionId)
        {
            this.ap_KeysPopulating = true;
			this.UserSecurityQuestionId = UserSecurityQuestionId;
        }
		
	}
}
