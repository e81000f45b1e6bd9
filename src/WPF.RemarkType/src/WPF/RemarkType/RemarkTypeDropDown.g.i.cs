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
    /// RemarkTypeDropDown
    /// </summary>
    public class RemarkTypeDropDown : global::OBMERA.Core.WPF.Base.AB_DropDownBase, global::System.Windows.Markup.IComponentConnector {
        
        private bool _contentLoaded;

        #region Default Methods
        /// <summary>
        /// RemarkTypeID Dependency Property
        /// </summary>
        public static readonly System.Windows.DependencyProperty RemarkTypeIDProperty = 
            System.Windows.DependencyProperty.Register("RemarkTypeID", typeof(int?), typeof(RemarkTypeDropDown), new System.Windows.FrameworkPropertyMetadata(((int?)(null)), System.Windows.FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, 
                    new System.Windows.PropertyChangedCallback(OBMERA.Core.WPF.Base.AB_DropDownBase.IdChanged)));
        
        /// <summary>
        /// RemarkTypeID
        /// </summary>
        public int? RemarkTypeID { 
            get {
                return ((int?)(this.GetValue(RemarkTypeIDProperty)));
            }
            set {
                this.SetValue(RemarkTypeIDProperty, value);
            }
        }

        protected override void am_SetParentProperties() {
            this.InitializeComponent();
            
            ap_SbInterfaceReferenceID = "RFWRTI01";

            ap_ViewModel = new NORSAVAN.RemarkTypeViewModel.RemarkTypeViewModel();
            ap_DetailType = typeof(RemarkTypeDetail);
            ap_CurrentView = "FWRTV01";
            ap_ComboBoxDisplayMemberPath = NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity.RemarkTypeProperty.ap_PropertyName;
            ap_EntityType = typeof(NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity);
            ap_MaxCount = 25;
            ap_KeyDependencyProperties = new DependencyProperty[]{RemarkTypeIDProperty};
        }
        
        public void SetValue(int? RemarkTypeID) {
            this.ap_KeysPopulating = true;
            this.RemarkTypeID = RemarkTypeID;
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
            System.Uri resourceLocater = new System.Uri("/WPF.RemarkType;component/remarktypedropdown.xaml" +
                    "", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\OBMERA.Extensions.WPF.Remarks\RemarkTypeDropDown.xaml"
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
