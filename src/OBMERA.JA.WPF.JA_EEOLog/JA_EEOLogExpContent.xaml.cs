using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_EEOLogViewModel;
using OBMERA.JA.NORSAVAN.JA_EEOLogDataEntity;
using OBMERA.JA.NORSAVAN.JA_EEOLogDataMaps;
using OBMERA.JA.WPF.JA_Job;
using OBMERA.JA.WPF.JA_JobApplication;
using OBMERA.JA.WPF.JA_Applicant;

namespace OBMERA.JA.WPF.JA_EEOLog
{
	/// <summary>
	/// The content window for the JA_EEOLog entity.
	/// </summary>
	public partial class JA_EEOLogExpContent : AB_ContentWindowBase
    {
		#region Static Fields (none)



		#endregion // Static Fields


        #region Construction and Destruction


        private JA_EEOLogVM _ViewModel;
		


		/// <summary>
		/// The constructor, a static constructor is implicitly called before this method is executed.
		/// </summary>
        public JA_EEOLogExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs)
		{
        }

		
		/// <summary>
		/// This is a static constructor.
		/// </summary>
        static JA_EEOLogExpContent()
        {
            RG_StaticInit();
        }

        
        /// <summary>
        /// This method implements logic that initializes static members of this class.
        /// </summary>
        private static void RG_StaticInit()
        {
			AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_EEOLogExpContent), OBMERA.JA.WPF.JA_EEOLog.Properties.Resources.Culture);    
        }


		/// <summary>
		/// This method implements initialization logic that sets the properties of the parent class.
		/// </summary>
		private void RG_SetParentProperties()
		{
			this.InitializeComponent();

			// Set the field maps
			
            ap_DataMaps = (new JA_EEOLogMaps()).ap_FieldMaps;

			// Finder the ViewModel from the resources in the style
			
			_ViewModel = base.FindResource("JA_EEOLogVM") as JA_EEOLogVM;

			// Set the base class view model

			base.ap_ViewModel = _ViewModel;

			// Set the type of the main UC to instantiate

			ap_MainDetailType = typeof(JA_EEOLogDetail);
		}


        #endregion // Construction and Destruction

		
		#region Protected Presentation Methods and Properties (alphabetical order)
                    

		/// <summary>
		/// This method is overriden to set parent class properties.
		/// </summary>
		protected override void am_SetParentProperties()
		{
             RG_SetParentProperties();
        }
        
		
		/// <summary>
		/// This method runs after the user control has been initialized. It should initialize the window.
		/// </summary>
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}


		/// <summary>
		/// This method is called just before a command is executed in the view model.
		/// </summary>
		protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
		{
            switch (command.ap_CommandID)
            {
            }
            return;
        }


		/// <summary>
		/// This method is called just after a command is executed in the view model.
		/// </summary>
		protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
		{
            switch (command.ap_CommandID)
            {
            }
            return;
        }
				

		#endregion // Protected Presentation Methods and Properties
    }
}
