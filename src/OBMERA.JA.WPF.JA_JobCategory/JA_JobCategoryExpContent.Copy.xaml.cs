using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_JobCategoryDataMaps;
using OBMERA.JA.NORSAVAN.JA_JobCategoryViewModel;
using System.Windows;

namespace OBMERA.JA.WPF.JA_JobCategory
{
    /// <summary>
    /// JA_JobCategoryExpContent is a AB_ContentWindowBase object used for maintaining the
    /// JA_JobCategoryEntity entity
    /// </summary>
    public partial class JA_JobCategoryExpContent : AB_ContentWindowBase
    {
        static JA_JobCategoryExpContent()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(
               typeof(JA_JobCategoryExpContent), Properties.Resources.Culture);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="initializationArgs">AB_VisualComponentInitializationArgs</param>
        public JA_JobCategoryExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs)
        {

        }

        /// <summary>
        /// Set all of the ContentWindow properties and assign datamaps
        /// </summary>
        private JA_JobCategoryVM _ViewModel;
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_DataMaps = new JA_JobCategoryMaps().ap_FieldMaps;
            _ViewModel = this.FindResource("JA_JobCategoryVM") as JA_JobCategoryVM;
            base.ap_ViewModel = (AB_ViewModel)_ViewModel;
            this.ap_MainDetailType = typeof(JA_JobCategoryDetail);
        }

        /// <summary>
        /// Base routine that performs the creation and assignment of all of the ContentWindow properties
        /// </summary>
        override protected void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// This routine is called after the initialization method.
        /// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        /// <summary>
        /// Performs processing based on commands passed to this ContentWindow.
        /// </summary>
        /// <param name="command">The command triggered</param>
        /// <param name="e">The RoutedEventArgs</param>
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
                default:
                    break;
            }
        }

        /// <summary>
        /// Performs processing after commands passed to this ContentWindow.
        /// </summary>
        /// <param name="command">The command triggered</param>
        /// <param name="e">The RoutedEventArgs</param>
        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
                default:
                    break;
            }
        }
    }
}
