/*
 * Provides the content window for event log records. The static constructor enrolls this type's
 * resource culture. am_SetParentProperties then loads the XAML, takes the field maps from a new
 * EventLogMaps, fetches the EventLogVM view model from the window's resources and hands it to the
 * base class, and sets EventLogDetail as the main detail type. The command hooks read the command
 * ID but act on nothing.
 */
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.EventLogDataMaps;
using NORSAVAN.EventLogViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace WPF.EventLog
{
    /// <summary>
    /// Interaction logic for EventLogExpContent.xaml
    /// </summary>
    public partial class EventLogExpContent : AB_ContentWindowBase
    {
        #region Private members
        #endregion

        #region Constructors

        static EventLogExpContent()
        {
            RG_StaticInit();
        }

        private EventLogVM _ViewModel = null;

        public EventLogExpContent(AB_VisualComponentInitializationArgs InitializationArgs)
            : base(InitializationArgs)
        {
            
        }
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(EventLogExpContent), Properties.Resources.Culture);

        }

        private void RG_SetParentProperties()
        {
            InitializeComponent();
            // A new EventLogMaps instance is built only to read its ap_FieldMaps. The instance
            // itself is not kept.
            this.ap_DataMaps = new EventLogMaps().ap_FieldMaps;
            // Must run after InitializeComponent, because FindResource looks up resources that the
            // XAML defines and throws if the key is missing. The 'as' cast yields null if the
            // resource is of another type.
            this._ViewModel = this.FindResource("EventLogVM") as EventLogVM;
            this.ap_ViewModel = this._ViewModel;

            // Records which detail window type the base class should use for a record, given as a
            // type rather than an instance.
            this.ap_MainDetailType = typeof(EventLogDetail);
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        #endregion

        #region Methods

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();

        }

        #region Content Command Processor

        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            String commandID = Command.ap_CommandID;

        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            String commandID = Command.ap_CommandID;


        }
        #endregion

        #endregion
    }
}
