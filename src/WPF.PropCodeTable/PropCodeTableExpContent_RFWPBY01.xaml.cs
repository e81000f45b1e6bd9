/*
 * Explorer content window for property code table records, built on AB_ContentWindowBase. Its
 * static constructor enrolls the project's resource culture once per type, before any instance
 * exists. am_SetParentProperties loads the XAML and then gives the base the field maps, the detail
 * type used for single records and the view model found in the window's resources. The Save and
 * Add hooks before and after command processing are present but do nothing.
 */
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.PropCodeTableDataMaps;
using NORSAVAN.PropCodeTableViewModel;
using System.Windows;

namespace WPF.PropCodeTable
{
    /// <summary>
    /// Interaction logic for PropCodeTableExpContent_RFWPBY01.xaml
    /// </summary>
    public partial class PropCodeTableExpContent_RFWPBY01 : AB_ContentWindowBase
    {
        /// <summary>
        /// The same instance that is handed to the base as ap_ViewModel, kept here with its
        /// concrete type.
        /// </summary>
        private PropCodeTableViewModel _VisualStateManager;

        #region Construction

        /// <summary>
        /// Class Constructor.
        /// (used in production)
        /// </summary>
        /// <param name="InitializationArgs">Initialization Arguments</param>
        public PropCodeTableExpContent_RFWPBY01(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
        {
        }

        // This static constructor will be called once when the class is loaded.
        // It is executed before the class's default construtor is called.
        static PropCodeTableExpContent_RFWPBY01()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(PropCodeTableExpContent_RFWPBY01),
                                                       WPF.PropCodeTable.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            // Must come first, because the named resource looked up below exists only after the
            // markup is loaded.
            this.InitializeComponent();

            // ------- Mandatory for All Explorers -------------
            ap_DataMaps = new PropCodeTableMaps().ap_FieldMaps;
            // The same detail type the drop-down uses, so both open records in
            // PropCodeTableDetail.
            ap_MainDetailType = typeof(PropCodeTableDetail);

            // ------- Optional for Specialized Explorers -------
            _VisualStateManager = FindResource("PropCodeTableViewModel") as PropCodeTableViewModel;
            // FindResource throws if the key is missing; the as-cast gives null only when the
            // resource is of another type.
            ap_ViewModel = _VisualStateManager;
        }

        #endregion Construction


        #region Initialization

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            // Do custom initialization code.
            base.am_OnInitialized();
        }
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string strCommand = Command.ap_CommandID;
            // Save and Add are matched but left unchanged, and any other command ID falls through
            // untouched.
            switch (strCommand)
            {
                case AB_CommonCommandIDs.Save:
                    break;

                case AB_CommonCommandIDs.Add:
                    break;
            }
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            string strCommand = Command.ap_CommandID;
            // Mirrors the before-hook: neither matched command adds work after processing.
            switch (strCommand)
            {
                case AB_CommonCommandIDs.Save:
                    break;

                case AB_CommonCommandIDs.Add:
                    break;
            }
        }

        #endregion Initialization


    }
}
