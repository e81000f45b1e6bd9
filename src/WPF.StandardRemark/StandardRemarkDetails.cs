namespace WPF.StandardRemark
{
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.StandardRemarkDataEntity;
    using NORSAVAN.StandardRemarkViewModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using WPF.RemarkType;
    using NORSAVAN.TypeReferenceDataEntity;
    using NORSAVAN.RemarkTypeDataEntity;
    
    
    /// <summary>
    /// Interaction logic for StandardRemarkDetail.xaml
    /// </summary>
    public partial class StandardRemarkDetail : AB_DetailBase
    {
        
        StandardRemarkViewModel _ViewModel;

        /// <summary> 
        /// Static constructor for enrolling resource 
        /// </summary>
        static StandardRemarkDetail()
        {
            RG_StaticInit();
        }
        
        /// <summary> 
        /// Constructor with one argument 
        /// </summary>
        /// <param name="DetailInitArgs">This is first argument </param> 
        public StandardRemarkDetail(AB_DetailInitializationArgs DetailInitArgs) : 
                base(DetailInitArgs)
        {
        }

        /// <summary> 
        /// Default constructor
        /// </summary>
        public StandardRemarkDetail() :
                base()
        {
        }
                
        /// <summary> 
        /// Generated method for static cosntructor to enroll resource file
        /// </summary>
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(StandardRemarkDetail), WPF.StandardRemark.Properties.Resources.Culture);
        }
                
        /// <summary> 
        /// Generated method for initialization of parent properties
        /// </summary>
        private void RG_SetParentProperties()
        {
        	//This is auto generated code and should not be modified
            InitializeComponent();
            base.ap_MainTabControl = this.FieldsTabControl;
            base.ap_LayoutRoot = this.LayoutRoot;
            base.ap_MainFieldsTab = this.DetailFieldsTab;
            base.ap_AuditFieldsTab = this.AuditFieldsTab;

			//Set Unique ID for SubBrowser Load. In case that the sub browser is not related
			//to any master explorer window, this should be blank. Do not touch this. 
			//This will set the parameter of Sub Browser
			base.ap_SubBrowserLoadID = "FFWSKD01";
            ap_EntityType = typeof(StandardRemarkEntity);

                    
        	_ViewModel = this.FindResource("StandardRemarkViewModel") as StandardRemarkViewModel;
            base.ap_ViewModel = _ViewModel;
        }
        
        /// <summary> 
        /// Generated method for initializing parent control after all UI elements are loaded
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            base.am_SetParentProperties();
            System.Windows.Data.Binding binding_Field_RemarkType_ddRemarkType = new System.Windows.Data.Binding("ap_CurrentSelectedEntity");
            binding_Field_RemarkType_ddRemarkType.Source = this.ddRemarkType;
            binding_Field_RemarkType_ddRemarkType.Mode = System.Windows.Data.BindingMode.OneWay;
        }
 
    		/// <summary> 
		/// You can write your own code here. 
		/// This code will be called by framework after all UI elements are loaded and view is initialized.
        /// Code generation will never overwrite this method.
        /// </summary> 
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        /// <summary> 
        /// You can write your own code here. 
        /// This code will be called after data is loaded
        /// Code generation will never overwrite this method.
        /// </summary> 
        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();
        }
        
        /// <summary> 
        /// Overide the handler of command requested event 
        /// This method will be called before cofigured command method is executed
        /// </summary>
        /// <param name="Command"> Command definition Arguments </param> 
        /// <param name="e"> Attached clicked routed event arguments </param>
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string CommandID = Command.ap_CommandID;
        }

        /// <summary> 
        /// Overide the handler of command requested event 
        /// This method will be called after cofigured command method is executed.
        /// </summary>
        /// <param name="Command"> Command definition Arguments </param> 
        /// <param name="e"> Attached clicked routed event arguments </param>
        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string CommandID = Command.ap_CommandID;
        }
    }
}
