using NORSAVAN.MonitorsDataEntity;
using System.Linq;

namespace NORSAVAN.JobMonitor.JobClasses {
	/// <summary>
	/// Extension methods for MonitorsEntity
	/// </summary>
	public static partial class JobClassExtensions {

		#region MonitorsEntity methods

		/// <summary>
		/// Initialize this MonitorsEntity with the settings from modelWithSettings
		/// </summary>
		/// <param name="monitor"> </param>
		/// <param name="modelWithSettings"> </param>
		/// <param name="copyMonitorID"> determine if the monitorID from the other object should be copied </param>
		/// <param name="setMasterMonitorName"> determines if the copy should try to set the MasterMonitorName from the copy </param>
		public static void InitializeWith(this MonitorsEntity monitor, MonitorsEntity modelWithSettings, bool copyMonitorID = false, bool setMasterMonitorName = false) {
			monitor.MonitorName = modelWithSettings.MonitorName;
			monitor.Status = modelWithSettings.Status;
			monitor.CurrentCommand = modelWithSettings.CurrentCommand;
			monitor.LastHeartbeatReceived = modelWithSettings.LastHeartbeatReceived;

			if(copyMonitorID) {
				monitor.MonitorID = modelWithSettings.MonitorID;
			}

			monitor.CopySettingsFrom(modelWithSettings, setMasterMonitorName);
		}

		/// <summary>
		/// Copy the settings from the given monitor.
		/// </summary>
		/// <param name="monitor"> </param>
		/// <param name="modelWithSettings"> </param>
		/// <param name="setMasterMonitorName"> determines if the copy should try to set the MasterMonitorName from the copy </param>
		public static void CopySettingsFrom(this MonitorsEntity monitor, MonitorsEntity modelWithSettings, bool setMasterMonitorName = false) {
			monitor.ConfigurationPollingInterval = modelWithSettings.ConfigurationPollingInterval;
			monitor.Status = modelWithSettings.Status;
			monitor.CurrentCommand = modelWithSettings.CurrentCommand;
			monitor.HeartbeatInterval = modelWithSettings.HeartbeatInterval;
			monitor.JobPollingInterval = modelWithSettings.JobPollingInterval;
			monitor.MaximumJobs = modelWithSettings.MaximumJobs;

			if(setMasterMonitorName) {
				monitor.MasterMonitorName = modelWithSettings.MasterMonitorName;
			}
		}

		/// <summary>
		/// Determine if these monitors have identical settings.
		/// </summary>
		/// <param name="monitorOne"> </param>
		/// <param name="monitorTwo"> </param>
		/// <param name="compareMasterMonitorName"> </param>
		/// <returns></returns>
		public static bool HasIdenticalSettingsAs(this MonitorsEntity monitorOne, MonitorsEntity monitorTwo, bool compareMasterMonitorName = false) {
			if(compareMasterMonitorName && monitorOne.MasterMonitorName != monitorTwo.MasterMonitorName) {
				return false;
			}
			if(monitorOne.Status != monitorTwo.Status) {
				return false;
			}
			if(monitorOne.CurrentCommand != monitorTwo.CurrentCommand) {
				return false;
			}
			if(monitorOne.ConfigurationPollingInterval != monitorTwo.ConfigurationPollingInterval) {
				return false;
			}
			if(monitorOne.HeartbeatInterval != monitorTwo.HeartbeatInterval) {
				return false;
			}
			if(monitorOne.JobPollingInterval != monitorTwo.JobPollingInterval) {
				return false;
			}
			if(monitorOne.MaximumJobs != monitorTwo.MaximumJobs) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// Merge changes made against the first object into the second object.  Not all
		/// properties on the object are actually moved.  Only those that have been designated
		/// as changable are moved.
		/// </summary>
		/// <param name="mergeObject"> </param>
		/// <param name="originalObject"> </param>
		/// <param name="changedObject"> </param>
		/// <param name="compareMasterMonitorName"> </param>
		public static void MergeChangesBetween(this MonitorsEntity mergeObject, MonitorsEntity originalObject, MonitorsEntity changedObject, bool compareMasterMonitorName = false) {
			//-----------------------------------------------------------------------
			// if we find a difference, we update the merge entity with the 
			// new value from the changed entity
			// -----------------------------------------------------
			if(originalObject.Status != changedObject.Status) {
				mergeObject.Status = changedObject.Status;
			}
			if(originalObject.CurrentCommand != changedObject.CurrentCommand) {
				mergeObject.CurrentCommand = changedObject.CurrentCommand;
			}
			if(originalObject.ConfigurationPollingInterval != changedObject.ConfigurationPollingInterval) {
				mergeObject.ConfigurationPollingInterval = changedObject.ConfigurationPollingInterval;
			}
			if(originalObject.HeartbeatInterval != changedObject.HeartbeatInterval) {
				mergeObject.HeartbeatInterval = changedObject.HeartbeatInterval;
			}
			if(originalObject.JobPollingInterval != changedObject.JobPollingInterval) {
				mergeObject.JobPollingInterval = changedObject.JobPollingInterval;
			}
			if(originalObject.MaximumJobs != changedObject.MaximumJobs) {
				mergeObject.MaximumJobs = changedObject.MaximumJobs;
			}

			if(compareMasterMonitorName && originalObject.MasterMonitorName != changedObject.MasterMonitorName) {
				mergeObject.MasterMonitorName = changedObject.MasterMonitorName;
			}
		}
		#endregion MonitorsEntity methods
	}
}
