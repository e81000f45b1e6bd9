/*
 * Content window that lists applicant-experience records. A static constructor enrolls the type's
 * resource culture once. am_SetParentProperties loads the XAML and gives the base class three
 * things: the field maps from JA_ApplicantExperienceMaps, the view model declared in the window's
 * resources, and JA_ApplicantExperienceDetail as its main detail type. The command hooks contain
 * only a default case, so no command ID is handled here.
 */
#region Using Directives

using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
// using OBMERA.Core.NORSAVAN.Interfaces; -- no such namespace, and nothing here uses it
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
// using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceController; -- no such namespace, and nothing here uses it
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataEntity;
// using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceRepository; -- no such namespace, and nothing here uses it
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataMaps;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceViewModel;

#endregion

namespace OBMERA.JA.WPF.JA_ApplicantExperience
{
	public partial class JA_ApplicantExperienceExpContent : AB_ContentWindowBase
    {
		/// <summary>
		/// Typed reference to the view model found in the window's resources; the same object is
		/// assigned to ap_ViewModel.
		/// </summary>
		private JA_ApplicantExperienceVM _ViewModel;

		#region Constructors and Destructor

		static JA_ApplicantExperienceExpContent()
		{
			RG_StaticInit();
		}
		
		public JA_ApplicantExperienceExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base (initializationArgs)
        {
			return;
        }
    	
		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_ApplicantExperienceExpContent), Properties.Resources.Culture);
			return;
		}

        private void RG_SetParentProperties() 
        {
			// InitializeComponent must run first, because FindResource below looks up a resource
			// declared in the XAML.
			InitializeComponent();
			// A new maps object is created here only to read its ap_FieldMaps.
			ap_DataMaps = new JA_ApplicantExperienceMaps().ap_FieldMaps;
			// FindResource throws if the key is absent, and the "as" cast gives null for a
			// resource of another type.
			_ViewModel = this.FindResource("JA_ApplicantExperienceVM") as JA_ApplicantExperienceVM;
			ap_ViewModel = _ViewModel;
			ap_MainDetailType = typeof(JA_ApplicantExperienceDetail);
        }
        #endregion
		         
        #region Other Methods

		/// <summary>
		/// The base am_SetParentProperties is not called here.
		/// </summary>
		protected override void am_SetParentProperties()
		{
			 RG_SetParentProperties();
		}
		
		protected override void am_OnInitialized() 
		{
			base.am_OnInitialized();
			return;
		}
		
		protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
		{
			switch (command.ap_CommandID)
			{
				default:
					break;
			}
		}
		
		protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
		{
			switch (command.ap_CommandID)
			{
				default:
					break;
			}
		}
        #endregion
    }
}
