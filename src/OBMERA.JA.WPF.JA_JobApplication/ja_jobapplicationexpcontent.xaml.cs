using System.CodeDom.Compiler;
using System.Windows;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_JobApplicationDataMaps;
using OBMERA.JA.NORSAVAN.JA_JobApplicationViewModel;
using OBMERA.JA.WPF.JA_JobApplication.Properties;

namespace OBMERA.JA.WPF.JA_JobApplication
{
    /// <summary>
    /// Content Window for Job Application
    /// </summary>
    public partial class JA_JobApplicationExpContent
    {

        #region Constructors and Initialization

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="initializationArgs">Constructor arguments from loading the component</param>
        public JA_JobApplicationExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs)
        {
        }


        /// <summary>
        /// Static Constructor
        /// </summary>
        static JA_JobApplicationExpContent()
        {
            RG_StaticInit();
        }


        /// <summary>
        /// Link Resource Culture for Translations
        /// </summary>
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_JobApplicationExpContent), Properties.Resources.Culture);
        }

        /// <summary>
        /// Set initial parent properties in the component constructor
        /// </summary>
        /// <remarks>This routine is generated and will be overwritten.  Do not make changes here</remarks>
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_DataMaps = new JA_JobApplicationMaps().ap_FieldMaps;
            _ViewModel = FindResource("JA_JobApplicationVM") as JA_JobApplicationVM;
            ap_ViewModel = _ViewModel;
            ap_MainDetailType = typeof(JA_JobApplicationDetail);
        }


        #endregion

        #region Members
        JA_JobApplicationVM _ViewModel;
        #endregion


        #region General Properties and Methods

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Determine any initial settings once the component is loaded
        /// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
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
