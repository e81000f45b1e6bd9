/*
 * Configures a view model for SpooledFileDetailEntity records by setting base-class properties: a
 * business-process type, the full name of the generated WCF client type, a service file name and
 * an override key. The base class is left to act on these values. The insert, select, fetch,
 * update and delete overrides pass each call straight to the base and return its result unchanged.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.SpooledFileDetailDataEntity;
using NORSAVAN.SpooledFileDetailBusinessProcess;
using NORSAVAN.SpooledFileDetailViewModel.ServiceProxy;



namespace NORSAVAN.SpooledFileDetailViewModel
{
    public class SpooledFileDetailVM : AB_ViewModel<SpooledFileDetailEntity>
    {
        /// <summary>
        /// Keeps the shared setup in one place, apart from the override key.
        /// </summary>
        private void RG_SetParentProperties()
        {
            //This is the LocalBP
            ap_DirectBPType = typeof(SpooledFileDetailBP);
            //This is the RemoteBP
            ap_RemoteBPTypeFullName = typeof(SpooledFileDetailBPServiceContractClient).FullName;
            //This is the ServiceName     
            ap_RemoteBPServiceName = "SpooledFileDetailBP.svc";
        }


        protected override void am_SetParentProperties()
        {
            // RG_SetParentProperties never sets ap_BPServiceOverrideKey, so the key is assigned
            // here after it.
            RG_SetParentProperties();
            ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {

        }

        /// <summary>
        /// Every case breaks at once, so no visual setup is done here for any selection state.
        /// </summary>
        public override void am_SetUpVisualModelForContent(AB_VisualModelInitArgs InputArgs, System.Collections.IList CurrentSelectedItems, SpooledFileDetailEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case AB_SelectionState.NONE:
                    {
                        break;
                    }
                case AB_SelectionState.SINGLE:
                    {
                        break;
                    }
                case AB_SelectionState.MULTIPLE:
                    {
                        break;
                    }
            }

        }

        /// <summary>
        /// ADD, CHANGE, VIEW and KILL all break without changes, so the base setup stands for every
        /// mode.
        /// </summary>
        public override void am_SetUpVisualModelForDetail(AB_VisualModelInitArgs InputArgs, SpooledFileDetailEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case AB_RecordMode.ADD:
                    {
                        break;
                    }
                case AB_RecordMode.CHANGE:
                    {
                        break;
                    }
                case AB_RecordMode.VIEW:
                    {
                        break;
                    }
                case AB_RecordMode.KILL:
                    {
                        break;
                    }
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(AB_VisualModelInitArgs InputArgs, string PropertyName, SpooledFileDetailEntity CurrentEntity)
        {

        }

        /// <summary>
        /// These overrides add nothing of their own; the input goes unchanged to AB_ViewModel and
        /// its return args come back as they are.
        /// </summary>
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
