/*
 * Provides the quick-add form for group-option records. Setup loads the XAML and gives the base
 * class a new GroupOptionVM and the entity type. Once the parent keys are loaded, it hides the
 * dropdown for the key the parent already supplies. After each reset of the search entity, it asks
 * the view model for the current sequence and sets DisplaySequence from the first returned record
 * plus 5, or 5 if no records come back.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.GroupOptionViewModel;
using NORSAVAN.OptionValueViewModel;

namespace WPF.GroupOption
{
    public partial class GroupOptionQuickAdd : AB_QuickAddBase
    {
        public GroupOptionQuickAdd()
        {
        }

        public GroupOptionQuickAdd(AB_ModuleEntity ModuleEntity, Type DetailType)
            : base(ModuleEntity, DetailType)
        {
        }

        protected override void am_SetParentProperties()
        {
            // Call Generated Routine to Locate Named Controls
            InitializeComponent();

            // Bind View Controls to Parent Properties
            GroupOptionVM GroupOptionVMRef = new GroupOptionVM();
            // Unlike the detail and content views, which take GroupOptionVM from resources, this
            // form creates its own instance.
            base.ap_BaseViewModelController = GroupOptionVMRef;
            base.ap_EntityType = typeof(AB_GroupOptionEntity);
        }

        protected override void am_AfterParentKeysLoaded(AB_BusinessObjectEntityBase CurrentEntity)
        {
            base.am_AfterParentKeysLoaded(CurrentEntity);

            AB_GroupOptionEntity CurrentRef = CurrentEntity as AB_GroupOptionEntity;

            // OptionID is checked first, so when both keys have values only OptionDD is hidden;
            // with neither set, both dropdowns stay visible. A non-group-option entity makes
            // CurrentRef null and this line throws.
            if (CurrentRef.OptionID.HasValue == true)
            {
                OptionDD.Visibility = Visibility.Collapsed;
            }
            else if (CurrentRef.OptionGroupID.HasValue == true)
            {
                OptionGroupDD.Visibility = Visibility.Collapsed;
            }
        }

        protected override void am_ResetSearchEntity()
        {
            // Reset Base Class Mechanism
            base.am_ResetSearchEntity();


            // Then must populate the default entity values required
            this.getSequenceNumber(base.ap_CurrentEntity);
        }




        private void getSequenceNumber(AB_BusinessObjectEntityBase CurrentEntity)
        {

            AB_ProcessRequestReturnArgs<AB_GroupOptionEntity> ReturnArgsRef;

            // The "GetSequenceNumber" request sends the current entity, two false flags and the
            // module and application numbers. Because the result is cast with "as", a return of
            // another type leaves ReturnArgsRef null.
            ReturnArgsRef = base.ap_BaseViewModelController.am_ProcessRequest(new AB_ProcessRequestInputArgs<AB_GroupOptionEntity>("GetSequenceNumber", (AB_GroupOptionEntity)CurrentEntity, false, false, ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ApplicationNumber)) as AB_ProcessRequestReturnArgs<AB_GroupOptionEntity>;
            var GroupOptionEntityRef = CurrentEntity as AB_GroupOptionEntity;

            // Only the first returned record is used. For example, a first record with
            // DisplaySequence 20 gives 25, and an empty result gives 5.
            if (ReturnArgsRef.ap_OutputRecords.Count > 0)
            {
                GroupOptionEntityRef.DisplaySequence = ((ObservableCollection<AB_GroupOptionEntity>)ReturnArgsRef.ap_OutputRecords)[0].DisplaySequence + 5;
            }
            else
            {
                GroupOptionEntityRef.DisplaySequence = 5;
            }
        }
    }
}
