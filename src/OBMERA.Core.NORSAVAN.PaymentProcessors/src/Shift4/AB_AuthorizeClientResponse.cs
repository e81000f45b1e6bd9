/*
 * Holds the access block and server returned by the authorize call, and appends both to the base
 * log line with the block in quotes.
 */
namespace OBMERA.Core.NORSAVAN.PaymentProcessors.Shift4
{
    public class AB_AuthorizeClientResponse : AB_ResponseBase
    {
        public string i4Go_AccessBlock { get; set; }
        public string i4Go_Server { get; set; }
        internal override string am_FormatLogEntry()
        {
            return base.am_FormatLogEntry() + string.Join(" ", "'" + i4Go_AccessBlock + "'", i4Go_Server);
        }
    }
}
