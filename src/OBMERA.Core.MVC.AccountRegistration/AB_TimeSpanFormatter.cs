using System;
using System.Collections.Generic;

namespace OBMERA.Core.MVC.AccountRegistration
{
    /// <summary>
    /// Writes a time span for the registration e-mails ("1 hour and 30 minutes").
    /// </summary>
    public static class AB_TimeSpanFormatter
    {
        public static string am_GetReadableTimespan(TimeSpan timeSpan)
        {
            var parts = new List<string>();
            if (timeSpan.Days > 0) parts.Add(timeSpan.Days + (timeSpan.Days == 1 ? " day" : " days"));
            if (timeSpan.Hours > 0) parts.Add(timeSpan.Hours + (timeSpan.Hours == 1 ? " hour" : " hours"));
            if (timeSpan.Minutes > 0) parts.Add(timeSpan.Minutes + (timeSpan.Minutes == 1 ? " minute" : " minutes"));
            if (parts.Count == 0) parts.Add(timeSpan.Seconds + (timeSpan.Seconds == 1 ? " second" : " seconds"));
            return parts.Count == 1 ? parts[0] : String.Join(", ", parts.GetRange(0, parts.Count - 1)) + " and " + parts[parts.Count - 1];
        }
    }
}
