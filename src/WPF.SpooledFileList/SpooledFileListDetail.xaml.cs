/*
 * Shows one spooled file's details and loads its text in the background, with an export to a PDF
 * sized to fit the widest line on a page. Each time data is ready, a two-second timer restarts;
 * when it fires, the text is cleared and any running fetch is stopped. Unsupported form or printer
 * device types are then reported, and otherwise a new select is started for the current record.
 * Completed batches are appended to the text box. The shared _FetchInProgress flag keeps the
 * toolbar's export command disabled while a fetch runs, and _stopDetailFetch makes the completion
 * handler drop the results of a fetch that was cancelled.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Win32;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.PDFGenerator;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Controls;
using NORSAVAN.SpooledFileDetailDataEntity;
using NORSAVAN.SpooledFileDetailViewModel;
using NORSAVAN.SpooledFileListDataEntity;
using NORSAVAN.SpooledFileListViewModel;
using WPF.SpooledFileList.Properties;

namespace WPF.SpooledFileList
{
    /// <summary>
    /// Interaction logic for SpooledFileListDetail.xaml
    /// </summary>
    public partial class SpooledFileListDetail : AB_DetailBase
    {
        /// <summary>
        /// Runs once for the type, before any instance is built, and enrolls this assembly's
        /// resource culture for SpooledFileListDetail.
        /// </summary>
        static SpooledFileListDetail()
        {
            // Only called once...
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(SpooledFileListDetail), WPF.SpooledFileList.Properties.Resources.Culture);
        }

		public SpooledFileListDetail(AB_DetailInitializationArgs DetailInitArgs)
			: base(DetailInitArgs)
		{
		}

        public SpooledFileListDetail()
		{
		}

        #region ILogger information
        // This section this section is for logging if needed, it will log the details
        AB_ILogger logger = AB_LoggerFactory.am_GetLogger();
        #endregion

        #region "LexicalHandler Changes"

        /// <summary>
        /// InitializeComponent has to run before the named controls below, such as FieldsTabControl
        /// and DetailFieldsTab, are read.
        /// </summary>
        private void RG_SetParentProperties()
        {
            // This section creates the main components that will make up this window
            InitializeComponent();
            //proper tab control for detail
            this.ap_MainTabControl = FieldsTabControl;
            this.ap_LayoutRoot = LayoutRoot;
            //tab that needs to have its data show immediately on the detail screen
            this.ap_MainFieldsTab = DetailFieldsTab;
            this.ap_SubBrowserLoadID = "SpooledFileListDetail";
            // Both the entity type and the view model come from here; the view model is the
            // SpooledFileListVM instance declared in the XAML resources.
            this.ap_EntityType = typeof(SpooledFileListEntity);
            //gather the view model from the xaml resources
            this._VisualStateManager = this.FindResource("SpooledFileListVM") as SpooledFileListVM;
            //set the view model as the main view model for the detail page
            this.ap_ViewModel = this._VisualStateManager;
        }
        #endregion

        /// <summary>
        /// The local setup and the Text tab registration run before the base setup; the toolbar and
        /// the starting tab are set after it.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
            this.am_AddTabToPreview(this.SpoolFileTextTab);

            base.am_SetParentProperties();

            this._SetupToolBars();

            // Index 1 is the second tab in the XAML, SpoolFileTextTab, so the detail opens on the
            // spooled file text.
            this.ap_MainTabControl.ap_SelectedIndex = 1;
        }

        private void ExportToPDF_Click(AB_CommandBarElementEntity CommandBarElement, RoutedEventArgs e)
        {
            var saveFileDialog = new SaveFileDialog
            {
                OverwritePrompt = true,
                AddExtension = true
            };

            SpooledFileListEntity entity = (SpooledFileListEntity)this.ap_CurrentEntity;
            // The default name joins the trimmed job name, user, job number and file name with the
            // file number, separated by hyphens, for example "JOB-USER-123456-FILE-1".
            saveFileDialog.FileName = $"{entity.JobName.Trim()}-{entity.UserName.Trim()}-{entity.JobNumber.Trim()}-{entity.Spooledfilename.Trim()}-{entity.Spooledfilenumber}";

            saveFileDialog.DefaultExt = "pdf";
            saveFileDialog.Filter = "PDF Files|*.pdf";

            // ShowDialog returns a nullable bool, so both false and null count as a cancel.
            bool? result = saveFileDialog.ShowDialog();

            if (result != true)
            {
                return;
            }

            String fileName = saveFileDialog.FileName;
            // Every space becomes a non-breaking space (U+00A0) before conversion. The font size
            // is measured on the unchanged text, and since each replacement is one character for
            // one, line lengths stay the same.
            MemoryStream output = (MemoryStream)new AB_PDFCreator().am_CreateFromText(this.SpoolFileText.Text.Replace(' ', '\u00A0'), "Courier New", this._GetFontSizeForSinglePage(this.SpoolFileText.Text), AB_PDFOrientation.Portrait, new AB_PDFMargin(0.5));
            var stream = saveFileDialog.OpenFile();

            try
            {
                output.WriteTo(stream);
            }
            finally
            {
                stream.Close();
                stream.Dispose();

                output.Close();
                output.Dispose();
            }

            // Process.Start with a file path opens the new PDF in whatever program the shell has
            // registered for that extension.
            System.Diagnostics.Process.Start(fileName);
        }

        /// <summary>
        /// Picks a font size from the longest line, after trailing spaces are trimmed. For example,
        /// a longest line of 150 characters misses the 140 limit but fits 160, so the size is 8;
        /// anything over 215 gets 5. Empty text yields 9.
        /// </summary>
        private int _GetFontSizeForSinglePage(String Text)
        {
            int maxLength = 0;

            // Splitting on Environment.NewLine matches the separator the completion handler
            // appends after each record.
            foreach(String aLine in Text.Split(new String[] { Environment.NewLine }, StringSplitOptions.None))
            {
                String trimLine =aLine.TrimEnd(' ');
                if (maxLength < trimLine.Length)
                    maxLength = trimLine.Length;
            }

            if (maxLength <= 140)
                return 9;
            else if (maxLength <= 160)
                return 8;
            else if (maxLength <= 185)
                return 7;
            else if (maxLength <= 215)
                return 6;
            else
                return 5;
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        #region ToolBars
        /// <summary>
        /// Builds a single toolbar holding one export command. The command starts disabled and is
        /// only enabled when the _FetchInProgress setter runs with false.
        /// </summary>
        private void _SetupToolBars()
        {
            ObservableCollection<AB_CommandBarElementEntity> _ToolBarElements = new ObservableCollection<AB_CommandBarElementEntity>();

            _exportPDF = new AB_CommandBarElementEntity
            {
                ElementType = "COMMAND",
                CommandID = "EXPORTPDF",
                ShowImage = true,
                ShowText = false,
                Command = new AB_CommandEntity
                {
                    CommandDescription = "Export to Pdf",
                    IsEnabled = false,
                    Visiblity = Visibility.Visible,
                    CommandImage = "PDF",
                    CommandID = "EXPORTPDF"
                }
            };

            _ToolBarElements.Add(_exportPDF);
            ObservableCollection<AB_CommandBarEntity> _CommandBars = new ObservableCollection<AB_CommandBarEntity>();

            // Add a toolbar
            _CommandBars.Add(new AB_CommandBarEntity
            {
                CommandBarDescription = "SpooledFile",
                CommandBarLocation = "SpooledFileLocation",
                CommandBarName = "SpooledFile Toolbar",
                CommandBarNumber = 1,
                CommandBarType = "TOOLBAR",
                IsSubMenu = false,
                CommandBarElements = _ToolBarElements
            });

            // The location passed here is the same string as CommandBarLocation above, so this
            // tray loads that toolbar.
            this.PART_ToolBarTray.am_LoadCommandBars(_CommandBars, "SpooledFileLocation", false);
            this.PART_ToolBarTray.ae_CommandClicked += this.PART_ToolBarTray_ae_CommandClicked;
        }

        /// <summary>
        /// Clicks are routed by CommandID, so only EXPORTPDF does anything.
        /// </summary>
        private void PART_ToolBarTray_ae_CommandClicked(AB_CommandBarElementEntity CommandBarElement, RoutedEventArgs e, String CommandID)
        {
            if (CommandID == "EXPORTPDF")
                this.ExportToPDF_Click(CommandBarElement, e);
        }
        #endregion

        private SpooledFileListVM _VisualStateManager;
        private AB_CommandBarElementEntity _exportPDF;
        private AB_SelectInputArgs _inArgs;
        private SpooledFileDetailVM _detailVM;

        /// <summary>
        /// When set, the next completion callback discards its records, because they belong to a
        /// fetch that was cancelled.
        /// </summary>
        private bool _stopDetailFetch = false;
        private bool _fetchInProgress = false;

        /// <summary>
        /// The setter keeps the export command's enabled state the reverse of the fetch state. The
        /// null check covers any call made before _SetupToolBars has created the command.
        /// </summary>
        private bool _FetchInProgress {
            set {
                _fetchInProgress = value;
                if(_exportPDF != null)
                {
                    _exportPDF.Command.IsEnabled = !value;
                }
            }
            get {
                return _fetchInProgress;
            }
        }

        /// <summary>
        /// Created on first use with this control's Dispatcher, so its callback runs on the UI
        /// thread and may touch controls directly.
        /// </summary>
        private DispatcherTimer _timer;

        protected override void am_OnDataReady()
        {
            base.am_OnDataReady();
            if (_timer == null)
            {
                _timer = new DispatcherTimer(new TimeSpan(0, 0, 2), DispatcherPriority.Normal, _TimerCallBack, this.Dispatcher);
            }
            else
            {
                // Stopping and then starting restarts the two-second countdown, so a quick run of
                // data-ready events leads to only one fetch, two seconds after the last one.
                _timer.Stop();
            }

            _timer.Start();
        }

        private void _TimerCallBack(object sender, EventArgs eventArgs)
        {
            // Stopping the timer at once makes each countdown produce a single fetch.
            _timer.Stop();

            // we always want to show a blank spool file so lets start off this way.
            this.SpoolFileText.Text = "";
            this.SpoolFileTextScrollViewer.ScrollToTop();

            // At some point we may run into a case that there is no spool file or we don't support the type
            // of spool file or some other weird case. In this case, we need to just show a blank
            // section in the Text Tab.
            if (_detailVM != null && _FetchInProgress)
            {
                // The same view model is reused after its running select is stopped, and the flag
                // set below makes its pending completion be ignored.
                _detailVM.am_StopASync();
                // _if we did not set _fetchInProgress, then _TimerCallBack would not have been invoked...
                // so issue a stop
                // these will be used in detalVM_ae_SelectAsyncCompleted routine
                _stopDetailFetch = true;
            }
            else
            {
                // Only on this path is a new view model created and the completion handler
                // subscribed.
                _detailVM = new SpooledFileDetailVM();
                _detailVM.ae_SelectAsyncCompleted += detailVM_ae_SelectAsyncCompleted;
            }

            // we need the key information for the spool file.
            SpooledFileListEntity outputQueueEntity = (this.ap_CurrentEntity as SpooledFileListEntity);
            // We should check for File Type of *PRTF and the exclusion list, if not do the background fecth
            if (outputQueueEntity.FormType != null && AB_DataPropertyController.ap_UnsupportedSpooledFileFormTypes.Contains(outputQueueEntity.FormType.TrimEnd()))
            {
                // The form type is trimmed of trailing spaces before the lookup. On a match, a
                // message replaces the text and the method returns without fetching.
                this.SpoolFileText.Text = "Form Type not supported";
                this.Spinner.Visibility = Visibility.Hidden;
                this.SpoolFileTextScrollViewer.Visibility = Visibility.Visible;
                return;
            }
            else if (outputQueueEntity.PrinterDeviceType != null && AB_DataPropertyController.ap_UnsupportedSpooledFilePrinterDeviceTypes.Contains(outputQueueEntity.PrinterDeviceType.TrimEnd()))
            {
                this.SpoolFileText.Text = "Printer Device type not supported";
                this.Spinner.Visibility = Visibility.Hidden;
                this.SpoolFileTextScrollViewer.Visibility = Visibility.Visible;
                return;
            }

            // The detail select is keyed by the five identifying fields of the current record: job
            // name, job number, spooled file name and number, and user name. Int32.MaxValue is
            // passed as the final argument.
            _inArgs = AB_SelectInputArgs.am_CreateGenericSelectInputArgs("FWSD", AB_SearchMethods.GreaterThan, new SpooledFileDetailEntity() { JobName = outputQueueEntity.JobName, JobNumber = outputQueueEntity.JobNumber, Spooledfilename = outputQueueEntity.Spooledfilename, Spooledfilenumber = outputQueueEntity.Spooledfilenumber, UserName = outputQueueEntity.UserName }, Int32.MaxValue);

            _inArgs.ap_UserID = AB_DataPropertyController.ap_Username;
            _inArgs.ap_Password = AB_DataPropertyController.ap_PassWord;
            // Set before the call so that export is disabled while the text loads.
            _FetchInProgress = true;

            try
            {
                _detailVM.am_SelectAsync(_inArgs);
            }
            catch (Exception e)
            {
                // Only exceptions thrown while starting the select land here; failures reported
                // later are handled in the completion handler.
                this.SpoolFileText.Text = "Spooled file is not supported";
                this.Spinner.Visibility = Visibility.Hidden;
                this.SpoolFileTextScrollViewer.Visibility = Visibility.Visible;
                _FetchInProgress = false;
                logger.am_WriteLog(this.ap_ModuleEntity.ModuleName, AB_LogLevel.SEVERE, "_TimerCallBack", e.ToString());
            }
        }

        // Once the records are selected from the "database"
        // do the following
        void detailVM_ae_SelectAsyncCompleted(System.Collections.IList EntityRecords, AB_SelectReturnArgs SelectReturnArgs)
        {
            // lets make sure we stop the fetching since we started a new one....
            if (_stopDetailFetch)
            {
                _stopDetailFetch = false;
                _FetchInProgress = false;
                // We got a call with stale data so nothing to show.
                return;
            }

            // If the return args are not of the generic detail type, the cast yields null, the
            // loop below throws, and the catch shows the "not supported" message.
            var selectReturnArgs = SelectReturnArgs as AB_SelectReturnArgs<SpooledFileDetailEntity>;

            try
            {
                var spoolFileSb = new StringBuilder();

                // New records are added after the text already in the box, so repeated completions
                // for the same fetch build up the listing in order, one record per line.
                spoolFileSb.Append(this.SpoolFileText.Text);

                foreach (var aSpooledFileDetailEntity in selectReturnArgs.ap_RecordSet)
                {
                    spoolFileSb.Append(aSpooledFileDetailEntity.Spooledfiledtext).Append(Environment.NewLine);
                }
                this.SpoolFileText.Text = spoolFileSb.ToString();
                this.Spinner.Visibility = Visibility.Hidden;
                this.SpoolFileTextScrollViewer.Visibility = Visibility.Visible;

                // With a completion status of LP the fetch stays marked in progress and export
                // stays disabled. Any other status ends the fetch and enables export.
                if (selectReturnArgs.ap_CompletionStatus != "LP")
                {
                    _FetchInProgress = false;
                }
            }
            catch(Exception theException)
            {
                this.SpoolFileText.Text = "Spooled file is not supported";
                this.Spinner.Visibility = Visibility.Hidden;
                this.SpoolFileTextScrollViewer.Visibility = Visibility.Visible;
                logger.am_WriteLog(this.ap_ModuleEntity.ModuleName, AB_LogLevel.SEVERE, "_TimerCallBack", theException.ToString());
                // If the failure happened under status LP, the flag is set so that the following
                // completion is discarded.
                if(selectReturnArgs != null && selectReturnArgs.ap_CompletionStatus == "LP")
                {
                    _stopDetailFetch = true;
                }
                else
                {
                    _FetchInProgress = false;
                }
            }
        }

        #region Command Processing
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            var cmd = Command.ap_CommandID;
        }

		protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
		{
			var cmd = Command.ap_CommandID;
		}
        #endregion

        protected override void am_LoadDetailWithoutFetch(AB_BusinessObjectEntityBase entityToOpen)
        {
            // The spinner covers the text area until the timer-driven fetch, or an
            // unsupported-type message, hides it again.
            this.Spinner.Visibility = Visibility.Visible;
            this.SpoolFileTextScrollViewer.Visibility = Visibility.Hidden;
            base.am_LoadDetailWithoutFetch(entityToOpen);
        }

        public override void am_LoadDetailForPreview(AB_BusinessObjectEntityBase EntityToDisplay)
        {
            // Preview loading uses the same spinner handling as a full detail load.
            this.Spinner.Visibility = Visibility.Visible;
            this.SpoolFileTextScrollViewer.Visibility = Visibility.Hidden;
            base.am_LoadDetailForPreview(EntityToDisplay);
        }
    }
}
