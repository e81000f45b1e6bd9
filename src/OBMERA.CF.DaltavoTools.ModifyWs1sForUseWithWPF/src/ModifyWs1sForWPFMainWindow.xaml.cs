/*
 * Drives an external IDE through an automation object to rewrite each component in a list. The
 * Start button confirms a checklist, then runs _ExecuteMacro on a separate STA thread. That loop
 * reads each component's code and passes it to _ModifyCode, which relies on _GetPrimaryKeyFields.
 * It saves the code back when the edit works, writes to a report file and steps to the next list
 * item until the selected name stops changing. Shared fields carry the count, timer and overall
 * result from the worker to _FinishedWithRefactoring, which runs on the UI thread; the Stop button
 * aborts the worker.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace OBMERA.CF.DaltavoTools.ModifyWs1sForUseWithWPF
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class ModifyWs1sForWpfMainWindow : Window
    {

        /// <summary>
        /// Replaced with a fresh instance at the start of every run in _ExecuteMacro.
        /// </summary>
        OBMERA.CF.DaltavoAutomator.Base.AB_DaltavoAutomator _Automator = new OBMERA.CF.DaltavoAutomator.Base.AB_DaltavoAutomator();


        /// <summary>
        /// Null until a run reaches the processing loop; read by _FinishedWithRefactoring.
        /// </summary>
        private Stopwatch _ElapsedTime;
        /// <summary>
        /// Counts every component visited, including those whose modification failed.
        /// </summary>
        private int _NumProcessed;
        /// <summary>
        /// Set true per run and then only ever lowered, so one failed component leaves it false for
        /// the rest of the run.
        /// </summary>
        private bool _CompleteRefactorSuccess;
        private string _PathToReport = @"C:\ModifyWs1ForWpfReport.txt";

        /// <summary>
        /// Kept so the Stop button can abort the run; each Start replaces it.
        /// </summary>
        private Thread _RefactoringThread;

        public ModifyWs1sForWpfMainWindow()
        {
            InitializeComponent();
            this.Loaded += ModifyWs1sForWpfMainWindow_Loaded;
        }


        private void ModifyWs1sForWpfMainWindow_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void btn_Start_Click(object sender, RoutedEventArgs e)
        {
            _StartMacro();
            
        }

        private void _StartMacro()
        {
            var StartConfirmation = MessageBox.Show("Make sure of the following and click OK to continue:  \n-The Daltavo IDE has just been started.  \n-There are no components open in the IDE. \n-Daltavo IDE is Maximized \n-The list to refactor is a static repository list \n-The list is active on the favorites tab \n-The first item in the list is selected. \n-All the components to be refactored are checked out \n-All other programs are closed esp. Outlook/Messenger \n-After clicking ok, don't touch the keyboard or mouse. \n-A Message box will appear when the program is finished \n-Click the stop button if something goes haywire. ", "Check List/Notes", MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.OK, MessageBoxOptions.None);
            // Anything but OK, including closing the box, starts nothing and leaves the buttons as
            // they were.
            if (StartConfirmation != MessageBoxResult.OK) { return; }

            //disable start btn
            btn_Start.Visibility = Visibility.Hidden;
            btn_Stop.Visibility = Visibility.Visible;
            this.Topmost = true;

            _RefactoringThread = new Thread(_ExecuteMacro);
            // The apartment state can only be set before Start.
            _RefactoringThread.SetApartmentState(ApartmentState.STA);
            _RefactoringThread.Start();  
        }
        
        private void _ExecuteMacro()
        {

            _CompleteRefactorSuccess = true;

            _Automator = new OBMERA.CF.DaltavoAutomator.Base.AB_DaltavoAutomator();

            // Runs off the UI thread, so the button reset below goes through the Dispatcher.
            if (_Automator.am_ActivateDaltavo() == false)//get daltavo handle
            {
                MessageBox.Show("Can't find Daltavo Window.  Make sure daltavo is open and not minimized");
                _CompleteRefactorSuccess = false;
                this.Dispatcher.Invoke(new Action(() =>
                {
                    btn_Start.Visibility = Visibility.Visible;
                    btn_Stop.Visibility = Visibility.Hidden;
                    this.Topmost = false;
                }));
                return;
            }


            _NumProcessed = 0;
            _ElapsedTime = Stopwatch.StartNew();

            //LastComponentName is used to see if the list had been fully navigated yet.
            var LastComponentName = String.Empty;

            var ComponentName = _Automator.am_GetComponentNameForListOfWams();

            // The loop ends when stepping to the next item leaves the same name selected, taken as
            // the end of the list, so the last item is processed once. An empty first name skips
            // the loop entirely.
            while (ComponentName != LastComponentName)
            {
                var Code = _Automator.am_OpenComponentAndGetRdmlxCode(ComponentName,false);


                // Worked is false when _ModifyCode caught an exception; Code is then null and
                // nothing is written back.
                bool Worked;
                //Modify the code:
                Code = _ModifyCode(ComponentName, Code, out Worked);                

                if (Worked)
                {
                    _Automator.am_WriteCodeViaClipboardAndSave(Code);
                }

                // Closing and navigating happen whether or not the edit worked, so the loop always
                // moves on.
                _Automator.am_CloseComponent();

                //Nav to list view
                _Automator.am_NavToFavoritesListAndSelectNextItem();

                if (Worked)
                {
                    _Automator.am_WriteReport(ComponentName + " Successfully Modified", _PathToReport);
                }

                //if any refactors are not successful CompleteRefactorSuccess should be false
                if (_CompleteRefactorSuccess)
                {
                    _CompleteRefactorSuccess = Worked;
                }

                _NumProcessed++;


                LastComponentName = ComponentName;
                ComponentName = _Automator.am_GetComponentNameForListOfWams();
                
            }
            _ElapsedTime.Stop();
            // Invoke blocks the worker until the finish handler, which shuts the application down,
            // returns.
            this.Dispatcher.Invoke(new ThreadStart(_FinishedWithRefactoring));

        }

        /// <summary>
        /// Returns the edited code; on any exception it writes an error line to the report, sets
        /// Sucess false and returns null.
        /// </summary>
        private string _ModifyCode(string ComponentName, string Code, out bool Sucess)
        {
            Sucess = true;
            string RetStr = null;

            try
            {

                var RdmlCaps = Code.ToUpper();
                // Split only on CRLF; text with bare LF endings stays one line.
                var RdmlLines = new List<string>(Code.Split(new string[] { "\r\n" }, StringSplitOptions.None));
                string BxName;
                // Throws when no fetch-invoke line exists; the catch below turns that into a
                // reported failure.
                var PrimaryKeys = _GetPrimaryKeyFields(RdmlLines, out BxName);

                // Code already holding this check is treated as modified, so a rerun does not
                // insert the snippet twice.
                if (!RdmlCaps.Contains("AND (#FW_UNKEY *NE *BLANKS))"))
                {
                    var LineIdxToInsert = -1;

                    foreach (var l in RdmlLines)
                    {
                        LineIdxToInsert++;
                        // If no line matches, LineIdxToInsert ends on the last line and the
                        // snippet is appended at the end.
                        if (l.ToUpper().Contains("#COM_OWNER.SetBxProperties".ToUpper()))// If the following line is SetBxProperties we know we found our spot
                        {
                            break;
                        }
                    }

                    //Build the property set statements:

                    var stmts = String.Empty;
                    foreach (var PrimaryKey in PrimaryKeys)
                    {
                        // Keys CUSTNO and ORDNO give " moCUSTNO(#CUSTNO) moORDNO(#ORDNO)".
                        stmts += " mo" + PrimaryKey + "(#" + PrimaryKey + ")";
                    }
                    // An empty key list makes PrimaryKeys[0] throw into the catch; BxName arrives
                    // uppercased.
                    var ParseUniqueKeyStmt = Properties.Resources.ParseUniqueKeySnippet.Replace("<FirstPrimaryKey>", PrimaryKeys[0]).Replace("<BxName>", BxName).Replace("<PrimaryKeyFieldParms>", stmts);

                    // Goes after the matched line, as a single list item even if the snippet spans
                    // several lines.
                    RdmlLines.Insert(LineIdxToInsert + 1, ParseUniqueKeyStmt);

                    RetStr = String.Empty;
                    foreach (var l in RdmlLines)
                    {
                        // Every line, the last included, gets CRLF, so the result ends with one
                        // CRLF more than the input.
                        RetStr += l + "\r\n";
                    }
                }
                else
                {
                    RetStr = Code;
                }

                // Case-sensitive and applied on both paths, so already-modified code is still
                // renamed.
                RetStr = RetStr.Replace(@"#FW_METH", "#FW_MODE");
            }
            catch (Exception e)
            {

                Sucess = false;
                _Automator.am_WriteReport("ERROR - Could not Modify " + ComponentName + "Error Msg:  " + e.Message, _PathToReport);



            }

            return RetStr;
            
        }

        /// <summary>
        /// Runs on the UI thread and ends the application once the summary box is closed.
        /// </summary>
        private void _FinishedWithRefactoring()
        {
            this.Topmost = false;
            this.Activate();
            MessageBox.Show("Done. \n"
                            + "Overall Success:" + _CompleteRefactorSuccess.ToString() + "\n"
                            + "Total Objects Refactored: " + _NumProcessed.ToString() + "\n"
                            + "Time Elapsed:  " + _ElapsedTime.Elapsed.ToString() + "\n"
                            + "See detailed report at: " + _PathToReport);

            Application.Current.Shutdown();
        }

        //More generalized version of Parsing unique keys from Subform 3 form replacements.
        private List<string> _GetPrimaryKeyFields(List<string> LinesOfCode, out string BxName)
        {
            // Only the first line containing both BX1.FETCH and INVOKE METHOD, in any case, is
            // used.
            foreach (var l in LinesOfCode)
            {
                // Reset per line so BxName stays null when the matching line has no word
                // containing METHOD(.
                BxName = null;
                var tempcaps = l.ToUpper();


                if (tempcaps.Contains(@"BX1.FETCH") && tempcaps.Contains("INVOKE METHOD"))
                {
                    var words = l.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    var PrimaryKeys = new List<string>();

                    foreach (var w in words)
                    {
                        var tempWord = w.ToUpper();
                        if (tempWord.Contains("METHOD("))
                        {
                            // METHOD(#BX1.FETCH) gives BX1, uppercased because tempWord is.
                            BxName = tempWord.Replace("METHOD(#", "").Replace(")","").Replace(".FETCH","");
                        }

                        // Any word without one of these tokens is taken as a key.
                        if (!tempWord.Contains("INVOKE") 
                            && !tempWord.Contains("METHOD")
                            && !tempWord.Contains("MIMETHOD")
                            && !tempWord.Contains("MIFUNCTIONNAME")
                            && !tempWord.Contains("miDefaultUniqueKey".ToUpper())
                            && !tempWord.Contains("moUniqueKey".ToUpper())
                            && !tempWord.Contains("moReturnCode".ToUpper()))
                        {
                            var Pos = tempWord.IndexOf('(');
                            // Takes the length of the text after '(' minus two, starting at index
                            // 2. For moCUSTNO(#CUSTNO), the length is 17 and '(' is at 8, giving
                            // Substring(2, 6) = CUSTNO. A word with no '(' keeps all but its first
                            // two characters.
                            var Key = w.Substring(2, w.Length-Pos-3);
                            PrimaryKeys.Add(Key);


                            
                        }
                    }
                    // May be empty if every word was excluded.
                    return PrimaryKeys;
                }
            }
            //FOUND NOTHING!
            throw new Exception("Could not parse primary keys");
        }
        
        private void btn_Stop_Click(object sender, RoutedEventArgs e)
        {
            if (_RefactoringThread != null)
            {
                // Aborting skips _FinishedWithRefactoring, so no summary is shown and the IDE is
                // left wherever the automation stopped.
                _RefactoringThread.Abort();
            }
            btn_Start.Visibility = Visibility.Visible;
            btn_Stop.Visibility = Visibility.Hidden;
            this.Topmost = false;
            this.Activate();
            MessageBox.Show("Refactoring Aborted");
        }
        
        
    }
}
