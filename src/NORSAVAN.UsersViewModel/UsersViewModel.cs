/*
 * A user-record view model that names the business-process types used to reach the data layer and
 * reads configuration to choose how the user type is shown: as a code-table drop-down or as a
 * labelled field. It also sets password-field flags for each record mode. am_SetParentProperties
 * fills in the base-class properties first and then applies the user-type settings.
 * am_SetUpVisualModelForDetail resets the password flags, adjusts them for the mode, and finally
 * lets the authentication configuration override the result. All UI state is held in dependency
 * properties with defaults, so bindings have values before any setting is read.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.UsersBusinessProcess;
using NORSAVAN.UsersDataEntity;
using System;
using System.Windows;
using System.Collections;

namespace NORSAVAN.UsersViewModel
{
    public class UsersViewModel : AB_ViewModel<UsersEntity>
    {
        /// <summary>
        /// Names two routes to the business process: a remote proxy client type given only by its
        /// full name as a string, and a directly referenced type. It also gives the remote service
        /// endpoint name.
        /// </summary>
        void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = @"NORSAVAN.UsersViewModel.ServiceProxy.UsersBPServiceContractClient";
            ap_DirectBPType = typeof(UsersBP);

            ap_RemoteBPServiceName = @"UsersBP.svc";
        }

        #region User Type property code table name Property
        /// <summary>
        /// "STUserType" stays the code table name unless a non-blank configuration value replaces
        /// it in am_SetParentProperties.
        /// </summary>
        public static readonly DependencyProperty UserTypePropertyCodeTableNameProperty =
            DependencyProperty.Register("UserTypePropertyCodeTableName", typeof(string), typeof(UsersViewModel),
                new PropertyMetadata("STUserType"));

        public string UserTypePropertyCodeTableName
        {
            get { return (string)GetValue(UserTypePropertyCodeTableNameProperty); }
            set { SetValue(UserTypePropertyCodeTableNameProperty, value); }
        }
        #endregion

        #region User Type DropDown Visibility Property
        /// <summary>
        /// Starts Visible, opposite to the labelled-field property below, so by default only the
        /// drop-down shows.
        /// </summary>
        public static readonly DependencyProperty UserTypeDropDownVisibilityProperty =
            DependencyProperty.Register("UserTypeDropDownVisibility", typeof(Visibility), typeof(UsersViewModel),
                new PropertyMetadata(Visibility.Visible));

        public Visibility UserTypeDropDownVisibility
        {
            get { return (Visibility)GetValue(UserTypeDropDownVisibilityProperty); }
            set { SetValue(UserTypeDropDownVisibilityProperty, value); }
        }
        #endregion

        #region User Type Field With Label Visibility Property
        /// <summary>
        /// am_SetParentProperties always sets this together with the drop-down visibility, keeping
        /// exactly one of the two visible.
        /// </summary>
        public static readonly DependencyProperty UserTypeFieldWithLabelVisibilityProperty =
            DependencyProperty.Register("UserTypeFieldWithLabelVisibility", typeof(Visibility), typeof(UsersViewModel),
                new PropertyMetadata(Visibility.Collapsed));

        public Visibility UserTypeFieldWithLabelVisibility
        {
            get { return (Visibility)GetValue(UserTypeFieldWithLabelVisibilityProperty); }
            set { SetValue(UserTypeFieldWithLabelVisibilityProperty, value); }
        }
        #endregion

        /// <summary>
        /// Runs RG_SetParentProperties before setting the override key, so all base-class
        /// properties are filled before configuration is read.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();

            ap_BPServiceOverrideKey = @"A4DNBP";

            // Only a setting that is not null, empty or whitespace replaces the default table
            // name.
            string UserTypePropertyCodeTableNameSetting = OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.am_GetConfigurationValue("Accelerator.Users.PropertyCodesTableForUserType");
            if(!string.IsNullOrWhiteSpace(UserTypePropertyCodeTableNameSetting))
            {
                UserTypePropertyCodeTableName = UserTypePropertyCodeTableNameSetting;
            }

            string DisplayPropertyCodesDropDownForUserTypeSetting = OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.am_GetConfigurationValue("Accelerator.Users.DisplayPropertyCodesDropDownForUserType");
            // A missing setting (null) or any casing of "true" keeps the drop-down. Any other
            // value, such as "false" or "yes", switches to the labelled field. For example, "True"
            // becomes "TRUE" after ToUpper, so the drop-down shows.
            if(DisplayPropertyCodesDropDownForUserTypeSetting != null && DisplayPropertyCodesDropDownForUserTypeSetting.ToUpper() != "TRUE")
            {
                UserTypeFieldWithLabelVisibility = Visibility.Visible;
                UserTypeDropDownVisibility = Visibility.Collapsed;
            }
            else
            {
                UserTypeFieldWithLabelVisibility = Visibility.Collapsed;
                UserTypeDropDownVisibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Nothing extra is set up when the business-process object is initialized.
        /// </summary>
        protected override void am_OnBPObjectInitialized()
        {
        }

        /// <summary>
        /// Every selection-state branch is empty, so the content view is left as the base class
        /// prepares it.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, UsersEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.ab_SelectNoRecords:
                    break;
                case AB_SelectionState.ab_SelectOneRecord:
                    break;
                case AB_SelectionState.ab_SelectManyRecords:
                    break;
            }
        }

        #region PasswordConfirmVisibility Property

        /// <summary>
        /// Collapsed by default. Add and Copy make it visible, and external authentication
        /// collapses it again.
        /// </summary>
        public static readonly DependencyProperty PasswordConfirmVisibilityProperty =
            DependencyProperty.Register("PasswordConfirmVisibility", typeof(Visibility), typeof(UsersViewModel), new UIPropertyMetadata(Visibility.Collapsed));

        public Visibility PasswordConfirmVisibility
        {
            get { return (Visibility)GetValue(PasswordConfirmVisibilityProperty); }
            set { SetValue(PasswordConfirmVisibilityProperty, value); }
        }

        #endregion //PasswordConfirmVisibility Property

        #region IsPasswordVisible Property

        /// <summary>
        /// True by default. _SetupAuthenticationMode sets it false when an external authentication
        /// setting is present.
        /// </summary>
        public static readonly DependencyProperty IsPasswordVisibleProperty =
            DependencyProperty.Register("IsPasswordVisible", typeof(bool), typeof(UsersViewModel), new UIPropertyMetadata(true));
        public bool IsPasswordVisible
        {
            get { return (bool)GetValue(IsPasswordVisibleProperty); }
            set { SetValue(IsPasswordVisibleProperty, value); }
        }

        #endregion //IsPasswordVisible Property

        #region IsNoPasswordVisible Property

        public static readonly DependencyProperty IsNoPasswordVisibleProperty =
            DependencyProperty.Register("IsNoPasswordVisible", typeof(bool), typeof(UsersViewModel), new UIPropertyMetadata(false));
        public bool IsNoPasswordVisible
        {
            get { return (bool)GetValue(IsNoPasswordVisibleProperty); }
            set { SetValue(IsNoPasswordVisibleProperty, value); }
        }

        #endregion //IsNoPasswordVisible Property

        #region NoPasswordText Property

        /// <summary>
        /// Empty by default. It holds the message explaining why no password is entered when
        /// external authentication is configured.
        /// </summary>
        public static readonly DependencyProperty NoPasswordTextProperty =
            DependencyProperty.Register("NoPasswordText", typeof(string), typeof(UsersViewModel), new UIPropertyMetadata(""));
        public string NoPasswordText
        {
            get { return (string)GetValue(NoPasswordTextProperty); }
            set { SetValue(NoPasswordTextProperty, value); }
        }

        #endregion //NoPasswordText Property

        #region IsExternalPasswordCheckBoxEnabled Property

        /// <summary>
        /// Reset to true at the start of every detail setup, and set false for Change and Delete.
        /// </summary>
        public static readonly DependencyProperty IsExternalPasswordCheckBoxEnabledProperty =
            DependencyProperty.Register("IsExternalPasswordCheckBoxEnabled", typeof(bool), typeof(UsersViewModel), new UIPropertyMetadata(true));
        public bool IsExternalPasswordCheckBoxEnabled
        {
            get { return (bool)GetValue(IsExternalPasswordCheckBoxEnabledProperty); }
            set { SetValue(IsExternalPasswordCheckBoxEnabledProperty, value); }
        }

        #endregion //IsExternalPasswordCheckBoxEnabled Property

        #region IsPasswordRequired Property

        /// <summary>
        /// Follows the same reset-then-clear pattern as the checkbox flag above.
        /// </summary>
        public static readonly DependencyProperty IsPasswordRequiredProperty =
            DependencyProperty.Register("IsPasswordRequired", typeof(bool), typeof(UsersViewModel), new UIPropertyMetadata(true));
        public bool IsPasswordRequired
        {
            get { return (bool)GetValue(IsPasswordRequiredProperty); }
            set { SetValue(IsPasswordRequiredProperty, value); }
        }

        #endregion //IsPasswordRequired Property

        #region IsConfirmPasswordRequired Property

        /// <summary>
        /// Cleared together with IsPasswordRequired, so the two required flags always match after
        /// detail setup.
        /// </summary>
        public static readonly DependencyProperty IsConfirmPasswordRequiredProperty =
            DependencyProperty.Register("IsConfirmPasswordRequired", typeof(bool), typeof(UsersViewModel), new UIPropertyMetadata(true));
        public bool IsConfirmPasswordRequired
        {
            get { return (bool)GetValue(IsConfirmPasswordRequiredProperty); }
            set { SetValue(IsConfirmPasswordRequiredProperty, value); }
        }

        #endregion //IsConfirmPasswordRequired Property

        /// <summary>
        /// Tests only whether each setting exists, not its value, so even "false" turns external
        /// authentication on. Active Directory is checked first and wins when both settings exist.
        /// The fallback branch sets only IsPasswordVisible and leaves NoPasswordText and
        /// PasswordConfirmVisibility as they were.
        /// </summary>
        private void _SetupAuthenticationMode()
        {
            if (System.Configuration.ConfigurationSettings.AppSettings["UseActiveDirectoryAuthenticationForFramework"] != null)
            {
                IsPasswordVisible = false;
                NoPasswordText = "Using Active Directory Authentiation";
                PasswordConfirmVisibility = Visibility.Collapsed;
            }
            else
                if (System.Configuration.ConfigurationSettings.AppSettings["UseIBMiAuthenticationForFramework"] != null)
            {
                IsPasswordVisible = false;
                NoPasswordText = "Using IBM Authentiation";
                PasswordConfirmVisibility = Visibility.Collapsed;
            }
            else
            {
                IsPasswordVisible = true;
            }
        }

        /// <summary>
        /// The flags are dependency properties that keep their values between calls, so they are
        /// reset to true first. Without the reset, a Change would leave them false for a later Add
        /// on the same view model.
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, UsersEntity CurrentDataContext)
        {
            IsExternalPasswordCheckBoxEnabled = true;
            IsPasswordRequired = true;
            IsConfirmPasswordRequired = true;
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.ab_Add:
                    // A new record needs a new key, so UserID is editable in Add mode.
                    InputArgs.ap_PropertyModelDictionary[@"UserID"].ap_IsReadOnly = false;
                    PasswordConfirmVisibility = Visibility.Visible;
                    break;

                case AB_RecordMode.ab_Copy:
                    PasswordConfirmVisibility = Visibility.Visible;
                    // A copy keeps the source UserID read-only but still asks for the password to
                    // be confirmed.
                    InputArgs.ap_PropertyModelDictionary[@"UserID"].ap_IsReadOnly = true;
                    break;

                // Existing users are edited or deleted without re-entering a password.
                // PasswordConfirmVisibility is not touched in these modes.
                case AB_RecordMode.ab_Change:
                case AB_RecordMode.ab_Delete:
                    IsExternalPasswordCheckBoxEnabled = false;
                    IsPasswordRequired = false;
                    IsConfirmPasswordRequired = false;
                    break;
            }

            // Called last so that authentication settings override the mode choices. For example,
            // Add with the Active Directory setting shows the confirm field at first, then
            // collapses it and hides the password.
            _SetupAuthenticationMode();
        }

        /// <summary>
        /// Property changes on the current user trigger no extra view updates.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, UsersEntity CurrentEntity)
        {
        }
    }
}
