#pragma warning disable 1591

namespace WPF.PropType {
    
    
    /// <summary>
    /// PropTypeExpBarSearch_RFWPTEBS1
    /// </summary>
    public partial class PropTypeExpBarSearch_RFWPTEBS1 : OBMERA.Core.WPF.Base.AB_ExplorerBarBase, System.Windows.Markup.IComponentConnector {
        
        #line 15 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal System.Windows.Controls.StackPanel Field_StackPanel;
        
        #line default
        #line hidden
        
        
        #line 22 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_PropertyTypeID;
        
        #line default
        #line hidden
        
        
        #line 27 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_PropertyType;
        
        #line default
        #line hidden
        
        
        #line 33 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_Description;
        
        #line default
        #line hidden
        
        
        #line 40 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateUser;
        
        #line default
        #line hidden
        
        
        #line 42 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_DatePicker Field_CreateDate;
        
        #line default
        #line hidden
        
        
        #line 44 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_TimePicker Field_CreateTime;
        
        #line default
        #line hidden
        
        
        #line 51 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateJob;
        
        #line default
        #line hidden
        
        
        #line 56 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateJobNumber;
        
        #line default
        #line hidden
        
        
        #line 61 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_CreateSystemUser;
        
        #line default
        #line hidden
        
        
        #line 66 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeUser;
        
        #line default
        #line hidden
        
        
        #line 68 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_DatePicker Field_LastChangeDate;
        
        #line default
        #line hidden
        
        
        #line 70 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_TimePicker Field_LastChangeTime;
        
        #line default
        #line hidden
        
        
        #line 77 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeJob;
        
        #line default
        #line hidden
        
        
        #line 82 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeJobNumber;
        
        #line default
        #line hidden
        
        
        #line 87 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LastChangeSystemUser;
        
        #line default
        #line hidden
        
        
        #line 93 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_DeleteFlag;
        
        #line default
        #line hidden
        
        
        #line 98 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_DeleteUser;
        
        #line default
        #line hidden
        
        
        #line 100 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_DatePicker Field_DeleteDate;
        
        #line default
        #line hidden
        
        
        #line 102 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_TimePicker Field_DeleteTime;
        
        #line default
        #line hidden
        
        
        #line 109 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_DeleteJob;
        
        #line default
        #line hidden
        
        
        #line 114 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
        internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_DeleteJobNumber;
        
        #line default
        #line hidden
        
        
        #line 119 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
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
            System.Uri resourceLocater = new System.Uri("/WPF.PropType;component/proptypeexpbarsearch_rfwptebs1.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\WPF.PropType\PropTypeExpBarSearch_RFWPTEBS1.xaml"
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
            this.Field_PropertyTypeID = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 3:
            this.Field_PropertyType = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 4:
            this.Field_Description = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 5:
            this.Field_CreateUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 6:
            this.Field_CreateDate = ((OBMERA.Core.WPF.Base.AB_DatePicker)(target));
            return;
            case 7:
            this.Field_CreateTime = ((OBMERA.Core.WPF.Base.AB_TimePicker)(target));
            return;
            case 8:
            this.Field_CreateJob = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 9:
            this.Field_CreateJobNumber = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 10:
            this.Field_CreateSystemUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 11:
            this.Field_LastChangeUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 12:
            this.Field_LastChangeDate = ((OBMERA.Core.WPF.Base.AB_DatePicker)(target));
            return;
            case 13:
            this.Field_LastChangeTime = ((OBMERA.Core.WPF.Base.AB_TimePicker)(target));
            return;
            case 14:
            this.Field_LastChangeJob = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 15:
            this.Field_LastChangeJobNumber = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 16:
            this.Field_LastChangeSystemUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 17:
            this.Field_DeleteFlag = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 18:
            this.Field_DeleteUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 19:
            this.Field_DeleteDate = ((OBMERA.Core.WPF.Base.AB_DatePicker)(target));
            return;
            case 20:
            this.Field_DeleteTime = ((OBMERA.Core.WPF.Base.AB_TimePicker)(target));
            return;
            case 21:
            this.Field_DeleteJob = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 22:
            this.Field_DeleteJobNumber = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            case 23:
            this.Field_DeleteSystemUser = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
