using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_EEOLogDataEntity;
using OBMERA.JA.NORSAVAN.JA_EEOLogDataMaps;
using OBMERA.JA.NORSAVAN.JA_EEOLogViewModel;
using OBMERA.JA.WPF.JA_EEOLog.Properties;

namespace OBMERA.JA.WPF.JA_EEOLog
{
    /// <summary>
    /// Detail View for EEOLog
    /// </summary>
    public partial class JA_EEOLogDetail
    {
        #region Constructors and Initialization

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="detailInitArgs">Constructor arguments from loading the component</param>
        public JA_EEOLogDetail(AB_DetailInitializationArgs detailInitArgs) : base(detailInitArgs)
        {
        }

        /// <summary>
        /// Null Constructor
        /// </summary>
        public JA_EEOLogDetail()
        {
        }


        /// <summary>
        /// Static Constructor
        /// </summary>
        static JA_EEOLogDetail()
        {
            RG_StaticInit();
        }


        /// <summary>
        /// Link Resource Culture for Translations
        /// </summary>
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_EEOLogDetail), Properties.Resources.Culture);
        }

        /// <summary>
        /// Set initial parent properties in the component constructor
        /// </summary>
        /// <remarks>This routine is generated and will be overwritten.  Do not make changes here</remarks>
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            ap_SubBrowserLoadID = "JA_EEOLogDetail";
            ap_EntityType = typeof(JA_EEOLogEntity);
            _ViewModel = FindResource("JA_EEOLogVM") as JA_EEOLogVM;
            ap_ViewModel = _ViewModel;
        }
        #endregion

        #region Members
        JA_EEOLogVM _ViewModel;
        #endregion

        #region General Properties and Methods

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            base.am_SetParentProperties();
        }

        /// <summary>
        /// Determine any initial settings once the component is loaded
        /// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        /// <summary>
        /// Some data has just been loaded into the detail page
        /// </summary>
        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();
        }

        #endregion

        #region Command Bar Events

        /// <summary>
        /// To be implemented by each content page to allow them to handle they're own commands before the command is executed.  
        /// 
        /// The base version of this method will Call RouteCommand
        /// </summary>
        /// <param name="command">The command which has initiated this method</param>
        /// <param name="e">The arguments which were passed to the method call</param>
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
            }
        }


        /// <summary>
        /// To be implemented by each content page to allow them to handle they're own commands after the command is executed.  
        /// 
        /// The base version of this method will Call RouteCommand
        /// </summary>
        /// <param name="command">The command which has initiated this method</param>
        /// <param name="e">The arguments which were passed to the method call</param>
        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
            }
        }
        #endregion
    }
}
