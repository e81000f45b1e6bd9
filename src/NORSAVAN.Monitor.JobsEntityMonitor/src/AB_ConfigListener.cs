/*
 * Polls the monitor configuration store once per call. It runs a MonitorsVM select with the
 * listener's database username and password, passing a new MonitorsEntity and three null
 * arguments. It then logs the outcome and returns the rows in poll return args marked Success or
 * EXCEPTION.
 */
using System.Collections.Generic;
using System.Linq;
using NORSAVAN.JobMonitor.JobClasses;
using NORSAVAN.MonitorsDataEntity;
using NORSAVAN.MonitorsViewModel;

namespace NORSAVAN.Monitor.JobsEntityMonitor
{
    public class AB_ConfigListener : AB_Listener<MonitorsEntity>
    {
        protected override AB_ListenerPollReturnArgs<MonitorsEntity> PollingAction()
        {
            var outputRecords = new List<MonitorsEntity>();

            var monitorVM = new MonitorsVM();

            var selectArgs = new OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<MonitorsEntity>(
                new MonitorsEntity(), null, null, null)
                {
                    ap_UserID = DatabaseUsername,
                    ap_Password = DatabasePassword
                };

            var result = monitorVM.am_Select(selectArgs);
            
            // Count falls back to 0 when no output list came back, so a failed select still
            // produces a log line; messages are joined one per line.
            NORSAVAN.JobMonitorShared.InfoLogger.Log($"Config Listener Polling Executed - ReturnCode: {result.ap_ReturnCode }, Count: {(result.ap_OutputRecords != null ? result.ap_OutputRecords.Count : 0)}, Message(s): {(result.ap_Messages.Count > 0 ? string.Join("\n", result.ap_Messages.Select(x => x.Text)) : "")}");

            if (result.ap_IsSuccess)
                outputRecords.AddRange(result.ap_OutputRecords.Cast<MonitorsEntity>());

            // On failure the list passed back is empty rather than null, and the code is EXCEPTION
            // whatever ap_ReturnCode held.
            return new AB_ListenerPollReturnArgs<MonitorsEntity>(
                outputRecords, 
                result.ap_IsSuccess ? OBMERA.Core.NORSAVAN.Base.AB_ReturnCodes.Success : OBMERA.Core.NORSAVAN.Base.AB_ReturnCodes.EXCEPTION);
        }
    }
}
