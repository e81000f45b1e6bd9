using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.StorageServerClient;

namespace OBMERA.Core.NORSAVAN.FrameworkViewModel
{
    /// <summary>
    /// Attachments: files kept on the storage server configured (section AB_AttachmentManager) for their attachment type, and
    /// an attachment record that links the file to a source URL: obmera:system[/application:n | /module:n[/record key]].
    /// </summary>
    public partial class AB_FrameworkViewModel
    {
        /// <summary>
        /// Attachments can be read and added when the attachment manager is configured and enabled.
        /// </summary>
        public bool ap_IsAttachmentServiceAvailable
        {
            get
            {
                AB_AttachmentManager config = AB_DataPropertyController.ap_AttachmentManagerConfig;
                return config != null && config.ap_Enabled && config.AB_StorageServerURIs.Count > 0;
            }
        }

        #region Link source URLs
        private static string _LinkSourceURL(int? SystemNumber, params string[] Parts)
        {
            List<string> parts = new List<string> { (SystemNumber ?? AB_DataPropertyController.ap_SystemNumber).ToString() };
            parts.AddRange(Parts);
            return "obmera:" + string.Join("/", parts.Select(pc => Uri.EscapeDataString(pc)));
        }

        public string FormatAttachmentLinkSourceURLForSystem(int? SystemNumber = null)
        {
            return _LinkSourceURL(SystemNumber);
        }

        public string FormatAttachmentLinkSourceURLForApplication(int ApplicationNumber, int? SystemNumber = null)
        {
            return _LinkSourceURL(SystemNumber, string.Format("application:{0}", ApplicationNumber));
        }

        public string FormatAttachmentLinkSourceURLForModule(int ModuleNumber, int? SystemNumber = null)
        {
            return _LinkSourceURL(SystemNumber, string.Format("module:{0}", ModuleNumber));
        }

        /// <summary>
        /// The link source URL of a record; the key is given already escaped.
        /// </summary>
        public string FormatAttachmentLinkSourceURLForRecord(int ModuleNumber, string EscapedRecordKey, int? SystemNumber = null)
        {
            return FormatAttachmentLinkSourceURLForModule(ModuleNumber, SystemNumber) + "/" + EscapedRecordKey;
        }
        #endregion Link source URLs

        #region Reading
        public AB_SelectReturnArgs<AB_AttachmentEntity> GetDocumentsForLinkSourceURL(string LinkSourceURL)
        {
            return ap_FrameworkBP.am_GetDocumentsForLinkSourceURLs(_Stamp(new AB_GetDocumentsForLinkSourceURLsInputArgs(new List<string> { LinkSourceURL })));
        }

        public AB_SelectReturnArgs<AB_AttachmentEntity> GetDocumentsForSystem(int? SystemNumber = null)
        {
            return GetDocumentsForLinkSourceURL(FormatAttachmentLinkSourceURLForSystem(SystemNumber));
        }

        public AB_SelectReturnArgs<AB_AttachmentEntity> GetDocumentsForApplication(int ApplicationNumber, int? SystemNumber = null)
        {
            return GetDocumentsForLinkSourceURL(FormatAttachmentLinkSourceURLForApplication(ApplicationNumber, SystemNumber));
        }

        public AB_SelectReturnArgs<AB_AttachmentEntity> GetDocumentsForModule(int ModuleNumber, int? SystemNumber = null)
        {
            return GetDocumentsForLinkSourceURL(FormatAttachmentLinkSourceURLForModule(ModuleNumber, SystemNumber));
        }

        /// <summary>
        /// The attachments of a record, optionally only those of one attachment type.
        /// </summary>
        public AB_SelectReturnArgs<AB_AttachmentEntity> GetDocumentsForRecord(int ModuleNumber, string RecordKey, int? SystemNumber = null, string AttachmentType = null)
        {
            AB_SelectReturnArgs<AB_AttachmentEntity> returnArgs = GetDocumentsForLinkSourceURL(FormatAttachmentLinkSourceURLForRecord(ModuleNumber, Uri.EscapeDataString(RecordKey.Trim()), SystemNumber));
            if (AttachmentType != null && returnArgs != null && returnArgs.ap_RecordSet != null)
                foreach (AB_AttachmentEntity other in returnArgs.ap_RecordSet.Where(o => o.AttachmentType != AttachmentType).ToList())
                    returnArgs.ap_RecordSet.Remove(other);
            return returnArgs;
        }

        /// <summary>
        /// Opens the attachment with the program the shell associates with it.
        /// </summary>
        public void OpenDocumentUsingShell(AB_AttachmentEntity Attachment)
        {
            Process.Start(string.IsNullOrEmpty(Attachment.RetrievalURL) ? Attachment.AttachmentURL : Attachment.RetrievalURL);
        }
        #endregion Reading

        #region Adding and removing
        private static AB_StorageServerURI _StorageServerFor(string AttachmentType)
        {
            AB_AttachmentManager config = AB_DataPropertyController.ap_AttachmentManagerConfig;
            if (config == null) return null;
            return config.AB_StorageServerURIs.FirstOrDefault(o => string.Equals(o.ap_AttachmentType, AttachmentType, StringComparison.OrdinalIgnoreCase))
                   ?? config.AB_StorageServerURIs.FirstOrDefault();
        }

        public void AttachDocumentToModule(string FileName, int ModuleNumber, string Title, RunWorkerCompletedEventHandler Completed, ProgressChangedEventHandler ProgressChanged,
            object EventData, AB_AttachmentEntity Attachment, string AttachmentType, int? SystemNumber = null)
        {
            Attachment = Attachment ?? new AB_AttachmentEntity();
            Attachment.ModuleNumber = ModuleNumber;
            AttachDocument(FileName, FormatAttachmentLinkSourceURLForModule(ModuleNumber, SystemNumber), Title, Completed, ProgressChanged, EventData, Attachment, AttachmentType, SystemNumber);
        }

        public void AttachDocumentToRecord(string FileName, int ModuleNumber, string RecordKey, string Title, RunWorkerCompletedEventHandler Completed, ProgressChangedEventHandler ProgressChanged,
            object EventData, AB_AttachmentEntity Attachment, string AttachmentType, int? SystemNumber = null)
        {
            Attachment = Attachment ?? new AB_AttachmentEntity();
            Attachment.ModuleNumber = ModuleNumber;
            Attachment.FileObjectKey = RecordKey;
            AttachDocument(FileName, FormatAttachmentLinkSourceURLForRecord(ModuleNumber, Uri.EscapeDataString(RecordKey.Trim()), SystemNumber), Title, Completed, ProgressChanged,
                EventData, Attachment, AttachmentType, SystemNumber);
        }

        /// <summary>
        /// Uploads the file to the storage server of its attachment type under the link source URL, then adds the attachment
        /// record. Runs on a background worker that reports AB_FileAttachmentWorkerArgs as progress and as its result.
        /// </summary>
        public void AttachDocument(string FileName, string LinkSourceURL, string LinkTitle, RunWorkerCompletedEventHandler Completed, ProgressChangedEventHandler ProgressChanged,
            object EventData, AB_AttachmentEntity Attachment, string AttachmentType, int? SystemNumber = null)
        {
            AB_FileAttachmentWorkerArgs args = new AB_FileAttachmentWorkerArgs { AttachmentEntity = Attachment ?? new AB_AttachmentEntity(), EventData = EventData };
            args.AttachmentEntity.AttachmentTitle = Path.GetFileName(FileName);
            args.AttachmentEntity.FileName = Path.GetFileName(FileName);
            args.AttachmentEntity.Title = args.AttachmentEntity.Title ?? LinkTitle;
            args.AttachmentEntity.LinkSourceURL = LinkSourceURL;
            args.AttachmentEntity.AttachmentType = AttachmentType;
            args.AttachmentEntity.SystemNumber = SystemNumber ?? AB_DataPropertyController.ap_SystemNumber;

            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            if (ProgressChanged != null) worker.ProgressChanged += ProgressChanged;
            if (Completed != null) worker.RunWorkerCompleted += Completed;
            worker.DoWork += (sender, e) => _UploadAndAttach((BackgroundWorker)sender, e, FileName);
            worker.RunWorkerAsync(args);
        }

        private void _UploadAndAttach(BackgroundWorker Worker, DoWorkEventArgs e, string FileName)
        {
            AB_FileAttachmentWorkerArgs args = (AB_FileAttachmentWorkerArgs)e.Argument;
            e.Result = args;
            AB_AttachmentEntity attachment = args.AttachmentEntity;
            args.ProgressType = AB_FileAttachmentWorkerArgs.ProgressMessageTypes.Started;
            Worker.ReportProgress(0, args);

            AB_StorageServerURI storage = _StorageServerFor(attachment.AttachmentType);
            AB_StorageServer server;
            try
            {
                server = AB_StorageServer.ForFileUnderURL(Path.GetFileName(FileName), storage.ap_StorageServerURI, storage.ap_Username, storage.ap_Password, attachment.LinkSourceURL);
            }
            catch (Exception ex)
            {
                args.ProgressType = AB_FileAttachmentWorkerArgs.ProgressMessageTypes.ErrorInvalidStorageURL;
                args.ProgressMessage = storage == null ? "" : storage.ap_StorageServerURI + ": " + ex.Message;
                Worker.ReportProgress(0, args);
                return;
            }

            AB_UploadFileCompletedEventArgs uploaded = null;
            server.ae_UploadProgressChanged += (s, p) =>
            {
                args.ProgressType = AB_FileAttachmentWorkerArgs.ProgressMessageTypes.BytesSent;
                args.BytesSent = p.ap_BytesSent;
                args.TotalBytesToSend = p.ap_TotalBytesToSend;
                Worker.ReportProgress(p.ap_ProgressPercentage, args);
            };
            server.ae_UploadFileCompleted += (s, c) => uploaded = c;
            try
            {
                server.UploadFile("file://" + Path.GetFullPath(FileName), Worker, e, true); // the storage servers take file:// and the path as it is (not escaped)
            }
            catch (Exception ex)
            {
                args.ProgressType = AB_FileAttachmentWorkerArgs.ProgressMessageTypes.ErrorCopy;
                args.ProgressMessage = ex.Message;
                Worker.ReportProgress(0, args);
                return;
            }
            if (Worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            if (uploaded == null || (uploaded.ap_Status != HttpStatusCode.Created && uploaded.ap_Status != HttpStatusCode.OK && uploaded.ap_Status != HttpStatusCode.NoContent))
            {
                args.ProgressType = AB_FileAttachmentWorkerArgs.ProgressMessageTypes.ErrorCopy;
                args.ProgressMessage = uploaded == null ? "" : uploaded.ap_Status + " " + uploaded.ap_StatusMessage;
                Worker.ReportProgress(100, args);
                return;
            }
            args.ProgressType = AB_FileAttachmentWorkerArgs.ProgressMessageTypes.UploadComplete;
            Worker.ReportProgress(100, args);

            attachment.AttachmentURL = uploaded.ap_LocationURL;
            attachment.StorageRoot = uploaded.ap_StorageRootPath;
            attachment.RelativeFilePath = uploaded.ap_RelativeFilePath;
            attachment.AttachmentCreateDate = DateTime.Now;
            args.InsertReturnArgs = ap_FrameworkBP.am_InsertAttachmentService(new AB_InsertInputArgs<AB_AttachmentEntity>(attachment, AB_DataPropertyController.ap_Username));
            if (args.InsertReturnArgs != null && args.InsertReturnArgs.ap_ReturnCode == AB_ReturnCodes.OK.ToString())
            {
                args.ProgressType = AB_FileAttachmentWorkerArgs.ProgressMessageTypes.AttachmentComplete;
            }
            else
            {
                args.ProgressType = AB_FileAttachmentWorkerArgs.ProgressMessageTypes.AttachmentFailure;
                args.ProgressMessage = args.InsertReturnArgs == null ? "" : string.Join("\n", args.InsertReturnArgs.ap_Messages.Select(m => m.Text));
            }
            Worker.ReportProgress(100, args);
        }

        /// <summary>
        /// Deletes the attachment's file from its storage server and then the attachment record.
        /// </summary>
        public AB_PermDeleteReturnArgs RemoveDocument(AB_AttachmentEntity Attachment)
        {
            AB_StorageServerURI storage = _StorageServerFor(Attachment.AttachmentType);
            if (!string.IsNullOrEmpty(Attachment.AttachmentURL))
            {
                try
                {
                    AB_StorageServer.ForURL(Attachment.AttachmentURL, storage == null ? null : storage.ap_Username, storage == null ? null : storage.ap_Password).DeleteFile();
                }
                catch (Exception ex)
                {
                    logger.am_WriteLog("AB_FrameworkViewModel", AB_LogLevel.Warn, "RemoveDocument", ex.ToString());
                }
            }
            return ap_FrameworkBP.am_PermDeleteAttachmentEntityService(new AB_PermDeleteInputArgs<AB_AttachmentEntity>(Attachment, AB_DataPropertyController.ap_Username));
        }
        #endregion Adding and removing
    }
}
