/*
 * Plain mutable data holder that carries an attachment entity with its progress stage, message,
 * byte counts and insert result, so one object can describe each step of an attachment upload.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe
{
    public class AB_FileAttachmentWorkerArgs
    {
        #region Properties
        public AB_AttachmentEntity AttachmentEntity { get; set; }
        public object EventData { get; set; }
        /// <summary>
        /// Takes a value from the nested ProgressMessageTypes enum; an unset instance reads as
        /// Started, the first member.
        /// </summary>
        public ProgressMessageTypes ProgressType { get; set; }
        public string ProgressMessage { get; set; }
        public long BytesSent { get; set; }
        public long TotalBytesToSend { get; set; }
        public AB_InsertReturnArgs<AB_AttachmentEntity> InsertReturnArgs { get; set; }
        #endregion

        #region Constructor
        public AB_FileAttachmentWorkerArgs()
        {
            
        }
        #endregion

        /// <summary>
        /// Stages run from Started through upload to AttachmentComplete or AttachmentFailed.
        /// </summary>
        public enum ProgressMessageTypes
        {
            Started,
            InvalidStorageURL,
            ErrorCopy,
            BytesSent,
            UploadComplete,
            AttachmentComplete,
            AttachmentFailed
        }
    }
}
