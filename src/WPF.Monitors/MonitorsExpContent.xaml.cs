/*
 * List window for monitors. It takes its column maps from a new MonitorsMaps, which targets the
 * FWJC table. Its view model comes from the MonitorsVM resource in the XAML, and MonitorsDetail is
 * set as the detail type for opening records. The static constructor registers resource culture
 * once for the type. The command hooks read the command ID and take no further action.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Data.Common;
using NORSAVAN.JobMonitorShared;
using NORSAVAN.MonitorsDataMaps;
using NORSAVAN.MonitorsDataEntity;
using NORSAVAN.MonitorsViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
namespace WPF.Monitors
{
    #region MonitorsExpContent
    /// <summary>
    /// Interaction logic for MonitorsExpContent.xaml
    /// </summary>
    public partial class MonitorsExpContent : AB_ContentWindowBase
    {
        #region Route Generated Code
        static MonitorsExpContent ( )
	    {
	        RG_StaticInit();

        }
        
        public MonitorsExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs)
        {
           
        }

        private static void RG_StaticInit ( )
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(MonitorsExpContent), Properties.Resources.Culture);

        }

        private void RG_SetParentProperties ( )
        {
            InitializeComponent();
            // A parameterless MonitorsMaps is used, so its base is built without a qualifier.
            ap_DataMaps = new MonitorsMaps().ap_FieldMaps;

            // The key matches the x:Key in MonitorsExpContent.xaml. FindResource throws if it is
            // absent, and the "as" cast gives null for any other type.
            _ViewModel = FindResource("MonitorsVM") as MonitorsVM;
            ap_ViewModel = _ViewModel;
            // MonitorsDetail is the form type recorded as this window's main detail.
            ap_MainDetailType = typeof(MonitorsDetail);

        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized ( )
	    {
		    base.am_OnInitialized();
            
	    }
        #endregion

        #region Class Member

        private MonitorsVM _ViewModel;
        #endregion

        #region Base Class Overrides
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            // Any exception thrown here is logged at Critical level through Helpers.LogMessage and
            // then swallowed, so command processing goes on.
            try
            {
                var vp_CommandId = command.ap_CommandID;
            }
            catch (Exception ex)
            {
                Helpers.LogMessage(ex.ToString(), AB_LogLevel.Critical);
            }

        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            var vp_CommandId = command.ap_CommandID;
        }
        

       
        #endregion
    }
    #endregion
}
