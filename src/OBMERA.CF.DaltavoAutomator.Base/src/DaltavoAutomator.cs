using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using SendKeys = System.Windows.Forms.SendKeys;
using Clipboard = System.Windows.Clipboard;

namespace OBMERA.CF.DaltavoAutomator.Base
{
    public class AB_DaltavoAutomator
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern void mouse_event(uint dwFlags, uint dx, uint dy, uint dwData, int dwExtraInfo);

        private const int MOUSEEVENTF_LEFTDOWN = 0x02;

        private const int MOUSEEVENTF_LEFTUP = 0x04;

        private const int MOUSEEVENTF_RIGHTDOWN = 0x08;

        private const int MOUSEEVENTF_RIGHTUP = 0x10;

        public int ap_FileNameLength { get; set; }
        public int ap_LongWaitTicks { get; set; }
        public int ap_StandardWaitTicks { get; set; }

        public AB_DaltavoAutomator()
        {
            ap_FileNameLength = 5;
            ap_LongWaitTicks = 1500;
            ap_StandardWaitTicks = 450;
        }

        public bool am_ActivateDaltavo()
        {

            // Go through all windows
            for (int ptrWindow = NativeWin32.GetWindow(NativeWin32.GetDesktopWindow(), NativeWin32.GW_CHILD);
                ptrWindow != 0;
                ptrWindow = NativeWin32.GetWindow(ptrWindow, NativeWin32.GW_HWNDNEXT))
            {
                if (NativeWin32.IsWindowVisible(ptrWindow) != 0)
                {
                    System.Text.StringBuilder result = new System.Text.StringBuilder(1024);
                    NativeWin32.GetWindowText(ptrWindow, result, result.Capacity);
                    string windowTitle = result.ToString();
                    if (windowTitle.Length > 0)
                    {
                        if (windowTitle.Contains("DALTAVO Editor"))
                        {
                            NativeWin32.SetForegroundWindow(ptrWindow);
                            Thread.Sleep(1500);
                            return true;
                        }

                    }
                }
            }


            return false;
        }
        private void _SendKeys(string keys)
        {
            am_SendKeys(keys);
        }
        /// <summary>
        /// Sends keys to the application
        /// </summary>
        /// <param name="keys">string to pass to sendkeys</param>
        public void am_SendKeys(string keys)
        {
            SendKeys.SendWait(keys);
            am_DoStandardWait();
        }

        private void _DoStandardWait()
        {
            am_DoStandardWait();
        }

        /// <summary>
        /// Standard Wait between sendkeys and other sendkeys and automation
        /// </summary>
        public void am_DoStandardWait()
        {
            System.Threading.Thread.Sleep(ap_StandardWaitTicks);
        }

        private void _DoLongWait()
        {
            am_DoLongWait();
        }
        public void am_OpenComponent(string ComponentName)
        {
            _SendKeys("^o");
            _DoStandardWait();
            am_SendViaClipboard(ComponentName);
            am_SendEnter();
            _DoLongWait();
        }

        public string am_OpenComponentAndGetRdmlxCode(string ComponentName)
        {
            am_OpenComponent(ComponentName);
            string Rdmlx = _GetCode();
            if (Rdmlx == null || Rdmlx.Trim() == ComponentName)
            {
                _SendKeys("Y");
                _DoStandardWait();
                Rdmlx = _GetCode();
            }

            if (Rdmlx == null || Rdmlx.Trim() == ComponentName)
            {
                _SendKeys("{ESC}");
                return null;
            }

            _SendKeys("^{F4}");
            _DoLongWait();

            return Rdmlx;
        }


        /// <summary>
        /// This is used when you want to continue and get the code even if the .rdmlx is not checked out.  Be prepared
        /// to do stuff with the returned code even if you don't need it like force the component checkout.
        /// </summary>
        /// <param name="ComponentName">Name of the component</param>
        /// <param name="CloseWhenFinished">Whether to close when finished or keep open.  For functions, you probabaly always want this to be true so it unlocks the component.  Setting false keeps it open.</param>
        /// <returns>
        /// The source of the component
        /// </returns>
        public string am_OpenComponentAndGetRdmlxCode(string ComponentName, bool CloseWhenFinished)
        {
            am_OpenComponent(ComponentName);
            string Rdmlx = _GetCode();
            if (Rdmlx == null || Rdmlx.Trim() == ComponentName)
            {
                _SendKeys("Y");
                _DoStandardWait();
                Rdmlx = _GetCode();
            }

            if (Rdmlx == null || Rdmlx.Trim() == ComponentName)
            {
                _SendKeys("{ESC}");
                return null;
            }
            if (CloseWhenFinished)
            {
                _SendKeys("^{F4}");
            }
            _DoLongWait();

            return Rdmlx;
        }

        public string am_OpenComponentAndGetRdmlxCode(string ComponentName, bool ContinueIfNotCheckedOut, bool CloseComponentAfterGettingCode)
        {
            am_OpenComponent(ComponentName);
            string Rdmlx = _GetCode();
            if ((ContinueIfNotCheckedOut && string.IsNullOrEmpty(Rdmlx)) || Rdmlx.Trim() == ComponentName)
            {
                _SendKeys("Y");
                _DoStandardWait();
                Rdmlx = _GetCode();
            }

            if (string.IsNullOrEmpty(Rdmlx) || Rdmlx.Trim() == ComponentName)
            {
                _SendKeys("{ESC}");
                return null;
            }
            if (CloseComponentAfterGettingCode)
            {
                _SendKeys("^{F4}");
            }
            _DoLongWait();

            return Rdmlx;
        }

        public bool am_CheckIfComponentExists(string ComponentName)
        {
            am_OpenComponent(ComponentName);
            if (_GetCode() == null)
            {
                _SendKeys("{ESC}");
                return false;
            }
            else
            {
                return true;
            }
        }



        private string _GetCode()
        {
            Clipboard.Clear();
            _SendKeys("{F9}");
            _DoStandardWait();
            _SendKeys("^a");
            _DoLongWait();
            _SendKeys("^c");
            string Code = Clipboard.GetText();
            return Code;
        }
        /// <summary>
        /// Sets the Function text, saves and closes the component.
        /// </summary>
        /// <param name="FunctionName">Name of the Function</param>
        /// <param name="Code">Function Text</param>
        /// <param name="AddComponentToFindResults">So you can do stuff with it.  Default value is true</param>
        public void am_SetExistingFunctionText(string FunctionName, string Code, bool AddComponentToFindResults = true)
        {
            am_OpenComponent(FunctionName);
            am_WriteCodeViaClipboardAndSave(Code);
            am_CloseComponent();
            if (AddComponentToFindResults)
            {
                am_AddComponentToFindResults(FunctionName, AB_ComponentTypes.Function);
            }
        }

        /// <summary>
        /// Sets the WAM text, saves and closes the component.
        /// </summary>
        /// <param name="WAMName">Name of the WAM</param>
        /// <param name="Code">Code</param>
        /// <param name="AddComponentToFindResults">Add the WAM to Find Results</param>
        public void am_SetExistingWAMText(string WAMName, string Code, bool AddComponentToFindResults = true)
        {
            am_OpenComponent(WAMName);
            am_WriteCodeViaClipboardAndSave(Code);
            am_CloseComponent();
            if (AddComponentToFindResults)
            {
                am_AddComponentToFindResults(WAMName, AB_ComponentTypes.WAM);
            }
        }

        /// <summary>
        /// Sets the WAM text, saves and closes the component.
        /// </summary>
        /// <param name="WAMName">Name of the WAM</param>
        /// <param name="Code">Code</param>
        /// <param name="IsComponentOpen">Whether the component is already open</param>
        /// <param name="AddComponentToFindResults">Add the WAM to Find Results</param>
        public void am_SetExistingWAMText(string WAMName, string Code, bool IsComponentOpen, bool AddComponentToFindResults = true)
        {
            if (!IsComponentOpen)
            {
                am_OpenComponent(WAMName);
            }

            am_WriteCodeViaClipboardAndSave(Code);
            am_CloseComponent();
            if (AddComponentToFindResults)
            {
                am_AddComponentToFindResults(WAMName, AB_ComponentTypes.WAM);
            }

        }

        public void am_SetExistingReusablePartText(string ReusablePartName, string Code, bool AddComponentToFindResults = true)
        {
            am_OpenComponent(ReusablePartName);
            am_WriteCodeViaClipboardAndSave(Code);
            am_CloseComponent();
            if (AddComponentToFindResults)
            {
                am_AddComponentToFindResults(ReusablePartName, AB_ComponentTypes.ReusablePart);
            }
        }




        /// <summary>
        /// Wait for long operations in sendkeys
        /// </summary>
        public void am_DoLongWait()
        {
            System.Threading.Thread.Sleep(ap_LongWaitTicks);
        }


        public void _SendEnter()
        {
            am_SendEnter();
        }
        /// <summary>
        /// Presses enter wrapped in SendKeys
        /// </summary>
        public void am_SendEnter()
        {
            _SendKeys("{ENTER}");
            _DoStandardWait();
        }



        /// <summary>
        /// Get the component name for list of wams
        /// </summary>
        /// <returns>Name of Weblet (WD0100, etc.)</returns>
        public string am_GetComponentNameForListOfWams()
        {

            Clipboard.Clear();
            _SendKeys("{ESC}");
            _DoStandardWait();

            _SendKeys("+{F10}");
            _DoStandardWait();

            am_sendDownNTimes(11);
            am_SendEnter();

            string fileName = Clipboard.GetText();
            if (!string.IsNullOrEmpty(fileName))
            {

                return fileName;
            }
            else
            {
                throw new Exception("Couldn't find component name");
            }
        }
        /// <summary>
        /// Get the component name
        /// </summary>
        /// <param name="isWeblet">it's a weblet</param>
        /// <returns>Name of component open that has focus</returns>
        public string am_getComponentName(out bool isWeblet)
        {
            isWeblet = false;
            Clipboard.Clear();
            _SendKeys("+{F10}");
            am_sendDownNTimes(9);
            am_SendEnter();

            string fileName = Clipboard.GetText();
            if (!string.IsNullOrEmpty(fileName))
            {
                isWeblet = true;
                return fileName;
            }
            else
            {
                _SendKeys("{ESC}");
                _DoStandardWait();

                _SendKeys("+{F10}");
                _DoStandardWait();

                am_sendDownNTimes(10);
                am_SendEnter();
                fileName = Clipboard.GetText();
                if (!string.IsNullOrEmpty(fileName))
                {
                    return fileName;
                }

                _SendKeys("{ESC}");
                _DoStandardWait();

                _SendKeys("+{F10}");
                _DoStandardWait();

                am_sendDownNTimes(11);
                am_SendEnter();
                fileName = Clipboard.GetText();
                if (!string.IsNullOrEmpty(fileName))
                {

                    return fileName;
                }
                else
                {
                    throw new Exception("Couldn't find component name");
                }
            }
        }

        public void am_sendDownNTimes(int numTimesToPressDown)
        {
            string downs = "";
            for (int iCount = 1; iCount <= numTimesToPressDown; iCount++)
            {
                downs += "{DOWN}";
            }
            _SendKeys(downs);
        }
        public string am_GetComponentSource(string ComponentName)
        {
            string ExplorerXSL;
            string AutoCompXSL;
            string DetailXSL;
            return am_GetComponentSource(ComponentName, out ExplorerXSL, out AutoCompXSL, out DetailXSL);
        }
        public string am_GetComponentSource(string ComponentName, out string ExplorerXSL, out string AutoCompXSL, out string DetailXSL)
        {
            bool IsWeblet = (ComponentName.Contains("WE1") || ComponentName.Contains("WD1")
                || ComponentName.Contains("WE2") || ComponentName.Contains("WD2")
                || ComponentName.Contains("WE01") || ComponentName.Contains("WD01"));
            DetailXSL = null;
            ExplorerXSL = null;
            AutoCompXSL = null;
            //get source (RDMLX)
            _SendKeys("^a");
            _SendKeys("^c");
            _DoStandardWait();
            _DoStandardWait();
            if (!IsWeblet)
            {
                _SendKeys("^{F4}");
                _DoStandardWait();
                _DoStandardWait();
                return Clipboard.GetText();
            }
            else
            {
                string RDMLX = Clipboard.GetText();
                am_DoMouseClick();
                if (ComponentName.Contains("WE1") || ComponentName.Contains("WE2") || ComponentName.Contains("WE01"))
                {
                    //get the explorer i/o
                    _DoLongWait();
                    _SendKeys("ex");
                    _DoLongWait();
                    _SendEnter();

                    _DoLongWait();
                    _DoLongWait();
                    _DoLongWait();
                    _SendKeys("+{F9}");
                    _DoLongWait();
                    Clipboard.Clear();
                    _SendKeys("^a");
                    _SendKeys("^c");
                    ExplorerXSL = Clipboard.GetText();
                    if (string.IsNullOrEmpty(ExplorerXSL))
                    {
                        _SendKeys(" ");
                        _DoLongWait();
                        _SendKeys("+{F9}");
                        _DoLongWait();

                        _SendKeys("{ENTER}");
                        _DoLongWait();

                        _SendKeys("+{F9}");
                        _DoLongWait();
                        Clipboard.Clear();
                        _SendKeys("^a");
                        _SendKeys("^c");
                        ExplorerXSL = Clipboard.GetText();
                        if (string.IsNullOrEmpty(ExplorerXSL))
                        {
                            throw new System.Exception("AHHHHHH!!!");
                        }
                    }
                    if (RDMLX.Contains("WEBROUTINE NAME(AutoComplete)"))
                    {
                        am_DoMouseClick();
                        //get the autocomplete i/o

                        _DoLongWait();
                        _SendKeys("au");
                        _DoLongWait();
                        _SendEnter();

                        _DoLongWait();
                        _DoLongWait();
                        _DoLongWait();

                        _SendKeys("+{F9}");
                        _DoLongWait();
                        Clipboard.Clear();
                        _SendKeys("^a");
                        _SendKeys("^c");
                        AutoCompXSL = Clipboard.GetText();
                        if (string.IsNullOrEmpty(AutoCompXSL))
                        {
                            _SendKeys(" ");
                            _DoLongWait();

                            _SendKeys("+{F9}");
                            _DoLongWait();
                            _SendKeys("{ENTER}");

                            _DoLongWait();

                            _SendKeys("+{F9}");
                            _DoLongWait();
                            Clipboard.Clear();
                            _SendKeys("^a");
                            _SendKeys("^c");
                            AutoCompXSL = Clipboard.GetText();
                            if (string.IsNullOrEmpty(AutoCompXSL))
                            {
                                throw new System.Exception("AHHHHHH!!!");
                            }
                        }
                    }
                }
                else
                {
                    //get the detail i/o

                    _DoLongWait();
                    _SendKeys("de");
                    _DoLongWait();
                    _SendEnter();

                    _DoLongWait();
                    _DoLongWait();
                    _DoLongWait();
                    _SendKeys("+{F9}");
                    _DoLongWait();
                    Clipboard.Clear();
                    _SendKeys("^a");
                    _SendKeys("^c");
                    DetailXSL = Clipboard.GetText();

                    if (string.IsNullOrEmpty(DetailXSL))
                    {
                        _SendKeys(" ");
                        _DoLongWait();

                        _SendKeys("+{F9}");
                        _DoLongWait();

                        _SendKeys("{ENTER}");
                        _DoLongWait();

                        _SendKeys("+{F9}");
                        _DoLongWait();
                        Clipboard.Clear();
                        _SendKeys("^a");
                        _SendKeys("^c");
                        DetailXSL = Clipboard.GetText();
                        if (string.IsNullOrEmpty(DetailXSL))
                        {
                            throw new System.Exception("AHHHHHH!!!");
                        }
                    }
                }
                _SendKeys("^{F4}");
                _DoStandardWait();
                _DoStandardWait();

                return RDMLX;
            }
        }
        /// <summary>
        /// Creates the WAM and adds the WAM to Find Results
        /// </summary>
        /// <param name="WamName">Name of WAM</param>
        /// <param name="WamDescription">Description</param>
        /// <param name="Code">Code</param>
        public void am_CreateWAM(string WamName, string WamDescription, string Code, bool AddComponentToFindResults = true)
        {
            am_CreateNewItem(WamName, WamDescription, AB_ComponentTypes.WAM);
            _DoLongWait();
            am_WriteCodeViaClipboardAndSave(Code);
            am_CloseComponent();
            if (AddComponentToFindResults)
            {
                am_AddComponentToFindResults(WamName, AB_ComponentTypes.WAM);
            }
        }

        public void am_CloseComponent()
        {
            _SendKeys("^{F4}");
            _DoStandardWait();
            _DoStandardWait();
        }

        /// <summary>
        /// Presses Shift + F8 then tab and selects down arrow (move to next item in list)
        /// </summary>
        public void am_NavToFavoritesListAndSelectNextItem()
        {
            _SendKeys("+{F8}");
            _DoStandardWait();

            _SendKeys("{TAB}");
            _SendKeys("{DOWN}");
        }

        public void am_AddComponentToFindResults(string ComponentName, AB_ComponentTypes TypeOfComp)
        {
            _SendKeys("^+F");
            am_SendViaClipboard(ComponentName);
            _SendKeys("+{TAB}");
            _SendKeys("{HOME}");
            int numTimesToPressDown = 0;
            switch (TypeOfComp)
            {
                case AB_ComponentTypes.ReusablePart:
                    numTimesToPressDown = 11;
                    break;
                case AB_ComponentTypes.Form:
                    numTimesToPressDown = 5;
                    break;
                case AB_ComponentTypes.Function:
                    numTimesToPressDown = 6;
                    break;
                case AB_ComponentTypes.WAM:
                    numTimesToPressDown = 15;
                    break;
            }

            string downs = "";
            for (int iCount = 0; iCount < numTimesToPressDown; iCount++)
            {
                downs += "{DOWN}";
            }
            _SendKeys(downs);
            _SendKeys("{TAB}");
            am_SendEnter();
            _SendKeys("{ESC}");
        }

        public void am_NavToSourceTabAndWriteCode(string Code)
        {
            _SendKeys("{F9}");
            am_WriteCodeViaClipboardAndSave(Code);
            _SendKeys("^{F4}");
            am_DoLongWait();
        }
        /// <summary>
        /// Creates the reusable part
        /// </summary>
        /// <param name="Name">Name</param>
        /// <param name="Description">Description</param>
        /// <param name="Code">Code</param>
        /// <param name="AddComponentToFindResults">Add the rusable part to find results</param>
        public void am_CreateReusablePart(string Name, string Description, string Code, bool AddComponentToFindResults = true)
        {
            am_CreateNewItem(Name, Description, AB_ComponentTypes.ReusablePart);
            _DoLongWait();
            am_NavToSourceTabAndWriteCode(Code);

            if (AddComponentToFindResults)
            {
                am_AddComponentToFindResults(Name, AB_ComponentTypes.ReusablePart);
            }
        }

        public void am_CreateFunction(string Name, string Description, string Code, bool AddComponentToFindResults = true)
        {
        }

        public void am_NavToFileNew()
        {
            string keys = "%FN";
            _SendKeys(keys);

        }

        public void am_CreateNewItem(string Name, string Description, AB_ComponentTypes TypeOfComp)
        {
            am_NavToFileNew();
            int numTimesToPressDown = 0;
            switch (TypeOfComp)
            {
                case AB_ComponentTypes.ReusablePart:
                    numTimesToPressDown = 3;
                    break;
                case AB_ComponentTypes.Function:
                    numTimesToPressDown = 5;
                    break;
                case AB_ComponentTypes.WAM:
                    numTimesToPressDown = 6;
                    break;
                case AB_ComponentTypes.Weblet:
                    numTimesToPressDown = 7;
                    break;
            }
            string downs = "";
            for (int iCount = 0; iCount < numTimesToPressDown; iCount++)
            {
                downs += "{DOWN}";
            }
            _SendKeys(downs);
            am_SendEnter();
            _DoLongWait();

            am_SendViaClipboard(Name);
            am_SendTab();

            am_SendViaClipboard(Description);
            _DoStandardWait();
            am_SendEnter();
        }
        /// <summary>
        /// Presses tab wrapped in SendKeys
        /// </summary>
        public void am_SendTab()
        {
            _SendKeys("{TAB}");
            Thread.Sleep(50);
        }
        public void am_InsertCodeFragment(int LineNumber, string CodeFragment, int NumSpacesUnder)
        {
            LineNumber += 1;
            LineNumber += NumSpacesUnder;
            _SendKeys("^g");
            _DoStandardWait();
            _SendKeys(LineNumber.ToString());
            am_SendEnter();
            _SendKeys("{END}");
            am_SendEnter();
            am_SendViaClipboard(CodeFragment);

        }
        public void am_WriteReport(string ReportLine, string PathToReport)
        {
            using (StreamWriter log = new StreamWriter(PathToReport,true))
            {
                log.WriteLine(ReportLine);
            }
        }

        public void am_WriteCodeViaClipboardAndSave(string Code)
        {
            _SendKeys("^a");
            _SendKeys("{DEL}");
            am_SendViaClipboard(Code);
            am_SaveCode();
        }
        /// <summary>
        /// Sends ctrl+s then waits a long wait
        /// </summary>
        public void am_SaveCode()
        {
            _SendKeys("^s");
            _DoLongWait();
        }

        /// <summary>
        /// Copies the string to the clipboard then sends ctrl+v (paste) to the window
        /// </summary>
        /// <param name="ValueToCopy">Value to paste</param>
        public void am_SendViaClipboard(string ValueToCopy)
        {
            Clipboard.SetText(ValueToCopy);
            _SendKeys("^v");
            _DoStandardWait();

        }


        /// <summary>
        /// Send mouse click to current mouse location
        /// </summary>
        public void am_DoMouseClick()
        {
            //Call the imported function with the cursor's current position
            System.Drawing.Point mousePosition = Control.MousePosition;
            try
            {
                mouse_event(MOUSEEVENTF_LEFTDOWN | MOUSEEVENTF_LEFTUP, uint.Parse(mousePosition.X.ToString()), uint.Parse(mousePosition.Y.ToString()), 0, 0);
            }
            catch { }
        }
    }
    /// <summary>
    /// Types of components
    /// </summary>
    public enum AB_ComponentTypes
    {
        /// <summary>
        /// Rdmlx, default prefix is RP
        /// </summary>
        ReusablePart,
        /// <summary>
        /// Frm, default prefix is FR
        /// </summary>
        Form,
        /// <summary>
        /// Function, default prefix is F
        /// </summary>
        Function,
        /// <summary>
        /// WAM, prefix is based on dictionary.  Is defined as W.  Is a 5 character name followed by a suffix that's always a 1
        /// </summary>
        WAM,
        /// <summary>
        /// WAM, prefix is based on dictionary.  Is defined as W.  Is a 5 character name followed by a suffix that's always a 0 or 1.  Also has the word weblet in the description.
        /// </summary>
        Weblet
    }
}
