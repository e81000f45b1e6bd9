namespace WPF.Remark {
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.RemarkDataEntity;
    using NORSAVAN.RemarkDataMaps;
    using NORSAVAN.RemarkViewModel;
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Resources;
    using System.Windows.Shell;
    using WPF.Remark;
    
    
    /// <summary>
    /// RemarkExpContent_RFWRKY01
    /// </summary>
    public class RemarkExpContent_RFWRKY01 : global::OBMERA.Core.WPF.Base.AB_ContentWindowBase, global::System.Windows.Markup.IComponentConnector {
        
        #line 12 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpContent_RFWRKY01.xaml"
        private NORSAVAN.RemarkViewModel.RemarkViewModel _ViewModel;
        
        #line default
        #line hidden
        
        
        #line 13 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpContent_RFWRKY01.xaml"
        private bool _contentLoaded;

        #region Default Methods
        
        static RemarkExpContent_RFWRKY01() {
            RG_StaticInit();
        }
        
        public RemarkExpContent_RFWRKY01(OBMERA.Core.WPF.Base.AB_VisualComponentInitializationArgs InitializationArgs) : 
                base(InitializationArgs) {
        }

        private static void RG_StaticInit() {
            OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.
            am_EnrollResourceCultureInfo(typeof(global::WPF.Remark.RemarkExpContent_RFWRKY01), 
            global::WPF.Remark.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties() {
            //Initialize this.
            InitializeComponent();
            
            //Assign the parent view properties.
            ap_DataMaps = new NORSAVAN.RemarkDataMaps.RemarkMaps().ap_FieldMaps;
            ap_MainDetailType = typeof(Remark.RemarkDetail);
            _ViewModel = base.FindResource("RemarkViewModel") as NORSAVAN.RemarkViewModel.RemarkViewModel;
            ap_ViewModel = _ViewModel;
        }
        #endregion
        
        #region BaseClass Stub Implementation

        protected override void am_SetParentProperties() {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized() {
            base.am_OnInitialized();
        }

        protected override void am_BeforeProcessCommand(OBMERA.Core.NORSAVAN.ViewModel.AB_Command Command, RoutedEventArgs e) {
            switch (Command.ap_CommandID) {
            }
        }
        
        protected override void am_AfterProcessCommand(OBMERA.Core.NORSAVAN.ViewModel.AB_Command Command, RoutedEventArgs e) {
            switch (Command.ap_CommandID) {
            }
        }
        #endregion

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/WPF.Remark;component/remarkexpcontent_rfwrky01.xaml" +
                    "", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpContent_RFWRKY01.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            this._contentLoaded = true;
        }
    }
}
