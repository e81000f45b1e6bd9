/*
 * Code-behind for the event log detail form: it wires the XAML tab control, layout root, fields
 * tab and EventLogVM resource into the AB_DetailBase properties, sets AB_EventLogEntity as the
 * entity type, and adds the message tab to the preview and data-context lists. The static
 * constructor enrolls the resource culture once per type, and am_SetParentProperties fills these
 * properties before it calls the base version.
 */
using OBMERA.Core.NORSAVAN.DataMap;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.EventLogDataMaps;
using NORSAVAN.EventLogViewModel;
using NORSAVAN.EventLogBusinessProcess;

using System.Windows;
using System.Windows.Controls;
using WPF = WPF;
using Entity = NORSAVAN;
using OBMERA.Core.STL.Data.Attributes;


namespace WPF.EventLog {
	public partial class EventLogDetail : AB_DetailBase {
		private EventLogVM  _VisualStateManager;
		/// <summary>
		/// Runs once, before the first instance is built or any static member is used, so the
		/// culture is enrolled before any form loads.
		/// </summary>
		static EventLogDetail()
		{
            RG_StaticInit();
        }
				
		public EventLogDetail(AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs)
		{
		}

		public EventLogDetail()
		{
		}
		
		private static void RG_StaticInit()
		{
			
		    AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(EventLogDetail), Properties.Resources.Culture);
		}
		
        private void RG_SetParentProperties()
        {
            // Must run first, because the named XAML elements read below are null until the
            // component is loaded.
            InitializeComponent();
            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_SubBrowserLoadID = "EventLogDetail";
            ap_EntityType = typeof(AB_EventLogEntity);
            // FindResource throws if the key is missing, and the as cast gives null if the
            // resource is not an EventLogVM.
            _VisualStateManager= this.FindResource("EventLogVM") as EventLogVM;
            ap_ViewModel = _VisualStateManager;
        }
		
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            base.am_SetParentProperties();
            am_AddTabToPreview(MessageTab);
            ap_AdditionalTabItemsToSetDataContextOn.Add(MessageTab);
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
  
	        switch (Command.ap_CommandID)
	        {
				
			}
			
        } 
	
		protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e) 
        {
			switch (Command.ap_CommandID) 
			{
				
			}
		}

    }

}
