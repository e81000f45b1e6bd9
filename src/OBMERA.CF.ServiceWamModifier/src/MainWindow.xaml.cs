/*
 * Reads WAM names from a text file, one per line, and rewrites each named component's source
 * through the automator. The start button resets the counter, loads the names and calls
 * ModifyWams, which relies on the shared name array being filled first. For each component, it
 * replaces the WEB_MAP line and inserts a parameter into INVOKE lines. It then saves the component
 * if anything changed, or closes it otherwise, and reports how many components were saved.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using OBMERA.CF.DaltavoAutomator.Base;
using System.Collections.Generic;
namespace OBMERA.CF.ServiceWamModifier
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window 
    {

        /// <summary>
        /// One automator instance is reused for activation and for every open, save and close call.
        /// </summary>
        AB_DaltavoAutomator DaltavoAutomator= new AB_DaltavoAutomator();
                       

        public MainWindow()
        {
            InitializeComponent();
           // Set the startup paramter values
            NumWamsModified = 0;
            PathToWamData = "C:\\WamData.txt";
            TextToChange1 = "WEB_MAP FOR(*NONE) FIELDS(#FWUSID #FWSYNO #FWUSUS) OPTIONS(*PERSIST)";
            // The trailing carriage return is kept because the source is split on '\n' only, so
            // each original line still ends in '\r' when the lines are rejoined.
            ModifiedText1 = "WEB_MAP FOR(*NONE) FIELDS(#FWUSID #FWSYNO #FWUSUS #WBSID) OPTIONS(*PERSIST)\r";
            TextToChange2 = "INVOKE METHOD(#RWEBTRACKR.ADDTRACK)";
        }

        //declare statewide variables - I just write them out so that the file is self-documenting
        private string PathToWamData;
        private string WamsToModify;
        private string[] WamsToModifyArray;
        private string WamSource;
        private string[] WamSourceArray;
        private List<string> WamSourceByLine;
        private string TextToChange1;
        private string TextToChange2;
        private string ModifiedText1;
        private string ModifiedText2;
        private int NumWamsModified;
          

        //
        // The following method is the main execution thread for this util
        //
        private void Button_Start_Click(object sender, RoutedEventArgs e)
        {
            NumWamsModified = 0;
            // Read in WAM names
            WamsToModify = File.ReadAllText(PathToWamData);
            // Splitting on both characters with RemoveEmptyEntries accepts CRLF or LF files and
            // drops blank lines; an empty file yields zero names and a report of 0 out of 0.
            WamsToModifyArray = WamsToModify.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            ModifyWams();
            MessageBox.Show("Succesfully modified " + NumWamsModified.ToString() + " out of " + WamsToModifyArray.Length.ToString() + " WS1's.");          
        }
        public void ModifyWams()
        {
            // If activation returns false, no component is touched and the count stays zero.
            if (DaltavoAutomator.am_ActivateDaltavo())
            {
                for (int i = 0; i < WamsToModifyArray.Length; i++)
                {
                    bool isTextOneModified = false;
                    bool isTextTwoModified = false;
                    int numTextTwoInstancesModified = 0;
                    // A null source skips this name entirely; it is not counted.
                    WamSource = DaltavoAutomator.am_OpenComponentAndGetRdmlxCode(WamsToModifyArray[i], false);
                    if (WamSource != null)
                    {
                        //now find the line we want to change
                        WamSourceArray = WamSource.Split('\n');
                        WamSourceByLine = new List<string>();
                        foreach (var s in WamSourceArray)
                        {
                            WamSourceByLine.Add(s);
                        }
                        //Alter the lines if required
                        for (int j = 0; j < WamSourceByLine.Count; j++)
                        {
                            // The whole line is replaced by ModifiedText1. Because of the else, a
                            // line that also contains TextToChange2 gets no insertion.
                            if (WamSourceByLine[j].Contains(TextToChange1))
                            {
                                WamSourceByLine[j] = ModifiedText1;
                                isTextOneModified = true;                                
                            }
                            else if (WamSourceByLine[j].Contains(TextToChange2))
                            {
                                // Only the first match on a line is extended. For "  INVOKE
                                // METHOD(#RWEBTRACKR.ADDTRACK) X(1)", IndexOf is 2 and the length
                                // is 35, so textTwoEnd is 37. That gives "  INVOKE
                                // METHOD(#RWEBTRACKR.ADDTRACK) MIWBSID(#WBSID) X(1)".
                                int textTwoEnd = WamSourceByLine[j].IndexOf(TextToChange2) + TextToChange2.Length;
                                ModifiedText2 = WamSourceByLine[j].Substring(0, textTwoEnd) + " MIWBSID(#WBSID)" + WamSourceByLine[j].Substring(textTwoEnd);
                                WamSourceByLine[j] = ModifiedText2;
                                numTextTwoInstancesModified += 1;
                                // Two insertions mark the second text as done. Together with the
                                // first text, this stops the scan, so any later INVOKE lines stay
                                // as they are.
                                if (numTextTwoInstancesModified == 2)
                                {
                                    isTextTwoModified = true;
                                }
                            }
                            if (isTextOneModified & isTextTwoModified)
                                break;
                        }
                        
                        //Now, reconstruct the wam prototype source
                     
                        WamSource = string.Join("\n", WamSourceByLine);
                        //Write the newly modified wam back.
                        if (isTextOneModified || numTextTwoInstancesModified > 0)
                        {
                            // Any single change, even one INVOKE insertion without the WEB_MAP
                            // line, is enough to save the component and count it.
                            DaltavoAutomator.am_SetExistingWAMText(WamsToModifyArray[i], WamSource, true, true);
                            ++NumWamsModified;
                        }
                        else
                        {
                            DaltavoAutomator.am_CloseComponent();
                        }
                    }
                }
            }
        }
    }
}
