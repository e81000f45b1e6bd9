/*
 * Wires a detail window for ClassEntity records into the AB_DetailBase framework. The static
 * constructor enrolls the project's resource culture for this type once. When the framework calls
 * am_SetParentProperties, the XAML is loaded and its tab control, layout root, field tabs, entity
 * type and the view model taken from the XAML resources are handed to the base class before the
 * base implementation runs. The before and after command hooks pass each command through the
 * partial static class hooks when those are active.
 */
namespace WPF.Class
{
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.ClassDataEntity;
    using NORSAVAN.ClassViewModel;
    using System.Windows;
    using System.Windows.Controls;
    
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.WPF.Base;
    
    using NORSAVAN.AcceleratorShared;
    using OBMERA.Core.NORSAVAN.ViewModel;

    /// <summary>
    /// Interaction logic for ClassDetail.xaml
    /// </summary>
    public partial class ClassDetail : AB_DetailBase
    {
        
        
        /// <summary>
        /// Runs once before the type is first used, so the culture is enrolled before any instance
        /// exists.
        /// </summary>
        static ClassDetail()
        {
            RG_StaticInit();

        }

        public ClassDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs)
        {
        }

        public ClassDetail() : base()
        {
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.
                am_EnrollResourceCultureInfo(
                typeof(ClassDetail), 
                WPF.Class.Properties.Resources.Culture);
        }

        /// <summary>
        /// Same reference as ap_ViewModel, kept with its specific ClassViewModel type.
        /// </summary>
        ClassViewModel _ViewModel;

        /// <summary>
        /// InitializeComponent has to come first, because the named elements and the ClassViewModel
        /// resource only exist once the XAML is loaded. FindResource throws if the key is missing,
        /// and a resource of another type leaves _ViewModel and ap_ViewModel null through the as
        /// cast.
        /// </summary>
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            ap_SubBrowserLoadID = "FWCLFD01";
            ap_EntityType = typeof(ClassEntity);
            _ViewModel = FindResource("ClassViewModel") as ClassViewModel;
            ap_ViewModel = _ViewModel;
        }

        /// <summary>
        /// The class-specific settings are assigned before the base implementation runs.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            base.am_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();
        }

        protected override void  am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            // The partial static pre-process hook is called only while RG_IsActive is true, and
            // its result is combined with the command ID to form the switch value. Otherwise the
            // bare command ID is used.
            switch (RG_ActivePartialStaticClasses.RG_IsActive ? Command.ap_CommandID + RG_ActivePartialStaticClasses.RG_CallPartialStaticCommand_PreProcessCommand(Command) : Command.ap_CommandID)
            {
                default:
                    break;
            }
        }

        protected override void  am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            // Follows the same pattern as before-processing, but calls the post-process hook.
            switch (RG_ActivePartialStaticClasses.RG_IsActive ? Command.ap_CommandID + RG_ActivePartialStaticClasses.RG_CallPartialStaticCommand_PostProcessCommand(Command) : Command.ap_CommandID) 
            { 
                default:
                    break;
            }        
        }
    }
}
