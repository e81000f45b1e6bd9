using System.ComponentModel;
using System.Windows;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Forms;

namespace OBMERA.CF.BuildPathModifier
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		private ObservableCollection<AB_Item> _Items;
		private FolderBrowserDialog _FolderChooser;
		private FolderBrowserDialog _DebugFolderChooser;
		private FolderBrowserDialog _ReleaseFolderChooser;

		/// <summary>
		/// CTOR
		/// </summary>
		public MainWindow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// When browse button is clicked, open a folder-browse dialog
		/// </summary>
		private void btn_OpenFolder_Click(object sender, RoutedEventArgs e)
		{
			// Create folder chooser if necessary
			if (this._FolderChooser == null)
			{
				this._FolderChooser = new FolderBrowserDialog();
				this._FolderChooser.SelectedPath = @"C:\";
			}

			// Show dialog; if user didn't select anything, return
			if (this._FolderChooser.ShowDialog() != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}

			this.listView_Projects.ItemsSource = null;
			this._Items = null;

			this.btn_OpenFolder.IsEnabled = false;
			this.btn_UpdateRefs.IsEnabled = false;
			this.sp_Inputs.IsEnabled = false;
			loadingAnim.Visibility = Visibility.Visible;
			loadingAnim.am_Go();

			var loadProjectsBw = new BackgroundWorker();
			loadProjectsBw.RunWorkerCompleted += _LoadProjectsBw_RunWorkerCompleted;
			loadProjectsBw.DoWork += _LoadProjectsBw_DoWork;
			loadProjectsBw.RunWorkerAsync(this._FolderChooser.SelectedPath);

			this.txtBlock_Status.Text = "Scanning specified folder and sub-folders for project files...";
		}

		/// <summary>
		/// Loads the projects from the specified folder by making a list of items from the given path
		/// </summary>
		private void _LoadProjectsBw_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				bool IsRelease;
				this._Items = AB_BuildPathOperations.am_ProbePathForProjects(e.Argument as string, out IsRelease);
				e.Result = IsRelease;
			}
			catch
			{
				System.Windows.MessageBox.Show("Failed to load project files for specified folder");
			}
		}

		/// <summary>
		/// On completion of background operation, ensure that UI elements are enabled
		/// </summary>
		private void _LoadProjectsBw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (this._Items != null)
			{
				this.btn_UpdateRefs.IsEnabled = true;
				this.sp_Inputs.IsEnabled = true;
				this.loadingAnim.Visibility = Visibility.Collapsed;
				this.loadingAnim.am_Stop();

				string debugPath = this._FolderChooser.SelectedPath + @"\Bin\";
				string releasePath = this._FolderChooser.SelectedPath + @"\Bin\";

				this.txtBox_DebugPath.Text = debugPath;
				this.txtBox_ReleasePath.Text = releasePath;

				if (e.Result != null && (bool)e.Result)
				{
					cmbo_Config.SelectedIndex = 1;
				}
			}
			else
			{
				this._Items = new ObservableCollection<AB_Item>();
				this.sp_Inputs.IsEnabled = true;
				this.loadingAnim.Visibility = Visibility.Collapsed;
				this.loadingAnim.am_Stop();
			}

			this.btn_OpenFolder.IsEnabled = true;
			

			this.txtBlock_Status.Text = "Scan complete. Found " + this._Items.Count + " items.";
			this.listView_Projects.ItemsSource = this._Items;
		}

		/// <summary>
		/// On update button click, create references to debug/release path boxes and kick off a background operation
		/// </summary>
		private void btn_UpdateRefs_Click(object sender, RoutedEventArgs e)
		{
			// Disable elements in main window
			this.btn_OpenFolder.IsEnabled = false;
			this.btn_UpdateRefs.IsEnabled = false;
			this.sp_Inputs.IsEnabled = false;

			// Ensure both build paths end in a '\'
			if (!string.IsNullOrEmpty(this.txtBox_DebugPath.Text))
			{
				if (this.txtBox_DebugPath.Text[this.txtBox_DebugPath.Text.Length - 1] != '\\')
				{
					this.txtBox_DebugPath.Text += '\\';
				}
			}
			if (!string.IsNullOrEmpty(this.txtBox_ReleasePath.Text))
			{
				if (this.txtBox_ReleasePath.Text[this.txtBox_ReleasePath.Text.Length - 1] != '\\')
				{
					this.txtBox_ReleasePath.Text += '\\';
				}
			}

			// Create references and start background operation
			string debugPathText = this.txtBox_DebugPath.Text;
			string releasePathText = this.txtBox_ReleasePath.Text;
			bool IsRelease = false;
			if (this.cmbo_Config.SelectedItem != this.comboItem_Debug)
			{
				IsRelease = true;
			}

			this.txtBlock_Status.Text = "Updating build paths and configurations...";

			var updateBuildPathBw = new BackgroundWorker();
			updateBuildPathBw.RunWorkerCompleted += _UpdateBuildPathBw_RunWorkerCompleted;
			updateBuildPathBw.DoWork += _UpdateBuildPathBw_DoWork;
			updateBuildPathBw.RunWorkerAsync(new object[] { this._Items, debugPathText, releasePathText, IsRelease });
		}

		/// <summary>
		/// Kicks off the background operation for updating paths. Pieces are passed in via e.Argument
		/// </summary>
		private void _UpdateBuildPathBw_DoWork(object sender, DoWorkEventArgs e)
		{
			object[] args = e.Argument as object[];

			AB_BuildPathOperations.am_UpdateBuildFoldersAndFixHintPaths(
				args[0] as ObservableCollection<AB_Item>,
				args[1] as string,
				args[2] as string,
				(bool)args[3]);
		}

		/// <summary>
		/// On completion of update, notify user that operation is complete
		/// </summary>
		private void _UpdateBuildPathBw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Enable elements in main window
			this.btn_OpenFolder.IsEnabled = true;
			this.btn_UpdateRefs.IsEnabled = true;
			this.sp_Inputs.IsEnabled = true;

			if (e.Error != null)
			{
				this.txtBlock_Status.Text = "Update failed";

				System.Windows.MessageBox.Show("Update failed: " + e.Error.Message);
				return;
			}

			this.txtBlock_Status.Text = "Update complete";

			System.Windows.MessageBox.Show("Update complete");
		}

		/// <summary>
		/// Handles the chooing of the debug folder by opening a folder-browsing dialog
		/// </summary>
		private void btn_ChooseDebugFldr_Click(object sender, RoutedEventArgs e)
		{
			// Create folder chooser if necessary
			if (this._DebugFolderChooser == null)
			{
				this._DebugFolderChooser = new FolderBrowserDialog();
			}

			// Set the supplied path as the default for the dialog, only if it's a valid path
			if (string.IsNullOrEmpty(this.txtBox_DebugPath.Text) || !Directory.Exists(this.txtBox_DebugPath.Text))
			{
				this._DebugFolderChooser.SelectedPath = this._FolderChooser.SelectedPath;
			}
			else
			{
				this._DebugFolderChooser.SelectedPath = this.txtBox_DebugPath.Text;
			}

			if (this._DebugFolderChooser.ShowDialog() != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}

			this.txtBox_DebugPath.Text = this._DebugFolderChooser.SelectedPath;
		}

		/// <summary>
		/// Handles the choosing of the release folder by opening a folder-browsing dialog
		/// </summary>
		private void btn_ChooseReleaseFldr_Click(object sender, RoutedEventArgs e)
		{
			// Create folder chooser if necessary
			if (this._ReleaseFolderChooser == null)
			{
				this._ReleaseFolderChooser = new FolderBrowserDialog();
			}

			// Set the supplied path as the default for the dialog, only if it's a valid path
			if (string.IsNullOrEmpty(this.txtBox_ReleasePath.Text) || !Directory.Exists(this.txtBox_ReleasePath.Text))
			{
				this._ReleaseFolderChooser.SelectedPath = this._FolderChooser.SelectedPath;
			}
			else
			{
				this._ReleaseFolderChooser.SelectedPath = this.txtBox_ReleasePath.Text;
			}

			// Show dialog; if user didn't select anything, return
			if (this._ReleaseFolderChooser.ShowDialog() != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}

			this.txtBox_ReleasePath.Text = this._ReleaseFolderChooser.SelectedPath;
		}
	}
}
