/*
 * Provides the detail view for one remark note. The main tab holds the ID, line, row and note
 * fields, and the audit tab holds the creation and last-change fields. The parent-properties hook
 * loads the XAML and passes the base the tab control, layout root, both tabs, the sub-browser load
 * ID, the entity type and the view model from resources. After that it lets the base run its own
 * setup.
 */
using System.Windows; 
using System.Windows.Controls; 
using System.Windows.Media.Animation; 

using NORSAVAN.RemarkNotesViewModel; 

using OBMERA.Core.WPF.Base; 
using OBMERA.Core.NORSAVAN.Base; 
using OBMERA.Core.NORSAVAN.ViewModel;

using NORSAVAN.RemarkNotesDataEntity;

namespace WPF.RemarkNotes
{
    #region Class "RemarkNotesDetail" 
    
    public partial class RemarkNotesDetail : AB_DetailBase    {

    // Member Data
    private RemarkNotesVM _VisualStateManager;

        #region Standard Class Constructors 

        /// <summary>
        /// Static default constructor
        /// </summary>
        static RemarkNotesDetail()
        {
            // Start resource culture info.
            WPF.RemarkNotes.RemarkNotesDetail.RG_StaticInit();
        }

        /// <summary>
        /// The initialization-args constructor passes everything to the base. The parameterless
        /// constructor below uses the base's parameterless constructor.
        /// </summary>
        public RemarkNotesDetail(AB_DetailInitializationArgs DetailInitArgs)
            : base(DetailInitArgs)
        {
        }

        public RemarkNotesDetail()
        {
        }

        // Start resource culture info using the OBMERA.Core.WPF.Base static call
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(RemarkNotesDetail), WPF.RemarkNotes.Properties.Resources.Culture);
        }
        #endregion

        #region Customized Methods

        private void RG_SetParentProperties()
        {
            // The assignments after this call read fields that InitializeComponent generates from
            // x:Name in the XAML. Before it runs those fields are null, so the order must stay.
            this.InitializeComponent();
            this.ap_MainTabControl = FieldsTabControl;
            this.ap_LayoutRoot = LayoutRoot;
            this.ap_MainFieldsTab = DetailFieldsTab;
            this.ap_AuditFieldsTab = AuditFieldsTab;
            // The ID is passed as the literal shown. Nothing else in this class reads it.
            this.ap_SubBrowserLoadID = "FFWRND01";
            this.ap_EntityType = typeof(RemarkNotesEntity);
            // The field holds the view model looked up by key among the XAML resources, not a
            // visual state object. It is null if that resource has another type.
            _VisualStateManager = this.FindResource("RemarkNotesVM") as RemarkNotesVM;
            this.ap_ViewModel = _VisualStateManager;
        }
        #endregion

        #region Overridden Methods 

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
            // The local properties are assigned before the base implementation runs, so any use
            // the base makes of the tabs, entity type or view model finds them already set.
            base.am_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();
        }

        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            var commandID = Command.ap_CommandID;
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            var commandID = Command.ap_CommandID;
        }
        #endregion
    }
    #endregion
}
