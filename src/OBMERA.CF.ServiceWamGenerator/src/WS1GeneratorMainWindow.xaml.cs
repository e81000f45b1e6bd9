/*
 * Runs the batch from a WPF window. Start shows a checklist and then launches an STA worker thread
 * that reads the module list and, for each module, fetches the WE1, WD1 and BR source through
 * AB_DaltavoAutomator. Each source is fed to that module's AB_Ws1CodeGenerator in that order; the
 * code is then generated, its primary key placeholders are filled, and the result goes to
 * am_CreateWAM. A missing source or any exception skips the module, writes a report line and
 * counts it as ignored. When the loop ends, the worker hands over to the UI thread through
 * Dispatcher.Invoke to show totals and shut down, and Stop aborts the worker.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Threading;
using System.IO;

using OBMERA.CF.DaltavoAutomator.Base;


namespace OBMERA.CF.ServiceWamGenerator
{
    /// <summary>
    /// Interaction logic for WS1GeneratorMainWindow.xaml
    /// </summary>
    public partial class WS1GeneratorMainWindow : Window
    {
        #region Private Props
        /// <summary>
        /// Kept so btn_Stop_Click can abort the worker.
        /// </summary>
        Thread _RefactoringThread;
        string _PathToDataExport = @"C:\DataExp.txt";
        string _PathToReport = @"C:\Ws1GenerationReport.txt";

        /// <summary>
        /// Written on the worker thread and read on the UI thread only after the worker calls
        /// Dispatcher.Invoke.
        /// </summary>
        DateTime _StartTime;
        DateTime _EndTime;

        /// <summary>
        /// Changed only on the worker thread; they are not reset by Stop, so a later run keeps
        /// adding to them.
        /// </summary>
        int _NumObjectsGenerated = 0;
        int _NumObjectsIgorned = 0;
        #endregion

        public WS1GeneratorMainWindow()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(WS1GeneratorMainWindow_Loaded);
            this.Closed += new EventHandler(WS1GeneratorMainWindow_Closed);
        }

        void WS1GeneratorMainWindow_Closed(object sender, EventArgs e)
        {
            App.Current.Shutdown();
        }

        void WS1GeneratorMainWindow_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Each line has its double quotes removed and is split on commas into prefix, description
        /// and default view name, e.g. "ABC","Customers","VIEW1". A blank line, or a description
        /// containing a comma, gives a part count other than 3 and throws.
        /// </summary>
        List<AB_Ws1CodeGenerator> _ReadWamExport(string PathToExport)
        {
            string[] Exp = File.ReadAllLines(PathToExport);
            List<AB_Ws1CodeGenerator> Ws1Gens = new List<AB_Ws1CodeGenerator>();
            foreach (string LineOfCode in Exp)
            {
                string[] CodeParts = LineOfCode.Replace("\"", "").Split(',');
                if (CodeParts.Length != 3)
                    throw new Exception();
                Ws1Gens.Add(new AB_Ws1CodeGenerator(CodeParts[0], CodeParts[1], CodeParts[2]));
            }
            return Ws1Gens;
        }

        private void btn_Start_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult CheckListResult =
                MessageBox.Show(
"Make sure of the following and click OK to continue:  \n" +
"-The Daltavo IDE has just been started.  \n" +
"-There are no components open in the IDE. \n" +
"-Daltavo IDE is Maximized \n" +
"-The list to refactor is a static repository list \n" +
"-The list is active on the favorites tab \n" +
"-The first item in the list is selected. \n" +
"-All the components to be refactored are checked out \n" +
"-All other programs are closed esp. Outlook/Messenger \n" +
"-After clicking ok, don't touch the keyboard or mouse. \n" +
"-A Message box will appear when the program is finished \n" +
"-Click the stop button if something goes haywire. ",
"Check List/Notes", MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.OK);

            // Cancel or closing the dialog returns without starting anything.
            if (CheckListResult != MessageBoxResult.OK)
                return;

            this.btn_Start.Visibility = Visibility.Collapsed;
            this.btn_Stop.Visibility = Visibility.Visible;

            // The apartment state must be set before Start. Topmost keeps this window, and its
            // Stop button, above the IDE while the worker runs.
            _RefactoringThread = new Thread(new ThreadStart(this._GenerateWS1Components));
            _RefactoringThread.SetApartmentState(ApartmentState.STA);
            this.Topmost = true;
            _RefactoringThread.Start();


        }

        private void _GenerateWS1Components()
        {
            List<AB_Ws1CodeGenerator> WhWamGens;
            try
            {
                WhWamGens = this._ReadWamExport(_PathToDataExport);
            }
            catch (Exception IOE)
            {
                MessageBox.Show("Could not read the export file: " + _PathToDataExport + ".  " + IOE.Message);
                return;
            }

            AB_DaltavoAutomator La = new AB_DaltavoAutomator();
            // On failure the method returns without calling _FinishedWithRefactoring, so the
            // window stays open with Stop showing.
            if (!La.am_ActivateDaltavo()) {
                MessageBox.Show("Can't find Daltavo Window.  Make sure daltavo is open and not minimized");
                return;
            }
            
            // Timing starts only after the IDE window has been activated.
            _StartTime = DateTime.Now;

            foreach (AB_Ws1CodeGenerator ws1Gen in WhWamGens)
            {
                //WE1 INPUT
                string We1Code = La.am_OpenComponentAndGetRdmlxCode(ws1Gen.ap_WE1_ComponentName);
                if (string.IsNullOrEmpty(We1Code))//gotta have it for deets
                {
                    La.am_WriteReport(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() +
                        " - Could not get WE1 Source with name: " + ws1Gen.ap_WE1_ComponentName + ".  Cant generate " +
                        ws1Gen.ap_ComponentPrefix + ws1Gen.ap_WamComponentPostText, _PathToReport);
                    _NumObjectsIgorned++;
                    continue;
                }

                try
                {
                    // A generator whose scan fails is simply abandoned, together with its partly
                    // filled properties, since each module has its own instance.
                    ws1Gen.am_SetPropsFromWE1(We1Code);
                }
                catch (Exception IOE)
                {
                    La.am_WriteReport(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() +
                        " - Could not load WE1 source in generator: " + ws1Gen.ap_WE1_ComponentName + ".  Cant generate " +
                        ws1Gen.ap_ComponentPrefix + ws1Gen.ap_WamComponentPostText + IOE.Message, _PathToReport);
                    // When a debugger is attached the run breaks here and then pauses 8 seconds
                    // before moving on to the next module.
                    if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                        System.Threading.Thread.Sleep(8000);
                    }
                    _NumObjectsIgorned++;
                    continue;
                }

                //WD1 INPUT
                string Wd1Code = La.am_OpenComponentAndGetRdmlxCode(ws1Gen.ap_WD1_ComponentName);
                if (string.IsNullOrEmpty(Wd1Code))//gotta have it for deets
                {
                    La.am_WriteReport(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() +
                        " - Could not get WD1 Source with name: " + ws1Gen.ap_WD1_ComponentName + ".  Cant generate " +
                        ws1Gen.ap_ComponentPrefix + ws1Gen.ap_WamComponentPostText, _PathToReport);
                    _NumObjectsIgorned++;
                    continue;
                }

                try
                {
                    ws1Gen.am_SetPropsFromWD1(Wd1Code);
                }
                catch (Exception IOE)
                {
                    La.am_WriteReport(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() +
                        " - Could not load WD1 source in generator: " + ws1Gen.ap_WD1_ComponentName + ".  Cant generate " +
                        ws1Gen.ap_ComponentPrefix + ws1Gen.ap_WamComponentPostText + IOE.Message, _PathToReport);
                    if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                        System.Threading.Thread.Sleep(8000);
                    }
                    _NumObjectsIgorned++;
                    continue;   
                }

                //BR INPUT
                string BrCode = La.am_OpenComponentAndGetRdmlxCode(ws1Gen.ap_BR_ComponentName);
                if (string.IsNullOrEmpty(BrCode))//gotta have it for BR deets
                {
                    La.am_WriteReport(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() +
                        " - Could not get BR1 Source with name: " + ws1Gen.ap_BR_ComponentName + ".  Cant generate " +
                        ws1Gen.ap_ComponentPrefix + ws1Gen.ap_WamComponentPostText, _PathToReport);
                    _NumObjectsIgorned++;
                    continue;
                }

                try
                {
                    ws1Gen.am_SetPropsFromBR(BrCode);
                }
                catch (Exception IOE)
                {
                    La.am_WriteReport(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() +
                        " - Could not load BR1 source in generator: " + ws1Gen.ap_BR_ComponentName + ".  Cant generate " +
                        ws1Gen.ap_ComponentPrefix + ws1Gen.ap_WamComponentPostText + IOE.Message, _PathToReport);
                    if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                        System.Threading.Thread.Sleep(8000);
                    }
                    _NumObjectsIgorned++;
                    continue;
                }

                //ws1 code
                string WsCode = null;
                try
                {
                    WsCode = ws1Gen.am_GetWS1Code();

                    string BxName;
                    // The generated code is split into lines to find the business object fetch
                    // call.
                    List<string> PrimaryKeyFields = _GetPrimaryKeyFields(
                        new List<string>(WsCode.Split(new string[] { "\r\n" }, StringSplitOptions.None)), out BxName);
                    // When no fetch line exists, PrimaryKeyFields is null and both placeholders
                    // stay in the output. For keys CUSNO and ORDNO the parameters become "
                    // moCUSNO(#CUSNO) moORDNO(#ORDNO)" and <FirstPrimaryKey> becomes CUSNO. An
                    // empty list makes PrimaryKeyFields[0] throw, which is caught below.
                    if (PrimaryKeyFields != null)
                    {
                        string PrimaryKeyFieldParms = string.Empty;
                        foreach (string strKeyField in PrimaryKeyFields)
                        {
                            PrimaryKeyFieldParms += " mo" + strKeyField+ "(#" + strKeyField + ")";
                        }
                        WsCode = WsCode.Replace("<FirstPrimaryKey>", PrimaryKeyFields[0])
                            .Replace("<PrimaryKeyFieldParms>", PrimaryKeyFieldParms);
                    }
                    if (string.IsNullOrEmpty(WsCode))
                        throw new Exception("Generator returned null or empty source");
                }
                catch (Exception IOE)
                {
                    La.am_WriteReport(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() +
                        " - Could not generate " + ws1Gen.ap_ComponentPrefix + ws1Gen.ap_WamComponentPostText + 
                        " Exception Message: " + IOE.Message, _PathToReport);

                    if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                        System.Threading.Thread.Sleep(8000);
                    }
                    _NumObjectsIgorned++;
                    continue;
                }

                // Reached only when all earlier steps succeeded; the generated counter increases
                // only after am_CreateWAM returns.
                try
                {
                    La.am_CreateWAM(ws1Gen.ap_ComponentPrefix + ws1Gen.ap_WamComponentPostText, ws1Gen.ap_WS1_Description, WsCode, true);
                }
                catch (Exception IOE)
                {
                    La.am_WriteReport(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() +
                        " - Could not create " + ws1Gen.ap_ComponentPrefix + ws1Gen.ap_WamComponentPostText +
                        " Exception Message: " + IOE.Message, _PathToReport);
                    _NumObjectsIgorned++;
                    continue;
                }
                _NumObjectsGenerated++;
            }
            _EndTime = DateTime.Now;
            // Invoke is synchronous, so the worker waits on the UI thread until the summary box is
            // dismissed.
            this.Dispatcher.Invoke(new ThreadStart(_FinishedWithRefactoring));
        }
        /// <summary>
        /// Uses only the first line containing both BX1.FETCH and INVOKE METHOD, ignoring case, and
        /// returns null if there is none. BxName receives the object name from the METHOD( token,
        /// e.g. METHOD(#ABCBX1.Fetch) gives ABCBX1.
        /// </summary>
        private List<string> _GetPrimaryKeyFields(List<string> LinesOfCode, out string BxName)
        {
            BxName = null;
            foreach (string CodeLine in LinesOfCode)
            {
                string UC_CodeLine = CodeLine.ToUpper();
                if (UC_CodeLine.Contains("BX1.FETCH") && UC_CodeLine.Contains("INVOKE METHOD"))
                {
                    string[] parts = CodeLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    List<string> FieldNames = new List<string>();
                    foreach (string part in parts)
                    {
                        string UCpart = part.ToUpper();
                        if (UCpart.Contains("METHOD("))
                        {
                            BxName = UCpart.Replace("METHOD(#", "").Replace(")", "").Replace(".FETCH", "");
                        }

                        if (!UCpart.Contains("INVOKE") &&
                            !UCpart.Contains("METHOD") &&
                            !UCpart.Contains("MIMETHOD") &&
                            !UCpart.Contains("MIFUNCTIONNAME") &&
                            !UCpart.Contains("miDefaultUniqueKey".ToUpper()) &&
                            !UCpart.Contains("moUniqueKey".ToUpper()) &&
                            !UCpart.Contains("moReturnCode".ToUpper()))
                        {
                            // For a token of the form two-letter prefix + NAME(#NAME), the length
                            // is 2n+5 and ( sits at index n+2, so the computed length is n and the
                            // result is NAME, e.g. miCUSNO(#CUSNO) gives CUSNO.
                            int OpenPranIndex = UCpart.IndexOf('(');
                            string ExtractedFieldName = part.Substring(2, part.Length - OpenPranIndex - 3);
                            FieldNames.Add(ExtractedFieldName);
                        }
                    }
                    return FieldNames;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs on the UI thread; Topmost is dropped first so the summary box is not hidden behind
        /// the window. Elapsed time is shown as a TimeSpan.
        /// </summary>
        private void _FinishedWithRefactoring()
        {
            this.Topmost = false;
            this.Activate();
            MessageBox.Show("Done.  Total Objects Generated: " + _NumObjectsGenerated.ToString() + 
                "  Num Objects ignored: " + _NumObjectsIgorned.ToString() + 
                "  Time Elapsed:  " + ((_EndTime - _StartTime).ToString()));
            App.Current.Shutdown();
        }

        private void btn_Stop_Click(object sender, RoutedEventArgs e)
        {
            // Start stays usable afterwards and creates a fresh thread, while the counters and the
            // thread's partial output remain.
            _RefactoringThread.Abort();
            this.btn_Start.Visibility = Visibility.Visible;
            this.btn_Stop.Visibility = Visibility.Collapsed;
            this.Activate();
            MessageBox.Show("Refactoring Aborted");
        }
    }
}
