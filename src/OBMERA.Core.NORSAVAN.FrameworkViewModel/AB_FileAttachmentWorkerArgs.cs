using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.NORSAVAN.FrameworkViewModel
{
    /// <summary>
    /// Progress and result of AB_FrameworkViewModel.AttachDocument, handed to the caller's worker handlers.
    /// </summary>
    public class AB_FileAttachmentWorkerArgs
    {
        public AB_AttachmentEntity AttachmentEntity { get; set; }
        public object EventData { get; set; }
        public ProgressMessageTypes ProgressType { get; set; }
        public string ProgressMessage { get; set; }
        public long BytesSent { get; set; }
        public long TotalBytesToSend { get; set; }
        public AB_InsertReturnArgs<AB_AttachmentEntity> InsertReturnArgs { get; set; }

        /// <summary>
        /// The steps of an upload; the upper-case names are the same steps as the WPF attachment module writes them.
        /// </summary>
        public enum ProgressMessageTypes
        {
            Started,
            ErrorInvalidStorageURL,
            ErrorCopy,
            BytesSent,
            UploadComplete,
            AttachmentComplete,
            AttachmentFailure,
            UPLOADSTARTED = Started,
            INVALIDSTORAGEURL = ErrorInvalidStorageURL,
            COPYERROR = ErrorCopy,
            COPYPROGRESS = BytesSent,
            UPLOADCOMPLETE = UploadComplete,
            ATTACHMENTCOMPLETE = AttachmentComplete,
            ATTACHMENTFAILED = AttachmentFailure
        }
    }
}
