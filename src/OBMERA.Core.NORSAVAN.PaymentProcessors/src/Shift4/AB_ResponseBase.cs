/*
 * Common response fields and success test. ap_IsSuccess is true only when the code is 1, so null,
 * 86 or any other value counts as failure. Log lines start with '<', UTC time, then code and
 * message.
 */
using System;

namespace OBMERA.Core.NORSAVAN.PaymentProcessors.Shift4
{
    public enum I4GO_RESPONSE
    {
        SUCCESS = 1,
        FAILURE = 86
    }

    public class AB_ResponseBase
    {
        public String i4Go_Response { get; set; }
        public Int32? i4Go_ResponseCode { get; set; }
        public String i4Go_CountryCode { get; set; }
        public bool ap_IsSuccess { get { return i4Go_ResponseCode == (int)I4GO_RESPONSE.SUCCESS; } }

        internal virtual string am_FormatLogEntry()
        {
            return string.Format("< [{0} Z] '({1}) {2}' ", DateTime.UtcNow.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'FFF"), i4Go_ResponseCode, i4Go_Response);
        }
    }
}
