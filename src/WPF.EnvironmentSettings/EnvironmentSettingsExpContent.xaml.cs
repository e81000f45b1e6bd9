/*
 * Content window for EnvironmentSettingsEntity data in the explorer framework. The static
 * constructor first enrolls the resource culture. am_SetParentProperties then loads the XAML,
 * names EnvironmentSettingsDetail as the main detail type, takes the EnvironmentSettingsViewModel
 * resource as the view model and supplies field maps from EnvironmentSettingsMaps. The command
 * hooks pass commands to the partial static hooks only while those are active.
 */
namespace WPF.EnvironmentSettings
{
    using System.Windows;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.AcceleratorShared;
    using NORSAVAN.EnvironmentSettingsDataEntity;
    using NORSAVAN.EnvironmentSettingsViewModel;

    /// <summary>
    /// Interaction logic for EnvironmentSettingsExpContent.xaml
    /// </summary>
    public partial class EnvironmentSettingsExpContent : AB_ContentWindowBase
    {
        /// <summary>
        /// Runs once before the type is first used.
        /// </summary>
        static EnvironmentSettingsExpContent()
        {
            RG_StaticInit();

        }

        public EnvironmentSettingsExpContent(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
        {
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.
                am_EnrollResourceCultureInfo(
                typeof(EnvironmentSettingsExpContent),
                WPF.EnvironmentSettings.Properties.Resources.Culture);
        }

        /// <summary>
        /// Same reference as ap_ViewModel, kept with its specific view model type.
        /// </summary>
        NORSAVAN.EnvironmentSettingsViewModel.EnvironmentSettingsViewModel _ViewModel;

        /// <summary>
        /// InitializeComponent must run before FindResource, which throws when the key is missing.
        /// A resource of another type gives null through the as cast, which leaves ap_ViewModel
        /// null as well.
        /// </summary>
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_MainDetailType = typeof(EnvironmentSettingsDetail);
            _ViewModel = FindResource("EnvironmentSettingsViewModel") as EnvironmentSettingsViewModel;
            ap_ViewModel = _ViewModel;
            // A new EnvironmentSettingsMaps instance is created on each call, only to read its
            // field maps.
            ap_DataMaps = new NORSAVAN.EnvironmentSettingsDataMaps.EnvironmentSettingsMaps().ap_FieldMaps;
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
        /// When RG_IsActive is true, the pre-process hook runs and its result is combined with the
        /// command ID. Otherwise only the command ID is switched on.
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
        /// Uses the same scheme with the post-process hook.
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
