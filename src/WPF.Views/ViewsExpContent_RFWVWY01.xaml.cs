using System.Windows;
using System.Windows.Controls;


using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.ViewsDataMaps;

namespace WPF.Views
{
    /// <summary>
    /// Interaction logic for ViewsExpContent_RFWVWY01.xaml
    /// </summary>
    public partial class ViewsExpContent_RFWVWY01 : AB_ContentWindowBase
    {
        NORSAVAN.ViewsViewModel.ViewsViewModel _ViewModel = null;


        /// <summary>
        /// Constructors, including static constructor, in the ContentWindow will be automatically generated based on the Module and CurrentView. The code will also replaced any place holder attributes
        /// Any initializations for this object should be done in the static constructor only.
        /// </summary>
        static ViewsExpContent_RFWVWY01()
        {
            RG_StaticInit();
        }


        public ViewsExpContent_RFWVWY01(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
        {

        }

        #region "Generated Code"
        static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ViewsExpContent_RFWVWY01), WPF.Views.Properties.Resources.Culture);
        }

        void RG_SetParentProperties()
        {
            this.InitializeComponent();
            this.ap_DataMaps = new ViewsMaps().ap_FieldMaps;
            this.ap_MainDetailType = typeof(ViewsDetail);

            _ViewModel = this.FindResource("ViewsViewModel") as NORSAVAN.ViewsViewModel.ViewsViewModel;
            this.ap_ViewModel = _ViewModel;

           
        }
        #endregion


        #region "Functions"

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_BeforeProcessCommand(AB_Command Command, System.Windows.RoutedEventArgs e)
        {
        }

        protected override void am_AfterProcessCommand(AB_Command Command, System.Windows.RoutedEventArgs e)
        {
        }
        #endregion
      
    }
}
