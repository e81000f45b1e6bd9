/*
 * Content window of the event log explorer, built on AB_ContentWindowBase. Its static constructor
 * registers the resource culture for this type. am_SetParentProperties loads the XAML, then gives
 * the base the field maps from EventLogMaps, the EventLogVM resource as view model, and
 * EventLogDetail as the detail type. The other overrides only delegate to the base or read the
 * command ID without acting on it.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.EventLogDataMaps;
using NORSAVAN.EventLogViewModel;


namespace WPF.EventLog
{
    /// <summary>
    /// Interaction logic for EventLogExpContent.xaml
    /// </summary>
    public partial class EventLogExpContent: AB_ContentWindowBase
    {
            /// <summary>
            /// Same instance as ap_ViewModel, held with its concrete EventLogVM type.
            /// </summary>
            private EventLogVM   _ViewModel;
            static EventLogExpContent ()
            {
                    RG_StaticInit ();
            }
            
            //public constructor
            public EventLogExpContent (AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs)
            {
                    
            }
            
            #region Static Methods
            private static void RG_StaticInit ()
            {
                    AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo (typeof (EventLogExpContent), Properties.Resources.Culture);
            }

            #endregion Static Methods
            
            #region Methods 
            
            private void RG_SetParentProperties ()
            {
                    // Runs first, so resources declared in this window's XAML can be found by the
                    // lookup below.
                    this.InitializeComponent();
                    // A new EventLogMaps is created with no qualifier, and only its ap_FieldMaps
                    // is kept.
                    ap_DataMaps =  (new EventLogMaps ()).ap_FieldMaps;
                    // FindResource throws if no resource has this key; the as cast gives null if
                    // the resource is of another type.
                    this._ViewModel = this.FindResource("EventLogVM") as EventLogVM;
                    this.ap_ViewModel = this._ViewModel;
                    // The same detail type that the event log drop-down opens.
                    ap_MainDetailType = typeof (EventLogDetail);

            }
            
            #endregion Methods
            
            #region overriden methods
            
            protected override void am_SetParentProperties()
            {
                    RG_SetParentProperties ();

            }
            
            protected override void am_OnInitialized()
            {
                    base.am_OnInitialized();
            }
            

            protected override void am_BeforeProcessCommand (AB_Command Command, RoutedEventArgs e)
            {
                string sCommand = Command.ap_CommandID;
                
            }

            protected override void am_AfterProcessCommand (AB_Command Command, RoutedEventArgs e)
            {
                string sCommand = Command.ap_CommandID;

            }
            #endregion	
    }
}
