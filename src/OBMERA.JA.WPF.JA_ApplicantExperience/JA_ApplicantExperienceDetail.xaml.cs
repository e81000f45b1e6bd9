/*
 * Code-behind for the detail form of an applicant-experience record, built on AB_DetailBase. A
 * static constructor enrolls the type's resource culture once. am_SetParentProperties then loads
 * the XAML and hands the base class its tab control, layout root, main and audit tabs, sub-browser
 * load ID, entity type and view model before calling the base implementation. The initialization,
 * data-loaded and command hooks add no behaviour of their own.
 */
#region Using Directives

using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
// using OBMERA.Core.NORSAVAN.Interfaces; -- no such namespace, and nothing here uses it
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceViewModel;
// using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceController; -- no such namespace, and nothing here uses it
// using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceCommands; -- no such namespace, and nothing here uses it
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataEntity;
using OBMERA.JA.WPF.JA_Applicant;

#endregion

namespace OBMERA.JA.WPF.JA_ApplicantExperience
{
	public partial class JA_ApplicantExperienceDetail : AB_DetailBase
    {
		#region Fields
		
		/// <summary>
		/// Typed reference to the same view model object that is handed to ap_ViewModel.
		/// </summary>
		private JA_ApplicantExperienceVM _ViewModel;
		
		#endregion
		
    	#region Constructors and Destructor

    	/// <summary>
    	/// A static constructor runs once per AppDomain, before the first instance is built.
    	/// </summary>
    	static JA_ApplicantExperienceDetail()
    	{
    		RG_StaticInit();
    	}
    	
        public JA_ApplicantExperienceDetail(AB_DetailInitializationArgs detailInitArgs) : base(detailInitArgs)
        {
			return;
        }

        public JA_ApplicantExperienceDetail() : base()
        {
			return;
        }
		
		private static void RG_StaticInit()
		{
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_ApplicantExperienceDetail), Properties.Resources.Culture);
			return;
		}

        private void RG_SetParentProperties() 
        {
			InitializeComponent();
			
			ap_MainTabControl = this.FieldsTabControl;
			ap_LayoutRoot = this.LayoutRoot;
			ap_MainFieldsTab = this.DetailFieldsTab;
			ap_AuditFieldsTab = AuditFieldsTab;
			ap_SubBrowserLoadID = "JA_ApplicantExperienceDetail";
			ap_EntityType = typeof(JA_ApplicantExperienceEntity);
			// FindResource throws if the key is missing, and the "as" cast yields null if the
			// resource is of another type.
			_ViewModel = this.FindResource("JA_ApplicantExperienceVM") as JA_ApplicantExperienceVM;
			ap_ViewModel = _ViewModel;
			return;
		}

        #endregion
		         
        #region Other Methods

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
			// Runs after the local assignments, so the base implementation already sees the tabs,
			// entity type and view model set above.
			base.am_SetParentProperties();
			return;
		}
		
		protected override void am_OnInitialized() 
		{
			base.am_OnInitialized();
			return;
		}

        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();

            return;
        }
		
		/// <summary>
		/// Only a default case is present, so no command ID gets extra handling before or after
		/// processing.
		/// </summary>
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

        #region Event Handlers

		#endregion
    }
}
