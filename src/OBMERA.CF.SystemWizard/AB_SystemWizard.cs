/*
 * Defines the full system-generation wizard. It configures the base wizard, applies a custom skin,
 * enrolls seven parts and guards window closing. The overrides am_SetParentProperties and
 * am_EnrollWizardParts feed settings and parts to the base wizard. am_ShowWizard prepares
 * resources, theme and skin before calling the base show. Every step shares one
 * AB_GenerationWizardShared object, reached through ap_GenWizardSharedObj, which also backs the
 * left button area and the save-progress click. Closing from the summary step can stop running
 * service hosts after a yes/no prompt, unless the wizard type is PartializedItem, as in
 * AB_ScopeOutSysWizard.
 */
using OBMERA.Core.WPF.Base;
using static OBMERA.Core.WPF.Base.AB_SystemController;
using OBMERA.Core.WPF.Base.WizardBase;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using OBMERA.CF.SystemWizardParts;
using OBMERA.CF.SystemWizardParts.Properties;
using OBMERA.CF.PureTextCodeGenerator;
using OBMERA.CF.WizardShared;
using OBMERA.CF.FrameworkDataComposer;

namespace OBMERA.CF.SystemWizard
{
    /// <summary>
    /// Interaction logic for AB_SystemWizard.xaml
    /// </summary>
    public partial class AB_SystemWizard : AB_WizardBase
    {
        #region Fields
        /// <summary>
        /// Typed view of the base's shared wizard object. The as cast yields null if that object is
        /// absent or is not an AB_GenerationWizardShared; am_SetParentProperties names that type as
        /// the shared object type.
        /// </summary>
        protected AB_GenerationWizardShared ap_GenWizardSharedObj
        {
            get { return base.ap_SharedWizardObject as AB_GenerationWizardShared; }
        }
        #endregion

        #region Constructors
        public AB_SystemWizard()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent, so the closing check runs on every close,
            // whatever step is current.
            this.Closing += OnClosing;
        }

        private void OnClosing(object sender, CancelEventArgs cancelEventArgs)
        {
            // The step ID is compared with the summary part's full type name followed by
            // .StartStep1, since concatenating a Type uses its ToString. Closing from any other
            // step does nothing here.
            if (ap_CurrentWizardPart.ap_CurrentStep.ap_StepID ==
                 typeof (AB_SummaryWizardPart) + ".StartStep1")
            {
                // Created on each close, but only when the summary step is current.
                AB_ServiceReferenceHandler serviceReferenceHandler = new AB_ServiceReferenceHandler();

                // AB_SystemWizard enrolls with type All and so reaches the prompt; the derived
                // scope-out wizard sets PartializedItem and skips it.
                if (ap_GenWizardSharedObj.ap_WizardType != AB_WizardType.PartializedItem)
                {
                    // No prompt is shown when no service hosts are running.
                    if (serviceReferenceHandler.am_AreAnyServiceHostsRunning())
                    {
                        if (System.Windows.MessageBox.Show(DescriptionResource.ServiceHostShutDownQuestion,
                            DescriptionResource.ServiceHost,
                            System.Windows.MessageBoxButton.YesNo,
                            System.Windows.MessageBoxImage.Question)
                            ==
                          System.Windows.MessageBoxResult.Yes)
                        {
                            // Answering No leaves the hosts running. The close itself is never
                            // cancelled, since cancelEventArgs is not touched.
                            serviceReferenceHandler.am_StopAllServiceHosts();
                        }
                    }
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// When your xaml uses a control template with named parts, you can access them in your OnApplyTemplate
        /// </summary>
        public override void OnApplyTemplate()
        {
            //--You could setup something to be in the button area
            base.OnApplyTemplate();
           
            // FindResource searches the element's resources and then the application's. The result
            // must be a StackPanel, or the next line dereferences null.
            StackPanel stackPanel = this.FindResource("LeftButtonAreaContent") as StackPanel;
            // Gives the panel's bindings the shared generation object as their source.
            stackPanel.DataContext = ap_GenWizardSharedObj;
            // The configured panel becomes the base's left navigation area content.
            base.ap_LeftNavigationAreaContent = stackPanel;
        }

        
        /// <summary>
        /// Set these properties before showing the wizard
        /// </summary>
        protected override void am_SetParentProperties()
        {
            // Tells the base which shared object type to use; the ap_GenWizardSharedObj cast
            // depends on this.
            base.ap_SharedObjectType = typeof(AB_GenerationWizardShared);
            base.ap_TreeViewIconsStyle = AB_TreeViewIconsStyles.WizardSkin;
            // A zero star weight gives the summary pane row no share of the remaining height.
            base.ap_SummaryPaneRowHeight = new GridLength(0, GridUnitType.Star);
            base.ap_SplashWindowType = typeof(Splash);

            // The splash window type is set above, but showing the splash is turned off.
            ap_ShowSplash = false;

            //Set the wizard's base image directly
            base.ap_WizardImageSource = ap_SystemPropertyMethods.am_CreateImageSource("AcceleratorLogo-wizard", false, false);

            //Change the default skip button text:
            base.ap_BtnSkipText = OBMERA.CF.SystemWizardParts.Properties.DescriptionResource.GotoSummary;
        }

        
        /// <summary>
        /// Here we enroll the custom skin and show the wizard
        /// </summary>
        public override void am_ShowWizard()
        {
            //Merge all supporting resources into the main app resources
            ap_SystemPropertyMethods.am_MergeSupportingResourcesIntoApplicationResources();

            //Now set the current skin (the base class will take care of the theme)
            ap_ThemeModel.am_SetTheme(ap_ThemeModel.ap_Theme_Black);

            //Added to create a custom skin
            ap_SkinModel.am_EnrollSkin("CustomSkin1",
                                       OBMERA.Core.WPF.Base.Properties.DescriptionResource
                                          .SkinCustom1Description,
                                       "OBMERA.Core.WPF.Base;component/Skins/AB_CustomSkin1.xaml", "",
                                       new AB_SkinOptions
                                           {
                                               ap_MoveBrowserToolBarsToCustomCommandHost = true,
                                               ap_HideNavigator = true,
                                               ap_BrandingImage = "Accelerator-logo-white-trim.png",
                                               ap_WallpaperImage = "AcceleratorWallpaper.png",
                                               ap_CustomCommandHostType = typeof (AB_BrandedCommandHost),
                                               //do not automatically load the last module on skin change---particular to Accelerator framework
                                               ap_DoNotLoadModuleOnStartup = true,
                                               ap_OverrideStatusBarAction = systemDisplay =>
                                                   {
                                                       //Add custom UI elements to the status bar actions area
                                                       systemDisplay.Children.Clear();

                                                       // One style is shared by both labels: bold text,
                                                       // grey RGB 99,99,99, and 4 units of right margin to
                                                       // space each label from its value.
                                                       Style labelStyle = new Style();
                                                       labelStyle.Setters.Add(new Setter
                                                                                  {
                                                                                      Property =
                                                                                          TextBlock.FontWeightProperty,
                                                                                      Value = FontWeights.Bold
                                                                                  });
                                                       labelStyle.Setters.Add(new Setter
                                                                                  {
                                                                                      Property =
                                                                                          TextBlock.ForegroundProperty,
                                                                                      Value =
                                                                                          new SolidColorBrush(
                                                                                          Color.FromRgb(99, 99, 99))
                                                                                  });
                                                       labelStyle.Setters.Add(new Setter
                                                                                  {
                                                                                      Property =
                                                                                          FrameworkElement.MarginProperty
                                                                                          ,
                                                                                      Value = new Thickness(0, 0, 4, 0)
                                                                                  });

                                                       // Looked up each time the status bar action runs. It
                                                       // is null when the key is missing or the resource is
                                                       // not a SolidColorBrush, and it is then assigned to
                                                       // both time blocks as is.
                                                       SolidColorBrush txtBrush =
                                                           TryFindResource("AB_Brush_BrowserText") as SolidColorBrush;

                                                       //Date
                                                       TextBlock dateLabelTxt = new TextBlock {Text = "Date:", Style = labelStyle};

                                                       // After the clear, items go in a fixed order: date
                                                       // label, date, separator, time label, time.
                                                       systemDisplay.am_AddSystemDisplayItem(dateLabelTxt);

                                                       // Shows the current date, painted with the looked-up
                                                       // text brush.
                                                       AB_CurrentTimeTextBlock systemDateTxt =
                                                           new AB_CurrentTimeTextBlock
                                                               (AB_CurrentTimeDisplayMode.Date)
                                                               {Foreground = txtBrush};

                                                       systemDisplay.am_AddSystemDisplayItem(systemDateTxt);

                                                       // Separates the date pair from the time pair.
                                                       systemDisplay.am_AddSeparator();

                                                       TextBlock timeLabelTxt = new TextBlock {Text = "Time:", Style = labelStyle};

                                                       systemDisplay.am_AddSystemDisplayItem(timeLabelTxt);

                                                       // Same kind of block as the date one, but in Time
                                                       // mode.
                                                       AB_CurrentTimeTextBlock systemTimeTxt =
                                                           new AB_CurrentTimeTextBlock
                                                               (AB_CurrentTimeDisplayMode.Time)
                                                               {Foreground = txtBrush};

                                                       systemDisplay.am_AddSystemDisplayItem(systemTimeTxt);
                                                   }
                                           });

            // Selects the skin just enrolled, using the same name and path, so enrollment must
            // come first.
            ap_SkinModel.am_SetSkin("CustomSkin1",
                                    "OBMERA.Core.WPF.Base;component/Skins/AB_CustomSkin1.xaml");

            // The base show runs last, after resources, theme and skin are in place.
            base.am_ShowWizard();
        }


        /// <summary>
        /// This is where the wizard parts are enrolled in the wizard
        /// </summary>
        protected override void am_EnrollWizardParts()
        {
            // Set before the parts are added; OnClosing reads this value to decide on the service
            // host prompt.
            ap_GenWizardSharedObj.ap_WizardType = AB_WizardType.All;
            // Parts are added in this sequence, from the start part to the summary part whose step
            // OnClosing checks. Unlike the scope-out wizard, this list includes the configuration
            // and application manager parts.
            base.am_AddWizardPart(typeof(CF.SystemWizardParts.AB_SysWizardStart));
            base.am_AddWizardPart(typeof(CF.SystemWizardParts.AB_SystemWizardPart));
            base.am_AddWizardPart(typeof(CF.SystemWizardParts.AB_SystemDetailsWizardPart));
            base.am_AddWizardPart(typeof(CF.SystemWizardParts.AB_SystemConfigurationWizardPart));
            base.am_AddWizardPart(typeof(CF.SystemWizardParts.AB_ModuleManagerWizardPart));
            base.am_AddWizardPart(typeof(CF.SystemWizardParts.AB_ApplicationManagerWizardPart));
            base.am_AddWizardPart(typeof(CF.SystemWizardParts.AB_SummaryWizardPart));
        }

        private void SaveProgressBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {            
            // Serializes the shared generation data; the call's result is neither kept nor awaited
            // here.
            ap_GenWizardSharedObj.am_SerializeGenerationDataAsync();
        }
        #endregion
    }
}
