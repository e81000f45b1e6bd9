using NORSAVAN.JobsDataEntity;
using NORSAVAN.JobsViewModel;
using OBMERA.Core.MVC.Base.Models;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace Site.Models
{
    // The Jobs drop-down of JobsController (DropDownItems, SearchAndSelectDialog): the jobs by name, as the desktop's
    // JobsDropDown reads them (its standard base interface, view and page size).
    public class JobsDropDownModel : AB_DataEntityDropDownModel<JobsEntity>
    {
        private readonly JobsVM _viewModel = new JobsVM();

        protected override AB_ViewModel<JobsEntity> ap_ViewModel { get { return _viewModel; } }
        protected override string ap_SbInterfaceReferenceID { get { return "JobsDropDown"; } }
        protected override string ap_CurrentView { get; set; } = "FWJM";
        protected override string ap_ComboBoxDisplayMemberPath { get; set; } = JobsEntity.NameProperty.ap_PropertyName;
        protected override int ap_MaxCount { get; set; } = 25;
        public override string ap_ControllerName { get { return "Jobs"; } }
    }
}
