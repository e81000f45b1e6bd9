/*
 * Application drop-down limited to one system: SystemNumber acts both as a key and as a filter,
 * and ApplicationNumber is the selected key. Setup matches the plain application drop-down except
 * for view "FWAPV01SY" and the extra key and filter properties. A change to ApplicationNumber
 * calls IdChanged, while a change to SystemNumber calls FilterIdChanged. SetValue raises
 * ap_KeysPopulating and then assigns only the application number.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Linq.Expressions;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace WPF.ApplicationM
{
    /// <summary>
    /// Interaction logic for ApplicationMDropDownSysFilter.xaml
    /// </summary>
    public partial class ApplicationMDropDownSysFilter : AB_DropDownBase
    {

        /// <summary>
        /// Defaults to 0, binds two-way by default, and calls IdChanged when it changes.
        /// </summary>
        public static readonly DependencyProperty ApplicationNumberProperty =
                             DependencyProperty.Register("ApplicationNumber", typeof(Int32), typeof(ApplicationMDropDownSysFilter),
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
        /// Defaults to 0. Changes go to FilterIdChanged rather than IdChanged, because this value
        /// narrows the list instead of picking an entry.
        /// </summary>
        public static readonly DependencyProperty SystemNumberProperty =
                                    DependencyProperty.Register("SystemNumber", typeof(Int32), typeof(ApplicationMDropDownSysFilter),
                                    new FrameworkPropertyMetadata((int)0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, FilterIdChanged));

        public Int32 SystemNumber
        {
            get
            {
                return (int)GetValue(SystemNumberProperty);
            }
            set
            {
                SetValue(SystemNumberProperty, value);
            }
        }

        protected override void am_SetParentProperties()
        {
            this.InitializeComponent();
            this.ap_SbInterfaceReferenceID = "RFWAPI03";

            this.ap_ViewModel = new NORSAVAN.ApplicationMViewModel.ApplicationMViewModel(); 
            this.ap_DetailType = typeof(ApplicationMDetail);
            this.ap_CurrentView = "FWAPV01SY"; // rewrite the current Zoom Type based on this SB Interface

            ap_ComboBoxDisplayMemberPath = AB_ApplicationEntity.ApplicationNameProperty.ap_PropertyName;
            this.ap_EntityType = typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_ApplicationEntity);
            this.ap_MaxCount = 25;
            // The key is the pair of application and system number, so the same application number
            // under another system counts as a different entry.
            ap_KeyDependencyProperties = new DependencyProperty[] { ApplicationNumberProperty, SystemNumberProperty };
            // SystemNumber is the only filter property; the list shows at most 25 applications of
            // that system.
            ap_FilterDependencyProperties = new DependencyProperty[] { SystemNumberProperty };
        }
        /// <summary>
        /// Sets only the application number; SystemNumber keeps whatever value it has from binding
        /// or earlier assignment.
        /// </summary>
        public void SetValue(Int32 ApplicationNumber)
        {
            ap_KeysPopulating = true;
            this.ApplicationNumber = ApplicationNumber;
        }
    }
}
