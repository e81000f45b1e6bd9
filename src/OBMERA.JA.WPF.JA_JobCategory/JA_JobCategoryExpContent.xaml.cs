/*
 * List window for job categories. It supplies the content-window base with field maps from
 * JA_JobCategoryMaps, a view model from its XAML resources, and JA_JobCategoryDetail as the form
 * type for a record. The static constructor enrolls the resource culture once.
 * RG_SetParentProperties calls InitializeComponent before FindResource, because the view model
 * resource is declared in the XAML.
 */
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
// using OBMERA.Core.NORSAVAN.Translation; -- no such namespace, and nothing here uses it
using OBMERA.JA.NORSAVAN.JA_JobCategoryDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobCategoryViewModel;
using System.Windows;
using System.Windows.Controls;


namespace OBMERA.JA.WPF.JA_JobCategory
{
    /// <summary>
    /// Interaction logic for JA_JobCategoryExpContent.xaml
    /// </summary>
    public partial class JA_JobCategoryExpContent : AB_ContentWindowBase
    {
        private JA_JobCategoryVM _ViewModel = null;

        public JA_JobCategoryExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs)
        {
        }

        static JA_JobCategoryExpContent()
        {
            RG_StaticInit();
        }

        static void RG_StaticInit()
        {
            //Enroll ResourceCultureInfo in case warning log about culture info may be fired or CultureInfo is not initialized correctly
				AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_JobCategoryExpContent), Properties.Resources.Culture);
        }

        void RG_SetParentProperties()
        {
            InitializeComponent();
            // A fresh JA_JobCategoryMaps is created and only its ap_FieldMaps is kept, so this
            // window uses the same column mapping defined there.
            ap_DataMaps = new NORSAVAN.JA_JobCategoryDataMaps.JA_JobCategoryMaps().ap_FieldMaps;
            // The key must match the x:Key declared in this window's XAML resources.
            _ViewModel = FindResource("JA_JobCategoryVM") as JA_JobCategoryVM;
            ap_ViewModel = _ViewModel;
            // Form type the base uses when a record from this list is opened in detail.
            ap_MainDetailType = typeof(JA_JobCategoryDetail);
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }


        #region Overrides
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            // The switch has no case labels, so no command ID gets any extra handling here.
            switch (command.ap_CommandID)
            {
            }
        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
            }
        }
        #endregion  

    }
}
