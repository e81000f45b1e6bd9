/*
 * Configures a view model for spooled file list entities by telling the AB_ViewModel base which
 * business process to use. am_SetParentProperties sets the name of the generated WCF client type
 * in ServiceProxy, the direct business-process type, the service file name and an override key.
 * The remaining overrides keep the base behaviour: the visual-model and property-change hooks do
 * nothing, and the data methods return the base result unchanged.
 */
namespace NORSAVAN.SpooledFileListViewModel
{
    /// <summary>
    ///     View model class for the NORSAVAN.SpooledFileListViewModel Entity. Use this Class map between the Model class to the
    ///     controls
    /// </summary>
    public class SpooledFileListVM : OBMERA.Core.NORSAVAN.ViewModel.AB_ViewModel<NORSAVAN.SpooledFileListDataEntity.SpooledFileListEntity>
    {
        private void RG_SetParentProperties()
        {
            // The full type name is a plain string, so it must stay equal to the generated client
            // class in ServiceProxy; renaming that class or its namespace is not caught by the
            // compiler.
            this.ap_RemoteBPTypeFullName = "NORSAVAN.SpooledFileListViewModel.ServiceProxy.SpooledFileListBPServiceContractClient";
            // Unlike the remote name above, typeof binds this to the business-process class at
            // compile time, so a rename breaks the build instead of failing at run time.
            this.ap_DirectBPType = typeof(NORSAVAN.SpooledFileListBusinessProcess.SpooledFileListBP);
            this.ap_RemoteBPServiceName = "SpooledFileListBP.svc";
        }

        /// <summary>
        /// Applies the shared settings first, then adds the service override key on top of them.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
            this.ap_BPServiceOverrideKey = "A4DNBP";
        }

        protected override void am_OnBPObjectInitialized()
        {
        }

        public override void am_SetUpVisualModelForContent(OBMERA.Core.NORSAVAN.ViewModel.AB_VisualModelInitArgs InputArgs, System.Collections.IList CurrentSelectedItems, NORSAVAN.SpooledFileListDataEntity.SpooledFileListEntity FocusedItem)
        {
            switch (InputArgs.ap_SelectionState)
            {
                case OBMERA.Core.NORSAVAN.ViewModel.AB_SelectionState.NoSelection:
                    break;
                case OBMERA.Core.NORSAVAN.ViewModel.AB_SelectionState.SelectedSingleItem:
                    break;
                case OBMERA.Core.NORSAVAN.ViewModel.AB_SelectionState.SelectedMultipleItems:
                    break;
            }
        }

        public override void am_SetUpVisualModelForDetail(
            OBMERA.Core.NORSAVAN.ViewModel.AB_VisualModelInitArgs InputArgs,
            NORSAVAN.SpooledFileListDataEntity.SpooledFileListEntity CurrentDataContext)
        {
            switch (InputArgs.ap_Mode)
            {
                case OBMERA.Core.NORSAVAN.Base.AB_RecordMode.NewRecord:
                    break;
                case OBMERA.Core.NORSAVAN.Base.AB_RecordMode.ExistingRecord:
                    break;
                case OBMERA.Core.NORSAVAN.Base.AB_RecordMode.AddedRecord:
                    break;
                case OBMERA.Core.NORSAVAN.Base.AB_RecordMode.ModifiedRecord:
                    break;
            }
        }

        protected override void am_OnCurrentEntityPropertyChanged(
            OBMERA.Core.NORSAVAN.ViewModel.AB_VisualModelInitArgs InputArgs,
            string PropertyName,
            NORSAVAN.SpooledFileListDataEntity.SpooledFileListEntity CurrentEntity)
        {
        }

        /// <summary>
        /// Each data override here passes its arguments straight to the base and returns its result
        /// unchanged, so behaviour matches AB_ViewModel; any added logic belongs before or after
        /// the base call.
        /// </summary>
        public override OBMERA.Core.NORSAVAN.Base.AB_InsertReturnArgs am_Insert(OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs InputArgs)
        {
            return base.am_Insert(InputArgs);
        }

        public override OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs am_Select(
            OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs InputArgs)
        {
            return base.am_Select(InputArgs);
        }

        public override OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs am_Fetch(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs InputArgs)
        {
            return base.am_Fetch(InputArgs);
        }

        public override OBMERA.Core.NORSAVAN.Base.AB_UpdateReturnArgs am_Update(OBMERA.Core.NORSAVAN.Base.AB_UpdateInputArgs InputArgs)
        {
            return base.am_Update(InputArgs);
        }

        public override OBMERA.Core.NORSAVAN.Base.AB_PermDeleteReturnArgs am_Delete(
            OBMERA.Core.NORSAVAN.Base.AB_PermDeleteInputArgs InputArgs)
        {
            return base.am_Delete(InputArgs);
        }
    }
}
