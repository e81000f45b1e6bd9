/*
 * Creates the job runner that a JobsEntity names. It loads the assembly at AssemblyURI, rejects
 * the assembly if its version is below AssemblyVersion, then instantiates AssemblyClass as an
 * AB_IJobRunnerBase.
 */
using NORSAVAN.JobsDataEntity;
using System;
using System.Reflection;

namespace NORSAVAN.JobMonitor.JobClasses
{
    public class AB_JobInterfaceActivator : AB_InterfaceActivator<JobsEntity, AB_IJobRunnerBase>
    {
        public override AB_IJobRunnerBase CreateInstanceOfInterfaceFrom(JobsEntity obj)
        {
            Assembly assembly = LoadDLL(obj.AssemblyURI);
            Version assemblyVersion = Version.Parse(obj.AssemblyVersion);

            if(assembly.GetName().Version < assemblyVersion)
            {
                throw new Exception("This job expects a more recent version of the required DLL than the one provided.");
            }

            return (AB_IJobRunnerBase)GetTypeInstanceFromDLL(assembly, obj.AssemblyClass);
        }
    }
}
