/*
 * Hosts the explorer window that lists remark notes. The static constructor enrolls the resource
 * culture once for this type. The parent-properties hook loads the XAML, then gives the base the
 * field maps from RemarkNotesMaps, the view model declared as a XAML resource and
 * RemarkNotesDetail as the main detail type.
 */
using System.Windows; 
using System.Windows.Controls; 
using System.Windows.Media.Animation; 

using NORSAVAN.RemarkNotesViewModel; 

using OBMERA.Core.WPF.Base; 
using OBMERA.Core.NORSAVAN.Base; 
using OBMERA.Core.NORSAVAN.ViewModel;

using NORSAVAN.RemarkNotesDataMaps;
using NORSAVAN.RemarkNotesDataEntity;

namespace WPF.RemarkNotes
{
    #region Class "RemarkNotesExpContent" 
    
    public partial class RemarkNotesExpContent: AB_ContentWindowBase    {
    
    // Member Data
    private RemarkNotesVM _ViewModel;

        #region Standard Class Constructors 

        /// <summary>
        /// Static default constructor
        /// </summary>
        static RemarkNotesExpContent()
        {
            // Start resource culture info.
            WPF.RemarkNotes.RemarkNotesExpContent.RG_StaticInit();
        }

        /// <summary>
        /// The initialization args go straight to the base constructor. No other work happens here,
        /// because setup is done in RG_SetParentProperties.
        /// </summary>
        public RemarkNotesExpContent(AB_VisualComponentInitializationArgs InitializationArgs)
            : base(InitializationArgs)
        {
        }

        // Start resource culture info using the OBMERA.Core.WPF.Base static call
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(RemarkNotesExpContent), WPF.RemarkNotes.Properties.Resources.Culture);
        }
        #endregion

        #region Customized Methods

        private void RG_SetParentProperties()
        {
            this.InitializeComponent();
            // The maps come from a fresh RemarkNotesMaps built with the default constructor, so no
            // data source qualifier is given to the base at this point.
            this.ap_DataMaps = new RemarkNotesMaps().ap_FieldMaps;
            // This needs InitializeComponent to have run first, since that is what loads the XAML
            // resource with this key. FindResource throws if the key is not found, and the as-cast
            // yields null if the resource is of another type.
            _ViewModel = this.FindResource("RemarkNotesVM") as RemarkNotesVM;
            this.ap_ViewModel = _ViewModel;
            // The base gets the detail class's type, not an instance.
            this.ap_MainDetailType = typeof(RemarkNotesDetail);
        }
        #endregion

        #region Overridden Methods 

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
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
