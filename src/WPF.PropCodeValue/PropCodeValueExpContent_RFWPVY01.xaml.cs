/*
 * A content window for property code values that takes its view model from a XAML resource and its
 * field maps from PropCodeValueMaps. Setup runs through am_SetParentProperties and sets the detail
 * type. For every module except number 90000206, it also sets a sub-browser load ID built from the
 * module number. Before the NEW command is processed in those same modules, the window builds a
 * PropertyCodeTableID key from the module explorer entity's Path, sets it as both parent and
 * search-parent key, issues its own new command carrying that key and marks the event handled. The
 * after-command hook does nothing for any command.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AcceleratorShared;
using NORSAVAN.ObjectBusinessProcess;
using NORSAVAN.PropCodeTableBusinessProcess;
using NORSAVAN.PropCodeValueBusinessProcess;
using NORSAVAN.PropCodeValueDataMaps;
using NORSAVAN.PropCodeValueDataEntity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace WPF.PropCodeValue
{
    /// <summary>
    /// Interaction logic for PropCodeValueExpContent_RFWPVY01.xaml
    /// </summary>
    public partial class PropCodeValueExpContent_RFWPVY01 : AB_ContentWindowBase
    {
        #region Static Constructor

        /// <summary>
        /// Runs once per type, so the culture is enrolled before the first instance exists.
        /// </summary>
        static PropCodeValueExpContent_RFWPVY01()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(PropCodeValueExpContent_RFWPVY01), WPF.PropCodeValue.Properties.Resources.Culture);
        }
        #endregion

        #region Constructor

        /// <summary>
        /// The arguments are only passed to the base; the window's own setup is done in
        /// am_SetParentProperties.
        /// </summary>
        public PropCodeValueExpContent_RFWPVY01(AB_VisualComponentInitializationArgs InitializationArgs)
            : base(InitializationArgs)
        {
        }

        #endregion

        #region Custom Methods for Control Flow

        /// <summary>
        /// Holds the view model found in resources; the same object is also given to the base as
        /// ap_ViewModel.
        /// </summary>
        private NORSAVAN.PropCodeValueViewModel.PropCodeValueViewModel _VisualStateManager;

        /// <summary>Set initial values for all parent properties.  Called from Constructor.
        /// </summary>
        private void RG_SetParentProperties()
        {
            // The XAML is loaded before FindResource below looks up the view model resource.
            this.InitializeComponent();

            // Setup Array of data fields
            this.ap_DataMaps = (new PropCodeValueMaps()).ap_FieldMaps;

            // Setup Data-Detail type
            this.ap_MainDetailType = typeof(PropCodeValueDetail);

            // Look-up ViewModel and associate with this ExpandableWindow
            this._VisualStateManager = 
              base.FindResource("PropCodeValueViewModel") as NORSAVAN.PropCodeValueViewModel.PropCodeValueViewModel;

            // FindResource throws if the key is not found. If the resource exists but is not a
            // PropCodeValueViewModel, the as-cast gives null and ap_ViewModel becomes null.
            this.ap_ViewModel = _VisualStateManager;

            // set this only if if a sub-browser is desired for Sub Content window.
            if (ap_ModuleEntity.ModuleNumber != 90000206)   // If not showing complete list
            {
                // For example, a module number of 12345 gives "PropertyCode12345Content".
                this.ap_SubBrowserLoadID = "PropertyCode" + ap_ModuleEntity.ModuleNumber + "Content";
            }
        }

        /// <summary>
        /// Called from the Parent in the am_InitializeComponent function
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_BeforeProcessCommand
        (
          AB_Command Command,
          RoutedEventArgs e
        )
        {
            String CommandId = Command.ap_CommandID;

            switch (CommandId)
            {
                case "NEW":

                   // Same module-number exclusion as the sub-browser setup; in that module, NEW
                   // passes through without any of the steps below.
                   if ((this.ap_ModuleEntity.ModuleNumber != 90000206))
                   {

                      // The explorer entity's Path string becomes the PropertyCodeTableID key
                      // value, so the new record starts with its table ID taken from that Path.
                      List<AB_KeyValueHolder> KeyValueList = new List<AB_KeyValueHolder>()
                      {
                         new AB_KeyValueHolder
                         (
                          PropCodeValueEntity.PropertyCodeTableIDProperty.ap_PropertyName,
                          this.ap_InitializationArgs.ap_ModuleExplorerEntity.Path
                         )
                      };

                      // The same key list serves as both the parent keys and the search parent
                      // keys.
                      this.am_SetParentKeys(KeyValueList);
                      this.am_SetSearchParentKeys(KeyValueList);

                      // The incoming command is replaced by one carrying the key list, and Handled
                      // is set only after am_HandleNewCommand has run.
                      Command = AB_Command.NewForCommand(KeyValueList);
                      this.am_HandleNewCommand(Command, e);
                      e.Handled = true;

                   }

                    break;
            }
        }

        /// <summary>
        /// Called AFTER the processing of the command
        /// </summary>
        /// <param name="Command"></param>
        /// <param name="e"></param>
        protected override void am_AfterProcessCommand
        (
          AB_Command Command,
          RoutedEventArgs e
        )
        {
            // The NEW case has an empty body, so nothing is done after any command.
            String CommandId = Command.ap_CommandID;

            switch (CommandId)
            {
                case "NEW":

                    break;
            }
        }
        #endregion
    }
}
