/*
 * A content window that lists Listing records and opens ListingDetail for them. On setup,
 * RG_SetParentProperties loads the XAML, takes the field maps from a new ListingMaps, and fetches
 * the shared ListingVM resource. The view model's ModuleType is then set from the module's
 * explorer-bar component. am_BeforeProcessCommand intercepts "NEW" for modules numbered below
 * 90000000: it seeds the new record's ModuleId with the module number, creates it, and marks the
 * event handled. All other commands fall through to the base handling.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;


using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Interface;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkDataMap;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.FrameworkBusinessProcess;
using OBMERA.Core.NORSAVAN.DataMap;
using OBMERA.Core.NORSAVAN.Communication;
using OBMERA.Core.NORSAVAN.Exception;
using OBMERA.Core.NORSAVAN.BusinessRule;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Reporting;
using OBMERA.Core.NORSAVAN.Reporting.Excel;

using NORSAVAN.ListingViewModel;
using NORSAVAN.ListingDataEntity;
using NORSAVAN.ListingBusinessProcess;
using NORSAVAN.ComponentDataEntity;
using NORSAVAN.ComponentBusinessProcess;
using NORSAVAN.MExtBusinessProcess;
using NORSAVAN.ViewsBusinessProcess;
using NORSAVAN.ViewColumnsBusinessProcess;
using NORSAVAN.AcceleratorShared;
using NORSAVAN.ListingBusinessRule;
using NORSAVAN.ListingDataMaps;
namespace WPF.Listing 
{
    /// <summary>
    /// Content UI for the Listing component.
    /// </summary>
	public partial class ListingExpContent : AB_ContentWindowBase
	{
  
        /// <summary>
        /// This is a typed reference to the same object that is stored in ap_ViewModel.
        /// </summary>
        private ListingVM _ViewModel;
        
        static ListingExpContent()
        {
            RG_StaticInit();

        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="initializationArgs">the standard set of initialization arguments provided by the framework</param>
        public ListingExpContent(AB_VisualComponentInitializationArgs initializationArgs)
            : base(initializationArgs)
        {
          
        }

        static void RG_StaticInit()
        {
            // Temporarily make the overall control culture the explicit culture of the application's resource file.
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ListingExpContent),Properties.Resources.Culture);
        }


        private void RG_SetParentProperties()
        {
 			InitializeComponent();
			ap_DataMaps = new ListingMaps().ap_FieldMaps;
			// FindResource throws if the key is missing. If the resource has another type, "as"
			// yields null, and the ModuleType assignment in am_SetParentProperties then throws.
			_ViewModel = FindResource("ListingVM") as ListingVM;
			ap_ViewModel = _ViewModel;
			ap_MainDetailType = typeof(ListingDetail);
        }

        protected override void am_SetParentProperties()
        {
			RG_SetParentProperties();
			// This must follow RG_SetParentProperties, because that method assigns _ViewModel.
			_ViewModel.ModuleType = ListingVM.GetModuleType(ap_ModuleEntity.ExplorerBarComponent);
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
            
        }

        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
			string commandID= command.ap_CommandID;
            // The comparison is an exact, case-sensitive match on the command ID string.
            if (commandID == "NEW")
            {
                // For example, module 1234 takes this branch and gets a keyed new record. Module
                // 90000001 skips it and gets default NEW handling.
                if (ap_ModuleEntity.ModuleNumber < 90000000)
                {
                    // The key holder pairs the ModuleId property name with the module number, so
                    // the new record starts out bound to this module.
                    List<AB_KeyValueHolder> modKeyValueHolder = new List<AB_KeyValueHolder> {
                                      new AB_KeyValueHolder(ListingEntity.ModuleIdProperty.ap_PropertyName, ap_InitializationArgs.ap_ModuleEntity.ModuleNumber)
                                    };
                    am_SetParentKeys(modKeyValueHolder);
                    // Reassigning command only affects this method. The new command carries the
                    // key holders into am_HandleNewCommand.
                    am_SetSearchParentKeys(modKeyValueHolder); command = AB_Command.NewForCommand(modKeyValueHolder);
                    am_HandleNewCommand(command, e);
                    // Marking the event handled stops it from routing further, and return skips
                    // any later code.
                    e.Handled = true;
                    return;
                }
            }
        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
        }
	}
}
