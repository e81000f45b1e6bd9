#pragma warning disable 1591

namespace WPF.PropType {
    
    
    /// <summary>
    /// PropTypeDetail
    /// </summary>
    public partial class PropTypeDetail : OBMERA.Core.WPF.Base.AB_DetailBase, System.Windows.Markup.IComponentConnector {
        
        #line 11 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal System.Windows.Controls.Grid LayoutRoot;
        
        #line default
        #line hidden
        
        
        #line 15 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_DockingTabControl FieldsTabControl;
        
        #line default
        #line hidden
        
        
        #line 16 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_DockingTabItem DetailFieldsTab;
        
        #line default
        #line hidden
        
        
        #line 26 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal System.Windows.Controls.Image DetailTabHeaderImage;
        
        #line default
        #line hidden
        
        
        #line 31 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal System.Windows.Controls.ScrollViewer FieldsScrollViewer;
        
        #line default
        #line hidden
        
        
        #line 32 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal System.Windows.Controls.StackPanel FieldsStackPanel;
        
        #line default
        #line hidden
        
        
        #line 33 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_PropertyType;
        
        #line default
        #line hidden
        
        
        #line 39 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_Description;
        
        #line default
        #line hidden
        
        
        #line 47 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_DockingTabItem AuditFieldsTab;
        
        #line default
        #line hidden
        
        
        #line 57 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal System.Windows.Controls.ScrollViewer AuditScrollViewer;
        
        #line default
        #line hidden
        
        
        #line 62 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateUser;
        
        #line default
        #line hidden
        
        
        #line 67 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_PropertyTypeID;
        
        #line default
        #line hidden
        
        
        #line 72 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_DatePicker Field_CreateDate;
        
        #line default
        #line hidden
        
        
        #line 74 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_TimePicker Field_CreateTime;
        
        #line default
        #line hidden
        
        
        #line 81 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateJob;
        
        #line default
        #line hidden
        
        
        #line 86 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateJobNumber;
        
        #line default
        #line hidden
        
        
        #line 91 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateSystemUser;
        
        #line default
        #line hidden
        
        
        #line 98 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeUser;
        
        #line default
        #line hidden
        
        
        #line 100 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_DatePicker Field_LastChangeDate;
        
        #line default
        #line hidden
        
        
        #line 102 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_TimePicker Field_LastChangeTime;
        
        #line default
        #line hidden
        
        
        #line 110 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeJob;
        
        #line default
        #line hidden
        
        
        #line 115 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeJobNumber;
        
        #line default
        #line hidden
        
        
        #line 120 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeSystemUser;
        
        #line default
        #line hidden
        
        
        #line 127 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_DeleteFlag;
        
        #line default
        #line hidden
        
        
        #line 132 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_DeleteUser;
        
        #line default
        #line hidden
        
        
        #line 134 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_DatePicker Field_DeleteDate;
        
        #line default
        #line hidden
        
        
        #line 136 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_TimePicker Field_DeleteTime;
        
        #line default
        #line hidden
        
        
        #line 143 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_DeleteJob;
        
        #line default
        #line hidden
        
        
        #line 148 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_DeleteJobNumber;
        
        #line default
        #line hidden
        
        
        #line 153 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_DeleteSystemUser;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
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
            System.Uri resourceLocater = new System.Uri("/WPF.PropType;component/proptypedetail.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\WPF.PropType\PropTypeDetail.xaml"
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
            this.Field_PropertyType = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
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
            this.Field_CreateUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 12:
            this.Field_PropertyTypeID = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 13:
            this.Field_CreateDate = ((OBMERA.Core.WPF.Base.AB_DatePicker)(target));
            return;
            case 14:
            this.Field_CreateTime = ((OBMERA.Core.WPF.Base.AB_TimePicker)(target));
            return;
            case 15:
            this.Field_CreateJob = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 16:
            this.Field_CreateJobNumber = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 17:
            this.Field_CreateSystemUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 18:
            this.Field_LastChangeUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 19:
            this.Field_LastChangeDate = ((OBMERA.Core.WPF.Base.AB_DatePicker)(target));
            return;
            case 20:
            this.Field_LastChangeTime = ((OBMERA.Core.WPF.Base.AB_TimePicker)(target));
            return;
            case 21:
            this.Field_LastChangeJob = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 22:
            this.Field_LastChangeJobNumber = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 23:
            this.Field_LastChangeSystemUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 24:
            this.Field_DeleteFlag = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 25:
            this.Field_DeleteUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 26:
            this.Field_DeleteDate = ((OBMERA.Core.WPF.Base.AB_DatePicker)(target));
            return;
            case 27:
            this.Field_DeleteTime = ((OBMERA.Core.WPF.Base.AB_TimePicker)(target));
            return;
            case 28:
            this.Field_DeleteJob = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 29:
            this.Field_DeleteJobNumber = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 30:
            this.Field_DeleteSystemUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
