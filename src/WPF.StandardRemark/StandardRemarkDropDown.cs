namespace WPF.StandardRemark
{
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.StandardRemarkDataEntity;
    using System.Windows;
    using System.Windows.Controls;
    using NORSAVAN.StandardRemarkBusinessProcess;
    using NORSAVAN.StandardRemarkViewModel;
    using WPF.RemarkType;
    
    
    /// <summary>
    /// Interaction logic for StandardRemarkDropDown.xaml
    /// </summary>
    public partial class StandardRemarkDropDown : AB_DropDownBase
    {
        
        #region "Generated Dependency Property"
        // provides the core for generated key property, rest of the code is written by framework.
        public static readonly DependencyProperty StandardRemarkIDProperty = DependencyProperty.Register("StandardRemarkID", typeof(System.Nullable<int>), typeof(StandardRemarkDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(AB_DropDownBase.IdChanged)));
        
        // provides the core for generated filter property, rest of the code is written by framework.
        public static readonly DependencyProperty RemarkTypeIDProperty = DependencyProperty.Register("RemarkTypeID", typeof(System.Nullable<int>), typeof(StandardRemarkDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(AB_DropDownBase.FilterIdChanged)));
        
        // represent a property for generated key property, rest of the code is written by framework.
        public System.Nullable<int> StandardRemarkID
        {
            get
            {
                return ((System.Nullable<int>)(this.GetValue(StandardRemarkIDProperty)));
            }
            set
            {
                this.SetValue(StandardRemarkIDProperty, value);
            }
        }
        
        // represent a property for generated filter property, rest of the code is written by framework.
        public System.Nullable<int> RemarkTypeID
        {
            get
            {
                return ((System.Nullable<int>)(this.GetValue(RemarkTypeIDProperty)));
            }
            set
            {
                this.SetValue(RemarkTypeIDProperty, value);
            }
        }
        #endregion
        
        /// <summary> 
        /// Generated method for initializing parent control after all UI elements are loaded
        /// Ensure the InitializeComponent method is called. 
		/// Set unique ready DataBrwoser to browser component
        /// </summary>
        protected override void am_SetParentProperties()
        {
            InitializeComponent();

			//This will set the unique ready ContentBrowser to Browser Component
            base.ap_SbInterfaceReferenceID = "RFWSKI01";
            base.ap_ViewModel = new StandardRemarkViewModel();
            base.ap_DetailType = typeof(StandardRemarkDetail);
            base.ap_CurrentView = "FWSKV05_FWRT";            
            base.ap_ComboBoxDisplayMemberPath = StandardRemarkEntity.NameProperty.ap_PropertyName;
            base.ap_EntityType = typeof(StandardRemarkEntity);

            base.ap_MaxCount = 25;
            base.ap_KeyDependencyProperties = new DependencyProperty[] { StandardRemarkDropDown.StandardRemarkIDProperty };
            base.ap_FilterDependencyProperties = new DependencyProperty[] { StandardRemarkDropDown.RemarkTypeIDProperty };
        }
        

        /// <summary> 
		/// You can write your own code here. 
		/// This code will be called by framework after all UI elements are loaded and view is initialized.
        /// Code generation will never overwrite this method.
        /// </summary> 
        protected virtual void am_OnInitialized()
        {
            // AB_DropDownBase has no am_OnInitialized hook to call
        }

        /// <summary> 
		/// You can write your own code here. 
		/// This code will be called by framework after data is fetched from database and entities are created 
        /// for listing and ready to be attached to the control. 
        /// Code generation will never overwrite this method.
        /// </summary> 
        protected virtual void am_OnDataLoaded()
        {
            // AB_DropDownBase has no am_OnDataLoaded hook to call
        }

        /// <summary> 
        /// Generated Method to Set Value
        /// This is a generated method for setting value. 
        /// This will be useful if you have multiple keys 
        /// and you want to populate combobox in one call.
        /// </summary>
        /// <param name="StandardRemarkID">
        /// StandardRemark ID 
        /// </param> 
        public void SetValue(System.Nullable<int> StandardRemarkID)
        {
            base.ap_KeysPopulating = true;
            this.StandardRemarkID = StandardRemarkID;
        }
    }
}
