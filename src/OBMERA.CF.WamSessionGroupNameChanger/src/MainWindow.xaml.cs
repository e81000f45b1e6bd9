using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using OBMERA.CF.DaltavoAutomator.Base;
using System.IO;

namespace OBMERA.CF.WamSessionGroupNameChanger
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region setup
        public MainWindow()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(MainWindow_Loaded);
        }

        void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            NumWamsModified = 0;
            PathToWamData = @"C:\WamData2.txt"; 

            TextToChange1 = "BEGIN_COM ROLE(*EXTENDS #PRIM_WAM) SESSIONGROUPNAME('EVLA_WAM')";

            ModifiedText1 = "BEGIN_COM ROLE(*EXTENDS #PRIM_WAM) SESSIONGROUPNAME('TEST_NAME') SESSIONKEYMETHOD(Cookie) SESSIONSTATUS(Active) SESSIONTIMEOUT(-1)" + "\r";
        }
        
        private string PathToWamData;
        private string WamsToModify;
        private string[] WamsToModifyArray;

        private AB_DaltavoAutomator DaltavoAutomator = new AB_DaltavoAutomator();
        private string WamSource;
        private string[] WamSourceArray;
        private List<string> WamSourceByLine;
        private string TextToChange1;
        private string ModifiedText1;

        private int NumWamsModified;
        #endregion

        private void Button_Start_Click(object sender, RoutedEventArgs e)
        {
            WamsToModify = File.ReadAllText(PathToWamData);
            WamsToModifyArray = WamsToModify.Replace("\r", "").Split('\n');
            NumWamsModified = 0;
            ModifyWams();
            MessageBox.Show("Succesfully modified " + NumWamsModified.ToString() + " out of " + WamsToModifyArray.Length.ToString() + " WS1's.");
        }

        public void ModifyWams()
        {
            if (DaltavoAutomator.am_ActivateDaltavo())
            {
                for (int i = 0; i < WamsToModifyArray.Length; i++)
                {
                    WamSource = DaltavoAutomator.am_OpenComponentAndGetRdmlxCode(WamsToModifyArray[i], false);
                    if (WamSource != null)
                    {

                        WamSourceArray = WamSource.Split('\n');
                        WamSourceByLine = new List<string>();
                        foreach (String SourceLine in WamSourceArray)
                        {
                            WamSourceByLine.Add(SourceLine);
                        }
                        ChangeSource();
                        WamSource = "";
                        foreach (String SourceLine in WamSourceByLine)
                        {
                            WamSource += SourceLine + "\n";
                        }
                        DaltavoAutomator.am_SetExistingWAMText(WamsToModifyArray[i], WamSource, true, true);
                        NumWamsModified++;
                    }
                }
            }
        }

        public void ChangeSource()
        {
            for (int i = 0; i < WamSourceByLine.Count; i++)
            {
                if (WamSourceByLine[i].Contains(TextToChange1))
                {
                    WamSourceByLine[i] = ModifiedText1;
                    break;
                }
            }
        }
    }
}

namespace WamSessionGroupNameChanger
{
    public class App : Application
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
        }

        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public static void Main()
        {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
