/*
 * Main browser window. Before building its XAML, it sets Splash as the splash window type and
 * selects the Graphite theme when settings hold no last theme, so a first run starts on that skin.
 * Once loaded, it activates itself. During system load it adds a version and configuration label
 * to the system info display, coloured by the AB_Brush_BrowserText resource when one is found,
 * along with a separator. The command hooks read the command ID but act on nothing, and the other
 * overrides only call the base.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.WPF.Base.Properties;

namespace WPF.AcceleratorMain
{
    /// <summary>
    /// Interaction logic for Browser.xaml
    /// </summary>
    public partial class Browser : AB_Browser
    {
        public Browser()
        {
            this.ap_SplashWindowType = typeof(Splash);

            
            // Null and empty both count as no saved theme. A stored value skips this call.
            if (String.IsNullOrEmpty(Settings.Default.OBMERA_LastTheme) == true)
               {
                  AB_SystemController.ap_ThemeModel.am_SetTheme(AB_SystemController.ap_ThemeModel.ap_Theme_Graphite); //Default is Graphite
               }

            InitializeComponent();

            this.Loaded += new RoutedEventHandler(OnLoaded);
        }

        private void OnLoaded(Object sender, RoutedEventArgs routedEventArgs)
        {
            this.Activate();
        }

        protected override void am_DoInitBeforeShowing()
        {
            base.am_DoInitBeforeShowing();
        }

        protected override void am_SetStatusBar()
        {
            base.am_SetStatusBar();
        }

        public override void am_LoadSystem(int SystemNumber)
        {
            base.am_LoadSystem(SystemNumber);
        }

        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            String CommandNumber;

            CommandNumber = Command.ap_CommandID;

            //Use this area to control command process depending on command
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            String CommandNumber;

            CommandNumber = Command.ap_CommandID;

            //Use this area to control command process depending on command
        }

        public override void am_PerformCustomTaskDuringLoadSystem()
        {

            if (ap_SystemInfoDisplay != null)
            {
                TextBlock LabelBlk = new TextBlock();
                LabelBlk.Text = String.Format("Version {0} {1}", AB_DataPropertyController.ap_AcceleratorVersion, AB_DataPropertyController.ap_AcceleratorConfigurationName);
                // TryFindResource gives null for a missing key, and the as cast gives null for a
                // resource that is not a SolidColorBrush. In both cases the TextBlock keeps its
                // default foreground.
                SolidColorBrush brush = TryFindResource("AB_Brush_BrowserText") as SolidColorBrush;

                if (brush != null)
                {
                    LabelBlk.Foreground = brush;
                }

                ap_SystemInfoDisplay.am_AddSystemDisplayItemAt(0, LabelBlk);
                ap_SystemInfoDisplay.am_AddSeparatorAt(0);
            }

            base.am_PerformCustomTaskDuringLoadSystem();
        }

    }



}
