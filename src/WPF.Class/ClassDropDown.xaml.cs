/*
 * Provides a drop-down for picking a ClassEntity by its ClassID, built on AB_DropDownBase. The
 * nullable ClassID dependency property holds the selection key. It binds two-way by default and
 * reports each change to IdChanged. am_SetParentProperties loads the XAML and configures the base
 * with a new ClassViewModel, ClassDetail as the detail type, the entity's Name property for
 * display and ClassIDProperty as the only key property.
 */
namespace WPF.Class
{
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.ClassDataEntity;
    using NORSAVAN.ClassViewModel;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.WPF.Base;
    using OBMERA.Core.NORSAVAN.ViewModel;

    using NORSAVAN.AcceleratorShared;
    

    /// <summary>
    /// Interaction logic for ClassDropDown.xaml
    /// </summary>
    public partial class ClassDropDown : AB_DropDownBase
    {
        
        public Nullable<long> ClassID
        {
            get { return (Nullable<long>)GetValue(ClassIDProperty); }
            set { SetValue(ClassIDProperty, value); }
        }
        
        /// <summary>
        /// Defaults to null and binds two-way unless a binding says otherwise. IdChanged is invoked
        /// whenever the effective value changes.
        /// </summary>
        public static readonly DependencyProperty ClassIDProperty =
            DependencyProperty.Register(
            "ClassID",
            typeof(Nullable<long>),
            typeof(ClassDropDown),
            new FrameworkPropertyMetadata(
               null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                new PropertyChangedCallback(IdChanged)));
        
        protected override void am_SetParentProperties()
        {
            InitializeComponent();
            ap_SbInterfaceReferenceID = "FWCLRP01";
            ap_ViewModel = new ClassViewModel();
            ap_DetailType = typeof(ClassDetail);
            ap_CurrentView = "FWCLV01";
            ap_ComboBoxDisplayMemberPath = ClassEntity.NameProperty.ap_PropertyName;
            ap_EntityType = typeof(ClassEntity);
            ap_MaxCount = 25;
            ap_KeyDependencyProperties = new DependencyProperty[] { ClassIDProperty };
        }
        
        /// <summary>
        /// Widens an int key to long and keeps null as null, so 7 becomes 7L. ap_KeysPopulating is
        /// set before the assignment, so it is already true when IdChanged runs for a changed
        /// value.
        /// </summary>
        public void SetValue(Nullable<int> ClassID)
        {
            ap_KeysPopulating = true;
            this.ClassID = ClassID == null ? (Nullable<long>)(null) :ClassID.Value;
        }
    }
}
