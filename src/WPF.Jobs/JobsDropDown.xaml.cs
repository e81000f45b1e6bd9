/*
 * Drop-down for picking a job by its JobID. The value sits in a dependency property that binds
 * two-way, and AB_DropDownBase.IdChanged handles each change. am_SetParentProperties sets up the
 * base with its view model, detail type, view and key properties.
 */
using System.Windows;

using NORSAVAN.JobsDataEntity;
using NORSAVAN.JobsViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;

namespace WPF.Jobs
{
    public partial class JobsDropDown : AB_DropDownBase
    {

        /// <summary>
        /// The default is null, meaning no job is chosen. The callback fires only when the value
        /// actually changes.
        /// </summary>
        public static readonly DependencyProperty JobIDProperty = DependencyProperty.Register("JobID", typeof(int?), typeof(JobsDropDown),
           new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, AB_DropDownBase.IdChanged));

        public int? JobID
        {
            get { return (int?)GetValue(JobIDProperty); }
            set { SetValue(JobIDProperty, value); }
        }

        protected override void am_SetParentProperties()
        {
            InitializeComponent();


            ap_SbInterfaceReferenceID = "JobsDropDown";
            ap_ViewModel = new JobsVM();
            ap_DetailType = typeof(JobsDetail);
            ap_CurrentView = "FWJM";
            // The combo box shows the numeric JobID, not the job name.
            ap_ComboBoxDisplayMemberPath = JobsEntity.JobIDProperty.ap_PropertyName;

            ap_EntityType = typeof(JobsEntity);

            ap_MaxCount = 25;

            ap_KeyDependencyProperties = new DependencyProperty[]
            {
                JobsDropDown.JobIDProperty
            };
        }

        /// <summary>
        /// Raises ap_KeysPopulating and then assigns JobID. The flag stays set after this method
        /// returns.
        /// </summary>
        public void SetValue(int? JobID)
        {
            ap_KeysPopulating = true;
            this.JobID = JobID;

        }

    }
}
