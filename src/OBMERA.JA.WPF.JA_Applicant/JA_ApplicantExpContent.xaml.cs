/*
 * Sets up the applicant content window. The static constructor registers the resource culture
 * once. Parent-property setup loads the XAML, the field maps, the view model from resources and
 * the main detail type. The command hooks read the command ID but take no action with it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows .Navigation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantDataMaps;
using OBMERA.JA.NORSAVAN.JA_ApplicantViewModel;

namespace OBMERA.JA.WPF.JA_Applicant
{
	/// <summary>
	/// Interaction logic for JA_ApplicantExpContent.xaml
	/// </summary>
	 public partial class JA_ApplicantExpContent : AB_ContentWindowBase
    {
	 	private JA_ApplicantVM _ViewModel;


		static JA_ApplicantExpContent()
		{
			RG_StaticInit();
		 }

        public JA_ApplicantExpContent(AB_VisualComponentInitializationArgs initializationArgs)
            : base(initializationArgs)
		{
		}

		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_ApplicantExpContent), Properties.Resources.Culture);
		}

		private void RG_SetParentProperties()
		{
			// Must come before FindResource, since the view-model resource is defined in the XAML
			// this call loads.
			InitializeComponent();
			this.ap_DataMaps = (new JA_ApplicantMaps()).ap_FieldMaps;
			// FindResource throws if the key is missing, while the as-cast yields null when the
			// resource has another type, and that null is then passed on to ap_ViewModel.
			this._ViewModel = FindResource("JA_ApplicantVM") as JA_ApplicantVM;
			this.ap_ViewModel = this._ViewModel;
			this.ap_MainDetailType = typeof(JA_ApplicantDetail);
		}
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}

		/// <summary>
		/// The command ID is read into a local, but neither hook acts on it.
		/// </summary>
		protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
		{
			string strActionName = command.ap_CommandID;

		}

		protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
		{
			string strActionName = command.ap_CommandID;

		}
	}

}
