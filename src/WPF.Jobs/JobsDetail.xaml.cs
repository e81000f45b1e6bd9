/*
 * Detail form for one JobsEntity. It binds the XAML's named tabs and root into the base detail
 * class and takes its JobsVM from the resources. Before any save in add mode, it sets the new
 * job's Status from the start-immediately checkbox. After a job-control command, it refreshes the
 * form and passes the returned entity on as a record change.
 */
using System.Windows;
using System.Windows.Controls;

using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.JobsViewModel;
using NORSAVAN.JobMonitorShared;
using NORSAVAN.JobsDataEntity;

namespace WPF.Jobs
{
    public partial class JobsDetail : AB_DetailBase
    {

        JobsVM _ViewModel;

        #region RG_StaticInit
        /// <summary>
        /// Runs once per type, so the resource culture is enrolled a single time before any
        /// instance is built.
        /// </summary>
        static JobsDetail()
        {

            RG_StaticInit();
        }
        #endregion RG_StaticInit

        #region Constructor

        public JobsDetail(AB_DetailInitializationArgs detailInitArgs) : base(detailInitArgs)
        {
        }

        public JobsDetail()
        {
        }
        #endregion Constructor

        #region RG_StaticInit
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JobsDetail), Properties.Resources.Culture);
            return;
        }
        #endregion RG_StaticInit

        #region RG_SetParentProperties
        private void RG_SetParentProperties()
        {
            // Must come first, because the named controls assigned below exist only after the XAML
            // is loaded.
            InitializeComponent();


            ap_MainTabControl = FieldsTabControl;
            ap_LayoutRoot = LayoutRoot;
            ap_MainFieldsTab = DetailFieldsTab;
            ap_AuditFieldsTab = AuditFieldsTab;




            ap_SubBrowserLoadID = "JobsDetail";

            ap_EntityType = typeof(JobsEntity);

            // FindResource throws if the key is missing, and the as-cast gives null if the
            // resource is some other type.
            _ViewModel = FindResource("JobsVM") as JobsVM;
            ap_ViewModel = _ViewModel;





        }
        #endregion RG_SetParentProperties

        /// <summary>
        /// Sets Parent Class Properties 
        /// </summary>
        protected override void am_SetParentProperties()
        {
            // Runs before the base call, so the controls, entity type and view model are already
            // set when the base logic reads them.
            RG_SetParentProperties();
            base.am_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {

            base.am_OnInitialized();
        }

        protected override void am_OnDataLoaded()
        {
            base.am_OnDataLoaded();
        }

        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            var cmdID = command.ap_CommandID;

            // Catches all four save variants, so each one sets the status in the same way.
            if (cmdID == "SAVE" || cmdID == "SAVE AND CLOSE" || cmdID == "SAVE AND NEW" || cmdID == "SAVE AND COPY")
            {
                // The if has no braces and controls the assignment below it. Only new records get
                // a status, and edits keep their current one. IsChecked is a nullable bool, so
                // both unchecked and indeterminate give Waiting.
                if (ap_DetailMode == AB_DetailModes.AddMode)

                    (ap_CurrentEntity as JobsEntity).Status = Field_StartJobImmediately.IsChecked == true
                        ? AB_JobStatus.Ready.ToString()
                        : AB_JobStatus.Waiting.ToString();
            }
        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            var cmdID = command.ap_CommandID;
            switch (cmdID)
            {
                case "STARTJOB":
                case "HOLDJOB":
                case "PAUSEJOB":
                case "RESUMEJOB":
                case "CANCELJOB":
                case "CLEARJOBCOMMAND":
                case "RESETJOB":
                    // Only edit and view modes are refreshed here, because in add mode there is no
                    // stored record to reload.
                    if (ap_DetailMode == AB_DetailModes.EditMode || ap_DetailMode == AB_DetailModes.ViewMode) am_RefreshDetail();
                    // Signals only when the command returned AB_ProcessRequestReturnArgs with a
                    // non-null output entity; any other return value is ignored.
                    if (command.ap_ReturnParam is AB_ProcessRequestReturnArgs rtnArgs && rtnArgs.ap_OutputEntity != null) am_SignalRecordIo(AB_DetailIoType.RecordChanges, rtnArgs.ap_OutputEntity, null);
                    break;
            }
        }
    }
}
