/*
 * Runs a WPF front end over AB_GenerationController: the constructors load a configuration, bind
 * the form to the controller's GenerationStandards and keep a reflection snapshot of those
 * standards for the configuration editor. Generation and service-reference updates both validate
 * first, load a step list, lock the form and run the controller on a fresh BackgroundWorker. They
 * share one progress handler, which turns each reported counter into step states, and one
 * completion handler, which restores the tabs, appends a summary step, raises
 * ae_GenerationCompleted and can show a message box. The running worker is stored in
 * _BackgroundWorker once its DoWork starts, so cancellation works through that shared field.
 */
#region using

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using OBMERA.CF.BuildTool;
using OBMERA.CF.Generator.Controller;
using OBMERA.CF.Generator.Core;
using OBMERA.CF.Generator.ConfigurationEditor;
using OBMERA.CF.Generator.GenerationDataManipulator;
using OBMERA.Core.WPF.Base;
using OBMERA.CF.GenerationTool.Properties;

#endregion

namespace OBMERA.CF.GenerationTool
{
	/// <summary>
	/// Interaction logic for Window1.xaml
	/// </summary>
	public partial class Window1
	{
		/// <summary>
		/// Signature of ae_GenerationProgressChanged, which carries a status text and a 0–100 style
		/// percentage built from the step counter.
		/// </summary>
		public delegate void GenerationProgessChangedEventHandler(object sender, AB_GenerationProgressChangedEventArgs e);

		/// <summary>
		/// Signature of ae_GenerationCompleted, raised once per run with the final status, elapsed
		/// time, project count and error count.
		/// </summary>
		public delegate void GeneratedCompletedEventHandler(object sender, AB_GenerationCompletedEventArgs e);

		#region Private Constants and Fields

		/// <summary>
		/// The worker of the current run; assigned inside DoWork on the worker thread, not when the
		/// worker is created, and read by the cancel button.
		/// </summary>
		private BackgroundWorker _BackgroundWorker;

		/// <summary>
		/// Single controller for the window's life; its GenerationData and GenerationStandards
		/// objects are the binding sources and the shared state for every handler below.
		/// </summary>
		private readonly AB_GenerationController _GenerationController = new AB_GenerationController();

		/// <summary>
		/// Reused for every configuration browse, so its InitialDirectory and Filter set at startup
		/// persist between clicks.
		/// </summary>
		private readonly OpenFileDialog _OpenXMLConfig = new OpenFileDialog();
		/// <summary>
		/// Step counter from the last progress report, reset to 0 before each run.
		/// </summary>
		private int lastProgressBarCount;

		/// <summary>
		/// Set just before RunWorkerAsync so the completion handler can compute the elapsed
		/// generation time.
		/// </summary>
		private DateTime _StartTimeStamp;

		private DateTime _StopTimeStamp;

		/// <summary>
		/// Guards ap_TabItemGenerationSteps so the steps tab is removed from tabControlMain only
		/// once.
		/// </summary>
		private bool _RemovedTabItem;
        /// <summary>
        /// Snapshot of the standards' writable Boolean and String values, passed to the
        /// configuration editor beside the live standards object.
        /// </summary>
        private AB_GenerationStandards _companyStds;

		#endregion

		#region Window1

		/// <summary>
		/// Loads the controller's DefaultConfigurationXMLPath before binding, so the form first
		/// shows those values; the snapshot is taken after binding because _createEntityCopy reads
		/// LayoutRoot.DataContext.
		/// </summary>
		public Window1()
		{
			InitializeComponent();

			this._GenerationController.am_LoadConfiguration(this._GenerationController.GenerationData.GenerationStandards.DefaultConfigurationXMLPath);

            this._ExecuteConstructorIndependantLogic();

		    this._companyStds = this._createEntityCopy();

			AB_SystemController.ap_SystemPropertyMethods.am_MergeSupportingResourcesIntoApplicationResources();
		}

	    /// <summary>
	    /// Binds the form and its buttons to the controller's data; it must run before
	    /// _createEntityCopy, which reads LayoutRoot.DataContext set here.
	    /// </summary>
	    private void _ExecuteConstructorIndependantLogic()
	    {
            _OpenXMLConfig.Filter = @"XML Files (*.xml)|*.xml|All files (*.*)|*.*";
            LayoutRoot.DataContext = _GenerationController.GenerationData.GenerationStandards;

            comboBoxTemplateType.ItemsSource = _GenerationController.TemplateTypesCollection;

            // Selects the template combo by value, relying on CSharp at index 0 and VisualBasic at
            // index 1 of TemplateTypesCollection; any other TemplateType leaves the selection
            // unchanged.
            if (_GenerationController.GenerationData.GenerationStandards.TemplateType == "CSharp") comboBoxTemplateType.SelectedIndex = 0;
            if (_GenerationController.GenerationData.GenerationStandards.TemplateType == "VisualBasic") comboBoxTemplateType.SelectedIndex = 1;

            textBoxConfigurationXMLPath.Focus();
            // These controls bind to GenerationData rather than GenerationStandards, so their
            // DataContext is set apart from LayoutRoot.
            ButtonCreateSolution.DataContext = _GenerationController.GenerationData;
            ButtonCancelSolution.DataContext = _GenerationController.GenerationData;
            bSVCRef.DataContext = _GenerationController.GenerationData;
            textBoxSolutionSystemName.DataContext = _GenerationController.GenerationData;

            // Starts the configuration browse in the folder remembered from the last chosen file.
            _OpenXMLConfig.InitialDirectory = Settings.Default.LastOpenedConfig;
        }

	    /// <summary>
	    /// Builds a new AB_GenerationStandards by matching property names against
	    /// LayoutRoot.DataContext and copying only writable Boolean and String values; properties
	    /// of any other type, Nullable&lt;bool&gt; included, fall through the switch and keep their
	    /// defaults. It throws if DataContext has not been set yet.
	    /// </summary>
	    private AB_GenerationStandards _createEntityCopy()
	    {
	        var aEntity = new AB_GenerationStandards();

            foreach (PropertyInfo aDestinationPropertyInfo in aEntity.GetType().GetProperties())
            {
                if (aDestinationPropertyInfo.CanWrite)
                {
                    foreach (PropertyInfo aOriginPropertyInfo in this.LayoutRoot.DataContext.GetType().GetProperties())
                    {
                        // Both sides must be writable, so read-only properties on the source are
                        // never copied.
                        if (aOriginPropertyInfo.Name == aDestinationPropertyInfo.Name && aOriginPropertyInfo.CanWrite)
                        {
                            // PropertyType.Name is the short CLR name, so Boolean and String match
                            // bool and string properties.
                            switch (aOriginPropertyInfo.PropertyType.Name)
                            {
                                case "Boolean":
                                    aDestinationPropertyInfo.SetValue(aEntity, Convert.ToBoolean(aOriginPropertyInfo.GetValue(this.LayoutRoot.DataContext, null)), null);
                                    break;

                                case "String":
                                    aDestinationPropertyInfo.SetValue(aEntity, aOriginPropertyInfo.GetValue(this.LayoutRoot.DataContext, null), null);
                                    break;
                            }
                        }
                    }
                }
            }

            return aEntity;
	    }

        /// <summary>
        /// Chains to the parameterless constructor, which first loads the default configuration and
        /// binds; the given standards file is then loaded on top and the snapshot retaken so it
        /// reflects that file.
        /// </summary>
        public Window1(string StandardsConfiguration)
            : this()
        {
            InitializeComponent();

            // An empty or null path keeps the default configuration loaded by the chained
            // constructor.
            if (!String.IsNullOrEmpty(StandardsConfiguration)) _GenerationController.am_LoadConfiguration(StandardsConfiguration);

            this._companyStds = this._createEntityCopy();
        }

		/// <summary>
		/// Unlike the one-argument form, this does not chain and never loads
		/// DefaultConfigurationXMLPath; the system file loads first, then the standards file.
		/// </summary>
		public Window1(string StandardsConfiguration, string SystemConfiguration)

		{
			InitializeComponent();

			if (!String.IsNullOrEmpty(SystemConfiguration)) _GenerationController.am_LoadConfiguration(SystemConfiguration);

			if (!String.IsNullOrEmpty(StandardsConfiguration)) {
			 // The grid is filled only when the standards load reports success.
			 if( _GenerationController.am_LoadConfiguration(StandardsConfiguration) ) {
			  this.dataGrid1.ItemsSource = _GenerationController.am_LoadXMLData();
			 }
			}

	        // Binding and snapshot happen after both loads, so they reflect the last loaded
	        // configuration.
	        this._ExecuteConstructorIndependantLogic();

		    this._companyStds = this._createEntityCopy();

			AB_SystemController.ap_SystemPropertyMethods.am_MergeSupportingResourcesIntoApplicationResources();
		}

		#endregion

		#region ap_TabItemGenerationSteps

		/// <summary>
		/// The first read detaches the steps tab from tabControlMain so a caller can host it
		/// elsewhere; every later read returns the same detached item without touching the tab
		/// control again.
		/// </summary>
		public TabItem ap_TabItemGenerationSteps
		{

			get
			{
				if (_RemovedTabItem == false)
				{
					tabControlMain.Items.Remove(tabItemGenerationSteps);
					_RemovedTabItem = true;
				}
				return tabItemGenerationSteps;
			}
		}

		#endregion ap_TabItemGenerationSteps

	    #region am_RunGeneration

		/// <summary>
		/// Logic for run automate from CI build.
		/// </summary>
		/// <param name="ShowCompletedMessageBox"></param>
		public void am_RunGeneration(bool ShowCompletedMessageBox = true)
		{
		    // Stored for the completion handler, which decides from it whether to show the final
		    // message box.
		    this._ShowCompletedMessageBox = ShowCompletedMessageBox;

			// Selects and ticks the first grid row, then reports it to the controller as a system
			// checkbox click, the same path a user click takes; with an empty grid SelectedItem is
			// null and nothing runs.
			this.dataGrid1.SelectedIndex = 0;
			var item = this.dataGrid1.SelectedItem as AB_GenerationDataEntity;
			if (item == null) return;
			item.IsChecked = true;

			this._GenerationController.am_SystemCheckBoxClick(item);

			this.am_StartGeneration();
		}

	    #endregion

        #region ButtonCreateSolution_Click

        /// <summary>
        /// Logic to execute when clicking create solution button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonCreateSolution_Click(object sender, RoutedEventArgs e)
        {
            // User-started runs always end with the completion message box.
            this._ShowCompletedMessageBox = true;
            am_StartGeneration();
        }

	    #endregion

        #region am_StartGeneration

        private bool _ShowCompletedMessageBox { get; set; }

        /// <summary>
        /// Function to execute for Start generation.
        /// </summary>
        public void am_StartGeneration()
		{
		    // Clears any status left from a previous run before validation.
		    StatusLabel.Content = "";

			// Any validation message stops the run before the form is locked; with messages "A"
			// and "B" the dialog text is "Validation Errors:\r\rA\nB\n".
			ObservableCollection<string> validateResults = _GenerationController.am_ValidateData();

			if (validateResults.Count > 0)
			{
				string allvalidateResults = "Validation Errors:\r\r";

				foreach (string item in validateResults)
				{
					allvalidateResults += item + "\n";
				}

				System.Windows.Forms.MessageBox.Show(allvalidateResults, "Validation Errors");
				return;
			}

			// Shows the steps tab and loads the step list; this load must come before the progress
			// bar Maximum is read from GenerationStepsCollection.
			tabItemGenerationSteps.IsSelected = true;
			tabItemGenerationSteps.Visibility = Visibility.Visible;
			dataGridSteps.ItemsSource = _GenerationController.am_LoadGenerationSteps();

			// The input tabs stay hidden for the whole run and are made visible again by the
			// completion handler.
			tabItemSystemInfo.Visibility = Visibility.Collapsed;

			tabItemAdditionalInfo.Visibility = Visibility.Collapsed;

			tabItemNameingStandards.Visibility = Visibility.Collapsed;

			WindowMain.Topmost = false;

			lastProgressBarCount = 0;

			progressBar1.Visibility = Visibility.Visible;
			progressBar1.Value = 0;
			// The bar counts steps, not percent, matching the step counter the worker reports as
			// ProgressPercentage.
			progressBar1.Maximum = _GenerationController.GenerationSteps.GenerationStepsCollection.Count;

			// EnableRun and EnableCancel stay in this state until the completion handler resets
			// them.
			_GenerationController.GenerationData.EnableRun = false;

			_GenerationController.GenerationData.EnableCancel = true;

			// A new worker per run; _BackgroundWorker only points at it once DoWork starts, which
			// is what the cancel button uses.
			var runner = new BackgroundWorker();
			runner.DoWork += _BackgroundWorker_DoWork;
			runner.ProgressChanged += _BackgroundWorker_RunWorkerProgressChanged;
			runner.RunWorkerCompleted += _BackgroundWorker_RunWorkerCompleted;
			runner.WorkerReportsProgress = true;
			runner.WorkerSupportsCancellation = true;
		    // Taken immediately before starting so the elapsed time covers only the worker run.
		    this._StartTimeStamp = DateTime.Now;
			runner.RunWorkerAsync(_GenerationController);
		}

	    #endregion

		#region _BackgroundWorker_DoWork

		/// <summary>
		/// Runs on the worker thread; the controller receives the worker so it can report progress
		/// and observe CancellationPending.
		/// </summary>
		private void _BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			var aGenerationController = (AB_GenerationController) e.Argument;

		    // Publishes the worker to the UI thread's cancel handler.
		    _BackgroundWorker = (BackgroundWorker) sender;

			aGenerationController.am_Generate(_BackgroundWorker);

			// Checked only after am_Generate returns; setting e.Cancel makes the completion
			// handler see e.Cancelled and report cancellation.
			if (_BackgroundWorker.CancellationPending)
			{
				e.Cancel = true;
			}
		}

		#endregion

		#region GenerationProgessChanged

		/// <summary>
		/// Raised on the UI thread from the progress handler, since BackgroundWorker delivers
		/// ProgressChanged on the thread that started it.
		/// </summary>
		public event GenerationProgessChangedEventHandler ae_GenerationProgressChanged;

		#endregion

        #region _BackgroundWorker_RunWorkerProgressChanged

        /// <summary>
        /// Logic to execute when _BackgroundWorker_RunWorkerProgressChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _BackgroundWorker_RunWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage is used as a 1-based step counter: value n means step n is
            // starting and step n-1 has finished. With 5 steps, 3 marks index 1 complete and index
            // 2 processing; 6 or more marks index 4 complete and nothing as processing.
            int aProgressCode = e.ProgressPercentage;

            // Converts the counter to a percentage for subscribers, e.g. counter 3 of 5 steps
            // gives 60.
            double aProgressPercentage = ((double)aProgressCode / _GenerationController.GenerationSteps.GenerationStepsCollection.Count) * 100;

            string aProgressStatus = "Performing Generation Step " + aProgressCode + " of " + _GenerationController.GenerationSteps.GenerationStepsCollection.Count;

            // Counters past the last step mean all steps have finished, so the status switches to
            // a completion text.
            if (aProgressCode > _GenerationController.GenerationSteps.GenerationStepsCollection.Count)
            {
                aProgressStatus = "Completing Generation...";
            }

            if (ae_GenerationProgressChanged != null)
            {
                ae_GenerationProgressChanged(sender, new AB_GenerationProgressChangedEventArgs(aProgressStatus, aProgressPercentage));
            }

            // Written before any clamping, so the bar takes the raw counter.
            progressBar1.Value = aProgressCode;

            AB_GenerationStepsEntity aStep;

            // The first report only starts step index 0; there is no earlier step to complete.
            if (aProgressCode == 1)
            {
                aStep = _GenerationController.GenerationSteps.GenerationStepsCollection[aProgressCode - 1];
                aStep.IsProcessing = true;
                StatusLabel.Content = aProgressStatus + " - " + aStep.StepDescription.Trim();
            }
            else
            {
                if (e.UserState != null)
                {
                    // An error payload refers to the step that just finished, index counter-2;
                    // am_Reset clears it after it has been copied onto that step.
                    if (e.UserState is AB_GenerationStepProgressInfo)
                    {
                        var aGSPI = e.UserState as AB_GenerationStepProgressInfo;

                        if (aGSPI.ap_InError)
                        {
                            aStep = _GenerationController.GenerationSteps.GenerationStepsCollection[aProgressCode - 2];
                            aStep.IsError = true;
                            aStep.ErrorDetails = aGSPI.ap_ErrorDescription;
                            aGSPI.am_Reset();
                        }
                    }
                }

                StatusLabel.Content = aProgressStatus;

                // Clamps the counter to at most count+1 so the index counter-2 below stays inside
                // the collection; for 5 steps a counter of 7 becomes 6.
                while (aProgressCode > _GenerationController.GenerationSteps.GenerationStepsCollection.Count + 1)
                {
                    aProgressCode--;
                }

                aStep = _GenerationController.GenerationSteps.GenerationStepsCollection[aProgressCode - 2];
                aStep.IsComplete = true;

                // Only a counter inside the step range has a next step to mark as processing; the
                // grid scrolls to the step just completed.
                if (aProgressCode <= _GenerationController.GenerationSteps.GenerationStepsCollection.Count)
                {
                    aStep = _GenerationController.GenerationSteps.GenerationStepsCollection[aProgressCode - 1];
                    aStep.IsProcessing = true;
                    StatusLabel.Content = aProgressStatus + " - " + aStep.StepDescription.Trim();
                    dataGridSteps.ScrollIntoView(dataGridSteps.Items[aProgressCode - 2]);
                }
            }

            // Stores the counter after clamping, so it never exceeds the step count plus one.
            this.lastProgressBarCount = aProgressCode;
        }

        #endregion

        #region GenerationCompleted

        public event GeneratedCompletedEventHandler ae_GenerationCompleted;

        #endregion

        #region _BackgroundWorker_RunWorkerCompleted

        /// <summary>
        /// Logic to execute when the background generation has completed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		    // Runs on the UI thread for normal end, cancellation and error alike, undoing the
		    // locking done before the run started.
		    progressBar1.Value = 0;
			progressBar1.Visibility = Visibility.Hidden;
			_GenerationController.GenerationData.EnableRun = true;
			_GenerationController.GenerationData.EnableCancel = false;
			WindowMain.Topmost = false;

			tabItemSystemInfo.Visibility = Visibility.Visible;

			tabItemAdditionalInfo.Visibility = Visibility.Visible;

			tabItemNameingStandards.Visibility = Visibility.Visible;

			tabItemSystemInfo.IsSelected = true;

			// Reloads grid data, since the run may have changed what am_LoadXMLData returns.
			this.dataGrid1.ItemsSource = this._GenerationController.am_LoadXMLData();
			this.StatusLabel.Content = "";			

			// True when any step has IsError, otherwise false, the default of bool for an empty
			// sequence.
			bool hasWarning = _GenerationController.GenerationSteps.GenerationStepsCollection.
				Where(step => step.IsError == true).Select(step => true).FirstOrDefault();

			string completionstatus;

			// Cancellation wins over an error, and a step error only downgrades an otherwise
			// successful run to "with errors".
			if (e.Cancelled)
			{
				completionstatus = "Generation Cancelled.";
				
			}
			else if (e.Error != null) 
			{ 
				completionstatus = "Generation Ended in Error."; 				
			}
			else
			{
				completionstatus = "Generation Complete.";				

				// The progress handler completes a step only when a later counter arrives, so on
				// success the final step is marked complete here in case no report past it was
				// received.
				if (_GenerationController.GenerationSteps.GenerationStepsCollection.Count != 0)
				{
					_GenerationController.GenerationSteps.GenerationStepsCollection[_GenerationController.GenerationSteps.GenerationStepsCollection.Count - 1].IsComplete = true;
				}

				if (hasWarning)
					completionstatus = "Generation Complete with errors.";
			}

		    this._StopTimeStamp = DateTime.Now;
			// Only the Hours, Minutes and Seconds components are shown; a run of 1 day 2 hours
			// would display 2 hours.
			TimeSpan elapsedTime = this._StopTimeStamp.Subtract(this._StartTimeStamp);

			// Counts Visual Studio projects only from completed steps of type PROJECT, computed
			// before the summary step is added.
			int projectcount = _GenerationController.GenerationSteps.GenerationStepsCollection.Where(step => step.IsComplete == true
			&& step.StepType == "PROJECT").Sum(step => step.NumberofVSProjects);

			AB_GenerationStepsEntity lastStep = new AB_GenerationStepsEntity("Summary", completionstatus
										+ " - Projects Created: " + projectcount + " Generation Time: " + elapsedTime.Hours + " Hours "
										+ elapsedTime.Minutes + " Minutes " + elapsedTime.Seconds + " Seconds ", "", "", "");
			lastStep.IsComplete = true;

			// The summary row is added to the same collection the steps grid shows.
			_GenerationController.GenerationSteps.GenerationStepsCollection.Add(lastStep);

			string completiondialogmessage = completionstatus + "\r\rProjects Created: " + projectcount + "\rGeneration Time: "
								   + elapsedTime.Hours + " Hours " + elapsedTime.Minutes + " Minutes " + elapsedTime.Seconds + " Seconds ";

			// Counted after the summary row is appended, so that row is included in the scan.
			var errorCount = _GenerationController.GenerationSteps.GenerationStepsCollection.Where(step => step.IsError == true).Count(step => true);

		    if (ae_GenerationCompleted != null)
		    {
                ae_GenerationCompleted(this, new AB_GenerationCompletedEventArgs(completionstatus, elapsedTime, projectcount, errorCount));
            }

			// False only when am_RunGeneration was called with ShowCompletedMessageBox set to
			// false.
			if (this._ShowCompletedMessageBox)
			    System.Windows.Forms.MessageBox.Show(completiondialogmessage, "Accelerator Generation");
		}

		#endregion

        #region ButtonCancelSolution_Click

        /// <summary>
        /// Logic to execute when clicking cancel solution button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonCancelSolution_Click(object sender, RoutedEventArgs e)
        {
            // CancelAsync only sets CancellationPending; the run stops when the controller checks
            // it, and DoWork then marks the result as cancelled.
            _BackgroundWorker.CancelAsync();
            _GenerationController.GenerationData.EnableCancel = false;
        }

        #endregion

        #region ButtonLoadXML_Click

        private void ButtonLoadXML_Click(object sender, RoutedEventArgs e)
        {
            dataGrid1.ItemsSource = _GenerationController.am_LoadXMLData();
            dataGrid1.Focus();
        }

	    #endregion

        #region ButtonFindConfigurationXMLPath_Click

        /// <summary>
        /// Logic to execute when clicking find company standards button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonFindConfigurationXMLPath_Click(object sender, RoutedEventArgs e)
        {
            // The dialog result is not checked; a non-empty FileName is treated as a selection.
            _OpenXMLConfig.ShowDialog();
            if (_OpenXMLConfig.FileName != "")
            {
                // Setting the text fires textBoxConfigurationXMLPath_TextChanged, which copies the
                // path into ConfigurationXMLPath; the load below reads that property.
                textBoxConfigurationXMLPath.Text = _OpenXMLConfig.FileName;

                // Load configuration
                if (_GenerationController.am_LoadConfiguration(_GenerationController.GenerationData.GenerationStandards.ConfigurationXMLPath))
                    dataGrid1.ItemsSource = _GenerationController.am_LoadXMLData();

                // Remembers the folder, not the file, for the next dialog's InitialDirectory.
                Settings.Default.LastOpenedConfig = System.IO.Path.GetDirectoryName(_OpenXMLConfig.FileName);
            }
        }

        #endregion

        #region ButtonFindSystemGenerationPath_Click

        /// <summary>
        /// Logic to execute when clicking find system generation path button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonFindSystemGenerationPath_Click(object sender, RoutedEventArgs e)
        {
            // Preselects the current path; on cancel SelectedPath keeps that preset, so the same
            // value is written back.
            FolderBrowserDialog aFolderBrowserDialog = new FolderBrowserDialog();
            if (textBoxSystemGenerationPath.Text != "")
            {
                aFolderBrowserDialog.SelectedPath = textBoxSystemGenerationPath.Text;
            }
            aFolderBrowserDialog.ShowDialog();

            if (aFolderBrowserDialog.SelectedPath != "")
            {
                textBoxSystemGenerationPath.Text = aFolderBrowserDialog.SelectedPath;
                _GenerationController.GenerationData.GenerationStandards.SystemGenerationPath = aFolderBrowserDialog.SelectedPath;
            }
        }

        #endregion

        #region ButtonFindSystemBUS_Click

        /// <summary>
        /// Logic to execute when clicking system DLL button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonFindSystemBUS_Click(object sender, RoutedEventArgs e)
        {
            // Any non-empty chosen file becomes the system BUS DLL name in both the text box and
            // the standards.
            OpenFileDialog aOpenFileDialog = new OpenFileDialog();
            aOpenFileDialog.ShowDialog();
            if (aOpenFileDialog.FileName != "")
            {
                textBoxSystemBUSDLLName.Text = aOpenFileDialog.FileName;
                _GenerationController.GenerationData.GenerationStandards.SystemBUSDLLName = aOpenFileDialog.FileName;
            }
        }

        #endregion

        #region ButtonFindAcceleratorExportPath_Click

        /// <summary>
        /// Logic to execute when clicking find accelerator export path button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonFindAcceleratorExportPath_Click(object sender, RoutedEventArgs e)
        {
            // Choosing an export file also reloads the grid, since its data depends on
            // AcceleratorExportPath.
            OpenFileDialog aOpenFileDialog = new OpenFileDialog();
            aOpenFileDialog.ShowDialog();
            if (aOpenFileDialog.FileName != "")
            {
                textBoxAcceleratorExportFile.Text = aOpenFileDialog.FileName;
                _GenerationController.GenerationData.GenerationStandards.AcceleratorExportPath = aOpenFileDialog.FileName;
                dataGrid1.ItemsSource = _GenerationController.am_LoadXMLData();
                dataGrid1.Focus();
            }
        }
        #endregion

        #region buttonFindImagesPathToCopy_Click

        /// <summary>
        /// Logic to execute when clicking find images to copy path button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFindImagesPathToCopy_Click(object sender, RoutedEventArgs e)
        {
            // Same preset-and-write-back pattern as the generation path, using the custom text
            // box's ap_Value.
            FolderBrowserDialog aFolderBrowserDialog = new FolderBrowserDialog();

            if (textBoxImagesPathToCopy.ap_Value != "")
                aFolderBrowserDialog.SelectedPath = textBoxImagesPathToCopy.ap_Value;

            aFolderBrowserDialog.ShowDialog();

            if (aFolderBrowserDialog.SelectedPath != "")
            {
                textBoxImagesPathToCopy.ap_Value = aFolderBrowserDialog.SelectedPath;
                _GenerationController.GenerationData.GenerationStandards.ImagesPathToCopy = aFolderBrowserDialog.SelectedPath;
            }
        }

        #endregion

        private void buttonCreateProxy_Click(object sender, RoutedEventArgs e)
        {
            // Sends the selected row through the same controller path as the module checkbox; a
            // row that is not an AB_GenerationDataEntity arrives as null.
            _GenerationController.am_ModuleCheckBoxClick(dataGrid1.SelectedItem as AB_GenerationDataEntity);
        }

        #region ModuleDDCheckBox_Click

        /// <summary>
        /// Logic to execute when clicking /module DD check box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModuleDDCheckBox_Click(object sender, RoutedEventArgs e)
        {
            _GenerationController.am_ModuleCheckBoxClick(dataGrid1.SelectedItem as AB_GenerationDataEntity);
        }

        #endregion

        #region  SystemCheckBox_Click

        /// <summary>
        /// Logic to execute when clicking /System check box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // The controller receives the selected grid row, not the clicked checkbox, so the row
            // selection must already match.
            _GenerationController.am_SystemCheckBoxClick(dataGrid1.SelectedItem as AB_GenerationDataEntity);
        }

        #endregion

        #region ApplicationCheckBox_Click

        /// <summary>
        /// Logic to execute when clicking /application check box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApplicationCheckBox_Click(object sender, RoutedEventArgs e)
        {
            _GenerationController.am_ApplicationCheckBoxClick(dataGrid1.SelectedItem as AB_GenerationDataEntity);
        }

        #endregion

        #region ModuleCheckBox_Click

        /// <summary>
        /// Logic to execute when clicking /module check box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModuleCheckBox_Click(object sender, RoutedEventArgs e)
        {
            _GenerationController.am_ModuleCheckBoxClick(dataGrid1.SelectedItem as AB_GenerationDataEntity);
        }

        #endregion

        #region textBoxConfigurationXMLPath_TextChanged

        /// <summary>
        /// Logic to execute when text changed on read XMl path.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxConfigurationXMLPath_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Fires on every text change, so each keystroke copies the path and tries a load; the
            // grid refreshes only when the load returns true.
            _GenerationController.GenerationData.GenerationStandards.ConfigurationXMLPath = textBoxConfigurationXMLPath.Text;

            if (_GenerationController.am_LoadConfiguration(_GenerationController.GenerationData.GenerationStandards.ConfigurationXMLPath))
                dataGrid1.ItemsSource = _GenerationController.am_LoadXMLData();

            // The configuration-dependent buttons are enabled only while the path has
            // non-whitespace text.
            if (string.IsNullOrWhiteSpace(textBoxConfigurationXMLPath.Text))
            {
                bSVCRef.IsEnabled = false;
                bGenBuildScript.IsEnabled = false;
                bGenDeployScript.IsEnabled = false;
                bOpen.IsEnabled = false;
            }
            else
            {
                bSVCRef.IsEnabled = true;
                bGenBuildScript.IsEnabled = true;
                bGenDeployScript.IsEnabled = true;
                bOpen.IsEnabled = true;
            }
        }

        #endregion

        #region textBoxSystemGenerationPath_TextChanged

        /// <summary>
        /// Logic to execute when system generation path has text change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxSystemGenerationPath_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Copies the path into the standards before am_CheckForProjects runs, so the check
            // uses the new value.
            _GenerationController.GenerationData.GenerationStandards.SystemGenerationPath = textBoxSystemGenerationPath.Text;
            _GenerationController.am_CheckForProjects();
        }
        #endregion

        #region checkBoxGen_Click

        private void checkBoxGen_Click(object sender, RoutedEventArgs e)
        {
            _GenerationController.am_CheckForProjects();
        }

        #endregion

        #region checkBoxGroupSolutionsByApplication_Click

        private void checkBoxGroupSolutionsByApplication_Click(object sender, RoutedEventArgs e)
        {
            // Reloads grid data after the grouping option toggles.
            dataGrid1.ItemsSource = _GenerationController.am_LoadXMLData();
        }

        #endregion

        #region WindowMain_Closing

        private void WindowMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
        }

        #endregion

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // The WPF application runs only when both ExecuteApplication and GenerateWPF are set.
            if (_GenerationController.GenerationData.GenerationStandards.ExecuteApplication)
            {
                if (_GenerationController.GenerationData.GenerationStandards.GenerateWPF)
                {
                    _GenerationController.am_RunWPF();
                }
            }
        }

        #region bSaveXML_Click

        private void bSaveXML_Click(object sender, RoutedEventArgs e)
        {
            // Saving requires a system generation path; without it the save dialog is never shown.
            if (string.IsNullOrEmpty(_GenerationController.GenerationData.GenerationStandards.SystemGenerationPath))
            {
                System.Windows.MessageBox.Show("System Generation Path is missing", "Incomplete Information", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            SaveFileDialog aSaveFileDialog = new SaveFileDialog();
            aSaveFileDialog.Filter = @"XML Files (*.xml)|*.xml|All files (*.*)|*.*";

            if (aSaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _GenerationController.am_SaveConfiguration(aSaveFileDialog.FileName);
            }
        }
        #endregion

        private void bLoadCustomXML_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog aOpenFileDialog = new OpenFileDialog();
            aOpenFileDialog.Filter = @"XML Files (*.xml)|*.xml|All files (*.*)|*.*";

            // Only an OK result loads the chosen file; the load result is not used here.
            if (aOpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _GenerationController.am_LoadConfiguration(aOpenFileDialog.FileName);
            }

        }

        #region bEditSysConfig_Click

        private void bEditSysConfig_Click(object sender, RoutedEventArgs e)
        {
        }

        #endregion

        #region bOpen_Click

        private void bOpen_Click(object sender, RoutedEventArgs e)
        {
            // The editor opens only when a configuration path is set; it receives the live
            // standards and the snapshot taken at construction.
            if (string.IsNullOrEmpty(((AB_GenerationStandards)LayoutRoot.DataContext).ConfigurationXMLPath))
            {
                System.Windows.MessageBox.Show("No system configuraion file is selected", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            var win = new AB_ConfigurationEditor(EditMode.Company, (AB_GenerationStandards)LayoutRoot.DataContext, _companyStds);
            win.ShowDialog();
        }

        #endregion

        #region bNew_Click

        private void bNew_Click(object sender, RoutedEventArgs e)
        {
            // The grid is reloaded after the dialog closes whatever its result.
            var win = new wNewGenerationConfig((AB_GenerationStandards)LayoutRoot.DataContext);
            win.ShowDialog();
            dataGrid1.ItemsSource = _GenerationController.am_LoadXMLData();
        }

        #endregion

        #region bVisualizations_Click

        private void bVisualizations_Click(object sender, RoutedEventArgs e)
        {
            // The manipulation window works from the export path currently in the standards.
            var win = new AB_GenerationDataManipulatorWindow(_GenerationController.GenerationData.GenerationStandards.AcceleratorExportPath);
            win.ShowDialog();
        }

        #endregion

        #region bSVCRef_Click

        /// <summary>
        /// Mirrors am_StartGeneration but loads the service-reference step list and runs
        /// am_UpdateServiceReferences; it shares the progress and completion handlers, so the
        /// summary, event and message box behave the same.
        /// </summary>
        private void bSVCRef_Click(object sender, RoutedEventArgs e)
        {
            this._ShowCompletedMessageBox = true;
            StatusLabel.Content = string.Empty;

            var validateResults = _GenerationController.am_ValidateData();

            if (validateResults.Count > 0)
            {
                // Builds the same text as am_StartGeneration's loop: header, then each message
                // followed by "\n".
                var errorMessage = validateResults.Aggregate("Validation Errors:\r\r", (current, item) => current + (item + "\n"));

                System.Windows.Forms.MessageBox.Show(errorMessage, "Validation Errors");
                return;
            }

            tabItemGenerationSteps.IsSelected = true;
            tabItemGenerationSteps.Visibility = Visibility.Visible;
            dataGridSteps.ItemsSource = _GenerationController.am_LoadGenerationStepsForServiceReferenceUpdate();

            tabItemSystemInfo.Visibility = Visibility.Collapsed;

            tabItemAdditionalInfo.Visibility = Visibility.Collapsed;

            tabItemNameingStandards.Visibility = Visibility.Collapsed;

            WindowMain.Topmost = false;

            lastProgressBarCount = 0;

            progressBar1.Visibility = Visibility.Visible;
            progressBar1.Value = 0;
            progressBar1.Maximum = _GenerationController.GenerationSteps.GenerationStepsCollection.Count;

            _GenerationController.GenerationData.EnableRun = false;

            _GenerationController.GenerationData.EnableCancel = true;

            // Copied from the checkboxes before the worker starts, since the worker reads them
            // from the controller.
            _GenerationController.ap_GenerateVMReferences = VMReferenceCheckbox.IsChecked == true;
            _GenerationController.ap_GenerateBPReferences = BPReferenceCheckbox.IsChecked == true;

            var backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += ServiceReferenceUpdateBackgroundWorkerOnDoWork;
            backgroundWorker.ProgressChanged += _BackgroundWorker_RunWorkerProgressChanged;
            backgroundWorker.RunWorkerCompleted += _BackgroundWorker_RunWorkerCompleted;
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = true;
            _StartTimeStamp = DateTime.Now;
            backgroundWorker.RunWorkerAsync(_GenerationController);
        }

        #endregion

        /// <summary>
        /// Same pattern as _BackgroundWorker_DoWork: publishes the worker for cancellation, runs
        /// the update, then reports cancellation if it was requested.
        /// </summary>
        private void ServiceReferenceUpdateBackgroundWorkerOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            var controller = (AB_GenerationController)doWorkEventArgs.Argument;
            _BackgroundWorker = (BackgroundWorker)sender;
            controller.am_UpdateServiceReferences(_BackgroundWorker);

            if (_BackgroundWorker.CancellationPending)
            {
                doWorkEventArgs.Cancel = true;
            }
        }

        #region dataGridSteps_MouseDoubleClick

        /// <summary>
        /// Opens a non-modal error window only for a selected step whose IsError is true.
        /// </summary>
        private void dataGridSteps_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (dataGridSteps.SelectedItem != null)
                if ((dataGridSteps.SelectedItem as AB_GenerationStepsEntity).IsError==true)
                {
                    wErrorOutput aErrorWindow = new wErrorOutput((dataGridSteps.SelectedItem as AB_GenerationStepsEntity).ErrorDetails);
                    aErrorWindow.Show();
                }
        }

        #endregion

        /// <summary>
        /// Requires the dependency tool executable to exist; the message box title comes from the
        /// clicked button's content.
        /// </summary>
        private void bGenBuildScript_Click(object sender, RoutedEventArgs e)
        {
            var aButton = sender as System.Windows.Controls.Button;

            if (!System.IO.File.Exists(_GenerationController.GenerationData.GenerationStandards.DependencyToolPath))
            {
                System.Windows.MessageBox.Show("Unable to find Dependency Tool exe at: " + _GenerationController.GenerationData.GenerationStandards.DependencyToolPath, aButton.Content.ToString(), MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // The tool gets the generation folder as root and the solution system name as prefix.
            var toolWindow = new OBMERA.CF.BuildTool.wDependencies(this)
            {
                ap_RootPath = _GenerationController.GenerationData.GenerationStandards.SystemGenerationPath,
                ap_Prefix = _GenerationController.GenerationData.SolutionSystemName
            };


            toolWindow.ShowDialog();
        }

        private void bGenDeployScript_Click(object sender, RoutedEventArgs e)
        {
            var aButton = sender as System.Windows.Controls.Button;

            // Requires the build script made by bGenBuildScript, e.g. path C:\Gen and name Foo
            // need C:\Gen\BuildScripts\Foo_msbuild.bat.
            if (!System.IO.File.Exists(System.IO.Path.Combine(_GenerationController.GenerationData.GenerationStandards.SystemGenerationPath, "BuildScripts") + $"\\{_GenerationController.GenerationData.SolutionSystemName}_msbuild.bat"))
            {
                System.Windows.MessageBox.Show(
                    $"Build Scripts not found in folder {System.IO.Path.Combine(_GenerationController.GenerationData.GenerationStandards.SystemGenerationPath, "BuildScripts")}. Please click {this.bGenBuildScript.Content.ToString()} first and then try this operation again.",
                    aButton.Content.ToString(), MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            const string deploymentscriptsfoldername = "DeploymentScripts";
            var destinationFolder = System.IO.Path.Combine(_GenerationController.GenerationData.GenerationStandards.SystemGenerationPath, deploymentscriptsfoldername);

            // An existing DeploymentScripts folder is only recreated after the user answers Yes.
            if (System.IO.Directory.Exists(destinationFolder))
            {
                if (System.Windows.MessageBox.Show($"The folder {destinationFolder} already Exists and will be deleted and recreated. Are you sure you want to continue?",
                    aButton.Content.ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                {
                    return;
                }
            }

            // The controller returns an exception instead of throwing; null is treated as success.
            Exception exception = AB_GenerationController.am_CreateDeploymentScripts(_GenerationController.GenerationData);

            if (exception == null)
            {
                System.Windows.MessageBox.Show($"Deployment Scripts created Successfully in folder {System.IO.Path.Combine(_GenerationController.GenerationData.GenerationStandards.SystemGenerationPath, "DeploymentScripts")}.",
                    aButton.Content.ToString());
            }
            else
            {
                System.Windows.MessageBox.Show($"Generating Deployment Scripts Failed with error: {exception.Message}.",
                    aButton.Content.ToString());
            }
        }
    }
}
