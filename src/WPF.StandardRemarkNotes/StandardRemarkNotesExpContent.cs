/*
 * Defines the explorer content window for standard remark notes. The static constructor enrolls
 * the resource culture. am_SetParentProperties then builds the XAML and takes field maps from
 * StandardRemarkNotesMaps. It also fetches the StandardRemarkNotesVM resource as the view model
 * and names StandardRemarkNotesDetail as the detail type. This window and that detail screen look
 * up the same view-model resource key. Only the constructor taking initialization arguments is
 * declared.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.StandardRemarkNotesDataEntity;
using NORSAVAN.StandardRemarkNotesDataMaps;
using NORSAVAN.StandardRemarkNotesViewModel;
using System.Windows;
using WPF.StandardRemarkNotes.Properties;

#region "using"
#endregion
namespace WPF.StandardRemarkNotes
{
    /// <summary>
    /// Interaction logic for StandardRemarkNotesExpContent.xaml
    /// </summary>
    public partial class StandardRemarkNotesExpContent : AB_ContentWindowBase
    {
        #region "Constructor / Deconstructor"

        static StandardRemarkNotesExpContent()
        {
            RG_StaticInit();
        }

        public StandardRemarkNotesExpContent(AB_VisualComponentInitializationArgs InitializationArgs)
            : base(InitializationArgs)
        { }

        #endregion

        #region "Static Initialize Methods"
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(StandardRemarkNotesExpContent), Properties.Resources.Culture);

        }
        #endregion

        #region "Private member Variables"

        private StandardRemarkNotesVM _ViewModel;

        #endregion

        #region "Initialize Methods"
        private void RG_SetParentProperties()
        {
            InitializeComponent();

            // Each time setup runs, the field maps come from a new StandardRemarkNotesMaps
            // instance.
            ap_DataMaps = new StandardRemarkNotesMaps().ap_FieldMaps;

            _ViewModel = this.FindResource("StandardRemarkNotesVM") as StandardRemarkNotesVM;
            ap_ViewModel = _ViewModel;

            // Links this window to the detail screen type for this entity.
            ap_MainDetailType = typeof(StandardRemarkNotesDetail);
        }

        protected override void am_SetParentProperties()
        {
            // No base.am_SetParentProperties call follows, unlike in the detail screens.
            RG_SetParentProperties();
        }


        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }


        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string CommandIDStr = Command.ap_CommandID;
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string CommandIDStr = Command.ap_CommandID;
        }
        #endregion

    }
}
