/*
 * Drop-down control for picking a security question, whose selected key is a nullable Guid
 * dependency property that binds two way by default. When am_SetParentProperties runs, it loads
 * the XAML and gives the base a new view model, the detail window type, a view code, the display
 * path, a count of 25 and the key property to track. Key changes go to the base's IdChanged
 * callback, and SetValue raises ap_KeysPopulating before it assigns the key.
 */
#pragma warning disable CS1591
namespace WPF.SecurityQuestion {
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.AcceleratorShared;
    using NORSAVAN.SecurityQuestionViewModel;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    
    
    /// <summary>
    /// SecurityQuestionDropDown
    /// </summary>
    public partial class SecurityQuestionDropDown : AB_DropDownBase {
        
        /// <summary>
        /// The default is null, and by WPF dependency property rules IdChanged is called only when
        /// the stored value actually changes.
        /// </summary>
        public static readonly DependencyProperty SecurityQuestionIdProperty = DependencyProperty.Register("SecurityQuestionId", 
                typeof(Guid?), typeof(SecurityQuestionDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(AB_DropDownBase.IdChanged)));
        
        /// <summary>
        /// The setter calls the inherited two-argument SetValue rather than the one-argument
        /// overload below, so assigning the property leaves ap_KeysPopulating as it was, and WPF
        /// bindings skip this wrapper entirely.
        /// </summary>
        public Guid? SecurityQuestionId {
            get {
                return ((Guid?)(GetValue(SecurityQuestionIdProperty)));
            }
            set {
                SetValue(SecurityQuestionIdProperty, value);
            }
        }

        protected override void am_SetParentProperties() {
            this.InitializeComponent();

            this.ap_SbInterfaceReferenceID = "SecurityQuestionDropDown";
            this.ap_ViewModel = new SecurityQuestionVM();
            this.ap_DetailType = typeof(SecurityQuestionDetail);
            this.ap_CurrentView = "FWSQ";
            this.ap_ComboBoxDisplayMemberPath = AB_SecurityQuestionEntity.SecurityQuestionIdProperty.ap_PropertyName;
            this.ap_EntityType = typeof(AB_SecurityQuestionEntity);
            this.ap_MaxCount = 25;
            // SecurityQuestionIdProperty is the only key property, which ties the dependency
            // property above to the base's key handling.
            this.ap_KeyDependencyProperties = new DependencyProperty[] { SecurityQuestionIdProperty };

        }
        /// <summary>
        /// Set value explicitly at code level
        /// <param name="SecurityQuestionId"></param>
        /// </summary>
        public void SetValue(Guid? SecurityQuestionId) {
            // The flag is set before the assignment, so any IdChanged call that the assignment
            // raises already sees it as true.
            ap_KeysPopulating = true;
            this.SecurityQuestionId = SecurityQuestionId;
        }
        
    }
}
#pragma warning restore CS1591
