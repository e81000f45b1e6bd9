/*
 * Provides a quick-add form for module records that belong to a system and an application. The
 * parent-properties hook wires the form to a ModuleMViewModel, and adds go through a process
 * request. Resetting or loading parent keys prepares an entity that keeps its system and
 * application numbers and has its enable flags filled. A display sequence is proposed when both
 * numbers are known: on reset, on a direct add, and when either number changes, through the
 * PropertyChanged handler. The drop-down layout is chosen once and is guarded by _DropDownCreated.
 */
using OBMERA.Core.WPF.Base;

using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.ObjectModel;
using NORSAVAN.ModuleMViewModel;
using WPF.ApplicationM;
using OBMERA.Core.NORSAVAN.ViewModel;
using WPF.SystemM;

namespace WPF.ModuleM
{
    /// <summary>
    /// Interaction logic for ModuleMQuickAdd.xaml
    /// </summary>
    public partial class ModuleMQuickAdd : AB_QuickAddBase
    {
        //***********************************************
        // Private
        bool _DropDownCreated = false;
        //***********************************************

        #region Constructors
        public ModuleMQuickAdd()
            : base()
        { }

        public ModuleMQuickAdd(AB_ModuleEntity moduleEntity, Type detailType)
            : base(moduleEntity, detailType)
        { }
        #endregion

        #region Base methods implemented here
        /// <summary>
        /// Sets up the view and its controller. Adds are sent as a process request with command ID
        /// "INSERT_FWAM" rather than a plain insert, and entities are handled as AB_ModuleEntity.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            InitializeComponent();
            ap_BaseViewModelController = new ModuleMViewModel();
            ap_EntityType = typeof(AB_ModuleEntity);
            ap_UseProcessRequestToAddRecord = true;
            ap_ProcessRequestCommandID = "INSERT_FWAM";
        }

        /// <summary>
        /// Runs the module entity's own system/application/module check. On failure the returned
        /// messages are shown and false goes back to the caller.
        /// </summary>
        protected override bool am_ValidateCurrentEntity()
        {
            ObservableCollection<AB_Message> messages;
            if (!(ap_CurrentEntity as AB_ModuleEntity).ValidateSystemApplicationModule(out messages))
            {
                this.am_ShowMessagesForFailedValidation(messages);
                return false;
            }

            return true;
        }

        protected override void am_ResetSearchEntity()
        {
            // The numbers are read before the base reset so they can be copied onto the entity
            // that DataContext holds afterwards. That entity also starts with all three enable
            // flags set to true.
            if(DataContext!=null)
            { 
                AB_ModuleEntity moduleToAdd      = DataContext as AB_ModuleEntity;
                int             applicationNumber = moduleToAdd.ApplicationNumber;
                int?            systemNumber      = moduleToAdd.SystemNumber;

                base.am_ResetSearchEntity();

                AB_ModuleEntity mod           = DataContext as AB_ModuleEntity;
                mod.EnableForUniversalInterface = true;
                mod.EnableForWeb                = true;
                mod.EnableForWindows            = true;
                mod.SystemNumber                = systemNumber;
                mod.ApplicationNumber           = applicationNumber;

                _SetEnableCheckboxes (moduleToAdd);   
            }
            else
            { 
                base.am_ResetSearchEntity();
            }

            // With a non-null entity, a display sequence is proposed and focus goes to the first
            // key still missing: system when it is null or 0, else application when it is 0, else
            // the module drop-down.
            if (DataContext != null)
            {
                AB_ModuleEntity toBeAdded = DataContext as AB_ModuleEntity;

                _GetNextDisplaySequence(toBeAdded);

                if(toBeAdded.SystemNumber == null || toBeAdded.SystemNumber == 0)
                {
                    if(SystemDD != null)
                        SystemDD.am_SetFocus();
                }
                else if(toBeAdded.ApplicationNumber == 0)
                {
                    if(ApplicationDD != null)
                        ApplicationDD.am_SetFocus();
                }                    
                else                
                    ModuleDD.am_SetFocus();

                // Removing the handler before adding it keeps repeated resets from subscribing it
                // twice to the same entity, which would run the sequence lookup more than once per
                // change.
                toBeAdded.PropertyChanged -= CurrentEntity_PropertyChanged;
                toBeAdded.PropertyChanged += CurrentEntity_PropertyChanged;
            }       
        }

        protected override void am_LoadParentKeys(List<AB_KeyValueHolder> parentKeys)
        {
            base.am_LoadParentKeys(parentKeys);

            if (ap_CurrentEntity != null)
            {
                AB_ModuleEntity mod = ap_CurrentEntity as AB_ModuleEntity;
                _SetEnableCheckboxes (mod);
            }
        }

        /// <summary>
        /// Fills only null flags, so a flag that loaded data set to false stays false.
        /// </summary>
        private void _SetEnableCheckboxes (AB_ModuleEntity currentEntity)
        {
            //-------------------------
            //Handle checkboxes

            if (currentEntity.EnableForWindows == null)
                currentEntity.EnableForWindows = true;

            if (currentEntity.EnableForWeb == null)
                currentEntity.EnableForWeb = true;

            if (currentEntity.EnableForUniversalInterface == null)
                currentEntity.EnableForUniversalInterface = true;
        }

        /// <summary>
        /// Picks which drop-downs are shown. After the first successful call _DropDownCreated is
        /// true, so later calls return at once.
        /// </summary>
        protected override void am_AfterParentKeysLoaded(AB_BusinessObjectEntityBase currentEntity)
        {
            if (_DropDownCreated)
                return;

            AB_ModuleEntity toBeAdded = currentEntity as AB_ModuleEntity;
            // With no module entity every drop-down is hidden and the flag stays false, so a later
            // call tries again.
            if (toBeAdded is null)
            {
                SystemDD.Visibility = System.Windows.Visibility.Collapsed;
                ApplicationDD.Visibility = System.Windows.Visibility.Collapsed;
                ModuleDD.Visibility = System.Windows.Visibility.Collapsed;
                ParentModuleDD.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }

            else if (toBeAdded != null && (toBeAdded.SystemNumber != null && toBeAdded.SystemNumber != 0))
            {
                // A known system hides the system picker and shows application and module. A known
                // parent module without a system shows system, application and module. Otherwise
                // system and module are shown. The parent-module picker is collapsed in every
                // case.
                SystemDD.Visibility      = System.Windows.Visibility.Collapsed;
                ApplicationDD.Visibility = System.Windows.Visibility.Visible;
                ModuleDD.Visibility      = System.Windows.Visibility.Visible;
                ParentModuleDD.Visibility = System.Windows.Visibility.Collapsed;
            }
            else if (toBeAdded.ParentModuleNumber != null)
            {
                SystemDD.Visibility      = System.Windows.Visibility.Visible;
                ApplicationDD.Visibility = System.Windows.Visibility.Visible;
                ModuleDD.Visibility      = System.Windows.Visibility.Visible;
                ParentModuleDD.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            { 
                SystemDD.Visibility      = System.Windows.Visibility.Visible;
                ApplicationDD.Visibility = System.Windows.Visibility.Collapsed;
                ModuleDD.Visibility      = System.Windows.Visibility.Visible;
                ParentModuleDD.Visibility = System.Windows.Visibility.Collapsed;
            }

            _DropDownCreated = true;
            _SetEnableCheckboxes(DataContext as AB_ModuleEntity);

            // From here on, changes to ApplicationNumber or SystemNumber recompute the display
            // sequence.
            currentEntity.PropertyChanged += CurrentEntity_PropertyChanged;
        }

        /// <summary>
        /// Works only when ApplicationNumber is non-zero and SystemNumber is neither null nor 0;
        /// otherwise DisplaySequence is left as it was.
        /// </summary>
        private void _GetNextDisplaySequence(AB_ModuleEntity currentEntity)
        {
            if ( (currentEntity.ApplicationNumber != 0) &&
                 (currentEntity.SystemNumber != null && currentEntity.SystemNumber != 0) ) 
            {  
                AB_ProcessRequestReturnArgs<AB_ModuleEntity> beRet = ap_BaseViewModelController.am_ProcessRequest(
                            new AB_ProcessRequestInputArgs<AB_ModuleEntity>("Add_Module", currentEntity,
                                                                    false, false, ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ApplicationNumber))
                            as AB_ProcessRequestReturnArgs<AB_ModuleEntity>;

                // With no result the first slot, 5, is used. Otherwise the returned sequence
                // number is parsed and stepped by 5, so a returned "20" gives 25; a non-numeric
                // value makes int.Parse throw.
                if (beRet == null)
                {
                    currentEntity.DisplaySequence = 5;
                }
                else
                {
                    currentEntity.DisplaySequence =
                        int.Parse(beRet.ap_ReturnInfo[AB_ModuleEntity.SequenceNumberProperty.ap_PropertyName].ap_Value) + 5;
                }
            }
        }

        /// <summary>
        /// Only changes to the application or system number trigger a new sequence; other
        /// properties are ignored.
        /// </summary>
        private void CurrentEntity_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName==AB_ModuleEntity.ApplicationNumberProperty.ap_PropertyName ||
                e.PropertyName == AB_ModuleEntity.SystemNumberProperty.ap_PropertyName)            
            { 
                AB_ModuleEntity toBeAdded = sender as AB_ModuleEntity;
                _GetNextDisplaySequence(toBeAdded);
            }

        }
        #endregion

        /// <summary>
        /// This allow the calling code to loasd the QuickAdd with known entityToAdd and then call the button
        /// </summary>
        /// <param name="moduleEntity"></param>
        public void AddModuleToSystemApplicationModule(AB_ModuleEntity moduleEntity)
        {
            // Fills the form with a prepared entity, computes its display sequence and then runs
            // the add as the Add button would.
            DataContext = moduleEntity;
            _GetNextDisplaySequence(moduleEntity);
            am_OnAddClick();
        }
    }

}
