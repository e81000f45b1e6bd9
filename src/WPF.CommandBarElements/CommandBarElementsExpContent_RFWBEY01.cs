/*
 * Content window that lists command bar elements and adds a SEQUENCE command for them. Setup wires
 * the field maps, the detail type and the view model found in the XAML resources. When SEQUENCE is
 * pressed, the parent command bar's number and name are read from the parent keys and passed to a
 * sequence dialog that is created once and reused. The list is refreshed only when the dialog
 * returns true. After every asynchronous search, the view model enables SEQUENCE only if at least
 * two records came back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.CommandBarElementsDataMaps;
using NORSAVAN.CommandBarElementsViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using WPF.AssignmentRef;
using WPF.CommandBarElements;

// generated Sun Apr 12 2020 20:01:16

namespace WPF.CommandBarElements
{
    //DECLARATIONS Instantiate ALL Object After InitializeComponent  // ### Begin SET NAMESPACE DECLARATIONS ### // ### End SET NAMESPACE DECLARATIONS ###
    public partial class CommandBarElementsExpContent_RFWBEY01 : AB_ContentWindowBase
    {

        #region FrameworkNamedElements
        CommandBarElementsViewModel _ViewModel;
        #endregion
        #region "Local Variables"
            /// <summary>
            /// Created on first use of SEQUENCE and kept for later uses, so its owner window is set
            /// only once.
            /// </summary>
            private EditCommandBarSequenceDialog _SeqDialog;
            #region Declarations
            // ### Begin SET DECLARATIONS  // ### End SET DECLARATIONS ###
            #endregion
        #endregion

        static CommandBarElementsExpContent_RFWBEY01()
        {
            RG_StaticInit();
            //ADD CUSTOM STATIC INITIALIZATION BELOW THIS LINE
        }


        public CommandBarElementsExpContent_RFWBEY01(AB_VisualComponentInitializationArgs InitializationArgs) : base(InitializationArgs) { }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(CommandBarElementsExpContent_RFWBEY01), Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            InitializeComponent();
            // Field maps come from a fresh CommandBarElementsMaps instance.
            ap_DataMaps = new CommandBarElementsMaps().ap_FieldMaps;
            ap_MainDetailType = typeof(CommandBarElementsDetail);
            // Looked up by key in the XAML resources; the as cast gives null if the resource has
            // another type.
            _ViewModel = FindResource("CommandBarElementsViewModel") as CommandBarElementsViewModel;
            ap_ViewModel = _ViewModel;
        }



        /*****************************************************************************
         * Begin AB Framework Intrinsic Methods
         *****************************************************************************/
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }


        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            var ButtonCommandID = Command.ap_CommandID;

            switch (ButtonCommandID)
            {
                //DECLARATIONS Instantiate Objects Before or After InitializeComponent()  // ### Begin BEFORE PROCESS COMMAND DECLARATIONS ### // ### End BEFORE PROCESS COMMAND DECLARATIONS ###
                //ONLY ADD YOUR CODE IN THE REGIONS
                #region BEFORE_PROCESS_COMMAND

                case "SEQUENCE":
                    // Without parent keys no dialog is opened, yet the event is still marked
                    // handled below.
                    if (base.ap_ParentKeys != null)
                    {

                        int? ParentKey = null;
                        string ParentName = null;
                        // Fixed parent type passed to the dialog together with the key and name.
                        string ParentType = "COMMANDBARS";
                        foreach (AB_KeyValueHolder Key in base.ap_ParentKeys)
                        {
                            if (Key.ap_KeyName == AB_CommandBarEntity.CommandBarNumberProperty.ap_PropertyName)
                            {
                                // Unboxing cast: the key value must be a boxed int, or an
                                // InvalidCastException is thrown.
                                ParentKey = (int)Key.ap_KeyValue;
                                
                            }
                            if (Key.ap_KeyName == AB_CommandBarEntity.CommandBarNameProperty.ap_PropertyName)
                            {
                                ParentName = (string)Key.ap_KeyValue;

                            }
                            // Stops scanning once both number and name are found; with only a
                            // number, all keys are scanned and the name stays null.
                            if(ParentName != null && ParentKey != null)
                            {
                                break;
                            }
                        }
                        // A missing name does not block the dialog; only the command bar number is
                        // required.
                        if (ParentKey.HasValue)
                        {

                            if (_SeqDialog == null)
                            {
                                _SeqDialog = new EditCommandBarSequenceDialog();
                                // Owner is the window that contains this content window, taken
                                // when the dialog is first created.
                                _SeqDialog.Owner = Window.GetWindow(this);
                            }

                            // Only a true result reloads the list through am_RefreshList.
                            if (_SeqDialog.am_ShowSequenceDialog(ParentKey.Value, ParentName, ParentType))
                            {
                                this.am_RefreshList();
                            }
                        }

                    }
                    // Set on every path through SEQUENCE, including when no parent keys or no
                    // number were found.
                    e.Handled = true;
                    break;

                #endregion
            }
        }

        protected override void am_AfterProcessCommand(AB_Command Command,RoutedEventArgs e)
        {
            var ButtonCommandID = Command.ap_CommandID;
            
            switch (ButtonCommandID)
            {
                //ONLY ADD YOUR CODE IN THE REGIONS
                #region AFTER_PROCESS_COMMAND
                
                #endregion
            }
        }
        #region "Custom Subroutines"
        // PUT CUSTOM SUBROUTINES BELOW THIS LINE, DO NOT DELETE OR CHANGE THIS LINE

        protected override void am_AsyncSearchCompleted(System.Collections.IList EntityRecords, AB_SelectReturnArgs SelectReturnArgs)
        {
            base.am_AsyncSearchCompleted(EntityRecords, SelectReturnArgs);

            // Two or more records enable SEQUENCE: with 0 or 1 record it is disabled, and with 2
            // it is enabled. ap_RecordCount is read after the base handler has run.
            if (base.ap_RecordCount < 2)
            {
                _ViewModel._SetCommandState("SEQUENCE", false); ;
            }
            else
            {
                _ViewModel._SetCommandState("SEQUENCE", true);
            }

        }
        #endregion
        /*****************************************************************************
         * End AB Framework Intrinsic Methods
         *****************************************************************************/



    }
}
