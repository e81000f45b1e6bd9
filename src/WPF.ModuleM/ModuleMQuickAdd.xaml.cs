/*
 * Runs a quick-add form that creates module records through a process request instead of a direct
 * insert. am_SetParentProperties loads the XAML, creates the view model controller and selects the
 * "INSERT_FWAM" command. On reset, the system and application numbers survive the base reset, the
 * enable flags are defaulted, the next display sequence is fetched and focus goes to the first
 * picker still unfilled. When parent keys are loaded, the dropdown visibility is fixed once per
 * form. Later changes to the system or application number fetch a fresh display sequence through
 * the PropertyChanged handler.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using NORSAVAN.ModuleMViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using System.Linq;
namespace WPF.ModuleM
{
    public partial class ModuleMQuickAdd : AB_QuickAddBase
    {
        /// <summary>
        /// Set after the first am_AfterParentKeysLoaded call, so the dropdown visibility and the
        /// event subscription there happen only once per form instance.
        /// </summary>
        private bool _DropDownCreated = false;


        public ModuleMQuickAdd()
        {
            
        }


        public ModuleMQuickAdd(AB_ModuleEntity moduleEntity, Type detailType)
            : base(moduleEntity, detailType)
        {
        }

        protected override void am_SetParentProperties()
        {
            InitializeComponent();
            this.ap_BaseViewModelController = new ModuleMViewModel();
            this.ap_EntityType = typeof(AB_ModuleEntity);

            // Changes made for adding record from quick add and picklist scenario
            ap_UseProcessRequestToAddRecord = true;
            // With ap_UseProcessRequestToAddRecord on, the add goes through this command ID on the
            // view model controller.
            ap_ProcessRequestCommandID = "INSERT_FWAM";
        }
        protected override bool am_ValidateCurrentEntity()
        {

            ObservableCollection<AB_Message> vm_Messages;

            // On failure the validation messages are shown and false is returned, which stops the
            // add.
            if (!((AB_ModuleEntity)ap_CurrentEntity).ValidateSystemApplicationModule(out vm_Messages))
            {
                am_ShowMessagesForFailedValidation(vm_Messages);
                return false;
            }

            return true;
        }

        protected override void am_ResetSearchEntity()
        {
            if (DataContext != null)
            {
                // The system and application numbers are saved before the base reset so they can
                // be written back onto the entity found in DataContext afterwards.
                AB_ModuleEntity vm_EntityHold = DataContext as AB_ModuleEntity;
                int vm_ApplicationNumber = vm_EntityHold.ApplicationNumber;
                int? vm_SystemNumber = vm_EntityHold.SystemNumber;

                base.am_ResetSearchEntity();

                AB_ModuleEntity vm_Entity = DataContext as AB_ModuleEntity;
                // All three enable flags are forced to true on the entity after the reset,
                // whatever they held before.
                vm_Entity.EnableForUniversalInterface = true;
                vm_Entity.EnableForWeb = true;
                vm_Entity.EnableForWindows = true;
                vm_Entity.SystemNumber = vm_SystemNumber;
                vm_Entity.ApplicationNumber = vm_ApplicationNumber;

                // Runs on the entity held before the reset, filling any null enable flag there
                // with true.
                _SetEnableCheckboxes(vm_EntityHold);
            }
            else
            {
                base.am_ResetSearchEntity();
            }

            if (DataContext != null)
            {
                AB_ModuleEntity vm_CurrentEntity = DataContext as AB_ModuleEntity;
                _GetNextDisplaySequence(vm_CurrentEntity);
                // Focus goes to the first missing key. For example, SystemNumber 3 with
                // ApplicationNumber 0 focuses ApplicationDD; both set focuses ModuleDD.
                if (vm_CurrentEntity.SystemNumber == null || vm_CurrentEntity.SystemNumber == 0)
                {
                    if (SystemDD != null) { SystemDD.am_SetFocus(); }
                }
                else if (vm_CurrentEntity.ApplicationNumber == 0)
                {
                    if (ApplicationDD != null) { ApplicationDD.am_SetFocus(); }
                }
                else
                {
                    ModuleDD.am_SetFocus();
                }

                // Removing the handler before adding it keeps one subscription per entity, even
                // when reset runs many times on the same entity.
                vm_CurrentEntity.PropertyChanged -= new PropertyChangedEventHandler(CurrentEntity_PropertyChanged);
                vm_CurrentEntity.PropertyChanged += new PropertyChangedEventHandler(CurrentEntity_PropertyChanged);
            }
        }

        protected override void am_LoadParentKeys(List<AB_KeyValueHolder> parentKeys)
        {
            base.am_LoadParentKeys(parentKeys);

            if (ap_CurrentEntity != null)
            {
                AB_ModuleEntity vm_CurrentEntity = ap_CurrentEntity as AB_ModuleEntity;
                // Loading parent keys can leave the enable flags null, so they are defaulted here
                // as well.
                _SetEnableCheckboxes(vm_CurrentEntity);
            }
            
        }

        /// <summary>
        /// Turns only null flags into true; a flag already false stays false.
        /// </summary>
        private void _SetEnableCheckboxes(AB_ModuleEntity currentEntity)
        {
            if (currentEntity.EnableForWindows == null)
            {
                currentEntity.EnableForWindows = true;
            }

            if (currentEntity.EnableForWeb == null)
            {
                currentEntity.EnableForWeb = true;
            }

            if (currentEntity.EnableForUniversalInterface == null)
            {
                currentEntity.EnableForUniversalInterface = true;
            }
        }

        protected override void am_AfterParentKeysLoaded(AB_BusinessObjectEntityBase currentEntity)
        {
            if (_DropDownCreated)
                return;

            AB_ModuleEntity vm_CurrentEntity = currentEntity as AB_ModuleEntity;
            // Without a module entity, every picker is hidden.
            if (vm_CurrentEntity == null)
            {
                SystemDD.Visibility = System.Windows.Visibility.Collapsed;
                ApplicationDD.Visibility = System.Windows.Visibility.Collapsed;
                ModuleDD.Visibility = System.Windows.Visibility.Collapsed;
                ParentModuleDD.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                // With a known system, only the application and module pickers show. With no
                // system but a parent module number, system, application and module pickers show.
                // Otherwise the system and module pickers show. ParentModuleDD is collapsed in
                // every branch.
                if (vm_CurrentEntity != null && vm_CurrentEntity.SystemNumber != null && vm_CurrentEntity.SystemNumber != 0)
                {
                    SystemDD.Visibility = System.Windows.Visibility.Collapsed;
                    ApplicationDD.Visibility = System.Windows.Visibility.Visible;
                    ModuleDD.Visibility = System.Windows.Visibility.Visible;
                    ParentModuleDD.Visibility = System.Windows.Visibility.Collapsed;
                }
                else if (vm_CurrentEntity.ParentModuleNumber != null)
                {
                    SystemDD.Visibility = System.Windows.Visibility.Visible;
                    ApplicationDD.Visibility = System.Windows.Visibility.Visible;
                    ModuleDD.Visibility = System.Windows.Visibility.Visible;
                    ParentModuleDD.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    SystemDD.Visibility = System.Windows.Visibility.Visible;
                    ApplicationDD.Visibility = System.Windows.Visibility.Collapsed;
                    ModuleDD.Visibility = System.Windows.Visibility.Visible;
                    ParentModuleDD.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            _DropDownCreated = true;

            _SetEnableCheckboxes(DataContext as AB_ModuleEntity);

            // From here on, a change to the system or application number fetches a new display
            // sequence.
            currentEntity.PropertyChanged += new PropertyChangedEventHandler(CurrentEntity_PropertyChanged);
        }

        /// <summary>
        /// After system and application are selected the next Display Sequence will be retrieved from the db
        /// </summary>
        /// <param name="currentEntity"></param>
        private void _GetNextDisplaySequence(AB_ModuleEntity currentEntity)
        {
            // A sequence is fetched only when both the application and the system number are
            // non-zero; otherwise DisplaySequence is left as it is.
            if (currentEntity.ApplicationNumber == 0 || currentEntity.SystemNumber == null || currentEntity.SystemNumber == 0)
                return;

            // The "Add_Module" request passes the numbers of the form's ap_ModuleEntity, not those
            // of currentEntity, as the last two arguments.
            AB_ProcessRequestReturnArgs<AB_ModuleEntity> vm_Result = ap_BaseViewModelController.am_ProcessRequest(
                        new AB_ProcessRequestInputArgs<AB_ModuleEntity>("Add_Module", currentEntity, false, false,
                        ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ApplicationNumber)) as AB_ProcessRequestReturnArgs<AB_ModuleEntity>;

            // A null result gives 5. Otherwise the returned sequence number plus 5 is used; for
            // example, "20" gives 25. Int32.Parse throws if the returned value is not numeric.
            if (vm_Result == null)
                currentEntity.DisplaySequence = 5;
            else
                currentEntity.DisplaySequence =
                    Int32.Parse(vm_Result.ap_ReturnInfo[AB_ModuleEntity.SequenceNumberProperty.ap_PropertyName].ap_Value) + 5;
        }


        /// <summary>
        /// Retrieves the next display sequence when the system or application changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CurrentEntity_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these two keys affect the next display sequence, so other property changes are
            // ignored.
            if (e.PropertyName == AB_ModuleEntity.ApplicationNumberProperty.ap_PropertyName ||
                e.PropertyName == AB_ModuleEntity.SystemNumberProperty.ap_PropertyName)
            {
                AB_ModuleEntity vm_ModuleEntity = sender as AB_ModuleEntity;
                _GetNextDisplaySequence(vm_ModuleEntity);
            }
        }
        
        /// <summary>
        /// This function adds new record in the maintenance table.
        /// </summary>
        /// <param name="moduleEntity">Current entity.</param> 
        public void AddModuleToSystemApplicationModule(AB_ModuleEntity moduleEntity)
        {
            // The entity becomes the form's data context before the sequence is computed and
            // am_OnAddClick runs.
            DataContext = moduleEntity;


            _GetNextDisplaySequence(moduleEntity);
            am_OnAddClick();
        }
    }
}
