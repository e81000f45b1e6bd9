/*
 * Sets up the content window for component details. The static constructor enrolls the resource
 * culture once for the type. The instance constructor hands its initialization arguments to the
 * base. When the base calls am_SetParentProperties, the window loads its XAML, then supplies field
 * maps from ComponentMaps, the ComponentDetail type and the view model. The view model is found
 * under the resource key "ComponentViewModel", and a typed copy is kept. The command hooks switch
 * on the command ID with no cases.
 */
using NORSAVAN.ComponentDataMaps;
using NORSAVAN.ComponentViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.WPF.Base;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
namespace WPF.Component
{
     /// <summary>
	 /// Interaction logic for ComponentExpContent_RFWCPY01.xaml
	 /// </summary>
	 public partial class ComponentExpContent_RFWCPY01 : AB_ContentWindowBase
	    {
         		/// <summary>
         		/// Typed view model reference, set in RG_SetParentProperties and shared with the
         		/// base through ap_ViewModel.
         		/// </summary>
         		private ComponentViewModel _ViewModel = null;
		static ComponentExpContent_RFWCPY01()
		{
			RG_StaticInit();
		}
		public ComponentExpContent_RFWCPY01(AB_VisualComponentInitializationArgs InitializationArgs)
			: base(InitializationArgs)
		{ }
		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.Component.ComponentExpContent_RFWCPY01), WPF.Component.Properties.Resources.Culture);
		}
		private void RG_SetParentProperties()
		{
			// Must precede FindResource, because the resources declared in this window's XAML
			// exist only after it runs.
			InitializeComponent();
			ap_DataMaps = (new ComponentMaps()).ap_FieldMaps;
			ap_MainDetailType = typeof(ComponentDetail);
			// A missing key makes FindResource throw, while a resource of another type becomes
			// null through "as" and reaches ap_ViewModel as null.
			this._ViewModel = this.FindResource("ComponentViewModel") as ComponentViewModel;
			ap_ViewModel = this._ViewModel;
		}
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}
        		#region Virtual Methods for Content
		protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			switch (Command.ap_CommandID)
			{
			}
		}
		protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			switch (Command.ap_CommandID)
			{
			}
		}
		#endregion Virtual methods for content
    }
}
