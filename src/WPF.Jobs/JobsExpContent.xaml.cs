using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.JobsViewModel;
using NORSAVAN.JobsDataMaps;
using NORSAVAN.JobsDataEntity;
using System.Diagnostics;

namespace WPF.Jobs
{
    /// <summary>
    /// Interaction logic for JobsExpContent.xaml
    /// </summary>
    public partial class JobsExpContent : AB_ContentWindowBase
    {
        #region RG_StaticInit
        /// <summary>
        /// Runs static initializer for the class
        /// </summary>
        static JobsExpContent()
        {
            RG_StaticInit();
        }
        #endregion RG_StaticInit

        JobsVM _ViewModel;



        #region Constructor
        /// <summary>
        /// Initializes a new instance of the JobsExpContent class using AB_VisualComponentInitializationArgs
        /// </summary>
        /// <param name="initializationArgs">The set of arguments used by this constructor</param>
        public JobsExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs)
        {
        }
        #endregion Constructor

        #region Static function definitions

        #region RG_StaticInit

        /// <summary>
        /// Performs a one-time initialization of the class when it is first used by
        /// enrolling the culture of its resources.
        /// </summary>
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JobsExpContent), Properties.Resources.Culture);

            return;
        }
        #endregion RG_StaticInit
        #endregion Static function definitions


        #region RG_SetParentProperties
        /// <summary>
        /// Sets properties of the parent class
        /// </summary>
        private void RG_SetParentProperties()
        {
            InitializeComponent();

            ap_DataMaps = new JobsMaps().ap_FieldMaps;

            _ViewModel = FindResource("JobsVM") as JobsVM;
            ap_ViewModel = _ViewModel;

            ap_MainDetailType = typeof(JobsDetail);

        }
        #endregion RG_SetParentProperties

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            //Force Refresh of View
            if (ap_CommandBarHost != null && ap_CommandBarHost.ap_CurrentCommandBars != null)
            {
                var viewCommandBar = ap_CommandBarHost.ap_CurrentCommandBars.FirstOrDefault(cb => cb.CommandBarElements.Any(cbe => cbe.CommandID == "REFRESH_AUTO"));
                if(viewCommandBar != null)
                {
                    var refreshAutoTimerCommand = viewCommandBar.CommandBarElements.First(cbe => cbe.CommandID == "REFRESH_AUTO");
                    refreshAutoTimerCommand.ap_Parameter = 10;
                    
                    am_ProcessCommand(new AB_Command(refreshAutoTimerCommand), null);
                }
                
            }

            base.am_OnInitialized();
        }

        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            try
            {
                var cmdID = command.ap_CommandID;
            }
            catch (System.Exception exec)
            {
                System.Diagnostics.Trace.WriteLine(exec);
            }
        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            var cmdID = command.ap_CommandID;
        }
    }
}
