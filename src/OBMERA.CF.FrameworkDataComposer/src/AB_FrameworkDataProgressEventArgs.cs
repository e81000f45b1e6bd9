/*
 * Carries progress as event data: each event argument wraps one progress record holding the
 * business entity being processed, a message and an amount.
 */
namespace OBMERA.CF.FrameworkDataComposer
{
    public class AB_FrameworkDataProgressEventArgs : System.EventArgs
    {
        public AB_ProgressReportInfo ap_Status { get; set; }

        /// <summary>
        /// Leaves ap_Status null, so handlers must check it before reading the record.
        /// </summary>
        public AB_FrameworkDataProgressEventArgs()
        { }

        public AB_FrameworkDataProgressEventArgs(AB_ProgressReportInfo Status)
        {
            this.ap_Status = Status;
        }
    }
    public class AB_ProgressReportInfo
    {
        public OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase Entity { get; set; }
        public string ProgressMessage { get; set; }
        public int ProgressAmount { get; set; }
        /// <summary>
        /// Stores the values as given, with no checks or range on the amount.
        /// </summary>
        public AB_ProgressReportInfo(OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase Entity, string ProgressMessage, int ProgressAmount)
        {
            this.Entity = Entity;
            this.ProgressAmount = ProgressAmount;
            this.ProgressMessage = ProgressMessage;
        }

    }
}
