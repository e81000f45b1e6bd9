namespace WPF.RemarkType {
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.RemarkTypeDataEntity;
    using NORSAVAN.RemarkTypeViewModel;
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
    using WPF.RemarkType;
    
    
    /// <summary>
    /// RemarkTypeDetail
    /// </summary>
    public class RemarkTypeDetail : global::OBMERA.Core.WPF.Base.AB_DetailBase, global::System.Windows.Markup.IComponentConnector {
        
        #line 13 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        private NORSAVAN.RemarkTypeViewModel.RemarkTypeViewModel _ViewModel;
        
        #line default
        #line hidden
        
        
        #line 16 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::System.Windows.Controls.Grid LayoutRoot;
        
        #line default
        #line hidden
        
        
        #line 24 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_DockingTabControl FieldsTabControl;
        
        #line default
        #line hidden
        
        
        #line 25 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_DockingTabItem DetailFieldsTab;
        
        #line default
        #line hidden
        
        
        #line 37 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::System.Windows.Controls.Image DetailTabHeaderImage;
        
        #line default
        #line hidden
        
        
        #line 46 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::System.Windows.Controls.ScrollViewer FieldsScrollViewer;
        
        #line default
        #line hidden
        
        
        #line 47 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::System.Windows.Controls.StackPanel FieldsStackPanel;
        
        #line default
        #line hidden
        
        
        #line 48 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_RemarkType;
        
        #line default
        #line hidden
        
        
        #line 49 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_Description;
        
        #line default
        #line hidden
        
        
        #line 51 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_DockingTabItem AuditFieldsTab;
        
        #line default
        #line hidden
        
        
        #line 55 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::System.Windows.Controls.ScrollViewer AuditScrollViewer;
        
        #line default
        #line hidden
        
        
        #line 56 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_RemarkTypeID;
        
        #line default
        #line hidden
        
        
        #line 57 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateDate;
        
        #line default
        #line hidden
        
        
        #line 58 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_RemarkTypeUC;
        
        #line default
        #line hidden
        
        
        #line 59 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_DescriptionUC;
        
        #line default
        #line hidden
        
        
        #line 60 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_SystemFlag;
        
        #line default
        #line hidden
        
        
        #line 61 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateTime;
        
        #line default
        #line hidden
        
        
        #line 62 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateUser;
        
        #line default
        #line hidden
        
        
        #line 63 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateSystemUser;
        
        #line default
        #line hidden
        
        
        #line 64 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateJob;
        
        #line default
        #line hidden
        
        
        #line 65 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateJobNumber;
        
        #line default
        #line hidden
        
        
        #line 66 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeDate;
        
        #line default
        #line hidden
        
        
        #line 67 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeTime;
        
        #line default
        #line hidden
        
        
        #line 68 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeUser;
        
        #line default
        #line hidden
        
        
        #line 69 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeSystemUser;
        
        #line default
        #line hidden
        
        
        #line 70 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeJob;
        
        #line default
        #line hidden
        
        
        #line 71 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeJobNumber;
        
        #line default
        #line hidden
        
        
        #line 72 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_DeleteFlag;
        
        #line default
        #line hidden
        
        
        #line 73 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_DeleteChangeDate;
        
        #line default
        #line hidden
        
        
        #line 74 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_DeleteChangeTime;
        
        #line default
        #line hidden
        
        
        #line 75 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_DeleteChangeUser;
        
        #line default
        #line hidden
        
        
        #line 76 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_DeleteChangeSystemUser;
        
        #line default
        #line hidden
        
        
        #line 77 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_DeleteChangeJob;
        
        #line default
        #line hidden
        
        
        #line 78 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_DeleteChangeJobNumber;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;

        #region Default Methods
        
        static RemarkTypeDetail() {
            RG_StaticInit();
        }
        
        public RemarkTypeDetail(OBMERA.Core.WPF.Base.AB_DetailInitializationArgs DetailInitArgs) : 
                base(DetailInitArgs) {
        }
        
        public RemarkTypeDetail() {
        }

        private static void RG_StaticInit() {
            OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.
            am_EnrollResourceCultureInfo(typeof(global::WPF.RemarkType.RemarkTypeDetail), 
            global::WPF.RemarkType.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties() {
            //Initialize this.
            InitializeComponent();
            
            //Assign the parent view properties.
            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;
            ap_SubBrowserLoadID = "FFWRTD01";
            ap_EntityType = typeof(RemarkTypeEntity);
            _ViewModel = base.FindResource("RemarkTypeViewModel") as NORSAVAN.RemarkTypeViewModel.RemarkTypeViewModel;
            ap_ViewModel = _ViewModel;
        }
        #endregion
        
        #region BaseClass Stub Implementation

        protected override void am_SetParentProperties() {
            RG_SetParentProperties();
            
            base.am_SetParentProperties();
        }
        
        protected override void am_OnInitialized() {
            base.am_OnInitialized();
        }
        
        protected override void am_OnDataLoaded() {
            base.am_OnDataLoaded();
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
            System.Uri resourceLocater = new System.Uri("/WPF.RemarkType;component/remarktypedetail.xaml" +
                    "", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDetail.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.LayoutRoot = ((System.Windows.Controls.Grid)(target));
            return;
            case 2:
            this.FieldsTabControl = ((OBMERA.Core.WPF.Base.AB_DockingTabControl)(target));
            return;
            case 3:
            this.DetailFieldsTab = ((OBMERA.Core.WPF.Base.AB_DockingTabItem)(target));
            return;
            case 4:
            this.DetailTabHeaderImage = ((System.Windows.Controls.Image)(target));
            return;
            case 5:
            this.FieldsScrollViewer = ((System.Windows.Controls.ScrollViewer)(target));
            return;
            case 6:
            this.FieldsStackPanel = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 7:
            this.Field_RemarkType = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 8:
            this.Field_Description = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 9:
            this.AuditFieldsTab = ((OBMERA.Core.WPF.Base.AB_DockingTabItem)(target));
            return;
            case 10:
            this.AuditScrollViewer = ((System.Windows.Controls.ScrollViewer)(target));
            return;
            case 11:
            this.Field_RemarkTypeID = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 12:
            this.Field_CreateDate = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 13:
            this.Field_RemarkTypeUC = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 14:
            this.Field_DescriptionUC = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 15:
            this.Field_SystemFlag = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 16:
            this.Field_CreateTime = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 17:
            this.Field_CreateUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 18:
            this.Field_CreateSystemUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 19:
            this.Field_CreateJob = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 20:
            this.Field_CreateJobNumber = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 21:
            this.Field_LastChangeDate = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 22:
            this.Field_LastChangeTime = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 23:
            this.Field_LastChangeUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 24:
            this.Field_LastChangeSystemUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 25:
            this.Field_LastChangeJob = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 26:
            this.Field_LastChangeJobNumber = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 27:
            this.Field_DeleteFlag = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 28:
            this.Field_DeleteChangeDate = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 29:
            this.Field_DeleteChangeTime = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 30:
            this.Field_DeleteChangeUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 31:
            this.Field_DeleteChangeSystemUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 32:
            this.Field_DeleteChangeJob = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 33:
            this.Field_DeleteChangeJobNumber = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
