using System.Collections.Generic;


namespace OBMERA.Core.MVC.Shared.Infrastructure.Helpers
{
    public class AB_BrowserLogger
    {
        private static List<string> loglines = new List<string>();

        public static string SessionID { get; set; }


        public static void am_Log(string label, string msg) {
             loglines.Add(
              "<span class='sessionID'>" + SessionID + "</span> " +
              "<span class='time'>" + System.DateTime.Now.ToLongTimeString() + "</span> " +
              "<span class='label'>" + label + "</span> " +
              "<span class='msg'>" + msg + "</span>");
        }

        public static List<string> am_GetLog() { return loglines; }
        public static void am_ClearLog() { loglines = new List<string>(); }

    }
}
