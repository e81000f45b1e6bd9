/*
 * Content window for ClassEntity data inside the explorer framework. The static constructor
 * enrolls the resource culture once. When the framework calls am_SetParentProperties, the XAML is
 * loaded, ClassDetail is named as the main detail type, the ClassViewModel resource becomes the
 * view model and field maps from ClassMaps are supplied. The before and after command hooks route
 * each command through the partial static hooks only while those are active.
 */
namespace WPF.Class
{
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.ClassDataEntity;
    using NORSAVAN.ClassViewModel;
    using System.Windows;
    using System.Windows.Controls;
    
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.WPF.Base;
   
    using NORSAVAN.AcceleratorShared;
    using OBMERA.Core.NORSAVAN.ViewModel;

    /// <summary>
    /// Interaction logic for ClassExpContent_FWCLRY01.xaml
    /// </summary>
    public partial class ClassExpContent_FWCLRY01 : AB_ContentWindowBase
    {
        static ClassExpContent_FWCLRY01()
        {
            RG_StaticInit();

        }

        public ClassExpContent_FWCLRY01(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
        {
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.
                am_EnrollResourceCultureInfo(
                typeof(ClassExpContent_FWCLRY01),
                WPF.Class.Properties.Resources.Culture);
        }

        /// <summary>
        /// Same reference as ap_ViewModel, kept with its specific ClassViewModel type.
        /// </summary>
        ClassViewModel _ViewModel;

        /// <summary>
        /// FindResource only succeeds after InitializeComponent has loaded the XAML resources. A
        /// missing key throws, and a resource of another type yields null through the as cast.
        /// </summary>
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_MainDetailType = typeof(ClassDetail);
            _ViewModel = FindResource("ClassViewModel") as ClassViewModel;
            ap_ViewModel = _ViewModel;
            // A new ClassMaps instance is created on each call, only to read its field maps.
            ap_DataMaps = new NORSAVAN.ClassDataMaps.ClassMaps().ap_FieldMaps;
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }


        /// <summary>
        /// RG_CallPartialStaticCommand_PreProcessCommand runs only when RG_IsActive is true, and
        /// its result is combined with the command ID for the switch value.
        /// </summary>
        protected override void  am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (RG_ActivePartialStaticClasses.RG_IsActive ? Command.ap_CommandID + RG_ActivePartialStaticClasses.RG_CallPartialStaticCommand_PreProcessCommand(Command) : Command.ap_CommandID)
            { 
                default:
                    break;
            }        
        }

        /// <summary>
        /// Mirrors the before-processing hook, but makes the post-process call.
        /// </summary>
        protected override void  am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (RG_ActivePartialStaticClasses.RG_IsActive ? Command.ap_CommandID + RG_ActivePartialStaticClasses.RG_CallPartialStaticCommand_PostProcessCommand(Command) : Command.ap_CommandID) 
            { 
                default:
                    break;
            }        
        }
    }
}
