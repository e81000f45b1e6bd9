using System.Windows;
using System.Windows.Controls;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesViewModel;
using OBMERA.CF.WPF.CF_CustomFieldValues.Properties;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;

namespace OBMERA.CF.WPF.CF_CustomFieldValues
{
    /// <summary>
    /// Interaction logic for CF_CustomFieldValuesDetail.xaml
    /// </summary>
    public partial class CF_CustomFieldValuesDetail : AB_DetailBase
    {
        /// <summary>
        /// The view model of this detail.
        /// </summary>
        private CF_CustomFieldValuesVM _ViewModel;

        #region 'Constructor(s), Public Event(s), Finalizer'
        /// <summary>
        /// Initializes static members of the
        /// <see cref="CF_CustomFieldValuesDetail"/> class.
        /// </summary>
        static CF_CustomFieldValuesDetail()
        {
            RG_StaticInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="CF_CustomFieldValuesDetail"/> class.
        /// </summary>
        /// <param name="detailInitArgs">The initialize args.</param>
        public CF_CustomFieldValuesDetail(AB_DetailInitializationArgs detailInitArgs)
            : base(detailInitArgs)
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="CF_CustomFieldValuesDetail"/> class.
        /// </summary>
        public CF_CustomFieldValuesDetail()
        {
        }
        #endregion

        #region Instance Methods
        /// <summary>
        /// Enrolls the resource culture of this component.
        /// </summary>
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(CF_CustomFieldValuesDetail), OBMERA.CF.WPF.CF_CustomFieldValues.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            this.InitializeComponent();

            this.ap_MainTabControl = this.FieldsTabControl;
            this.ap_LayoutRoot = this.LayoutRoot;
            this.ap_MainFieldsTab = this.DetailFieldsTab;
            this.ap_AuditFieldsTab = this.AuditFieldsTab;
            this.ap_SubBrowserLoadID = "CF_CustomFieldValuesDetail";

            this.ap_EntityType = typeof(CF_CustomFieldValuesEntity);

            this._ViewModel = this.FindResource("CF_CustomFieldValuesVM") as CF_CustomFieldValuesVM;
            this.ap_ViewModel = this._ViewModel;
        }

        /// <summary>
        /// Set and Enroll the parent properties of this. These serve as a starting point for inheritance.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
            base.am_SetParentProperties();
        }

        /// <summary>
        /// Fires when this component has been initialized. When this event is fired, the component initialization arguments are now populated. Here is the time to do customization of the UI, etc.
        /// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        /// <summary>
        /// Fires when this sub has loaded data. When this event is fired, the sub data load arguments are now populated. Here is where you want to link CollectionViewSource control to the data collection in the parent window or set other control's properties, such as ItemSource pointed to the CollectionViewSource control, and thus the data.
        /// </summary>
        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();
        }
        #endregion

        #region Command Handling methods
        /// <summary>
        /// Handle the logic of the command that are designed to process before the command is actually executed.
        /// </summary>
        /// <param name="command">The command to process.</param>
        /// <param name="e">A RoutedEventArgs that contains the event data.</param>
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            var id = command.ap_CommandID;
        }

        /// <summary>
        /// Handle the logic of the command that are designed to process after the command is actually executed.
        /// </summary>
        /// <param name="command">The command to process.</param>
        /// <param name="e">A RoutedEventArgs that contains the event data.</param>
        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            var id = command.ap_CommandID;
        }
        #endregion
    }
}
