using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.UsersDataEntity;
using NORSAVAN.UsersViewModel;
using System.Windows;
using System.Windows.Controls;

namespace WPF.Users
{
    /// <summary>
    /// Interaction logic for UsersDropDown.xaml
    /// </summary>
    public partial class UsersDropDown : AB_DropDownBase
    {
        /// <summary>
        /// This is the dependency property that links to the id field of the business object when embedded in another views.
        /// </summary>
        public static readonly DependencyProperty UserIDIDProperty =
            DependencyProperty.Register(
                "UserIDID",
                typeof(int?),
                typeof(UsersDropDown),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, AB_DropDownBase.IdChanged));

        /// <summary>
        /// This is the dependency property that links to the displayed item field of the business object when embedded in another views.
        /// </summary>
        public static readonly DependencyProperty UserIDProperty =
            DependencyProperty.Register(
                "UserID",
                typeof(string),
                typeof(UsersDropDown),
                new FrameworkPropertyMetadata(null));

        /// <summary>
        /// This is the dependency property that links to the displayed item field of the business object when embedded in another views.
        /// </summary>
        public static readonly DependencyProperty FullNameProperty =
            DependencyProperty.Register(
                "FullName",
                typeof(string),
                typeof(UsersDropDown),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, AB_DropDownBase.IdChanged));

        /// <summary>
        /// This is the dependency property that links to the optional filter property when embedded in another views.
        /// </summary>
        public static readonly DependencyProperty GroupUserUserGroupIDProperty =
            DependencyProperty.Register(
                "GroupUserUserGroupID",
                typeof(int?),
                typeof(UsersDropDown),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, AB_DropDownBase.FilterIdChanged));

        /// <summary>
        /// A public simple property that links to this control's dependency property for easier accessing to the business object when embedded in another views.
        /// </summary>
        public int? UserIDID
        {
            get { return (int?)this.GetValue(UsersDropDown.UserIDIDProperty); }
            set { this.SetValue(UsersDropDown.UserIDIDProperty, value); }
        }

        /// <summary>
        /// A public simple property that links to this control's dependency property for easier accessing to the business object when embedded in another views.
        /// </summary>
        public string UserID
        {
            get { return (string)this.GetValue(UsersDropDown.UserIDProperty); }
            set { this.SetValue(UsersDropDown.UserIDProperty, value); }
        }

        /// <summary>
        /// A public simple property that links to this control's dependency property for easier accessing to the business object when embedded in another views.
        /// </summary>
        public string FullName
        {
            get { return (string)this.GetValue(UsersDropDown.FullNameProperty); }
            set { this.SetValue(UsersDropDown.FullNameProperty, value); }
        }

        /// <summary>
        /// A public simple property that links to this control's dependency property for easier accessing to the business object when embedded in another views.
        /// </summary>
        public int? GroupUserUserGroupID
        {
            get { return (int?)this.GetValue(UsersDropDown.GroupUserUserGroupIDProperty); }
            set { this.SetValue(UsersDropDown.GroupUserUserGroupIDProperty, value); }
        }

        /// <summary>
        /// This is set in the constructor of a user control which inherits this class.  This is where its ViewModel, Detail View Type and entityType are indicated.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            this.InitializeComponent();

            this.ap_SbInterfaceReferenceID = "RFWUSI01";

            this.ap_ViewModel = new UsersViewModel();
            this.ap_DetailType = typeof(UsersDetail);
            this.ap_CurrentView = "FWUSV01";
            this.ap_ComboBoxDisplayMemberPath = UsersEntity.UserIDProperty.ap_PropertyName;
            this.ap_EntityType = typeof(UsersEntity);
            this.ap_MaxCount = 25;
            this.ap_StartLoadingFromSelectedItem = true;
            this.ap_KeyDependencyProperties = new DependencyProperty[] { UsersDropDown.UserIDIDProperty };
            this.ap_FilterDependencyProperties = new DependencyProperty[] { UsersDropDown.GroupUserUserGroupIDProperty };
            this.ap_NonKeyDependencyProperties = new DependencyProperty[] { UsersDropDown.UserIDProperty };
        }

        /// <summary>
        /// This method serves as the place to manually load the dependency properties to the desired values from codes.
        /// </summary>
        /// <param name="UserIDID"></param>
        public void SetValue(int? UserIDID)
        {
            this.ap_KeysPopulating = true;
            this.UserIDID = UserIDID;
        }

        /// <summary>
        /// This method sets the internal variables required for handling the additional full name field.
        /// </summary>
        public void SetUserFullNameDisplayMemberPath()
        {
            this.ap_ComboBoxDisplayMemberPath = UsersEntity.FullNameProperty.ap_PropertyName;
            this.ap_CurrentView = "FWUSV05_forFullNameDropDown";
            this.ap_NonKeyDependencyProperties = new DependencyProperty[] { UsersDropDown.UserIDProperty, UsersDropDown.FullNameProperty };
        }

        /// <summary>
        /// This is the method used for auto updating other fields and dependency properties when the displayed text in the drop-down is modified and system service have been called.
        /// </summary>
        /// <param name="searchEntity"></param>
        /// <param name="queryWithSearchParam"></param>
        protected override void am_AttemptAutoComplete(AB_BusinessObjectEntityBase searchEntity, AB_Query queryWithSearchParam)
        {
            base.am_AttemptAutoComplete(searchEntity, queryWithSearchParam);
        }

        /// <summary>
        /// This is the method to set the filter category and ViewModel request category.
        /// </summary>
        protected override string am_SetCategory(string viewName)
        {
            if (this.GroupUserUserGroupID == null)
                return base.am_SetCategory(viewName);
            return "UsersForGroup";
        }
    }
}
