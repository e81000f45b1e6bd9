/*
 * Detail form for a single view reference record. When the framework asks it to set parent
 * properties, it builds its XAML and gives the base class its tab control, layout root, field and
 * audit tabs, entity type and the view model found in resources, then lets the base continue.
 * After each data load it accepts changes on the loaded entity, disables save commands unless a
 * record change is flagged, and moves its PropertyChanged subscription to that entity. A change to
 * the default-view flag sets IsDefaultUpdated on the view model. The next record I/O signal is
 * then passed to the base as a Read, whatever its real type, and the flag is cleared.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Controls;
using OBMERA.Core.NORSAVAN.DataController;
using System.Windows.Controls.Primitives;
using NORSAVAN.ViewReferencesViewModel;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace WPF.ViewReferences
{
    public partial class ViewReferencesDetail : AB_DetailBase
    {


        
        /// <summary>
        /// Typed reference to the view model resource; the same instance is also assigned to
        /// ap_ViewModel so base-class code works with it.
        /// </summary>
        private ViewReferencesViewModel _ViewModel;

        /// <summary>
        /// Entity that currently has this form's PropertyChanged handler attached, kept so the
        /// handler can be detached when another entity loads.
        /// </summary>
        private System.ComponentModel.INotifyPropertyChanged _SubscribedEntity;
        
        static ViewReferencesDetail()
        {
            RG_StaticInit();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewReferencesDetail"/> class.
        /// </summary>
        public ViewReferencesDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs)
        {
        }
        
        ///<summary>
        /// Initializes a new instance of the <see cref="ViewReferencesDetail"/> class.
        /// </summary>
        public ViewReferencesDetail()
            : base()
        {
        }
        
        private static void RG_StaticInit()
        {
            // Registers this type with the culture of the assembly's resources; being called from
            // the static constructor, it runs once per type.
            OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(WPF.ViewReferences.ViewReferencesDetail), WPF.ViewReferences.Properties.Resources.Culture);
        }
        
        private void RG_SetParentProperties()
        {
            // Must run before the assignments below, because the named XAML elements they read
            // only exist once the component is initialized.
            this.InitializeComponent();
            this.ap_MainTabControl = FieldsTabControl;
            this.ap_LayoutRoot = LayoutRoot;
            this.ap_MainFieldsTab = DetailFieldsTab;
            this.ap_AuditFieldsTab = AuditFieldsTab;
            this.ap_SubBrowserLoadID = "FFWRWD01";
            this.ap_EntityType = typeof(AB_ViewReferenceEntity);
            // Looked up by key in this element's resource scope; the as cast gives null if the
            // resource is absent or of another type.
            this._ViewModel = FindResource("ViewReferencesViewModel") as ViewReferencesViewModel;
            ap_ViewModel = _ViewModel;
        }
        
        protected override void am_SetParentProperties()
        {
            // Runs before the base implementation, so the controls and view model are already
            // assigned when the base version executes.
            RG_SetParentProperties();
            base.am_SetParentProperties();
        }
        
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }
        
        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();
            var Entity = this.ap_CurrentEntity as AB_ViewReferenceEntity;
            // Changes are accepted on the loaded entity before the save-command state is decided
            // below.
            this.ap_CurrentEntity.am_AcceptChanges();
            if (!(ap_RecordChanged))
            {
                am_SetSaveCommandsEnabledState(false, this.ap_SaveCommandsToManage);
            }
            // Detaching from the previous entity first keeps repeated loads from stacking
            // handlers, and stops an old entity from still raising into this form.
            if (_SubscribedEntity != null)
            {
                _SubscribedEntity.PropertyChanged -= ap_CurrentEntity_PropertyChanged;
            }
            ap_CurrentEntity.PropertyChanged += ap_CurrentEntity_PropertyChanged;
            _SubscribedEntity = ap_CurrentEntity;
        }

        void ap_CurrentEntity_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change to the default-view flag, matched by its metadata property name, sets
            // IsDefaultUpdated; all other property changes are ignored.
            if (e.PropertyName == (AB_ViewReferenceEntity.DefaultViewFlagProperty as AB_IPropertyMetadata).ap_PropertyName)
            {
                (ap_ViewModel as ViewReferencesViewModel).IsDefaultUpdated = true;
            }
        }
        
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string CmdID = Command.ap_CommandID;
        }
        
        protected override void am_SignalRecordIo(AB_DetailIoType IoType, AB_BusinessObjectEntityBase ChangedEntity, object[] AdditionalParms)
        {
            // Example: the default flag was toggled and a save signals an Update, so the base is
            // told Read instead and the flag is reset, so only that one signal is rewritten; with
            // the flag clear, IoType passes through unchanged.
            if ((this.ap_ViewModel as ViewReferencesViewModel).IsDefaultUpdated)
            {
                base.am_SignalRecordIo(AB_DetailIoType.Read, ChangedEntity, AdditionalParms);
                (this.ap_ViewModel as ViewReferencesViewModel).IsDefaultUpdated = false;
            }
            else
            {
                base.am_SignalRecordIo(IoType, ChangedEntity, AdditionalParms);
            }
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string CmdID = Command.ap_CommandID;
        }
    }
}
