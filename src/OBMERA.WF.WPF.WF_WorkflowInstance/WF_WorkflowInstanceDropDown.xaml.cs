/*
 * Drop-down picker for a workflow instance, keyed by a nullable Guid. The WorkflowInstanceId
 * dependency property binds two-way by default and routes its changes to the shared
 * AB_DropDownBase.IdChanged callback. am_SetParentProperties tells the base which view model,
 * detail form, entity type and display column to use, and which dependency properties hold the
 * key. SetValue raises ap_KeysPopulating before writing the id.
 */
using System;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity;
using OBMERA.WF.NORSAVAN.WF_WorkflowInstanceViewModel;

namespace OBMERA.WF.WPF.WF_WorkflowInstance
{
    /// <summary>
    /// Interaction logic for WF_WorkflowInstanceDropDown.xaml
    /// </summary>
    public partial class WF_WorkflowInstanceDropDown : AB_DropDownBase
    {
        /// <summary>
        /// Defaults to null; registering under nameof keeps the registered name and the CLR wrapper
        /// below in step.
        /// </summary>
        public static readonly System.Windows.DependencyProperty WorkflowInstanceIdProperty = System.Windows.DependencyProperty.Register
                       (nameof(WorkflowInstanceId), typeof(Nullable<Guid>), typeof(WF_WorkflowInstanceDropDown), new
                       System.Windows.FrameworkPropertyMetadata(null, System.Windows.FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new
                       System.Windows.PropertyChangedCallback(AB_DropDownBase.IdChanged)));
        public Nullable<Guid> WorkflowInstanceId { get => (Nullable<Guid>)GetValue(WorkflowInstanceIdProperty); set => SetValue(WorkflowInstanceIdProperty, value); }
 
        protected override void am_SetParentProperties()
        {
            InitializeComponent();
            this.ap_SbInterfaceReferenceID          = "WF_WorkflowInstanceDropDown";
            this.ap_ViewModel                       = new WF_WorkflowInstanceVM();
            this.ap_DetailType                      = typeof(WF_WorkflowInstanceDetail);
            this.ap_CurrentView                     = "WF_WorkflowInstance";
            this.ap_ComboBoxDisplayMemberPath       = OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity.InstanceNameProperty.ap_PropertyName;
            this.ap_EntityType                      = typeof(OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataEntity.WF_WorkflowInstanceEntity);
            this.ap_MaxCount                        = 25;
            // Lists the single key property so the base knows which dependency property carries
            // the selected entity's key.
            this.ap_KeyDependencyProperties         = new System.Windows.DependencyProperty[] {WorkflowInstanceIdProperty};
        }
        /// <summary>
        /// An overload chosen by parameter type, separate from
        /// DependencyObject.SetValue(DependencyProperty, object); its parameter shadows the
        /// property, which is why the assignment needs this.
        /// </summary>
        public void SetValue(Nullable<Guid> WorkflowInstanceId)
        {
            // Raised before the assignment because setting a different id fires the IdChanged
            // callback synchronously, and that callback can then see the flag.
            this.ap_KeysPopulating      = true;
            this.WorkflowInstanceId     = WorkflowInstanceId;
        }
    }
}
