using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataEntity;

 
namespace OBMERA.JA.WPF.JA_ApplicantEducation
{
    /// <summary>
    /// Interaction logic for JA_ApplicantEducationDetail.xaml
    /// </summary>

	public partial class JA_ApplicantEducationDetail : AB_DetailBase
	{
		JA_ApplicantEducationVM _ViewModel;

		#region Constructors

		static JA_ApplicantEducationDetail()
        {
           //If need to associate meta-data for the bindable properties.
           RG_StaticInit();
        }

        public JA_ApplicantEducationDetail(AB_DetailInitializationArgs detailInitArgs)
            : base(detailInitArgs) { }

		public JA_ApplicantEducationDetail()
			: base()
		{ }

        static void RG_StaticInit()
        {
            //Strongly typed resource access
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_ApplicantEducationDetail), OBMERA.JA.WPF.JA_ApplicantEducation.Properties.Resources.Culture);
        }

		#endregion

        #region Logic for Parent Properties

        void RG_SetParentProperties()
        {
            InitializeComponent(); 
            this.ap_MainTabControl = this.FieldsTabControl; 
            this.ap_LayoutRoot = this.LayoutRoot;
            this.ap_MainFieldsTab = this.DetailFieldsTab;
			this.ap_AuditFieldsTab = this.AuditFieldsTab;
            this.ap_SubBrowserLoadID = "JA_ApplicantEducationDetail";
            this.ap_EntityType = typeof(JA_ApplicantEducationEntity);
            _ViewModel = this.FindResource("JA_ApplicantEducationVM") as JA_ApplicantEducationVM;
            this.ap_ViewModel = _ViewModel; 
        }

        /// <summary>
        /// Sets all the parent transport properties.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            base.am_SetParentProperties();
        }
        #endregion

		#region Override Methods

		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}

		/// <summary>
		/// Called when basic meta data is loaded.
		/// </summary>
		protected override void am_OnDataLoaded()
		{
			base.am_OnDataLoaded();
		}

		/// <summary>
		/// Called after a command exection.
		/// </summary>
		/// <param name="command">Command Key</param>
		/// <param name="e">Command Args</param>
		protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
		{
			switch (command.ap_CommandID)
			{

			}
		}
        /// <summary>
        /// Called before a command exection.
        /// </summary>
        /// <param name="command">Command Key</param>
        /// <param name="e">Command Args</param>
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {

            }
        }

        #endregion
    }// eof class
}
