using System.Collections.Generic;
using OBMERA.Core.NORSAVAN;
using NORSAVAN.GroupOptionBusinessProcess;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using System.Collections;

namespace NORSAVAN.GroupOptionViewModel
{
    /// <summary>
    /// View Model for Group Option
    /// </summary>
    public class GroupOptionVM : AB_ViewModel<AB_GroupOptionEntity>
    {
        //-----------------RestGroup:SetParentProperties---Generated:07/07/2017 6:49:37 PM---(DO NOT EDIT ANYTHING IN THIS REGION)--START
        private void RG_SetParentProperties()
        {
            ap_RemoteBPTypeFullName = "NORSAVAN.GroupOptionViewModel.ServiceProxy.GroupOptionBPServiceContractClient";
            ap_DirectBPType = typeof(GroupOptionBP);
            ap_RemoteBPServiceName = "GroupOptionBP.svc";
        }
        //-----------------RestGroup:SetParentProperties---END
        /// <summary>
        /// Set parent class properties relevant to this entity class such as RemoteBPTypeFullName, DirectBPType and remote service name
        /// Here one can also overridde the Datasource qualifier and select BP data map based on ap_BaseCOFId property value and/or CPL session data.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            //Here one can also overridde the Datasource qualifier and select BP data map based on ap_BaseCOFId property value and/or CPL session data.
            ap_BPServiceOverrideKey = "A4DNBP"; //Override the Data Source Qualifier

        }
        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, IList CurrentSelectedItems, AB_GroupOptionEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NoneSelected:
                    break;
                case AB_SelectionState.SelectedAgainstExitingLocks:
                    break;
                case AB_SelectionState.SelectedAndLocked:
                    break;
            }
        }
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, AB_GroupOptionEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.ViewRecordMode:
                    break;
                case AB_RecordMode.UpdateRecordMode:
                    break;
                case AB_RecordMode.CreateRecordMode:
                    break;
                case AB_RecordMode.ViewCommentMode:
                    break;
            }
        }
        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, AB_GroupOptionEntity CurrentEntity)
        {
        }
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            return base.am_Insert(InputArgs);
        }
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            return base.am_Select(InputArgs);
        }
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs InputArgs)
        {
            return base.am_Fetch(InputArgs);
        }
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            return base.am_Update(InputArgs);
        }

        public override AB_PermDeleteReturnArgs am_Delete(AB_PermDeleteInputArgs InputArgs)
        {
            return base.am_Delete(InputArgs);
        }
    }
}
