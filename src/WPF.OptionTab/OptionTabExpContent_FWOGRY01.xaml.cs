/*
 * Sets up the content window for option tab records. It loads the XAML, takes ap_DataMaps from a
 * new OptionTabMaps, names OptionTabDetail as its main detail type and hands the base the view
 * model declared as a XAML resource. The command hooks are called before and after each command,
 * but every command ID reaches the empty default branch.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using OBMERA.Core.WPF.Base;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.OptionTabViewModel;
using NORSAVAN.OptionTabDataMaps;

namespace WPF.OptionTab
{
	/// <summary>
	/// Interaction logic for OptionTabExpContent_FWOGRY01.xaml
	/// </summary>
	public partial class OptionTabExpContent_FWOGRY01 : AB_ContentWindowBase
	{

        #region Properties
        OptionTabViewModel _VisualStateManager;
		#endregion
	
		
		#region Constructors and Initializers

        static OptionTabExpContent_FWOGRY01()
        {
            RG_StaticInit();
        }

		public OptionTabExpContent_FWOGRY01(AB_VisualComponentInitializationArgs InitializationArgs)
            : base(InitializationArgs)
		{
		}

		#endregion

		#region Overridable Initialization
		private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(OptionTabExpContent_FWOGRY01), Properties.Resources.Culture);
        }
        
        private void RG_SetParentProperties()
        {
            InitializeComponent();

            // A new OptionTabMaps is built only to read its ap_FieldMaps.
            ap_DataMaps = new OptionTabMaps().ap_FieldMaps;
            ap_MainDetailType = typeof(OptionTabDetail);
            // Must follow InitializeComponent, which loads the resource this looks up; a missing
            // resource leaves both _VisualStateManager and ap_ViewModel null.
            _VisualStateManager = FindResource("OptionTabViewModel") as OptionTabViewModel;
            ap_ViewModel = _VisualStateManager;
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}


		#endregion

        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        { 
            switch(Command.ap_CommandID)
            {

                default:
                break;
            }
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
           switch(Command.ap_CommandID)
           {
               
                default:
                break;
           }
        }
    }
}
