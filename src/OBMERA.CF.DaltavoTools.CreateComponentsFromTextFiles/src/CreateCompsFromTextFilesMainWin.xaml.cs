namespace OBMERA.CF.DaltavoTools.CreateComponentsFromTextFiles
{
    using System.IO;
    using System.Windows;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Controls;
    using System;
    using OBMERA.CF.DaltavoAutomator.Base;

    public partial class MainWindow : Window
    {
        // Instance vars
        List<string> _TextFiles;
        string _PathToSource;
        Thread _WorkerThread;
        string _PathToReport = @"C:\Ws1CreationReport.txt";
        AB_DaltavoAutomator _Automator;
        DateTime _StartTime, _EndTime;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            this.Closed += MainWindow_Closed;
        }

        /// <summary>
        /// Ensure that when the main window is closed the app is shotdown.
        /// </summary>
        private void MainWindow_Closed(object sender, System.EventArgs e)
        {
            Application.Current.Shutdown();
        }
        
        /// <summary>
        /// Event handler:  Handle btn_start click.  Validate and prep for work.
        /// </summary>
        private void btn_Start_Click(object sender, RoutedEventArgs e)
        {
            // Validate Input
            this._PathToSource = this.txtBox_Path.Text;
            try { this._TextFiles = new List<String>(Directory.GetFiles(this._PathToSource, "*.txt", SearchOption.AllDirectories)); }
            catch { MessageBox.Show("Error loading text files"); return; }

            // Confirm user wishes to proceed.
            if (MessageBox.Show("About to process " + this._TextFiles.Count.ToString() + " objects.  Are you ready to proceed?", "Ready?", MessageBoxButton.YesNo) != MessageBoxResult.Yes) { return; }
            
            // If validation successful, proceed with file work in Worker Thread
            this._SetVisualStateForProcessing();
            this._WorkerThread = new Thread(this._CreateComponentsInDaltavo);
            this._WorkerThread.SetApartmentState(ApartmentState.STA);
            this._WorkerThread.Start();
        }

        /// <summary>
        /// Worker thread that processes the txt files and creates each comp in Daltavo
        /// </summary>
        private void _CreateComponentsInDaltavo()
        {
            this._Automator = new AB_DaltavoAutomator();
            if (!this._Automator.am_ActivateDaltavo()) { MessageBox.Show("Couldn't activate daltavo. Exiting..."); Application.Current.Shutdown(); }
            
            this._StartTime = DateTime.Now;
            foreach (var txtFile in this._TextFiles)
            {
                // Parse the text file...
                var Code = this._ParseTextFile(txtFile, out var CompName, out var CompDesc);
                if (Code == null) { continue; }
                // Create the component ...
                this._CreateWAM(CompName, CompDesc, Code);
                
                // Report
                this._Automator.am_WriteReport("Created WAM for : " + txtFile, this._PathToReport);
            }
            this._EndTime = DateTime.Now;
            MessageBox.Show("Processed " + this._TextFiles.Count.ToString() + " components.  It took:  " + (this._EndTime - this._StartTime).ToString());

            this.Dispatcher.Invoke(this._SetVisualStateForCompletetion);            
        }

        /// <summary>
        /// Given some comp name, desc, and code, create it in Daltavo.
        /// </summary>
        private void _CreateWAM(string WamName, string WamDescription, string Code)
        {            
            this._Automator.am_CreateNewItem(WamName, WamDescription, AB_ComponentTypes.WAM);
            this._Automator.am_DoLongWait();
            this._Automator.am_WriteCodeViaClipboardAndSave(Code);            
            this._Automator.am_DoStandardWait();
            this._Automator.am_CloseComponent();
            this._Automator.am_DoStandardWait();
            this._Automator.am_AddComponentToFindResults(WamName, AB_ComponentTypes.WAM);
        }

        /// <summary>
        /// Given a file path for a .txt file, read the text and get the comp name & desc from the comp layout.
        /// </summary>
        private string _ParseTextFile(string Path, out string ComponentName, out string ComponentDesc)
        {
            try            
            {
                string Code = File.ReadAllText(Path);

                ComponentDesc = this._ParseDescription(Code);
                ComponentName = this._ParseCompName(Path);

                return Code;
            }
            catch (Exception e)
            {
                this._Automator.am_WriteReport("Unable to process file: " + Path + "  Trying to continue...    Exception details:  " + e.ToString(), this._PathToReport);
                ComponentName = null;
                ComponentDesc = null;
                return null;
            }
        }

        /// <summary>
        /// Given a file path for a .txt of the comp name (e.g C:\WamsV01\ByObjectId\Common\Common_01.txt)
        /// return components project + name & remove the .txt extension.
        /// </summary>
        private string _ParseCompName(string Path)
        {
            try              
            {
                var PathParts = Path.Split('\\');
                var File = PathParts[PathParts.Length - 1];
                return File.Replace(".txt", "");
            }
            catch { throw new Exception("Could not parse comp name from path parts"); }
        }

        /// <summary>
        /// Parse the comp desc from the comp layout block
        /// </summary>
        private string _ParseDescription(string Code)
        {
            var Lines = Code.Split('\n');
            foreach (var Line in Lines)
            {
                if (Line.ToUpper().Replace(" ", "").Contains("*DESCRIPTION.."))
                {
                    return Line.Replace("*", "").Replace("Description", "").Replace(".", "").Replace(":", "").Trim();
                }
            }
            throw new Exception("Could not find description");
        }

        /// <summary>
        /// Event handler:  Stop processing.
        /// </summary>
        private void btn_Stop_Click(object sender, RoutedEventArgs e)
        {
            this._WorkerThread.Abort();
            MessageBox.Show("Creation aborted.  The program will exit");
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Update the UI to be in an appropriate state for actions.
        /// </summary>
        private void _SetVisualStateForProcessing()
        {
            this.sp_MainContent.Visibility = Visibility.Hidden;
            this.btn_Stop.Visibility = Visibility.Visible;
            this.Width = 250;
            this.Height = 85;
            this.Topmost = true;
        }

        /// <summary>
        /// Update the UI to be in an appropriate state for review/closure
        /// </summary>
        private void _SetVisualStateForCompletetion()
        {
            this.Topmost = false;
            this.sp_MainContent.Visibility = Visibility.Visible;
            this.btn_Stop.Visibility = Visibility.Hidden;
            this.Height = 98;
            this.Width = 525;
            this.Activate();
        }
    }
}
