/*
 * Polls the jobs store for job records. Each poll selects up to 9999 JobsEntity rows, using a
 * blank entity as the filter. It logs the outcome and hands the rows to the base listener, which
 * decides whether to raise Update.
 */
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.JobMonitorShared;
using NORSAVAN.JobsDataEntity;
using NORSAVAN.JobsViewModel;
using System.Collections.Generic;
using System.Linq;

namespace NORSAVAN.JobMonitor.JobClasses
{
    public class AB_JobListener : AB_Listener<JobsEntity>
    {
        protected override AB_ListenerPollReturnArgs<JobsEntity> PollingAction()
        {
            var jobsList = new List<JobsEntity>();

            var jobsViewModel = new JobsVM();
            var jobsVMSelectReturnArgs = jobsViewModel.am_Select(new AB_SelectInputArgs<JobsEntity>(new JobsEntity()) { ap_UserID = DatabaseUsername, ap_Password = DatabasePassword, ap_MaxCount = 9999 });
            // On a failed select the list stays empty. The select's return code and messages reach
            // only the log below and are not copied into the returned args.
            if (jobsVMSelectReturnArgs.ap_IsSuccess)
            {
                jobsList.AddRange(jobsVMSelectReturnArgs.ap_OutputRecords.Cast<JobsEntity>());
            }

            InfoLogger.Log(string.Format("Job Listener Polling Executed - ReturnCode: {0}, Count: {1}, Message(s): {2}", jobsVMSelectReturnArgs.ap_ReturnCode, jobsVMSelectReturnArgs.ap_OutputRecords != null ? jobsVMSelectReturnArgs.ap_OutputRecords.Count : 0, jobsVMSelectReturnArgs.ap_Messages.Count > 0 ? string.Join("\n", jobsVMSelectReturnArgs.ap_Messages.Select(x => x.Text)) : ""));

            return new AB_ListenerPollReturnArgs<JobsEntity>(jobsList);
        }
    }
}
