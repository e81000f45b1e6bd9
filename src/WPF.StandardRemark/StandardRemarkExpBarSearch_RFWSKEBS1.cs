namespace WPF.StandardRemark
{
    using System.Windows;
    using System.Windows.Controls;	
    
    using OBMERA.Core.WPF.Base;
    using OBMERA.Core.NORSAVAN.Base;

    using NORSAVAN.StandardRemarkDataEntity;
    using NORSAVAN.StandardRemarkBusinessProcess;
    using NORSAVAN.RemarkDataEntity;

    using WPF.RemarkType;

    /// <summary>
    /// Interaction logic for StandardRemarkExpBarSearch_RFWSKEBS1.xaml
    /// This class handles the search functionality for StandardRemarkExpBarSearch_RFWSKEBS1. 
    /// </summary>		
    public partial class StandardRemarkExpBarSearch_RFWSKEBS1 : AB_ExplorerBarBase
    {
        /// <summary> 
        /// Static constructor for enrolling resource 
        /// </summary>
        static StandardRemarkExpBarSearch_RFWSKEBS1()
        {
            RG_StaticInit();
        }
        
        /// <summary> 
        /// Generated method for static cosntructor to enroll resource file
        /// </summary>
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(StandardRemarkExpBarSearch_RFWSKEBS1), WPF.StandardRemark.Properties.Resources.Culture);
        }
        
        /// <summary> 
        /// Method to set properties for initialization
        /// </summary>
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            
            base.ap_FieldsPanel = this.Field_StackPanel;
            base.ap_SearchEntityType = typeof(StandardRemarkEntity);
        }
        
        /// <summary> 
        /// Method to handle run time presentation of fields
        /// </summary>
        private void RG_ViewSwitched(string currentView)
        {
    		Field_StackPanel.Children.Clear();
            switch (currentView)
            {
                case "FWSKV00": //StandardRemark ID
                    Field_StackPanel.Children.Add(Field_StandardRemarkID);
                    break;
                case "FWSKV01": //Name
                    Field_StackPanel.Children.Add(Field_Name);
                    break;
                case "FWSKV02": //Description
                    Field_StackPanel.Children.Add(Field_Description);
                    break;
                case "FWSKV04": //Standard Subject
                    Field_StackPanel.Children.Add(Field_StandardSubject);
                    break;
            }
        }
    
        /// <summary> 
    	/// This is configurable method, where you can provide configuration at static constructor, so that you can change the UI
        /// at run time and ex: instead of using combobox, you can use NamedIdTextbox
        /// Code generation will never overwrite this method.
    	/// </summary> 
    	/// <param name="currentView"> current Selected View ID </param>
        protected override void am_ViewSwitched(string currentView)
        {
            RG_ViewSwitched(currentView);
        }

        /// <summary> 
        /// Generated method for initialization of parent properties
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary> 
        /// You can write your own code here, this method will be called by framework after all UI elements are loaded.
        /// Code generation will never overwrite this method.
        /// </summary> 
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }
        
        /// <summary> 
        /// You can write your own code here. 
        /// This method is called after the sub browser keys are loaded.
        /// Code generation will never overwrite this method.
        /// </summary> 
        protected override void am_AfterSubBrowserKeysLoaded() { }

        /// <summary> 
        /// You can add your own methods to check input conditions and 
        /// enforce filter conditions which 
        /// should not be changed by users changing the field selection at runtime. 
        /// This methos is called when search action is taking place.
        /// Code generation will never overwrite this method.
        /// </summary> 
        protected override AB_Query am_BuildFilter()
        {
            AB_Query _Query = new AB_Query();
            
            return this.ap_SearchEntity.am_BuildDefaultQuery();
        }	
    }

}
