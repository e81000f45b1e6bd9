/*
 * Builds the sub-browser tabs shown for a system-level entity. The entity's type picks a fixed
 * module, whose standard base interfaces are requested and then filtered to those whose
 * ReferenceID contains "Y01". These are ordered by DisplaySequence, and for each one whose module
 * exists in the system's module collection, a docking sub-browser tab is created and loaded with
 * the parent keys. Results collect in instance fields that persist between calls.
 */
using System;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;

namespace WPF.SystemM
{
    public class SystemTabControl
    {
        private AB_ModuleEntity _levelmodule;
        public List<AB_ITabItem> _loadEntityTabSheets(AB_BusinessObjectEntityBase entity, List<AB_KeyValueHolder> CurrentParentKeys)
        {
            // If the entity matches none of these types, _levelmodule keeps the value it held from
            // a previous call.
            if (entity as AB_SystemEntity != null)
                _levelmodule = AB_FrameworkViewModel.am_GetModuleEntity(90000000);
            else if (entity as AB_ApplicationEntity != null)
                _levelmodule = AB_FrameworkViewModel.am_GetModuleEntity(90000001);
            else if (entity as AB_ModuleEntity != null)
                _levelmodule = AB_FrameworkViewModel.am_GetModuleEntity(90000002);
            else if (entity as AB_ViewReferenceEntity != null)
                _levelmodule = AB_FrameworkViewModel.am_GetModuleEntity(90000024);
            else if (entity as AB_ModuleExplorerViewEntity != null)
                _levelmodule = AB_FrameworkViewModel.am_GetModuleEntity(90000005);
            else if (entity as AB_ViewColumnEntity != null)
                _levelmodule = AB_FrameworkViewModel.am_GetModuleEntity(90000025);

            _LevelFrameworkViewModel.am_SelectStandardBaseInterfaceAsync(new AB_SelectSbInterfaceInputArgs(_levelmodule.ContentWindowComponent, "", _levelmodule));

            if (_levelmodule.SBInterfaces != null)
            {
                foreach (AB_StandardBaseInterfaceEntity sb in _levelmodule.SBInterfaces)
                {
                    // For example, a ReferenceID "ABY01" is kept and "ABX01" is skipped. Entries
                    // accumulate across calls, since the collection is never cleared here.
                    if (sb.ReferenceID.Contains("Y01"))
                        level_SBcollection.Add(sb);
                }

                if (level_SBcollection != null)
                {
                    ObservableCollection<AB_ModuleEntity> ModuleCollection = AB_FrameworkViewModel.ap_SystemEntity.ModuleCollection;
                    // Sort standard base interface for the given module

                    IEnumerable<AB_StandardBaseInterfaceEntity> _SortedStandardBaseInteface = from o in level_SBcollection
                                                                                              orderby o.DisplaySequence
                                                                                              select o;

                    // Ascending order, so DisplaySequence values 3, 1, 2 become tabs in the order
                    // 1, 2, 3.
                    foreach (AB_StandardBaseInterfaceEntity sbe in _SortedStandardBaseInteface) // For All StandardBaseInterface assigned to the current module
                    {
                        if (ModuleCollection.Any(o => o.ModuleNumber == sbe.ModuleNumber)) //Check if the module is in module collection, if it is - add a Subbrowser for this module
                        {
                            // True when the record count list holds this module number, or holds
                            // 0.
                            bool firstRecord = AB_DataPropertyController.ap_SubBrowserTabRecordCount.Contains(sbe.ModuleNumber) || AB_DataPropertyController.ap_SubBrowserTabRecordCount.Contains(0);

                            AB_DockingSubBrowserTabItem SubTab = new AB_DockingSubBrowserTabItem(sbe, null, true, firstRecord);
                            // The same parent keys are passed for both key arguments.
                            SubTab.ap_SubBrowser.am_LoadChildRecords(CurrentParentKeys, CurrentParentKeys, false);
                            LevelSubBrowserTabs.Add(SubTab);
                        }

                    }
                }
            }
            // Returns the field itself, so each call hands back the same list instance with tabs
            // from earlier calls still in it.
            return LevelSubBrowserTabs;
        }
        /// <summary>
        /// One view model per instance, used only to request the interfaces.
        /// </summary>
        AB_FrameworkViewModel _LevelFrameworkViewModel = new AB_FrameworkViewModel();
        ObservableCollection<AB_StandardBaseInterfaceEntity> level_SBcollection = new ObservableCollection<AB_StandardBaseInterfaceEntity>();

        List<AB_ITabItem> LevelSubBrowserTabs = new List<AB_ITabItem>();


    }
}
