/*
 * Builds log entries as HTML spans of the static SessionID, local time, label and message into one
 * process-wide list; adding, copying out and clearing all lock the same object.
 */
using System.Collections.Generic;


namespace OBMERA.Core.MVC.Shared.Infrastructure.Helpers
{
    public class AB_BrowserLogger
    {
        private static List<string> loglines = new List<string>();
        private static readonly object logLock = new object();

        public static string SessionID { get; set; }


        public static void am_Log(string label, string msg) {
             string line =
              "<span class='sessionID'>" + SessionID + "</span> " +
              "<span class='time'>" + System.DateTime.Now.ToLongTimeString() + "</span> " +
              "<span class='label'>" + label + "</span> " +
              "<span class='msg'>" + msg + "</span>";
             lock (logLock) { loglines.Add(line); }
        }

        /// <summary>
        /// Returns a copy, so callers can enumerate it while other threads keep adding entries.
        /// </summary>
        public static List<string> am_GetLog() { lock (logLock) { return new List<string>(loglines); } }
        public static void am_ClearLog() { lock (logLock) { loglines = new List<string>(); } }

    }
}
