/*
 * Job-specific task wrappers whose metadata is a JobsEntity, exposed through AB_IJobTask as
 * JobEntity, in an untyped form and a typed-result form.
 */
using NORSAVAN.JobsDataEntity;

namespace NORSAVAN.JobMonitor.JobClasses
{
    public class AB_JobTask : AB_CancellableAndPausableTask<JobsEntity>, AB_IJobTask
    {
        JobsEntity AB_IJobTask.JobEntity { get { return TaskMetadata; } }
    }

    public class AB_JobTask<T> : AB_CancellableAndPausableTask<JobsEntity, T>, AB_IJobTask
    {
        JobsEntity AB_IJobTask.JobEntity { get { return TaskMetadata; } }
    }
}
