/*
 * Dialog that collects dependency-analysis options, packs them into AnalysysWorkerArgs and runs
 * AB_AnalysysWorker.DoWork on a new BackgroundWorker each time Run is clicked. Progress messages
 * arrive as strings in UserState, are prefixed with seconds from a stopwatch and appended to
 * outputLog, and a wOutputLog window shows them. When the worker finishes, a final line and a
 * message box report whether it was cancelled, failed or completed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using OBMERA.CF.DependencyExtractor;

namespace OBMERA.CF.BuildTool
{
	/// <summary>
	/// Interaction logic for wDependencies.xaml
	/// </summary>
	public partial class wDependencies : Window
	{
		public BackgroundWorker DependencyAnalysysWorker;
		public AsyncObservableCollection<String> outputLog { get; private set; }

		/// <summary>
		/// Setting the root also resets the output path to the root plus \BuildScripts, so set
		/// ap_OutputPath after ap_RootPath if both are set.
		/// </summary>
		public string ap_RootPath
		{
			get { return tbRoot.Text; }
			set
			{
				tbRoot.Text = value;
				tbOutputPath.Text = tbRoot.Text + @"\BuildScripts";
			}
		}
		public string ap_Prefix
		{
			get { return tbPrefix.Text; }
			set { tbPrefix.Text = value; }
		}
		public string ap_OutputPath
		{
			get { return tbOutputPath.Text; }
			set { tbOutputPath.Text = value; }
		}


		private Window owner;
		private Stopwatch stopwatch = new Stopwatch();
		private wOutputLog logWindow;

		public wDependencies(Window caller)
		{
			owner = caller;

			InitializeComponent();

			setAllOptions();
		}

		/// <summary>
		/// Writes into the named controls, so it must run after InitializeComponent, as the
		/// constructor does.
		/// </summary>
		private void setAllOptions()
		{
			ap_RootPath = Properties.Settings.Default.FolderRootPath;
			// The prefix is the last path segment of the root; for example, C:\src\Foo gives Foo.
			ap_Prefix = Properties.Settings.Default.FolderRootPath.Split(Path.DirectorySeparatorChar).Last();
			cbNewSln.IsChecked = false;
			rbDefault.IsChecked = true;
			rbDebug.IsChecked = false;
			rbRelease.IsChecked = false;
			tbMaxDepth.Text = "4";
			outputLog = new AsyncObservableCollection<String>();
		}

		private AnalysysWorkerArgs getAllOptions()
		{
			string opPath = tbOutputPath.Text;
			// A trailing backslash is ensured so that later joins work; for example,
			// C:\x\BuildScripts becomes C:\x\BuildScripts\.
			if (!opPath.EndsWith(@"\"))
			{
				opPath += @"\";
			}

			string npPrefix = tbPrefix.Text;
			string pRootFolderPath = tbRoot.Text;
			bool bIncludeDOT,
				 bGenNewSln;
			int iMaxDepth;
			string sBuildConfig;

			bIncludeDOT = cbDot.IsChecked == true ? true : false;
			bGenNewSln = cbNewSln.IsChecked == true ? true : false;
			// An unparsable depth falls back to 0, and the text box is rewritten to show that
			// value.
			if (!int.TryParse(tbMaxDepth.Text, out iMaxDepth))
			{
				iMaxDepth = 0;
				tbMaxDepth.Text = "0";
			}

			// Stays null when neither Debug nor Release is selected, which is the default radio
			// button.
			sBuildConfig = null;
			if (rbDebug.IsChecked == true)
			{
				sBuildConfig = "Debug";
			}
			else if (rbRelease.IsChecked == true)
			{
				sBuildConfig = "Release";
			}

			return new AnalysysWorkerArgs(
											opPath,
											pRootFolderPath,
											npPrefix,
											bIncludeDOT,
											bGenNewSln,
											sBuildConfig,
											iMaxDepth,
											true,
											Path.Combine(opPath, "Folders.ignore"));
        }

		//Analyze Solution Dependencies
		private void bRunDE_Click(object sender, RoutedEventArgs e)
		{
			// The shared log is emptied before the new run, and any earlier log window is replaced
			// by one bound to this dialog.
			outputLog.Clear();

			// delete the window if it was already output.. 
			// to alleviate concern regarding the threshold to cause cross-thread errors.
			if (logWindow != null)
			{
				logWindow.Close();
			}
			logWindow = new wOutputLog(this);
			logWindow.Show();

			// Start the process timer...
			stopwatch.Reset();
			stopwatch.Start();

			// Start dependency analysis and build script generation process...
			DependencyAnalysysWorker = new BackgroundWorker();
			DependencyAnalysysWorker.DoWork += AB_AnalysysWorker.DoWork;
			DependencyAnalysysWorker.RunWorkerCompleted += DependencyAnalysysWorker_RunWorkerCompleted;
			DependencyAnalysysWorker.ProgressChanged += DependencyAnalysysWorker_ProgressChanged;
			DependencyAnalysysWorker.WorkerSupportsCancellation = true;
			DependencyAnalysysWorker.WorkerReportsProgress = true;
			DependencyAnalysysWorker.RunWorkerAsync(getAllOptions());
		}

		private void bCancelDE_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Enables Run only for whole numbers of zero or more; for example, -3 parses but is
		/// rejected by the second check.
		/// </summary>
		private void tbMaxDepth_TextChanged(object sender, TextChangedEventArgs e)
		{
			String txt = ((TextBox)sender).Text;
			bRunDE.IsEnabled = true;
			int iMaxDepth;
			if (!int.TryParse(txt, out iMaxDepth))
			{
				tbMaxDepth.ToolTip = "Must be an integer";
				bRunDE.IsEnabled = false;
			}
			if (iMaxDepth < 0)
			{
				tbMaxDepth.ToolTip = "Must be >= 0";
				bRunDE.IsEnabled = false;
			}
		}

		private void DependencyAnalysysWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Elapsed time is shown in seconds with three decimals; for example, 1234 ms gives
			// 001.234.
			String str = String.Format("{0:000.000}", stopwatch.ElapsedMilliseconds / 1000.0) + " " + (string)e.UserState;
			outputLog.Add(str);

			// Selecting the last item keeps the newest line selected in the log window.
			logWindow.lbOutputLog.SelectedIndex = logWindow.lbOutputLog.Items.Count - 1;
		}

		private void DependencyAnalysysWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// generate the message to display
			String str = String.Empty;
			// Cancellation is checked first, then an error from DoWork; otherwise the run is
			// reported as complete, with the output folder.
			if (e.Cancelled)
				str = "Dependency Analysis and Build Script Generation Canceled.";
			else if (e.Error != null)
				str = "Dependency Analysis and Build Script Generation Completed in Error. Error: " + e.Error.ToString();
			else
				str = "Dependency Analysis and Build Script Generation Completed. See output files in " + tbOutputPath.Text;
			String completedStr = str;

			str = String.Format("{0:000.000}", stopwatch.ElapsedMilliseconds / 1000.0) + " " + str;
			outputLog.Add(str);

			logWindow.lbOutputLog.SelectedIndex = logWindow.lbOutputLog.Items.Count - 1;

			// The stopwatch stops only after the final line has been time-stamped.
			stopwatch.Stop();
			logWindow.DependencyAnalysisComplete();

			MessageBox.Show(completedStr, "Analyze Dependencies and Generate Build Script");
		}
	}
}
