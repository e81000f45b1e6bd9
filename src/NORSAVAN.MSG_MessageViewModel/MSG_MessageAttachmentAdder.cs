/*
 * Uploads a list of files to one message one at a time by running each upload on a
 * BackgroundWorker and blocking the caller until that upload's completion callback fires.
 * AddMessageAttachments loops over the paths. For each one, _AddMessageAttachment packs the values
 * into a MessageAttachmentModel, resets the ManualResetEvent and starts the worker. The completion
 * handler stores the latest result, copies its messages into OutputtedMessages and sets the event,
 * which releases the loop. The loop stops at the first failed upload, and the outcome is stored in
 * UploadSucceeded.
 */
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.MSG_MessageDataEntity;
using System.Threading;

namespace NORSAVAN.MSG_MessageViewModel
{
    /// <summary>
    /// Uploads files as attachments to a message, one at a time, waiting for each upload to complete before starting the next.
    /// </summary>
    public class MSG_MessageAttachmentAdder
    {
        /// <summary>
        /// gets the messages stored in this instance. these accord with the count of files you pushed up
        /// </summary>
        public IEnumerable<AB_Message> MessageEntities
        {
            // The getter is an iterator, so it reads OutputtedMessages only when enumerated and
            // sees messages added after the call. A null list yields an empty sequence.
            get
            {
                var datas = OutputtedMessages;
                if (datas == null) yield break;

                foreach (var item in datas)
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// gets the messages stored in this instance. these accord with the count of files you pushed up
        /// </summary>
        public IEnumerable<string> Messages
        {
            // Null entries are skipped before their Text is taken.
            get { return MessageEntities.Where(ent => ent != null).Select(ent => ent.Text); }
        }

        /// <summary>
        /// gets a value of true, if upload stuff succeeded, gets a value of false when upload fails.
        /// </summary>
        public bool? UploadSucceeded { get; protected set; }

        /// <summary>
        /// Blocks the calling thread until the current file upload has completed.
        /// </summary>
        private ManualResetEvent _MessageUploadLocker = new ManualResetEvent(true);
        /// <summary>
        /// Messages from every upload and failure are appended here across all calls on the
        /// instance, and the list is never cleared.
        /// </summary>
        protected List<AB_Message> OutputtedMessages { get; set; }

        private AB_FrameworkViewModel _FrameworkViewModel = new AB_FrameworkViewModel();
        /// <summary>
        /// Replaced by a new snapshot on each progress report from the upload.
        /// </summary>
        private AttachmentUploadProgress _AttachmentUploadProgress;
        private LatestAttachmentUploadResult _LatestAttachmentUploadResult;

        public MSG_MessageAttachmentAdder()
        {
            OutputtedMessages = new List<AB_Message>();
        }

        public bool AddMessageAttachments(AB_ModuleEntity moduleEntity, MSG_MessageEntity messageNeedingAttachment, params string[] filePaths)
        {
            var paths = filePaths == null ? null : filePaths.ToList();
            return AddMessageAttachments(moduleEntity, messageNeedingAttachment, paths);
        }
        /// <summary>
        /// Example: with paths a, b and c, where b fails, a is uploaded, b's messages are recorded,
        /// c is never attempted, and the method returns false.
        /// </summary>
        public bool AddMessageAttachments(AB_ModuleEntity moduleEntity, MSG_MessageEntity messageNeedingAttachment, List<string> filePathList)
        {
            bool worked = true;
            foreach (var filePath in filePathList)
            {
                // Cleared first so a result left over from the previous file cannot be read as
                // this file's result.
                _LatestAttachmentUploadResult = null;
                _AddMessageAttachment(moduleEntity, messageNeedingAttachment, filePath);

                // When _AddMessageAttachment returned early without starting a worker, the event
                // is still signalled, so this returns at once. The result then stays null and the
                // next check skips the file.
                _MessageUploadLocker.WaitOne();

                var result = _LatestAttachmentUploadResult;
                if (result == null) continue;
                // A worker exception also arrives here as a failure, because its error args leave
                // AttachmentArgs unset and Succeeded false.
                if (!result.Succeeded)
                {
                    worked = false;
                    var attacharg = result.AttachmentArgs;

                    if (attacharg != null)
                    {
                        var msg = attacharg.ProgressMessage;
                        OutputtedMessages.Add(new AB_Message(msg));
                    }
                    // Stopping here leaves the remaining files unattempted.
                    break;
                }
            }

            this.UploadSucceeded = worked;
            return worked;
        }

        private void _AddMessageAttachment(AB_ModuleEntity moduleEntity, MSG_MessageEntity messageNeedingAttachment, string attachmentFilePath)
        {
            // Any missing module, message, message ID or path skips the upload without touching
            // the event.
            if (moduleEntity == null || messageNeedingAttachment == null || messageNeedingAttachment.MessageId.HasValue == false || string.IsNullOrWhiteSpace(attachmentFilePath)) return;

            var moduleName = moduleEntity.ModuleName;
            var moduleNumber = moduleEntity.ModuleNumber;
            var systemNumber = moduleEntity.SystemNumber;
            
            // The message ID text becomes both the record key and the attachment's object key.
            var messageID = messageNeedingAttachment.MessageId.ToString();
            var messageTitle = messageNeedingAttachment.am_GetTitle(AB_TitleMode.Name_Based, moduleName);

            // This category must match the one MSG_MessageVM.am_Fetch passes to
            // GetDocumentsForRecord, or fetched messages will not find these files.
            var attachmentType = "Messages";

            // marshal our file upload to another thread
            var attachmentModel = new MessageAttachmentModel()
            {
                FilePath = attachmentFilePath,
                ModuleName = moduleName,
                ModuleNumber = moduleNumber,
                SystemNumber = systemNumber,
                AttachmentType = attachmentType,
                MessageKey = messageID,
                MessageTitle = messageTitle,
            };

            // The reset must come before the worker starts. Otherwise a fast completion's Set
            // could be undone, and the caller's WaitOne would block forever.
            _MessageUploadLocker.Reset();

            
            var backgroundAttacher = new BackgroundWorker();
            backgroundAttacher.DoWork += BackgroundAttacher_DoWork;

            backgroundAttacher.RunWorkerAsync(attachmentModel);
        }

        private void BackgroundAttacher_DoWork(object sender, DoWorkEventArgs e)
        {
            var givenModel = e.Argument as MessageAttachmentModel;
            if (givenModel == null) return;

            // manually create the AB_AttachmentEntity here so we can control the file's unique object key.
            var attachmentEntity = new AB_AttachmentEntity();
            // Setting the object key here ties the stored file to the message ID rather than to a
            // generated key.
            attachmentEntity.FileObjectKey = givenModel.MessageKey;

            try
            {
            _FrameworkViewModel.AttachDocumentToRecord(givenModel.FilePath
                                                       , givenModel.ModuleNumber
                                                       , givenModel.MessageKey
                                                       , givenModel.MessageTitle
                                                       , _AddMessageAttachment_UploadCompleted
                                                       , _AddMessageAttachment_ProgressChanged
                                                       , null
                                                       , attachmentEntity
                                                       , givenModel.AttachmentType
                                                       , givenModel.SystemNumber);
            }
            catch (System.Exception ex)
            {
                // A thrown exception is turned into completion args that carry the error, so the
                // completion handler still runs, records a failure and releases the waiting
                // caller.
                _AddMessageAttachment_UploadCompleted(sender, new RunWorkerCompletedEventArgs(null, ex, false));
            }
        }

        private void _AddMessageAttachment_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this._AttachmentUploadProgress = new AttachmentUploadProgress(e);
        }
        /// <summary>
        /// The result and its messages are stored before the event is set, so the released loop
        /// always sees them.
        /// </summary>
        private void _AddMessageAttachment_UploadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var latest = new LatestAttachmentUploadResult(e);
            this._LatestAttachmentUploadResult = latest;

            foreach (var msg in latest.Messages)
            {
                OutputtedMessages.Add(msg);
            }

            _MessageUploadLocker.Set();
        }

        private class AttachmentUploadProgress
        {
            public int PercentageCompleted
            {
                get
                {
                    // Returns 0 when no progress args were supplied.
                    if (ProgressChangedArgs != null)
                    {
                        return ProgressChangedArgs.ProgressPercentage;
                    }
                    else return 0;
                }
            }

            public ProgressChangedEventArgs ProgressChangedArgs { get; set; }
            public AB_FileAttachmentWorkerArgs AttachmentArgs { get; set; }

            public AttachmentUploadProgress(ProgressChangedEventArgs eventArgs)
            {
                this.ProgressChangedArgs = eventArgs;

                if (eventArgs != null)
                {
                    // Stays null when UserState is not file-attachment worker args.
                    this.AttachmentArgs = eventArgs.UserState as AB_FileAttachmentWorkerArgs;
                }
            }
        }
        private class LatestAttachmentUploadResult
        {
            public RunWorkerCompletedEventArgs RunWorkerCompletedArgs { get; set; }

            public AB_FileAttachmentWorkerArgs AttachmentArgs { get; set; }

            public AB_InsertReturnArgs<AB_AttachmentEntity> AttachmentInsertResult
            {
                get
                {
                    if (AttachmentArgs != null)
                    {
                        return AttachmentArgs.InsertReturnArgs;
                    }
                    else return null;
                }
            }

            public bool Succeeded
            {
                // Counts as a success only when an insert result exists and reports success.
                get { return AttachmentInsertResult != null && AttachmentInsertResult.ap_IsSuccess;  }
            }

            public IEnumerable<AB_Message> Messages
            {
                get
                {
                    if (AttachmentInsertResult != null)
                    {
                        // With no insert result, an empty sequence is returned so callers can
                        // enumerate without a null check.
                        return AttachmentInsertResult.ap_Messages;
                    }
                    else return Enumerable.Empty<AB_Message>();
                }
            }

            public string ReturnCode
            {
                get
                {
                    if (AttachmentInsertResult != null)
                    {
                        return AttachmentInsertResult.ap_ReturnCode;
                    }
                    else return null;
                }
            }

            public LatestAttachmentUploadResult(RunWorkerCompletedEventArgs eventArgs)
            {
                this.RunWorkerCompletedArgs = eventArgs;

                // Result is read only when there was no error or cancellation, since
                // RunWorkerCompletedEventArgs.Result throws in those cases. AttachmentArgs then
                // stays null.
                if (eventArgs != null && eventArgs.Error == null && !eventArgs.Cancelled)
                {
                    this.AttachmentArgs = eventArgs.Result as AB_FileAttachmentWorkerArgs;
                }
            }
        }
        /// <summary>
        /// Carries plain values to the worker thread so it does not read the module or message
        /// entities.
        /// </summary>
        private class MessageAttachmentModel
        {
            public string FilePath { get; set; }
            public string ModuleName { get; set; }
            public int ModuleNumber { get; set; }
            public int? SystemNumber { get; set; }
            public string MessageKey { get; set; }
            public string MessageTitle { get; set; }
            public string AttachmentType { get; set; }
        }
    }
}
