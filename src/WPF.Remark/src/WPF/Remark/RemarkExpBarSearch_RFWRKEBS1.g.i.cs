namespace WPF.Remark {
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.RemarkDataEntity;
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
    /// RemarkExpBarSearch_RFWRKEBS1
    /// </summary>
    public class RemarkExpBarSearch_RFWRKEBS1 : global::OBMERA.Core.WPF.Base.AB_ExplorerBarBase, global::System.Windows.Markup.IComponentConnector {
        
        
        #line 15 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::System.Windows.Controls.StackPanel Field_StackPanel;
        
        #line default
        #line hidden
        
        
        #line 17 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_RemarkID;
        
        #line default
        #line hidden
        
        
        #line 18 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_FileObjectName;
        
        #line default
        #line hidden
        
        
        #line 19 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_FileObjectKey;
        
        #line default
        #line hidden
        
        
        #line 20 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_RemarkTypeID;
        
        #line default
        #line hidden
        
        
        #line 21 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_Subject;
        
        #line default
        #line hidden
        
        
        #line 22 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_SubjectUC;
        
        #line default
        #line hidden
        
        
        #line 23 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_BusinessObjectName;
        
        #line default
        #line hidden
        
        
        #line 24 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateDate;
        
        #line default
        #line hidden
        
        
        #line 25 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateTime;
        
        #line default
        #line hidden
        
        
        #line 26 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateUser;
        
        #line default
        #line hidden
        
        
        #line 27 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateSystemUser;
        
        #line default
        #line hidden
        
        
        #line 28 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateJob;
        
        #line default
        #line hidden
        
        
        #line 29 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateJobNumber;
        
        #line default
        #line hidden
        
        
        #line 30 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeDate;
        
        #line default
        #line hidden
        
        
        #line 31 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeTime;
        
        #line default
        #line hidden
        
        
        #line 32 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeUser;
        
        #line default
        #line hidden
        
        
        #line 33 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeSystemUser;
        
        #line default
        #line hidden
        
        
        #line 34 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeJob;
        
        #line default
        #line hidden
        
        
        #line 35 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeJobNumber;
        
        #line default
        #line hidden
        
        
        #line 36 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateDate2;
        
        #line default
        #line hidden
        
        
        #line 37 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeDate2;
        
        #line default
        #line hidden
        
        
        #line 38 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_RemarkType;
        
        #line default
        #line hidden
        
        
        #line 39 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
        internal global::OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_RemarkDescription;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;

        #region Default Methods
        
        static RemarkExpBarSearch_RFWRKEBS1() {
            RG_StaticInit();
        }

        private static void RG_StaticInit() {
            OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.
            am_EnrollResourceCultureInfo(typeof(global::WPF.Remark.RemarkExpBarSearch_RFWRKEBS1), 
            global::WPF.Remark.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties() {
            //Initialize this.
            InitializeComponent();
            
            //Assign the parent view properties.
            ap_FieldsPanel = this.Field_StackPanel;
            ap_SearchEntityType = typeof(NORSAVAN.RemarkDataEntity.RemarkEntity);
        }
        
        private void RG_ViewSwitched(string currentView) {
            Field_StackPanel.Children.Clear();
        }
        #endregion
        
        #region BaseClass Stub Implementation
        
        protected override void am_ViewSwitched(string currentView) {
            RG_ViewSwitched(currentView);
        }

        protected override void am_SetParentProperties() {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized() {
            base.am_OnInitialized();
        }
        
        protected override void am_AfterSubBrowserKeysLoaded() {
            //Do nothing.
        }
        
        protected override OBMERA.Core.NORSAVAN.Base.AB_Query am_BuildFilter() {
            if (ap_InitializationArgs.ap_ComponentRole == OBMERA.Core.NORSAVAN.Base.AB_ComponentRole.Find) {
                return ap_SearchEntity.am_BuildDefaultQuery(OBMERA.Core.NORSAVAN.Base.AB_BuildQueryOptions.BuildQueryLikeIgnoreCase);
            }
            else { 
                return ap_SearchEntity.am_BuildDefaultQuery();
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
            System.Uri resourceLocater = new System.Uri("/WPF.Remark;component/remarkexpbarsearch_rfwrkebs1.xaml" +
                    "", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkExpBarSearch_RFWRKEBS1.xaml"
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
            this.Field_StackPanel = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 2:
            this.Field_RemarkID = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 3:
            this.Field_FileObjectName = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 4:
            this.Field_FileObjectKey = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 5:
            this.Field_RemarkTypeID = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 6:
            this.Field_Subject = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 7:
            this.Field_SubjectUC = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 8:
            this.Field_BusinessObjectName = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 9:
            this.Field_CreateDate = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 10:
            this.Field_CreateTime = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 11:
            this.Field_CreateUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 12:
            this.Field_CreateSystemUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 13:
            this.Field_CreateJob = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 14:
            this.Field_CreateJobNumber = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 15:
            this.Field_LastChangeDate = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 16:
            this.Field_LastChangeTime = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 17:
            this.Field_LastChangeUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 18:
            this.Field_LastChangeSystemUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 19:
            this.Field_LastChangeJob = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 20:
            this.Field_LastChangeJobNumber = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 21:
            this.Field_CreateDate2 = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 22:
            this.Field_LastChangeDate2 = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 23:
            this.Field_RemarkType = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 24:
            this.Field_RemarkDescription = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
