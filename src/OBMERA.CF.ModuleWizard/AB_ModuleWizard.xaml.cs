#pragma warning disable 1591

namespace OBMERA.CF.ModuleWizard
{
    #region NameSpaces

    using System.Windows;
    using System.Windows.Controls;
    using OBMERA.CF.WizardShared;
    using OBMERA.CF.SystemWizardParts;
    using OBMERA.CF.PureTextCodeGenerator;
    using OBMERA.Core.WPF.Base;
    using OBMERA.Core.WPF.Base.WizardBase;
    using OBMERA.CF.FrameworkDataComposer;

    #endregion

    /// <summary>
    /// Interaction logic for AB_ModuleWizard.xaml
    /// </summary>
    public partial class AB_ModuleWizard : AB_WizardBase
    {
        #region Constructor

        /// <summary>
        /// Constructor 
        /// </summary>
        public AB_ModuleWizard()
        {
            InitializeComponent();

            //- Hook up the Closing event
            this.Closing += OnClosing;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Called when the window is closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="cancelEventArgs"></param>
        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs cancelEventArgs)
        {
            if (this.ap_CurrentWizardPart.ap_CurrentStep.ap_StepID != "OBMERA.CF.SystemWizardParts.AB_SummaryWizardPart.StartStep1")
                return;

            var serviceReferenceHandler = new AB_ServiceReferenceHandler();

            if (serviceReferenceHandler.am_AreAnyServiceHostsRunning() &&
            MessageBox.Show(SystemWizardParts.Properties.DescriptionResource.ServiceHostShutDownQuestion, SystemWizardParts.Properties.DescriptionResource.ServiceHost,
            MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                serviceReferenceHandler.am_StopAllServiceHosts();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The shared object that all wizard parts have access to
        /// </summary>
        AB_GenerationWizardShared _GenWizardSharedObj => this.ap_SharedWizardObject as AB_GenerationWizardShared;

        #endregion

        #region XAML Load Methods

        /// <summary>
        /// Called when this control gets an apply template.  This is where we pull the right stack panel into the shared object
        /// </summary>
        public override void OnApplyTemplate()
        {
            //- First call base
            base.OnApplyTemplate();

            //- Configure the save progress button
            var leftNavAreaStack = this.FindResource("LeftButtonAreaContent") as StackPanel;
            leftNavAreaStack.DataContext = _GenWizardSharedObj;

            //- Shove it into the OBJECT!!
            ap_LeftNavigationAreaContent = leftNavAreaStack;
        }

        #endregion

        #region AB_WizardBase Overrides

        /// <summary>
        /// Sets all protected properties on the AB_WizardBase parent so that the base class can do what it needs to.  
        /// </summary>
        protected override void am_SetParentProperties()
        {
            //- Define the type of our shared object - define THIS FIRST ALWAYS!!
            this.ap_SharedObjectType = typeof(AB_GenerationWizardShared);

            //- Configure the treeview images
            this.ap_TreeViewIconsStyle = AB_TreeViewIconsStyles.One;

            //- We don't have a summary pane
            this.ap_SummaryPaneRowHeight = new GridLength(0, GridUnitType.Star);

            //- Tell the base that there is a custom splash
            this.ap_SplashWindowType = typeof(Splash);

            //- We don't want to show the wizard splash page
            this.ap_ShowSplash = false;

            //- Customize the branding image inside of the wizard
            this.ap_WizardImageSource = AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource("AcceleratorLogo-wizard", false, false);
        }

        /// <summary>
        /// Shows the wizard - we need to do custom stuff since we're rendering OUR OWN APP inside the wizard
        /// </summary>
        public override void am_ShowWizard()
        {
            //- Merge all resources possibly needed into the app resources.
            AB_SystemController.ap_SystemPropertyMethods.am_MergeSupportingResourcesIntoApplicationResources();

            //- The wizard explicitly uses the black theme
            OBMERA.Core.WPF.Base.AB_SystemController.ap_ThemeModel.am_SetTheme(OBMERA.Core.WPF.Base.AB_SystemController.ap_ThemeModel.ap_Theme_Black);

            //- The wizard should always use the Custom Skin 1 skin
            AB_SystemController.ap_SkinModel.am_EnrollSkin("CustomSkin1", Core.WPF.Base.Properties.DescriptionResource.SkinCustom1Description, "OBMERA.Core.WPF.Base;component/Skins/AB_CustomSkin1.xaml", "",
            new AB_SkinOptions(){ap_MoveBrowserToolBarsToCustomCommandHost = true,  ap_HideNavigator = true, ap_BrandingImage = "Accelerator-logo-white-trim.png",
                ap_WallpaperImage = "AcceleratorWallpaper.png", ap_CustomCommandHostType = typeof(AB_BrandedCommandHost), ap_DoNotLoadModuleOnStartup = true,
            ap_OverrideStatusBarAction = systemDisplay =>
            {
                //- Clear out the status bar
                systemDisplay.Children.Clear();

                var FontWeight = new Style();
                FontWeight.Setters.Add(new Setter() { Property = TextBlock.FontWeightProperty, Value = FontWeights.Bold });
                FontWeight.Setters.Add(new Setter(){ Property = TextBlock.ForegroundProperty, Value = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(99, 99, 99))});
                FontWeight.Setters.Add(new Setter(){ Property = FrameworkElement.MarginProperty, Value = new Thickness(0, 0, 4, 0)});
                var browserTextBrush = TryFindResource("AB_Brush_BrowserText") as System.Windows.Media.SolidColorBrush;

                //- The purpose of this method is simply to override the default status bar logic.  We're going to put the date on there by itself, and then the time
                //- Add in the date text block (0,0,4,0)
                var dateTextBlock = new TextBlock() {Text = "Date:", Style = FontWeight};
                systemDisplay.am_AddSystemDisplayItem(dateTextBlock);
                var currentDateTextBlock = new AB_CurrentTimeTextBlock(AB_CurrentTimeDisplayMode.CurrentDayDateShort){Foreground=browserTextBrush};
                systemDisplay.am_AddSystemDisplayItem(currentDateTextBlock);

                //- Draw a seperator
                systemDisplay.am_AddSeparator();

                //- Add in the time text block
                var timeTextBlock = new TextBlock() {Text = "Time:", Style = FontWeight};
                systemDisplay.am_AddSystemDisplayItem(timeTextBlock);
                var currentTimeTextBlock = new AB_CurrentTimeTextBlock(AB_CurrentTimeDisplayMode.CurrentTimeOnly){Foreground=browserTextBrush};
                systemDisplay.am_AddSystemDisplayItem(currentTimeTextBlock);
            }});
            AB_SystemController.ap_SkinModel.am_SetSkin("CustomSkin1", "OBMERA.Core.WPF.Base;component/Skins/AB_CustomSkin1.xaml");

            //- Call the base
            base.am_ShowWizard();
        }

        #endregion

        #region AB_WizardToolkit Overrides

        /// <summary>
        /// Enrolls all wizard parts necessary for the module wizard
        /// </summary>
        protected override void am_EnrollWizardParts()
        {
            //- Set the wizard type in the SHARED object!!
            _GenWizardSharedObj.ap_WizardType = AB_WizardType.ModuleWizard;

            base.am_AddWizardPart(typeof(ModuleWizardParts.AB_ModWizardStart));
            base.am_AddWizardPart(typeof(ApplicationWizardParts.AB_SelectSystemWizardPart));
            base.am_AddWizardPart(typeof(AB_SystemConfigurationWizardPart));
            base.am_AddWizardPart(typeof(AB_ModuleManagerWizardPart));
            base.am_AddWizardPart(typeof(AB_SummaryWizardPart));
        }    
         
        /// <summary>
        /// Called to save the wizard
        /// </summary>
        private void SaveProgressBtn_Click(object sender, RoutedEventArgs e)
        {
            //- Force a serialize
            _GenWizardSharedObj.am_SerializeGenerationDataAsync();
        }

        #endregion
    }
}
