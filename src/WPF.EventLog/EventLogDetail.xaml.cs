/*
 * Detail view for a single event log record, built on AB_DetailBase. The static constructor
 * registers this type's resource culture once per type. When the base asks for parent properties,
 * the view loads its XAML and hands the base its tab control, layout root, fields tab, sub-browser
 * ID, entity type and the EventLogVM resource as view model. It then runs the base step and adds
 * the message tab. The remaining overrides only delegate to the base or read the command ID.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;

using NORSAVAN.EventLogViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;


namespace WPF.EventLog
{
    /// <summary>
    /// Interaction logic for EventLogDetail.xaml
    /// </summary>
    public partial class EventLogDetail : AB_DetailBase
    {
            /// <summary>
            /// Same instance as ap_ViewModel, held with its concrete EventLogVM type.
            /// </summary>
            private EventLogVM   _VisualStateManager;
            
            static EventLogDetail ()
            {
                    RG_StaticInit ();
            }
            
            //public constructor
            public EventLogDetail (AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs)
            {
                    
            }
            
            public EventLogDetail () : base ()
            {
                    
            }
            
            #region Static Methods
            private static void RG_StaticInit ()
            {
                    AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo (typeof (EventLogDetail), Properties.Resources.Culture);
            }

            #endregion Static Methods
            
            #region Methods 
            
            private void RG_SetParentProperties ()
            {

                    // Must run first, because the named elements assigned below are only created
                    // by InitializeComponent.
                    this.InitializeComponent ();
                    
                    this.ap_MainTabControl = FieldsTabControl;
                    this.ap_LayoutRoot = LayoutRoot;
                    this.ap_MainFieldsTab = DetailFieldsTab;
                    this.ap_SubBrowserLoadID = "EventLogDetail";

                    ap_EntityType = typeof (AB_EventLogEntity); 
                    
                    // FindResource throws if no resource has this key; the as cast yields null if
                    // the resource is not an EventLogVM.
                    this._VisualStateManager = this.FindResource("EventLogVM") as EventLogVM;
                    this.ap_ViewModel = this._VisualStateManager;
             }
            
            #endregion Methods
            
            #region overriden methods
            
            protected override void am_SetParentProperties()
            {
                    // Runs before the base call, so the tab, layout, entity type and view model
                    // are already set when the base implementation runs.
                    RG_SetParentProperties ();
                    base.am_SetParentProperties();
                    // Added after the base step; the message tab is previewed and also gets its
                    // data context set along with the main fields.
                    am_AddTabToPreview (this.MessageTab);
                    this.ap_AdditionalTabItemsToSetDataContextOn.Add (this.MessageTab);

            }
            
            protected override void am_OnInitialized()
            {
                    base.am_OnInitialized();
            }
            
            
            protected override void am_OnDataLoaded()
            {
                    base.am_OnDataLoaded();			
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
