/*
 * Content window for the attachment module's explorer: it wires XAML, field maps, the attachment
 * view model and the detail type into the base window, and limits searches to the current module.
 * The ADD_ATTACHMENT command opens a multi-select file dialog and queues each chosen file for
 * upload through a framework view model, passing this window's progress and completion handlers. A
 * counter of uploads still running is shared between queuing and completion under one lock, so the
 * list refreshes once, when the last upload finishes. Progress and outcome of every upload are
 * written to the window's message area.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AttachmentViewModel;
using NORSAVAN.AttachmentDataMaps;

namespace WPF.Attachment
{
    /// <summary>
    /// Interaction logic for AttachmentExpContent.xaml
    /// </summary>
    public partial class AttachmentExpContent: AB_ContentWindowBase
    {
        /// <summary>
        /// Filled from the XAML resource in RG_SetParentProperties and also handed to the base as
        /// ap_ViewModel.
        /// </summary>
        AttachmentVM _ViewModel;
        /// <summary>
        /// One instance per window, used both to check that the attachment service is available and
        /// to start every upload.
        /// </summary>
        AB_FrameworkViewModel _FrameworkViewModel = new AB_FrameworkViewModel();
        #region Init (also where I want to enroll the resourcemanager)


        /// <summary>
        /// Runs once for the type, before its first instance, so the resource culture is enrolled
        /// before any window is built.
        /// </summary>
        static AttachmentExpContent()
        {
            RG_StaticInit();
        }

        public AttachmentExpContent(AB_VisualComponentInitializationArgs initializationArgs) :
            base(initializationArgs)
        {
        }

        static private void RG_StaticInit()
        {
            OBMERA.Core.WPF.Base.
                AB_SystemController.ap_SystemPropertyMethods.
                am_EnrollResourceCultureInfo(typeof(AttachmentExpContent), Properties.Resources.Culture);
        }
        
        /// <summary>
        /// InitializeComponent has to run before FindResource so the XAML resources are loaded; if
        /// the resource is not an AttachmentVM, the as cast leaves both view model references null.
        /// </summary>
        private void RG_SetParentProperties()
        {
            InitializeComponent();
            ap_DataMaps = new AttachmentMaps().ap_FieldMaps;
            _ViewModel = FindResource("AttachmentVM") as AttachmentVM;
            ap_ViewModel = _ViewModel;
            ap_MainDetailType = typeof(AttachmentDetail);
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
            // Set after the shared setup so double-clicking a row does not open the detailer.
            ap_ShowDetailerOnDoubleClick = false;
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();

        }

        /// <summary>
        /// The marker is set before the base call so the base search already carries it.
        /// </summary>
        protected override void am_BeforeSearchStarted(AB_SelectInputArgs inputArgs, AB_ModuleExplorerViewEntity viewEntity, List<AB_KeyValueHolder> parentKeys)
        {
            // Restrict to module.
            inputArgs.ap_MiscellaneousInput = "MODULEONLY";
            base.am_BeforeSearchStarted(inputArgs, viewEntity, parentKeys);
        }

        /// <summary>
        /// Only ADD_ATTACHMENT is handled here, and the routed event is marked handled; any other
        /// command ID passes through unchanged.
        /// </summary>
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
                case "ADD_ATTACHMENT":
                    AddAttachment();
                    e.Handled = true;
                    break;
            }
        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID)
            {
            }
        }

        /// <summary>
        /// Nothing is queued when the service is unavailable: the user gets a message box and no
        /// file dialog opens.
        /// </summary>
        public void AddAttachment()
        {
            if (!_FrameworkViewModel.ap_IsAttachmentServiceAvailable)
            {
                System.Windows.MessageBox.Show("Can't attach because Attachment Service isn't available.");
            }
            else
            {
                var fileDlg = new System.Windows.Forms.OpenFileDialog()
                {
                    Filter = OBMERA.Core.WPF.Base.Properties.DescriptionResource.AttachmentFileOpenFilter,
                    CheckFileExists = true,
                    Multiselect = true,
                    SupportMultiDottedExtensions = true
                };
                // The dialog starts in the user's Personal folder, but only when that path
                // resolves to a non-empty string.
                var defaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (!string.IsNullOrEmpty(defaultDirectory))
                    fileDlg.InitialDirectory = defaultDirectory;

                // Cancelling the dialog returns anything but OK, so no file is queued.
                if (DialogResult.OK == fileDlg.ShowDialog())
                {
                    // The module's explorer component is compared upper-cased, so
                    // "AB_MediaLibraryExplorer" gives "MediaLibrary" and any other component gives
                    // "Attachment".
                    var attachmentType = ap_ModuleEntity.ExplorerComponent.ToUpperInvariant() == "AB_MEDIALIBRARYEXPLORER" ? "MediaLibrary" : "Attachment";
                    foreach (var fName in fileDlg.FileNames)
                    {
                        // The count goes up and the upload is started inside the same lock that
                        // completion takes, so a fast upload cannot bring the count to zero too
                        // early; with two files the count goes 1, 2, then the completions bring it
                        // to 1 and 0, and only the second refreshes the list.
                        lock (_activeUploadCountLockObject)
                        {
                            _activeUploadCount++;
                            am_AddMessages(new List<AB_Message>() { new AB_Message("Queuing " + fName) });

                            _FrameworkViewModel.AttachDocumentToModule(fName, ap_ModuleEntity.ModuleNumber, ap_ModuleEntity.ModuleName, UploadWorker_RunWorkerCompleted, UploadWorker_ProgressChanged, null, null, attachmentType);
                        }
                    }
                }
            }
        }

        // After a file upload has completed, access to remove it from the count of active files being uploaded
        private object _activeUploadCountLockObject = new object();
        /// <summary>
        /// Uploads queued but not yet completed; read and changed only while holding
        /// _activeUploadCountLockObject.
        /// </summary>
        private int _activeUploadCount = 0;
        #endregion

        #region Attachment-specific stuff for the Attachment module!
        /// <summary>
        /// Progress text is the percentage followed by the formatted stage, e.g. "40% Sent 400 of
        /// 1000 bytes for report.pdf".
        /// </summary>
        private void UploadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var args = e.UserState as AB_FileAttachmentWorkerArgs;
            am_AddMessages(new List<AB_Message>() { new AB_Message(e.ProgressPercentage + "% " + formatUploadProgressMessage(args)) });
        }

        /// <summary>
        /// Format a message describing how the upload was progressing
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private string formatUploadProgressMessage(AB_FileAttachmentWorkerArgs args)
        {
            // Each stage gets its own text, and failure stages include ProgressMessage; with
            // BytesSent 400, TotalBytesToSend 1000 and title "a.pdf", COPYPROGRESS gives "Sent 400
            // of 1000 bytes for a.pdf", and any unlisted type is reported as an unknown error.
            switch (args.ProgressType)
            {
                case AB_FileAttachmentWorkerArgs.ProgressMessageTypes.UPLOADSTARTED:
                    return "Upload Started " + args.AttachmentEntity.AttachmentTitle;
                case AB_FileAttachmentWorkerArgs.ProgressMessageTypes.INVALIDSTORAGEURL:
                    return "Invalid Storage URL: " + args.ProgressMessage + " for " + args.AttachmentEntity.AttachmentTitle;
                case AB_FileAttachmentWorkerArgs.ProgressMessageTypes.COPYERROR:
                    return "Copy Error: " + args.ProgressMessage + " for " + args.AttachmentEntity.AttachmentTitle;
                case AB_FileAttachmentWorkerArgs.ProgressMessageTypes.COPYPROGRESS:
                    return string.Format("Sent {0} of {1} bytes for {2}", args.BytesSent, args.TotalBytesToSend, args.AttachmentEntity.AttachmentTitle);
                case AB_FileAttachmentWorkerArgs.ProgressMessageTypes.UPLOADCOMPLETE:
                    return "Upload Complete " + args.AttachmentEntity.AttachmentTitle;
                case AB_FileAttachmentWorkerArgs.ProgressMessageTypes.ATTACHMENTCOMPLETE:
                    return "Attachment Complete " + args.AttachmentEntity.AttachmentTitle;
                case AB_FileAttachmentWorkerArgs.ProgressMessageTypes.ATTACHMENTFAILED:
                    return string.Format("Attachment Failed: {0} for {1}", args.ProgressMessage, args.AttachmentEntity.AttachmentTitle);
                default:
                    return "Unknown error: " + args.ProgressType + " for " + args.AttachmentEntity.AttachmentTitle;
            }
        }

        /// <summary>
        /// The counter is decremented under the lock before any reporting, so the list refreshes
        /// only when this was the last outstanding upload, whatever its outcome.
        /// </summary>
        private void UploadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lock (_activeUploadCountLockObject)
            {
                _activeUploadCount--;
                if (_activeUploadCount == 0)
                {
                    am_RefreshList();
                }
            }
            // Outcomes are checked in order: exception, then cancellation, then the returned
            // worker args.
            if (e.Error != null)
            {
                am_AddMessages(new List<AB_Message>().am_AddMessage(e.Error.ToString()), true);
            }
            else
            {
                // Result is read only when not cancelled, because the cancelled case never uses
                // args.
                var args = e.Cancelled ? null : e.Result as AB_FileAttachmentWorkerArgs;
                if (e.Cancelled)
                {
                    am_AddMessages(new List<AB_Message>().am_AddMessage("Cancelled upload"), true);
                }
                else
                {
                    // No insert result at all means the record was never inserted; the worker's
                    // ProgressMessage is added for the reason.
                    if (args.InsertReturnArgs == null)
                    {
                        am_AddMessages(new List<AB_Message>().am_AddMessage("Insert failure for " +
                            args.AttachmentEntity.AttachmentTitle + ", " + args.ProgressMessage), true);
                    }
                    else
                    {
                        // A successful insert adds no message here; only failures are reported.
                        if (!args.InsertReturnArgs.ap_IsSuccess)
                        {
                            var messages = args.InsertReturnArgs.ap_Messages;
                            // Keeps a failure from being silent when the insert returned no
                            // messages of its own.
                            if (messages == null || messages.Count == 0)
                            {
                                messages = new List<AB_Message>().am_AddMessage("Insert failure for " +
                                    args.AttachmentEntity.AttachmentTitle).ToList();
                            }
                            am_AddMessages(messages, true);
                        }
                    }
                }
            }

        }
        #endregion
    }
}
