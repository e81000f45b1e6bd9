/*
 * Base for i4Go requests. Each read of ap_PostParams calls the overridable am_PopulatePostParams,
 * which builds a new list, so earlier references stay unchanged. am_FormatLogEntry starts a log
 * line with '>' and a UTC timestamp.
 */
using System;
using System.Collections.Generic;

namespace OBMERA.Core.NORSAVAN.PaymentProcessors.Shift4
{
    public class AB_RequestBase
    {
        protected List<KeyValuePair<string, string>> _postParams;
        public List<KeyValuePair<string, string>> ap_PostParams { get { am_PopulatePostParams(); return _postParams; } }
        protected virtual void am_PopulatePostParams()
        {
            _postParams = new List<KeyValuePair<string, string>>();
        }
        internal virtual string am_FormatLogEntry()
        {
            return string.Format("> [{0} Z] ", DateTime.UtcNow.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'FFF"));
        }
    }
}
