/*
 * Provides the user-record view model on top of AB_ViewModel<UsersEntity>, exposing dependency
 * properties for the view to bind to. In am_SetParentProperties it gives the base class the direct
 * and remote business-process settings, then reads configuration to choose the user-type code
 * table and whether user type shows as a drop-down or a labelled field.
 * am_SetUpVisualModelForDetail sets UserID editability and the password flags from the record
 * mode, then lets the app-settings authentication mode override password visibility. The
 * content-setup and property-change hooks do nothing.
 */
namespace NORSAVAN.UsersViewModel
{
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using NORSAVAN.UsersBusinessProcess;
    using NORSAVAN.UsersDataEntity;
    using System;
    using System.Collections;
    using System.Configuration;
    using System.Windows;

    public class UsersViewModel : AB_ViewModel<UsersEntity>
    {
        /// <summary>
        /// Supplies the proxy class name as a string, the direct business-process type and the
        /// service name. The string must match the namespace and class of
        /// UsersBPServiceContractClient exactly, since the compiler does not check it.
        /// </summary>
        private void RG_SetParentProperties()
        {
            this.ap_RemoteBPTypeFullName = "NORSAVAN.UsersViewModel.ServiceProxy.UsersBPServiceContractClient";
            this.ap_DirectBPType = typeof(UsersBP);
            this.ap_RemoteBPServiceName = "UsersBP.svc";
        }

        /// <summary>
        /// Defaults to "STUserType"; am_SetParentProperties replaces it only when the configured
        /// table name is not blank.
        /// </summary>
        public static readonly DependencyProperty UserTypePropertyCodeTableNameProperty = DependencyProperty.Register("UserTypePropertyCodeTableName", typeof(string), typeof(UsersViewModel), new PropertyMetadata("STUserType"));
        public string UserTypePropertyCodeTableName
        {
            get { return (string)GetValue(UserTypePropertyCodeTableNameProperty); }
            set { SetValue(UserTypePropertyCodeTableNameProperty, value); }
        }

        /// <summary>
        /// This and UserTypeFieldWithLabelVisibility are always set as a pair, so only one of the
        /// two user-type controls is visible. The defaults show the drop-down.
        /// </summary>
        public static readonly DependencyProperty UserTypeDropDownVisibilityProperty = DependencyProperty.Register("UserTypeDropDownVisibility", typeof(Visibility), typeof(UsersViewModel), new PropertyMetadata(Visibility.Visible));
        public System.Windows.Visibility UserTypeDropDownVisibility
        {
            get { return (System.Windows.Visibility)GetValue(UserTypeDropDownVisibilityProperty); }
            set { SetValue(UserTypeDropDownVisibilityProperty, value); }
        }

        public static readonly DependencyProperty UserTypeFieldWithLabelVisibilityProperty = DependencyProperty.Register("UserTypeFieldWithLabelVisibility", typeof(Visibility), typeof(UsersViewModel), new PropertyMetadata(Visibility.Collapsed));
        public System.Windows.Visibility UserTypeFieldWithLabelVisibility
        {
            get { return (System.Windows.Visibility)GetValue(UserTypeFieldWithLabelVisibilityProperty); }
            set { SetValue(UserTypeFieldWithLabelVisibilityProperty, value); }
        }

        /// <summary>
        /// Runs RG_SetParentProperties first, then sets the override key, then applies the
        /// configuration-driven user-type settings.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            //Set the remote service type name, direct BP type and the remote BP service name here..
            RG_SetParentProperties();

            //Set override key if there is one..

            this.ap_BPServiceOverrideKey = "A4DNBP";

            // A null, empty or whitespace-only value keeps the default table name.
            string userTypePropertyCodeTableName = AB_DataPropertyController.am_GetConfigurationValue("Accelerator.Users.PropertyCodesTableForUserType");
            if (!string.IsNullOrWhiteSpace(userTypePropertyCodeTableName)) 
            {
                this.UserTypePropertyCodeTableName = userTypePropertyCodeTableName;
            }

            string userTypeDropDownFlag = AB_DataPropertyController.am_GetConfigurationValue("Accelerator.Users.DisplayPropertyCodesDropDownForUserType");
            // A missing key (null) or any casing of "true" keeps the drop-down. Any other present
            // value switches to the labelled field. For example, "false" or "" shows the field,
            // and "True" shows the drop-down.
            if (userTypeDropDownFlag != null && userTypeDropDownFlag.ToUpper() != "TRUE")
            {
                this.UserTypeFieldWithLabelVisibility = Visibility.Visible;
                this.UserTypeDropDownVisibility = Visibility.Collapsed;
            }
            else
            {
                this.UserTypeFieldWithLabelVisibility = Visibility.Collapsed;
                this.UserTypeDropDownVisibility = Visibility.Visible;
            }
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        /// <summary>
        /// Every selection-state branch is empty, so content setup changes nothing whatever is
        /// selected.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, UsersEntity FocusedItem)
        {           
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NoneSelected:
                    {
                     
                        break;
                    }
                case AB_SelectionState.SingleSelected:
                    {
                    
                        break;
                    }
                case AB_SelectionState.MultipleSelected:
                    {

                        break;
                    }
            }
        }

        /// <summary>
        /// Collapsed by default. Add and Edit modes make it visible, and _SetupAuthenticationMode
        /// collapses it again when an external authentication key is present.
        /// </summary>
        public static readonly DependencyProperty PasswordConfirmVisibilityProperty = DependencyProperty.Register("PasswordConfirmVisibility", typeof(Visibility), typeof(UsersViewModel), new UIPropertyMetadata(Visibility.Collapsed));
        public Visibility PasswordConfirmVisibility
        {
            get { return (Visibility)GetValue(PasswordConfirmVisibilityProperty); }
            set { SetValue(PasswordConfirmVisibilityProperty, value); }
        }

        public static readonly DependencyProperty IsPasswordVisibleProperty = DependencyProperty.Register("IsPasswordVisible", typeof(bool), typeof(UsersViewModel), new UIPropertyMetadata(true));
        public bool IsPasswordVisible
        {
            get { return (bool)GetValue(IsPasswordVisibleProperty); }
            set { SetValue(IsPasswordVisibleProperty, value); }
        }

        public static readonly DependencyProperty IsNoPasswordVisibleProperty = DependencyProperty.Register("IsNoPasswordVisible", typeof(bool), typeof(UsersViewModel), new UIPropertyMetadata(false));
        public bool IsNoPasswordVisible
        {
            get { return (bool)GetValue(IsNoPasswordVisibleProperty); }
            set { SetValue(IsNoPasswordVisibleProperty, value); }
        }

        public static readonly DependencyProperty NoPasswordTextProperty = DependencyProperty.Register("NoPasswordText", typeof(string), typeof(UsersViewModel), new UIPropertyMetadata(string.Empty));
        public string NoPasswordText
        {
            get { return (string)GetValue(NoPasswordTextProperty); }
            set { SetValue(NoPasswordTextProperty, value); }
        }

        public static readonly DependencyProperty IsExternalPasswordCheckBoxEnabledProperty = DependencyProperty.Register("IsExternalPasswordCheckBoxEnabled", typeof(bool), typeof(UsersViewModel), new UIPropertyMetadata(true));
        public bool IsExternalPasswordCheckBoxEnabled
        {
            get { return (bool)GetValue(IsExternalPasswordCheckBoxEnabledProperty); }
            set { SetValue(IsExternalPasswordCheckBoxEnabledProperty, value); }
        }

        public static readonly DependencyProperty IsPasswordRequiredProperty = DependencyProperty.Register("IsPasswordRequired", typeof(bool), typeof(UsersViewModel), new UIPropertyMetadata(true));
        public bool IsPasswordRequired
        {
            get { return (bool)GetValue(IsPasswordRequiredProperty); }
            set { SetValue(IsPasswordRequiredProperty, value); }
        }

        public static readonly DependencyProperty IsConfirmPasswordRequiredProperty = DependencyProperty.Register("IsConfirmPasswordRequired", typeof(bool), typeof(UsersViewModel), new UIPropertyMetadata(true));
        public bool IsConfirmPasswordRequired
        {
            get { return (bool)GetValue(IsConfirmPasswordRequiredProperty); }
            set { SetValue(IsConfirmPasswordRequiredProperty, value); }
        }

        /// <summary>
        /// Checks only whether each app-settings key exists, so any value, even an empty one,
        /// counts. The Active Directory key is checked first and wins if both are set. The final
        /// branch only resets IsPasswordVisible, leaving NoPasswordText and
        /// PasswordConfirmVisibility as they were.
        /// </summary>
        private void _SetupAuthenticationMode()
        {
            if (System.Configuration.ConfigurationSettings.AppSettings["UseActiveDirectoryAuthenticationForFramework"] != null)
            {
                this.IsPasswordVisible = false;
                this.NoPasswordText = "Using Active Directory Authentiation";
                this.PasswordConfirmVisibility = Visibility.Collapsed;
            }
            else if (System.Configuration.ConfigurationSettings.AppSettings["UseIBMiAuthenticationForFramework"] != null)
            {
                this.IsPasswordVisible = false;
                this.NoPasswordText = "Using IBM Authentiation";
                this.PasswordConfirmVisibility = Visibility.Collapsed;
            }
            else
            {
                this.IsPasswordVisible = true;
            }
        }

        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, UsersEntity CurrentDataContext)
        {
            // These three flags are reset to true on each call. Without the reset, false values
            // left by an earlier View or Delete call would carry over into Add or Edit.
            this.IsExternalPasswordCheckBoxEnabled = true;
            this.IsPasswordRequired = true;
            this.IsConfirmPasswordRequired = true;
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.AddMode:
                    {
                        // UserID is editable only in Add mode. Edit makes it read-only, and View
                        // and Delete leave its read-only state unchanged here.
                        InputArgs.ap_PropertyModelDictionary["UserID"].ap_IsReadOnly = false;
                        this.PasswordConfirmVisibility = Visibility.Visible;
                        break;
                    }
                case AB_RecordMode.EditMode:
                    {
                        this.PasswordConfirmVisibility = Visibility.Visible;
                        InputArgs.ap_PropertyModelDictionary["UserID"].ap_IsReadOnly = true;
                        break;
                    }
                // View and Delete share this branch. It disables the external-password check box
                // and drops both password requirements, but leaves PasswordConfirmVisibility
                // unchanged.
                case AB_RecordMode.ViewMode:
                case AB_RecordMode.DeleteMode:
                    {
                        this.IsExternalPasswordCheckBoxEnabled = false;
                        this.IsPasswordRequired = false;
                        this.IsConfirmPasswordRequired = false;
                        break;
                    }
            }

            // Called after the mode switch so the authentication setting has the last word. With
            // an external authentication key present, the confirm field collapses and the password
            // is hidden even in Add or Edit mode.
            this._SetupAuthenticationMode();
        }

        /// <summary>
        /// Empty: property changes on the current entity cause no view-model updates.
        /// </summary>
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, UsersEntity CurrentEntity)
        {
        }
    }
}
