/*
 * Keyed store of task-bearing values U, with views that pull each value's Task through
 * GetTaskPropertyFromU. The task views and GetValuesFromTasksWhere are lazy queries over the live
 * dictionary, so they reflect changes made before enumeration. Changing Tasks during an
 * enumeration throws.
 */
using NORSAVAN.JobMonitorShared;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace NORSAVAN.JobMonitor.JobClasses
{
    public abstract class AB_TaskManager<T, U>
    {
        protected abstract Task GetTaskPropertyFromU(U objectToGetTaskFrom);

        Dictionary<T, U> _Tasks = new Dictionary<T, U>();
        public Dictionary<T, U> Tasks { get { return _Tasks; } protected set { _Tasks = value; } }

        public IEnumerable<Task> WaitingTasks { get { return GetTasks().Where(t => t.Status.IsWaitingStatus()); } }
        public IEnumerable<Task> RunningTasks { get { return GetTasks().Where(t => t.Status.IsRunningStatus()); } }
        public IEnumerable<Task> FinishedTasks { get { return GetTasks().Where(t => t.Status.IsFinishedStatus()); } }

        public virtual Task GetTaskFromKey(T key)
        {
            return GetTaskPropertyFromU(Tasks[key]);
        }

        public virtual void Add(T key, U newTask)
        {
            // Dictionary.Add throws ArgumentException on a duplicate key.
            Tasks.Add(key, newTask);
        }

        public virtual void AddAndStart(T key, U newTask)
        {
            Add(key, newTask);
            StartTask(key);
        }

        public virtual void StartTask(T key)
        {
            
            // Task.Start throws InvalidOperationException if the task was already started.
            GetTaskFromKey(key).Start();
        }

        public IEnumerable<Task> GetTasks()
        {
            return Tasks.Select(kvp => GetTaskPropertyFromU(kvp.Value));
        }

        public IEnumerable<U> GetValuesFromTasksWhere(System.Predicate<Task> predicate)
        {
            return Tasks.Where(kvp => predicate(GetTaskPropertyFromU(kvp.Value))).Select(kvp => kvp.Value);
        }
    }
}
