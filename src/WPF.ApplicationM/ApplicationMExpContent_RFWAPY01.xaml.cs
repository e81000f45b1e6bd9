/*
 * Hosts the application list window. Setup loads the XAML and the field maps, sets the detail and
 * quick-add types, and takes the view model from the window's resources. Before a command runs,
 * SEQUENCE reads the selected parent's system number and name from the parent keys and opens a
 * sequence dialog; the list refreshes when that dialog returns true. REMOVE asks the user to
 * confirm, then sends a remove request for each selected application through the same view model
 * and writes any failure messages to the browser's message console. Both commands are marked
 * handled.
 */
namespace WPF.ApplicationM
{
    #region using directives

    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.AcceleratorShared.Properties;
    using NORSAVAN.ApplicationMDataMaps;
    using System.Windows;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using NORSAVAN.ApplicationMViewModel;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;

    #endregion directives

    public partial class ApplicationMExpContent_RFWAPY01 : AB_ContentWindowBase
    {
        /// <summary>
        /// Taken from the XAML resource in RG_SetParentProperties and also handed to the base as
        /// ap_ViewModel; _RemoveEntity sends its requests through it.
        /// </summary>
        ApplicationMViewModel _ViewModel;

        /// <summary>
        /// Created on the first SEQUENCE command and reused afterwards, so its owner window is set
        /// only once.
        /// </summary>
        EditAppSequenceDialog _SeqDialog;

        static ApplicationMExpContent_RFWAPY01()
        {
            RG_StaticInit();
        }
        public ApplicationMExpContent_RFWAPY01(AB_VisualComponentInitializationArgs InitializationArgs)
             : base(InitializationArgs)
        {
        }
        static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ApplicationMExpContent_RFWAPY01), Properties.Resources.Culture);            
        }

        void RG_SetParentProperties()
        {
            this.InitializeComponent();

            this.ap_DataMaps = new ApplicationMMaps().ap_FieldMaps;
            this.ap_MainDetailType = typeof(ApplicationMDetail);            

            // The as cast gives null when the resource is not an ApplicationMViewModel.
            this._ViewModel = this.FindResource("ApplicationMViewModel") as ApplicationMViewModel;
            this.ap_ViewModel = this._ViewModel;
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            ap_QuickAddType = typeof(ApplicationQuickAdd);
        }
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch(Command.ap_CommandID)
            {
                case "SEQUENCE":
                    // ap_ParentKeys has the Keys of the selected Parent Record
                    if (ap_ParentKeys != null)
                          {
                              int? parentSysNum = null;
                              string parentSysName = null;
                              // Scans the keys for the system number and the system name and stops
                              // once both are found. For example, with keys in the order name,
                              // number, the loop breaks after the second key.
                              foreach (AB_KeyValueHolder key in ap_ParentKeys)
                              {
                                  if (key.ap_KeyName == AB_SystemEntity.SystemNumberProperty.ap_PropertyName)
                                  {
                                      parentSysNum = (int)key.ap_KeyValue;
                                  }
                                  if (key.ap_KeyName == AB_SystemEntity.SystemNameProperty.ap_PropertyName)
                                  {
                                      parentSysName = (string)key.ap_KeyValue;
                                  }
                                  if (parentSysName != null && parentSysNum != null)
                                  {
                                      break;
                                  }
                              }

                          // Only the number is required; the name may still be null and is passed
                          // to the dialog as it is.
                          if (parentSysNum != null)
                          {
                                // Open dialog.
                                if (_SeqDialog == null)
                                {
                                    _SeqDialog = new EditAppSequenceDialog();
                                    _SeqDialog.Owner = Window.GetWindow(this);
                                }
                                // The dialog gets the view model cast back to
                                // ApplicationMViewModel, and the list reloads only when the dialog
                                // returns true.
                                if(_SeqDialog.am_ShowSequenceDialog((int)parentSysNum, parentSysName, this.ap_ViewModel as ApplicationMViewModel))
                                {
                                    am_RefreshList();

                                }
                          }
                }
                    
                // Handled is set even when the dialog never opened, that is, when there are no
                // parent keys or no system number.
                e.Handled = true;
                break;
                case "REMOVE":
                
                _HandleRemove(Command, e);
                e.Handled = true;
                break;
            }
        }

        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
        }

        protected override void am_HandleOpenCommand(AB_Command Command, RoutedEventArgs e)
        {
            base.am_HandleOpenCommand(Command, e);
        }

        /// <summary>
        /// Does nothing unless a detail type and a selected entity exist. With several rows
        /// selected, one confirmation covers all of them, and each row is removed in turn; a
        /// failure does not stop the loop. Answering No returns without a refresh.
        /// </summary>
        void _HandleRemove(AB_Command Command, RoutedEventArgs e)
        {
            bool failed = false;
            bool removed = false;
            if (this.ap_MainDetailType != null &&  this.ap_SelectedEntity != null)
            {
                if (this.ap_NumSelected > 1)
                {
                    if (MessageBox.Show(string.Format(MessageResource.REMOVERECORDS, this.ap_NumSelected), DescriptionResource.PERFORMREMOVE, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        foreach (AB_BusinessObjectEntityBase entity in this.ap_DataPresenter.ap_SelectedItems)
                        {
                            if (!_RemoveEntity(entity))
                            {
                                failed = true;
                            }
                            else
                            {
                                removed = true;
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // The selected item is cast with as, and its ap_Title is read directly for the
                    // prompt.
                    AB_BusinessObjectEntityBase entity = (this.ap_DataPresenter.ap_SelectedItem as AB_BusinessObjectEntityBase);
                    if (MessageBox.Show(string.Format(MessageResource.REMOVERECORD, entity.ap_Title), DescriptionResource.PERFORMREMOVE, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        if (!_RemoveEntity(entity))
                        {
                            failed = true;
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                // Refreshes when nothing failed or at least one removal succeeded. For example,
                // with 3 selected and 1 failing the list still refreshes, but a single failed
                // removal, or a multi-select where all fail, does not.
                if (!failed || removed)
                {
                    am_RefreshList();
                }
            }
        }

        /// <summary>
        /// Sends the REMOVE_FWSA request with the entity and the module's module and application
        /// numbers. Any return code other than OK copies each returned message to the browser
        /// window's console and gives false.
        /// </summary>
        bool _RemoveEntity(AB_BusinessObjectEntityBase EntityToRemove)
        {
            AB_ApplicationEntity appToRemove = (EntityToRemove as AB_ApplicationEntity);
            AB_ProcessRequestInputArgs indata = new AB_ProcessRequestInputArgs<AB_ApplicationEntity>("REMOVE_FWSA", appToRemove, false, false, ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ApplicationNumber);
            AB_ProcessRequestReturnArgs outdata = this._ViewModel.am_ProcessRequest(indata);
            if (outdata.ap_ReturnCode != "OK")
            {
                foreach (AB_Message msg in outdata.ap_Messages)
                {
                    ((AB_Window)this.ap_InitializationArgs.ap_Browser).ap_MessageConsole.am_AddMessage(msg.Text, true);
                }
                return false;
            }
            return true;
        }
    }
}
