/*
 * Lets the user load every .txt file under a folder (subfolders included) into a list box, all
 * checked, and then push the checked ones into Daltavo through the automator. Run first reads the
 * three wait values from their text boxes and then calls _CreateCodeInDaltavo. That method reads
 * each checked file through _ParseTextFile, which gets the description from a marker line and the
 * component name from the file name. It then picks WAM, function or reusable part from substrings
 * of the full path, and updates the component if it exists or creates it if not. Loading must fill
 * _FileEntities before Run is used.
 */
using OBMERA.CF.DaltavoAutomator.Base;
using OBMERA.CF.DaltavoTools.CreateComponentsAfterGeneration;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.DaltavoTools.CreateObjectsFromTextFiles
{
    public partial class MainWindow:Window
    {
        #region Properties/Members ##########################################################################
        /// <summary>
        /// Replaced on each load that finds files; each entry's IsFileSelected decides whether Run
        /// processes that file.
        /// </summary>
        private ObservableCollection<FileEntity> _FileEntities;
        /// <summary>
        /// These defaults are overwritten from the text boxes at the start of every run.
        /// </summary>
        private int _ShortWait = 100;
        private int _MediumWait = 500;
        private int _LongWait = 1000;
        /// <summary>
        /// One automator instance serves every run and also writes the failure report.
        /// </summary>
        private AB_DaltavoAutomator _DaltavoAutomator = new AB_DaltavoAutomator();
        /// <summary>
        /// Target of am_WriteReport whenever a file cannot be read or parsed.
        /// </summary>
        private string _PathToReport = @"C:\DaltavoObjectsCreationReport.txt";
        #endregion Properties/Members #######################################################################

        #region Constructors ################################################################################
        public MainWindow()
        {
            InitializeComponent();
        }
        #endregion Constructors #############################################################################

        /// <summary>
        /// Event for Main button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Run_Click(object sender, RoutedEventArgs e)
        {
            DateTime start = System.DateTime.Now;

            // Int32.Parse throws on empty or non-numeric text, and this happens before any
            // component is touched.
            _ShortWait = Int32.Parse(tbox_ShortWait.Text);
            _MediumWait = Int32.Parse(tbox_MedWait.Text);
            _LongWait = Int32.Parse(tbox_LongWait.Text);

            _CreateCodeInDaltavo();

            DateTime end = System.DateTime.Now;

            try
            {
                // The count is every list box item, checked or not and skipped or not. For
                // example, 10 loaded files with 3 unchecked still show "Processed 10". Any
                // exception from building the message is swallowed.
                MessageBox.Show("Processed " + ((IList)lbox_FilesToGen.ItemsSource).Count.ToString() + " items in " + (end - start).ToString());
            }
            catch { }
        }

        /// <summary>
        /// Event for LoadTxt button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_LoadTxtFiles_Click(object sender, RoutedEventArgs e)
        {
            _LoadListBoxWithSourceFiles();
        }

        #region Private Function Calls ######################################################################
        private void _LoadListBoxWithSourceFiles()
        {
            List<string> Paths = _GetAllSourceFiles(tbox_PathToTxtFiles.Text);
            // When no files are found, the previous list and the Run button state stay as they
            // were.
            if (Paths != null && Paths.Count > 0)
            {

                _FileEntities = new ObservableCollection<FileEntity>();

                foreach (string path in Paths)
                {
                    // Every file starts checked, so Run processes all of them unless the user
                    // unchecks some.
                    _FileEntities.Add(new FileEntity() { FileName = path, IsFileSelected = true });
                }

                lbox_FilesToGen.ItemsSource = _FileEntities;
                btn_Run.IsEnabled = true;
            }
        }

        private List<string> _GetAllSourceFiles(string PathToSource)
        {
            return new List<string>(Directory.GetFiles(PathToSource, "*.txt", SearchOption.AllDirectories));
        }

        /// <summary>
        /// Main process of parsing the objects that should be generated and then generating them
        /// </summary>
        private void _CreateCodeInDaltavo()
        {
            // If Daltavo cannot be activated, nothing is processed and only the message is shown.
            if (_DaltavoAutomator.am_ActivateDaltavo())
            {
                string ComponentName;
                string ComponentDesc;
                string ComponentCode;

                // The branches below must stay in this order because the match runs on the full
                // path, folders included. A name containing "WS1" also contains "S1", so testing
                // WS1 first keeps WAM files out of the function branch. Paths matching none of the
                // markers are ignored without a report.
                foreach (FileEntity entity in _FileEntities)
                {
                    if (entity.IsFileSelected)
                    {

                        // Parse Text File
                        ComponentCode = _ParseTextFile(entity.FileName, out ComponentName, out ComponentDesc);

                        // Null means reading or parsing failed and was already written to the
                        // report, so the file is skipped.
                        if (ComponentCode == null)
                        {
                            continue;
                        }

                        // Check File -> Determine Action
                        // If File has WS1 -> CREATE WAM
                        if (entity.FileName.Contains("WS1"))
                        {
                            // Determine if the WAM already exists -> SetExistingWAMText
                            if (_DaltavoAutomator.am_CheckIfComponentExists(ComponentName))
                            {
                                _DaltavoAutomator.am_SetExistingWAMText(ComponentName, ComponentCode, true);
                            }
                            else
                            {
                                // Create New WAM from existing
                                _DaltavoAutomator.am_CreateWAM(ComponentName, ComponentDesc, ComponentCode, true);
                            }
                        }
                        // If File has S1/S2/S3 -> CREATE FUNCTION
                        else if (entity.FileName.Contains("S1") || entity.FileName.Contains("S2") || entity.FileName.Contains("S3"))
                        {
                            // Determine if the Function already exists -> SetExistingFunctionText
                            if (_DaltavoAutomator.am_CheckIfComponentExists(ComponentName))
                            {
                                _DaltavoAutomator.am_SetExistingFunctionText(ComponentName, ComponentCode, true);
                            }
                            else
                            {
                                // Create New Function from existing
                                _DaltavoAutomator.am_CreateFunction(ComponentName, ComponentDesc, ComponentCode, true);
                            }
                        }
                        // ElseIf File has BR1/BX1 -> CREATE RP
                        else if (entity.FileName.Contains("BR1") || entity.FileName.Contains("BX1"))
                        {
                            // Determine if the Reusablepart already exists -> SetExistingReusablepartText
                            if (_DaltavoAutomator.am_CheckIfComponentExists(ComponentName))
                            {
                                _DaltavoAutomator.am_SetExistingReusablePartText(ComponentName, ComponentCode, true);
                            }
                            else
                            {
                                // Create New Reusablepart from existing
                                _DaltavoAutomator.am_CreateReusablePart(ComponentName, ComponentDesc, ComponentCode, true);
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Can't find Daltavo Window.  Make sure daltavo is open and not minimized");
            }
        }

        /// <summary>
        /// Returns the whole file text as the component code. Any exception from reading, from
        /// finding the description or from naming is caught here. It is reported, both out values
        /// are set to null, and null is returned.
        /// </summary>
        private string _ParseTextFile(string Path, out string ComponentName, out string ComponentDesc)
        {
            try
            {
                string FileContent = System.IO.File.ReadAllText(Path);

                // Determine the *Description.. from the first few lines

                ComponentDesc = _ParseDescription(FileContent);

                // Determine the Component Name from the File Name .. or path

                ComponentName = _ParseCompName(Path);



                return FileContent;
            }
            catch (Exception e)
            {
                _DaltavoAutomator.am_WriteReport("Unable to process file: " + Path + "  Trying to continue...    Exception details:  " + e.ToString(), _PathToReport);
                ComponentName = null;
                ComponentDesc = null;

                return null;
            }
        }

        /// <summary>
        /// Takes the last backslash-separated segment and removes every ".txt" in it. For example,
        /// C:\src\ABC_S1.txt gives "ABC_S1".
        /// </summary>
        private string _ParseCompName(string Path)
        {
            try
            {
                string[] PathBreakdown = Path.Split('\\');
                return PathBreakdown[PathBreakdown.Length - 1].Replace(".txt", "");
            }
            catch
            {
                throw new Exception("Could not parse comp name from path parts");
            }
        }

        /// <summary>
        /// Picks the first line whose upper-case, space-free form contains "*DESCRIPTION..", so the
        /// match ignores case. The removal of "Description" is case-sensitive, though. "*
        /// Description.. Customer lookup" becomes "Customer lookup", but "*DESCRIPTION.. X" keeps
        /// the word and gives "DESCRIPTION X". Every dot and colon in the text is also removed.
        /// Splitting on '\n' can leave a trailing '\r', which Trim removes.
        /// </summary>
        private string _ParseDescription(string Code)
        {
            foreach (string line in Code.Split('\n'))
            {
                if (line.ToUpper().Replace(" ", "").Contains("*DESCRIPTION.."))
                {
                    return line.Replace("*", "").Replace("Description", "").Replace(".", "").Replace(":", "").Trim();
                }
            }

            // This exception is caught in _ParseTextFile, so a file without a description line is
            // reported and skipped.
            throw new Exception("Could not find description");
        }
        #endregion Private Function Calls ###################################################################
    }
}
