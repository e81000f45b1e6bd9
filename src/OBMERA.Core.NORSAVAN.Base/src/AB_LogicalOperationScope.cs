/*
 * Times and traces a named operation. The constructor starts a stopwatch, pushes the id onto the
 * Trace correlation stack, writes START and indents; Dispose unindents, writes FINISH with the
 * elapsed time and pops. One static lock serializes every trace write, and nested scopes must be
 * disposed innermost first, since StopLogicalOperation pops whichever id is on top.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace OBMERA.Core.NORSAVAN.Base
{
    public class AB_LogicalOperationScope : IDisposable
    {
        private readonly string _operationId;
        private readonly Stopwatch _stopwatch;
        private static readonly object LogicalOperationSyncLock = new object();
        private static readonly string DurationFormat;

        static AB_LogicalOperationScope()
        {
            // Decimals follow timer resolution: at 10,000,000 ticks per second one tick is 0.0001
            // ms, so "F6" is chosen.
            if (Stopwatch.Frequency <= 1000)
                DurationFormat = "F0";
            else if (Stopwatch.Frequency <= 1000000)
                DurationFormat = "F3";
            else
                DurationFormat = "F6";
        }

        public AB_LogicalOperationScope(string operationId)
        {
            this._operationId = operationId;
            this._stopwatch = new Stopwatch();
            this._stopwatch.Start();

            var start = Stopwatch.GetTimestamp();
            // Absolute timestamp in milliseconds for the line prefix; the duration comes from the
            // stopwatch instead.
            var startMs = (double)start * 1000 / Stopwatch.Frequency;
            var threadId = Thread.CurrentThread.ManagedThreadId;

            lock (LogicalOperationSyncLock)
            {
                Trace.CorrelationManager.StartLogicalOperation(this._operationId);
                Trace.WriteLine($"[{startMs:F4}] ({threadId}) START {this._operationId}");
                Trace.Indent();
                Trace.Flush();
            }
        }

        public void Dispose()
        {
            var end = Stopwatch.GetTimestamp();
            var endMs = (double)end * 1000 / Stopwatch.Frequency;

            var elapsedIn100ns = this._stopwatch.ElapsedTicks;
            // 25,000 ticks at 10,000,000 Hz gives 2.500000 ms.
            var elapsedMs = (decimal)elapsedIn100ns / Stopwatch.Frequency * 1000;
            var threadId = Thread.CurrentThread.ManagedThreadId;

            lock (LogicalOperationSyncLock)
            {
                Trace.Unindent();
                Trace.WriteLine($"[{endMs:F4}] ({threadId}) FINISH ({elapsedMs.ToString(DurationFormat)}ms) {this._operationId}");
                Trace.CorrelationManager.StopLogicalOperation();
                Trace.Flush();
            }
        }

        public static void WriteLine(string message)
        {
            // Unlike START and FINISH, this prefix is the raw tick count, not milliseconds.
            var current = Stopwatch.GetTimestamp();
            lock (LogicalOperationSyncLock)
            {
                Trace.WriteLine($"[{current}] {message}");
                Trace.Flush();
            }
        }
    }
}
