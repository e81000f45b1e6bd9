/*
 * Code-behind for the user job log content window. After loading its XAML, it sets
 * UserJobLogDetail as its main detail type, takes the UserJobLogViewModel resource as its view
 * model, and supplies field maps from a new UserJobLogMaps instance. The static constructor
 * enrolls the resource culture once for the type.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.UserJobLogDataMaps;
using NORSAVAN.UserJobLogViewModel;
using NORSAVAN.UserJobLogBusinessProcess;

using System.Windows;
using System.Windows.Controls;
using WPF = WPF;
using Entity = NORSAVAN;


namespace WPF.UserJobLog {
	public partial class UserJobLogExpContent_RFWJLY01 : AB_ContentWindowBase {
		
		private UserJobLogViewModel _ViewModel;
		
		static UserJobLogExpContent_RFWJLY01()
		{
            RG_StaticInit();
        }
				
		public UserJobLogExpContent_RFWJLY01(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
		{
		}
		
		private static void RG_StaticInit()
		{
			
		    AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(UserJobLogExpContent_RFWJLY01), Properties.Resources.Culture);
		}
		
        private void RG_SetParentProperties()
        {

            // Must come before FindResource, since resources declared in the XAML are only
            // available once it is loaded.
            InitializeComponent();

            ap_MainDetailType = typeof(UserJobLogDetail);
			
			// A missing key makes FindResource throw, and a resource of another type leaves
			// _ViewModel null.
			_ViewModel = this.FindResource("UserJobLogViewModel") as UserJobLogViewModel;
            ap_ViewModel = _ViewModel;
            ap_DataMaps = new UserJobLogMaps().ap_FieldMaps;
        }
		
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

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

    }

}
