/*
 * Provides a drop-down for choosing a user. It is keyed on a nullable user GUID, displays user
 * IDs, and also exposes the chosen user's ID and full name. am_SetParentProperties configures the
 * base drop-down with the users view model, the entity and detail types, a count limit of 25, and
 * the key and non-key dependency properties the base works with. SetValue lets code assign the key
 * while flagging that keys are being populated.
 */
using OBMERA.Core.WPF.Base;
using NORSAVAN.UsersDataEntity;
using NORSAVAN.UsersViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace WPF.Users
{
    /// <summary>
    /// Interaction logic for UsersUserGuidDropDown.xaml
    /// </summary>
    public partial class UsersUserGuidDropDown : AB_DropDownBase
    {
        #region Dependency Properties
        /// <summary>
        /// The key property binds two-way by default and reports every change to
        /// AB_DropDownBase.IdChanged.
        /// </summary>
        public static readonly DependencyProperty UserGuidProperty = DependencyProperty.Register("UserGuid", typeof(Guid?), typeof(UsersUserGuidDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(AB_DropDownBase.IdChanged)));
        /// <summary>
        /// Unlike the other two properties, UserID has no change callback and does not bind two-way
        /// by default.
        /// </summary>
        public static readonly DependencyProperty UserIDProperty = DependencyProperty.Register("UserID", typeof(string), typeof(UsersUserGuidDropDown), new FrameworkPropertyMetadata((PropertyChangedCallback)null));
        public static readonly DependencyProperty FullNameProperty = DependencyProperty.Register("FullName", typeof(string), typeof(UsersUserGuidDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        #endregion Dependency Properties

        #region Dependency property properties
        public Guid? UserGuid
        {
            get { return (Guid?)GetValue(UserGuidProperty); }
            set { SetValue(UserGuidProperty, value); }
        }
        public string UserID
        {
            get { return (string)GetValue(UserIDProperty); }
            set { SetValue(UserIDProperty, value); }
        }
        public string FullName
        {
            get { return (string)GetValue(FullNameProperty); }
            set { SetValue(FullNameProperty, value); }
        }
        #endregion Dependency property properties

        #region Constructors
        #endregion Constructors
        #region Overrides
        protected override void am_SetParentProperties()
        {
            InitializeComponent();
            ap_SbInterfaceReferenceID = "RFWUSI01";
            ap_ViewModel = new UsersViewModel();
            ap_DetailType = typeof(UsersDetail);
            ap_CurrentView = "FWUSV01";
            // Each entity's UserID is used as the combo box's display text.
            ap_ComboBoxDisplayMemberPath = UsersEntity.UserIDProperty.ap_PropertyName;
            ap_EntityType = typeof(UsersEntity);
            ap_StartLoadingFromSelectedItem = true;
            ap_MaxCount = 25;
            // Declare dependency property name. This is case sensitive!
            ap_KeyDependencyProperties = new DependencyProperty[] { UserGuidProperty };
            // Declare non-key dependency property names. These will be applied in order so place the root property first.
            ap_NonKeyDependencyProperties = new DependencyProperty[] { UserIDProperty, FullNameProperty };
        }
        #endregion Overrides
        /// <summary>
        /// This overload differs from DependencyObject.SetValue by taking a single Guid?. It sets
        /// ap_KeysPopulating before assigning UserGuid, so IdChanged runs with the flag already on.
        /// The flag is not cleared here.
        /// </summary>
        public void SetValue(Guid? userGuid)
        {
            ap_KeysPopulating = true;
            UserGuid = userGuid;
        }
    }
}
