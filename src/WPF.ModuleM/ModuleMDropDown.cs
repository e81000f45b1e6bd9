namespace WPF.ModuleM {
    using System.Windows;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.FrameworkViewModel;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.ModuleMViewModel;
    /// <summary>
    /// Class to represent Dropdown
    /// <summary xml:lang="goz">So stellen Sie das Dropdown dar</summary>
    /// </summary>
    public partial class ModuleMDropDown : AB_DropDownBase {
        /// <summary>
        /// Dependency property for ModuleNumber
        /// <summary xml:lang="goz">Abhängigkeitseigenschaft für ModuleNumber</summary>
        /// </summary>
        public static readonly DependencyProperty ModuleNumberProperty = DependencyProperty.Register("ModuleNumber", typeof(int?), typeof(ModuleMDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IdChanged));

        /// <summary>
        /// ModuleNumber
        /// <summary xml:lang="goz">ModuleNumber</summary>
        /// </summary>
        public int? ModuleNumber {
            get {
                return (int?)this.GetValue(ModuleNumberProperty);
            }
            set {
                this.SetValue(ModuleNumberProperty, value);
            }
        }
        /// <summary>
        /// Dependency property for User
        /// <summary xml:lang="goz">Abhängigkeitseigenschaft für User</summary>
        /// </summary>
        public static readonly DependencyProperty UserProperty = DependencyProperty.Register("User", typeof(string), typeof(ModuleMDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IdChanged));

        /// <summary>
        /// User
        /// <summary xml:lang="goz">User</summary>
        /// </summary>
        public string User {
            get {
                return (string)this.GetValue(UserProperty);
            }
            set {
                this.SetValue(UserProperty, value);
            }
        }
        /// <summary>
        /// Dependency property for ShowInNavigator
        /// <summary xml:lang="goz">Abhängigkeitseigenschaft für ShowInNavigator</summary>
        /// </summary>
        public static readonly DependencyProperty ShowInNavigatorProperty = DependencyProperty.Register(AB_ModuleEntity.ShowInNavigatorProperty.ap_PropertyName, typeof(bool), typeof(ModuleMDropDown), new UIPropertyMetadata(false));

        /// <summary>
        /// ShowInNavigator
        /// <summary xml:lang="goz">ShowInNavigator</summary>
        /// </summary>
        public bool ShowInNavigator {
            get {
                return (bool)this.GetValue(ShowInNavigatorProperty);
            }
            set {
                this.SetValue(ShowInNavigatorProperty, value);
            }
        }
        /// <summary>
        /// Dependency property for EnableForUniversalInterface
        /// <summary xml:lang="goz">Abhängigkeitseigenschaft für EnableForUniversalInterface</summary>
        /// </summary>
        public static readonly DependencyProperty EnableForUniversalInterfaceProperty = DependencyProperty.Register(AB_ModuleEntity.EnableForUniversalInterfaceProperty.ap_PropertyName, typeof(bool?), typeof(ModuleMDropDown), new UIPropertyMetadata(null));

        /// <summary>
        /// EnableForUniversalInterface
        /// <summary xml:lang="goz">EnableForUniversalInterface</summary>
        /// </summary>
        public bool? EnableForUniversalInterface {
            get {
                return (bool?)this.GetValue(EnableForUniversalInterfaceProperty);
            }
            set {
                this.SetValue(EnableForUniversalInterfaceProperty, value);
            }
        }
        /// <summary>
        /// Dependency property for EnableForWindows
        /// <summary xml:lang="goz">Abhängigkeitseigenschaft für EnableForWindows</summary>
        /// </summary>
        public static readonly DependencyProperty EnableForWindowsProperty = DependencyProperty.Register(AB_ModuleEntity.EnableForWindowsProperty.ap_PropertyName, typeof(bool?), typeof(ModuleMDropDown), new UIPropertyMetadata(null));

        /// <summary>
        /// EnableForWindows
        /// <summary xml:lang="goz">EnableForWindows</summary>
        /// </summary>
        public bool? EnableForWindows {
            get {
                return (bool?)this.GetValue(EnableForWindowsProperty);
            }
            set {
                this.SetValue(EnableForWindowsProperty, value);
            }
        }
        /// <summary>
        /// Dependency property for EnableForWeb
        /// <summary xml:lang="goz">Abhängigkeitseigenschaft für EnableForWeb</summary>
        /// </summary>
        public static readonly DependencyProperty EnableForWebProperty = DependencyProperty.Register(AB_ModuleEntity.EnableForWebProperty.ap_PropertyName, typeof(bool?), typeof(ModuleMDropDown), new UIPropertyMetadata(null));

        /// <summary>
        /// EnableForWeb
        /// <summary xml:lang="goz">EnableForWeb</summary>
        /// </summary>
        public bool? EnableForWeb {
            get {
                return (bool?)this.GetValue(EnableForWebProperty);
            }
            set {
                this.SetValue(EnableForWebProperty, value);
            }
        }
        /// <summary>
        /// Dependency property for ModuleDescription
        /// <summary xml:lang="goz">Abhängigkeitseigenschaft für ModuleDescription</summary>
        /// </summary>
        public static readonly DependencyProperty ModuleDescriptionProperty = DependencyProperty.Register(AB_ModuleEntity.ModuleDescriptionProperty.ap_PropertyName, typeof(string), typeof(ModuleMDropDown), new UIPropertyMetadata(null));

        /// <summary>
        /// ModuleDescription
        /// <summary xml:lang="goz">ModuleDescription</summary>
        /// </summary>
        public string ModuleDescription {
            get {
                return (string)this.GetValue(ModuleDescriptionProperty);
            }
            set {
                this.SetValue(ModuleDescriptionProperty, value);
            }
        }
        /// <summary>
        /// Dependency property for ModuleName
        /// <summary xml:lang="goz">Abhängigkeitseigenschaft für ModuleName</summary>
        /// </summary>
        public static readonly DependencyProperty ModuleNameProperty = DependencyProperty.Register(AB_ModuleEntity.ModuleNameProperty.ap_PropertyName, typeof(string), typeof(ModuleMDropDown), new UIPropertyMetadata(null));

        /// <summary>
        /// ModuleName
        /// <summary xml:lang="goz">ModuleName</summary>
        /// </summary>
        public string ModuleName {
            get {
                return (string)this.GetValue(ModuleNameProperty);
            }
            set {
                this.SetValue(ModuleNameProperty, value);
            }
        }
        /// <summary>
        /// Dependency property for SystemNumber
        /// <summary xml:lang="goz">Abhängigkeitseigenschaft für SystemNumber</summary>
        /// </summary>
        public static readonly DependencyProperty SystemNumberProperty = DependencyProperty.Register("SystemNumber", typeof(int?), typeof(ModuleMDropDown), new FrameworkPropertyMetadata(null, FilterIdChanged));

        /// <summary>
        /// SystemNumber
        /// <summary xml:lang="goz">SystemNumber</summary>
        /// </summary>
        public int? SystemNumber {
            get {
                return (int?)this.GetValue(SystemNumberProperty);
            }
            set {
                this.SetValue(SystemNumberProperty, value);
            }
        }
        protected override void am_SetParentProperties() {
            this.InitializeComponent();
            //Set Base properties
            this.ap_SbInterfaceReferenceID = "RFWMDI03";
            this.ap_ViewModel = new ModuleMViewModel();
            this.ap_DetailType = typeof(ModuleMDetail);
            this.ap_CurrentView = "FWMDV10";
            this.ap_ComboBoxDisplayMemberPath = AB_ModuleEntity.ModuleNameProperty.ap_PropertyName;
            this.ap_EntityType = typeof(AB_ModuleEntity);
            this.ap_MaxCount = 25;
            this.ap_KeyDependencyProperties = new DependencyProperty[] {
                    ModuleNumberProperty};
            this.ap_FilterDependencyProperties = new DependencyProperty[] {
                    SystemNumberProperty};
            this.ap_NonKeyDependencyProperties = new DependencyProperty[] {
                    ModuleNameProperty, 
                    ModuleDescriptionProperty, 
                    ShowInNavigatorProperty, 
                    EnableForUniversalInterfaceProperty, 
                    EnableForWebProperty, 
                    EnableForWindowsProperty};
        }
        /// <summary>
        /// Set the key properties of ModuleMDropDowns
        /// </summary>
        /// <summary xml:lang="goz">So legen Sie die Schlüsseleigenschaften von ModuleMDropDowns fest</summary>
        /// <param name="ModuleNumber">ModuleNumber</param>
        /// <param name="User">User</param>
        public void SetValue(int? ModuleNumber, string User) {
            this.ap_KeysPopulating = true;
            this.ModuleNumber = ModuleNumber;
            this.User = User;
        }
        /// <summary>
        /// Constructor
        /// <summary xml:lang="goz">Constructor</summary>
        /// </summary>
        public ModuleMDropDown() {
        }
    }
}
