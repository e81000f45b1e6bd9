/*
 * Drop-down for picking an application, keyed by ApplicationNumber and also carrying a User
 * string. am_SetParentProperties loads the XAML and sets up AB_DropDownBase with the interface
 * reference ID, a new view model, ApplicationMDetail as the detail type, view "FWAPV10", the
 * application name as display text and at most 25 entries. Both dependency properties bind two-way
 * by default and call IdChanged whenever they change.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using System;
using System.Windows;
using System.Windows.Controls;

namespace WPF.ApplicationM
{
    /// <summary>
    /// Interaction logic for ApplicationMDropDown.xaml
    /// </summary>
    public partial class ApplicationMDropDown : AB_DropDownBase
    {
        /// <summary>
        /// Defaults to 0 and is the drop-down's only key property.
        /// </summary>
        public static readonly DependencyProperty ApplicationNumberProperty =
                                    DependencyProperty.Register("ApplicationNumber", typeof(Int32), typeof(ApplicationMDropDown),
                                    new FrameworkPropertyMetadata((int)0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IdChanged));

        public Int32 ApplicationNumber
        {
            get
            {
                return (Int32)GetValue(ApplicationNumberProperty);
            }
            set
            {
                SetValue(ApplicationNumberProperty, value);
            }
        }
        /// <summary>
        /// Defaults to null. A change also calls IdChanged, even though User is not listed among
        /// the key properties.
        /// </summary>
        public static readonly DependencyProperty UserProperty =
                                    DependencyProperty.Register("User", typeof(String), typeof(ApplicationMDropDown),
                                    new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IdChanged));

        public String User
        {
            get
            {
                return (String)GetValue(UserProperty);
            }
            set
            {
                SetValue(UserProperty, value);
            }
        }

        protected override void am_SetParentProperties()
        {
            this.InitializeComponent();
            this.ap_SbInterfaceReferenceID = "RFWAPI03";

            this.ap_ViewModel = new NORSAVAN.ApplicationMViewModel.ApplicationMViewModel();
            this.ap_DetailType = typeof(ApplicationMDetail);
            this.ap_CurrentView = "FWAPV10"; // rewrite the current Zoom Type based on this SB Interface

            ap_ComboBoxDisplayMemberPath = AB_ApplicationEntity.ApplicationNameProperty.ap_PropertyName;
            this.ap_EntityType = typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ApplicationEntity);
            this.ap_MaxCount = 25;
            // Only the application number identifies the selected entry.
            ap_KeyDependencyProperties = new DependencyProperty[] { ApplicationNumberProperty };
        }
        /// <summary>
        /// Overload of SetValue taking an application number and a user; it is separate from
        /// DependencyObject.SetValue, which the property wrappers call. ap_KeysPopulating is raised
        /// before both assignments, so the IdChanged callbacks they trigger already see it set.
        /// </summary>
        public void SetValue(Int32 ApplicationNumber, String User)
        {
            ap_KeysPopulating = true;
            this.ApplicationNumber = ApplicationNumber;
            this.User = User;
        }
    }
}
