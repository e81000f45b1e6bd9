/*
 * Turns monitor requests, each identified by a command ID string, into small updates of one stored
 * monitor record. am_ProcessRequest checks and parses values from the miscellaneous parameter
 * dictionary, then passes them to SetMonitorCommand, UpdateMonitorStatus or SendHeartbeat. Any
 * other command ID goes to the base class. Each handler builds a new entity that carries only a
 * MonitorID and sets one property between am_AcceptChanges and am_RecordAllChangedProperties
 * before it calls am_Update. The command and status paths fetch the row again after a successful
 * update, while the heartbeat path returns the update result as it is.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.JobMonitorShared;
using NORSAVAN.MonitorsDataAccessLayer;
using NORSAVAN.MonitorsDataEntity;
using System;
using System.Collections.Generic;
using System.ServiceModel.Activation;

namespace NORSAVAN.MonitorsBusinessProcess
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class MonitorsBP : AB_FrameworkBusinessObjectProcessBase<MonitorsEntity>, IMonitorsBPServiceContract
    {
        /// <summary>
        /// Fills inherited fields that name the data layer: a service client type name, the SQL
        /// data access type and the service file name.
        /// </summary>
        void RG_SetParentProperties()
        {
            ap_ServiceDalTypeFullName = @"NORSAVAN.MonitorsBusinessProcess.ServiceProxy.MonitorsDALServiceContractClient";
            ap_DirectAccessDalType = typeof(MonitorsDALForSQL);
            ap_SvcName = @"MonitorsDAL.svc";
        }

        protected override void am_SetParentProperties()
        {
            // The shared settings are applied first, and the override key is set after them.
            RG_SetParentProperties();
            ap_DALServiceOverrideKey = @"A4DNDAL";
        }

        /// <summary>
        /// Left empty, so no extra setup runs after the data access object is initialized.
        /// </summary>
        protected override void am_OnDalObjectInitialized()
        {
        }

        //--------------------------------CRUD--------------------------
        #region CRUD

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs inputArgs)
        {
            var _commandId = inputArgs.ap_CommandID;
            // String matching is exact and case-sensitive, so "pausemonitor" or a null ID falls
            // through to the default branch.
            switch (_commandId)
            {

                case "PAUSEMONITOR":
                    // Each of these six IDs maps to one fixed command. The entity is cast with as,
                    // so a wrong entity type reaches SetMonitorCommand as null.
                    return SetMonitorCommand(inputArgs.ap_InputEntity as MonitorsEntity, AB_MonitorCommand.Pause);

                case "RESUMEMONITOR":
                    return SetMonitorCommand(inputArgs.ap_InputEntity as MonitorsEntity, AB_MonitorCommand.Resume);

                case "IDLEMONITOR":
                    return SetMonitorCommand(inputArgs.ap_InputEntity as MonitorsEntity, AB_MonitorCommand.Idle);

                case "CLOSEMONITOR":
                    return SetMonitorCommand(inputArgs.ap_InputEntity as MonitorsEntity, AB_MonitorCommand.Close);

                case "CANCELMONITOR":
                    return SetMonitorCommand(inputArgs.ap_InputEntity as MonitorsEntity, AB_MonitorCommand.Cancel);

                case "KILLMONITOR":
                    return SetMonitorCommand(inputArgs.ap_InputEntity as MonitorsEntity, AB_MonitorCommand.Kill);

                case "SETMONITORCOMMAND":
                    // The null check comes before ContainsKey, so a request with no parameter
                    // dictionary fails here and does not throw.
                    if (inputArgs.ap_MiscellaneousInputParameters == null || !inputArgs.ap_MiscellaneousInputParameters.ContainsKey("NEWCOMMAND"))
                    {
                        return new AB_ProcessRequestReturnArgs<MonitorsEntity>(AB_ReturnCodes.Fail.ToString(), 
                            new List<AB_Message>() { new AB_Message("No Command provided in Parameters when calling SetMonitorCommand. Value is either unset or invalid.") }, null);
                    }
                    AB_MonitorCommand _newCommand;
                    // Enum.TryParse without ignoreCase is case-sensitive and also accepts numeric
                    // strings. For example, "Pause" parses, "pause" fails, and "99" succeeds even
                    // if no member has that value.
                    if(!Enum.TryParse(inputArgs.ap_MiscellaneousInputParameters["NEWCOMMAND"], out _newCommand))
                    {
                        return new AB_ProcessRequestReturnArgs<MonitorsEntity>(AB_ReturnCodes.Fail.ToString(),
                            new List<AB_Message>() { new AB_Message("Could not convert provided NEWCOMMAND parameter to an instance of AB_MonitorCommand. Operation cannot continue. NEWCOMMAND Value: " + inputArgs.ap_MiscellaneousInputParameters["NEWCOMMAND"]) }, null);
                    }

                    return SetMonitorCommand(inputArgs.ap_InputEntity as MonitorsEntity, _newCommand);

                case "UPDATEMONITORSTATUS":
                    if (inputArgs.ap_MiscellaneousInputParameters == null || !inputArgs.ap_MiscellaneousInputParameters.ContainsKey("NEWSTATUS"))
                    {
                        return new AB_ProcessRequestReturnArgs<MonitorsEntity>(AB_ReturnCodes.Fail.ToString(),
                            new List<AB_Message>() { new AB_Message("No Status provided in Parameters when calling UpdateMonitorStatus. Value is either unset or invalid.") }, null);
                    }
                    AB_MonitorStatus _newStatus;
                    if (!Enum.TryParse(inputArgs.ap_MiscellaneousInputParameters["NEWSTATUS"], out _newStatus))
                    {
                        return new AB_ProcessRequestReturnArgs<MonitorsEntity>(AB_ReturnCodes.Fail.ToString(),
                            new List<AB_Message>() { new AB_Message("Could not convert provided NEWSTATUS parameter to an instance of AB_JobStatus. Operation cannot continue. NEWSTATUS Value: " + inputArgs.ap_MiscellaneousInputParameters["NEWSTATUS"]) }, null);
                    }
                    // The parsed value is turned back into a string. A numeric input is therefore
                    // stored as the matching member name, or as its digits if no member has that
                    // value.
                    return UpdateMonitorStatus(inputArgs.ap_InputEntity as MonitorsEntity, _newStatus.ToString());

                case "HEARTBEATMONITOR":
                    int _monitorID;
                    // Short-circuit order keeps the dictionary from being indexed unless the key
                    // exists. "0", "-5" and "abc" all fail, while "12" passes.
                    if(inputArgs.ap_MiscellaneousInputParameters == null || !inputArgs.ap_MiscellaneousInputParameters.ContainsKey("MONITORID")
                        || !int.TryParse(inputArgs.ap_MiscellaneousInputParameters["MONITORID"], out _monitorID) || _monitorID <=0 )
                    {
                        return new AB_ProcessRequestReturnArgs<MonitorsEntity>(AB_ReturnCodes.Fail.ToString(),
                            new List<AB_Message>() { new AB_Message("No Monitor ID provided in Parameters when calling SendHeartbeat. Value is either unset or invalid.") }, null);
                    }
                    return SendHeartbeat(_monitorID);

                default:
                    // Everything else, such as plain CRUD commands, is handled by the base class.
                    return base.am_ProcessRequest(inputArgs);
            }
        }
        public AB_ProcessRequestReturnArgs<MonitorsEntity> UpdateMonitorStatus(MonitorsEntity monitor, string status)
        {
            // Only the ID is taken from the caller's entity, and all its other fields are ignored.
            // A null monitor throws here.
            var patch = new MonitorsEntity { MonitorID = monitor.MonitorID };
            // MonitorID is assigned before this call and Status after it, then changes are
            // recorded, so Status is the only property set between the two.
            patch.am_AcceptChanges();
            patch.Status = status;
            patch.am_RecordAllChangedProperties();

            // The three empty strings fill the remaining update arguments, and the result is cast
            // with as.
            var updateResult = this.am_Update(new AB_UpdateInputArgs<MonitorsEntity>(patch, "", "", "")) as AB_UpdateReturnArgs<MonitorsEntity>;
            if (updateResult.ap_IsSuccess)
            {
                // The patch is used as the fetch key, so the returned entity is the stored row and
                // not the sparse patch. A failed update skips this fetch.
                var fetchResult = this.am_Fetch(new AB_FetchInputArgs<MonitorsEntity>(patch));
                updateResult.ap_UpdatedEntity = fetchResult.ap_OutputEntity as MonitorsEntity;
            }

            return updateResult.AsProcessRequestReturnArgs<MonitorsEntity>();
        }
        /// <summary>
        /// Create a new instruction for the specified monitor to perform.  Most instructions would indicate a desired change of status.
        /// </summary>
        public AB_ProcessRequestReturnArgs<MonitorsEntity> SetMonitorCommand(MonitorsEntity monitor, AB_MonitorCommand command)
        {
            // Passes the enum member name, for example "Kill", to the string overload.
            return SetMonitorCommand(monitor, command.ToString());
        }
        public AB_ProcessRequestReturnArgs<MonitorsEntity> SetMonitorCommand(MonitorsEntity monitor, string command)
        {
            // Uses the same patch pattern as UpdateMonitorStatus, but writes CurrentCommand.
            // Because this overload takes any string, values outside AB_MonitorCommand are not
            // rejected here.
            var patch = new MonitorsEntity { MonitorID = monitor.MonitorID };
            patch.am_AcceptChanges();
            patch.CurrentCommand = command;
            patch.am_RecordAllChangedProperties();

            var updateResult = this.am_Update(new AB_UpdateInputArgs<MonitorsEntity>(patch, "", "", "")) as AB_UpdateReturnArgs<MonitorsEntity>;
            if (updateResult.ap_IsSuccess)
            {
                var fetchResult = this.am_Fetch(new AB_FetchInputArgs<MonitorsEntity>(patch));
                updateResult.ap_UpdatedEntity = fetchResult.ap_OutputEntity as MonitorsEntity;
            }

            return updateResult.AsProcessRequestReturnArgs<MonitorsEntity>();
        }

        public AB_ProcessRequestReturnArgs<MonitorsEntity> SendHeartbeat(int monitorID)
        {
            return _Heartbeat(monitorID);
        }
        /// <summary>
        /// Unlike the other two handlers, this one does not fetch the row again after updating.
        /// </summary>
        AB_ProcessRequestReturnArgs<MonitorsEntity> _Heartbeat(int monitorID)
        {
            var patch = new MonitorsEntity { MonitorID = monitorID };
            patch.am_AcceptChanges();
            // DateTime.Now gives the server's local time, not UTC.
            patch.LastHeartbeatReceived = DateTime.Now;
            patch.am_RecordAllChangedProperties();

            return (this.am_Update(new AB_UpdateInputArgs<MonitorsEntity>(patch, "", "", "")) as AB_UpdateReturnArgs<MonitorsEntity>).AsProcessRequestReturnArgs();
        }

        #endregion
    }
}
