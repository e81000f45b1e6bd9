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
    using NORSAVAN.RemarkTypeDataEntity;
    
    
    /// <summary>
    /// Interaction logic for StandardRemarkExpContent_RFWSKY01.xaml
    /// </summary>
    public partial class StandardRemarkExpContent_RFWSKY01 : AB_ContentWindowBase
    {
        
        StandardRemarkViewModel _ViewModel;
        
        /// <summary> 
        /// Static constructor for enrolling resource 
        /// </summary>
        static StandardRemarkExpContent_RFWSKY01()
        {
            RG_StaticInit();
        }
        
        /// <summary> 
        /// Constructor with One arguments 
        /// </summary>
        /// <param name="InitializationArgs">This is first argument </param>
        public StandardRemarkExpContent_RFWSKY01(AB_VisualComponentInitializationArgs InitializationArgs) : 
                base(InitializationArgs)
        {
        }
        
        /// <summary> 
        /// Generated method for static cosntructor to enroll resource file
        /// </summary>
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(StandardRemarkExpContent_RFWSKY01), WPF.StandardRemark.Properties.Resources.Culture);
        }
        
        /// <summary> 
        /// Generated method for initialization of parent properties
        /// </summary>
        private void RG_SetParentProperties()
        {
        	//This is auto generated code and should not be modified
            InitializeComponent();
            base.ap_DataMaps = (new NORSAVAN.StandardRemarkDataMaps.StandardRemarkMaps()).ap_FieldMaps;
            base.ap_MainDetailType = typeof(StandardRemarkDetail);
                    
        	_ViewModel = this.FindResource("StandardRemarkViewModel") as StandardRemarkViewModel;
            base.ap_ViewModel = _ViewModel;
        }
        
        /// <summary> 
        /// Generated method for initializing parent control after all UI elements are loaded
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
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
