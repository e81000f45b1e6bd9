/*
 * Builds the source of one web service component from three existing components of a module. The
 * constructor fixes the three source component names from the module prefix and app settings.
 * am_SetPropsFromWE1, am_SetPropsFromWD1 and am_SetPropsFromBR each scan one component's source
 * line by line and store fragments in the ap_ properties. am_GetWS1Code then checks that every
 * fragment is present and substitutes them into a template file. All three scans must run before
 * am_GetWS1Code, or it throws InvalidOperationException naming the first property still missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.IO;
using System.Reflection;


namespace OBMERA.CF.ServiceWamGenerator
{
    /// <summary>
    /// Holds the state for one module, so one instance is created for each line of the module list
    /// and is filled by the three scan methods in turn.
    /// </summary>
    public class AB_Ws1CodeGenerator
    {
        #region Private Props

        /// <summary>
        /// Cached folder of the running assembly, filled on the first read of _PathToExecutable.
        /// </summary>
        string pthToExecutable;
        /// <summary>
        /// Template text cached per instance after the first read, so each module's generator reads
        /// the file at most once.
        /// </summary>
        string _WS1Template;

        string _PathToExecutable
        {
            get
            {
                if (string.IsNullOrEmpty(pthToExecutable))
                {
                    Assembly curAssembly = Assembly.GetExecutingAssembly();
                    // Removing the manifest module's file name from the full assembly path leaves
                    // the folder with its trailing separator, e.g. dir\Gen.exe becomes dir\, so a
                    // file name can be appended directly.
                    pthToExecutable = curAssembly.Location.Replace(curAssembly.ManifestModule.Name, "");
                }
                return pthToExecutable;
            }
        }

        string _GetWs1Template()
        {
            if (_WS1Template == null)
            {
                // A missing template file makes File.ReadAllText throw, and that exception leaves
                // am_GetWS1Code.
                _WS1Template = File.ReadAllText(_PathToExecutable + "WS1Template.txt");
            }
            return _WS1Template;
        }
        #endregion

        #region Interface Props
        public string ap_ComponentPrefix { get; set; }
        public string ap_WamComponentPostText { get; set; }
        public string ap_ModuleDescription { get; set; }

        public string ap_WS1_Description
        {
            // With a module description of Customers this yields "Customers Wam Services", which
            // the caller passes as the new component's description.
            get { return ap_ModuleDescription + " Wam Services"; }
        }

        public string ap_DefaultViewName { get; set; }

        /// <summary>
        /// Stamped once in the constructor, so every module records when its generator was created,
        /// not when its code was generated.
        /// </summary>
        public string ap_CreateTime { get; set; }
        public string ap_BxPostText { get; set; }

        public string ap_WD1_G_FileData { get; set; }
        public string ap_WE1_L_Records { get; set; }
        public string ap_WE1_G_Input { get; set; }

        public string ap_OutputKeysParms { get; set; }
        public string ap_WD1_CallToGetUniqueValues { get; set; }


        public string ap_BR_ComponentPostText { get; set; }
        public string ap_WE1_AdditionalFetchesFromSelect { get; set; }
        public string ap_BR_Assignments { get; set; }
        public string ap_BR_Gets { get; set; }
        public string ap_WD1_BodyOf_FCH_Data { get; set; }

        public string ap_WE1_ComponentName { get; set; }
        public string ap_WD1_ComponentName { get; set; }
        public string ap_BR_ComponentName { get; set; }

        public string ap_WebTrackMiscKeys { get; set; }
        public string ap_KeyName { get; set; }

        public string ap_WamExplorerPostText { get; set; }
        public string ap_WamDetailPostText { get; set; }
        #endregion


        /// <summary>
        /// Template for one generated line that copies a record property into a field; the
        /// placeholders are filled per property by am_SetPropsFromBR.
        /// </summary>
        const string _GetShell = "<FieldName> := #miRecordInstance.<PropName>\r\n";
        /// <summary>
        /// Template for one generated line that sets a record property from a field; each filled
        /// line ends in CRLF so the lines can be concatenated.
        /// </summary>
        const string _SetShell = "SET #moRecordReference <PropName>(<FieldName>)\r\n";






        /// <summary>
        /// AppSettings returns null for a missing key, and concatenating null adds nothing, so a
        /// missing post-text setting leaves a component name equal to the bare prefix, e.g. ABC
        /// instead of ABCWE1.
        /// </summary>
        public AB_Ws1CodeGenerator(string ComponentPrefix, string ModuleDescription, string DefaultViewName)
        {
            ap_ComponentPrefix = ComponentPrefix;
            ap_ModuleDescription = ModuleDescription;
            ap_DefaultViewName = DefaultViewName;
            ap_WamComponentPostText = ConfigurationManager.AppSettings["WamServiceComponentPostText"];
            ap_CreateTime = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
            ap_BxPostText = ConfigurationManager.AppSettings["BxPostText"];
            ap_BR_ComponentPostText = ConfigurationManager.AppSettings["BR_ComponentPostText"];
            ap_WamExplorerPostText = ConfigurationManager.AppSettings["WamExplorerPostText"];
            ap_WamDetailPostText = ConfigurationManager.AppSettings["WamDetailPostText"];

            ap_WE1_ComponentName = ComponentPrefix + ap_WamExplorerPostText;
            ap_WD1_ComponentName = ComponentPrefix + ap_WamDetailPostText;
            ap_BR_ComponentName = ComponentPrefix + ap_BR_ComponentPostText;
        }

        public void am_SetPropsFromWE1(string We1Code)
        {
            // Carriage returns are dropped first so that splitting on line feeds handles both CRLF
            // and LF sources.
            string[] LinesOfCode = We1Code.Replace("\r", "").Split('\n');

            foreach (string CodeLine in LinesOfCode)
            {
                // Spaces are stripped before matching so NAME( #L_RECORDS ) also matches; a line
                // whose first non-blank character is * is a source comment and is skipped.
                // Contains runs first, so Trim()[0] never meets an empty line.
                if (CodeLine.Replace(" ", "").Contains("NAME(#L_RECORDS)") && CodeLine.Trim()[0] != '*')
                {
                    this.ap_WE1_L_Records = CodeLine.Replace("#FW_PARTIT", "#FW_TITLE #FWRECMSG");  //these fiels are important for browse customizer
                }
                else if (CodeLine.Replace(" ", "").Contains("NAME(#G_INPUT)") && CodeLine.Trim()[0] != '*')
                {
                    this.ap_WE1_G_Input = CodeLine;
                }

                // Stops the first pass once both lines are found; a second matching line that
                // appears before the other one is found overwrites the first.
                if (!string.IsNullOrEmpty(this.ap_WE1_G_Input) && !string.IsNullOrEmpty(this.ap_WE1_L_Records))
                    break;
            }

            // The second pass copies the body of the first IF COND('#FWSETREC *EQ TRUE') block.
            // numDefines tracks IF nesting depth, starting at 1 on the opening line.
            int numDefines = 0;
            bool additionalFetchesStarted = false;
            foreach (string CodeLine in LinesOfCode)
            {
                if (!additionalFetchesStarted && CodeLine.Replace(" ", "").ToUpper().Contains("IF COND('#FWSETREC *EQ TRUE')".Replace(" ", "")) && CodeLine.Trim()[0] != '*')
                {
                    numDefines = numDefines + 1;
                    additionalFetchesStarted = true;
                    // Set to an empty string only when the block is found; if it never appears the
                    // property stays null, and am_GetWS1Code rejects null but accepts empty.
                    this.ap_WE1_AdditionalFetchesFromSelect = "";
                }
                else if (additionalFetchesStarted && !CodeLine.ToUpper().Replace(" ", "").Contains("ADD_ENTRY TO_LIST(#L_RECORDS)".Replace(" ", "")))
                {
                    // Any non-comment line starting with IF opens a level and a line containing
                    // ENDIF closes one. Trace: opening line gives depth 1, inner IF 2, inner ENDIF
                    // 1 (copied), final ENDIF 0, which exits before copying. So neither the
                    // opening line nor its closing ENDIF is included.
                    if (CodeLine.Trim().Length > 2 && CodeLine.Trim()[0] != '*' && CodeLine.Trim().Substring(0, 2).ToUpper() == "IF")
                        numDefines = numDefines + 1;
                    else if (CodeLine.Trim().Length > 2 && CodeLine.Trim()[0] != '*' && CodeLine.ToUpper().Replace(" ", "").Contains("ENDIF"))
                        numDefines = numDefines - 1;

                    if (numDefines == 0)
                    {
                        break;
                    }
                    // Lines containing ADD_ENTRY TO_LIST(#L_RECORDS) never reach this branch, so
                    // they are neither counted nor copied.
                    this.ap_WE1_AdditionalFetchesFromSelect += CodeLine + "\r\n";
                }
            }
            
        }


        /// <summary>
        /// Makes a single pass over the source to collect three pieces: the G_FILEDTA group line,
        /// the GetUniqueValues call with the key strings derived from it, and the body of the
        /// FCH_DATA subroutine.
        /// </summary>
        public void am_SetPropsFromWD1(string Wd1Code)
        {
            string[] LinesOfCode = Wd1Code.Replace("\r", "").Split('\n');

            bool FchDataStarted = false;
            bool FchDataAdditionalFetches = false;

            foreach (string CodeLine in LinesOfCode)
            {
                if (!FchDataStarted && CodeLine.Replace(" ", "").Contains("NAME(#G_FILEDTA)") && CodeLine.Trim()[0] != '*')
                {
                    this.ap_WD1_G_FileData = CodeLine.Trim();
                    // The group line must end with its closing parenthesis, otherwise a plain
                    // Exception is thrown. The parenthesis is removed and five fields are appended
                    // before closing it again, e.g. FIELDS(#A #B) becomes FIELDS(#A #B #FW_UNNM
                    // #FW_UNKEY #FW_TITLE #FWRECMSG #FWRSRGID).
                    if (this.ap_WD1_G_FileData[this.ap_WD1_G_FileData.Length - 1] != ')')
                        throw new Exception();
                    this.ap_WD1_G_FileData = this.ap_WD1_G_FileData.Remove(this.ap_WD1_G_FileData.Length - 1);
                    this.ap_WD1_G_FileData += " #FW_UNNM #FW_UNKEY #FW_TITLE #FWRECMSG #FWRSRGID)";
                }
                else if (!FchDataStarted && CodeLine.Replace(" ", "").ToUpper().Contains(".GetUniqueValues)".ToUpper()) && CodeLine.Trim()[0] != '*')
                {
                    this.ap_WD1_CallToGetUniqueValues = CodeLine.Replace("moDetailController(#FW_CTLNM)", "").Trim();

                    string[] WDParms = this.ap_WD1_CallToGetUniqueValues.Split(' ');
                    this.ap_OutputKeysParms = "";

                    // Every space-separated token containing lowercase mi has each mi turned into
                    // mo, e.g. miCUSNO(#CUSNO) miORDNO(#ORDNO) gives " moCUSNO(#CUSNO)
                    // moORDNO(#ORDNO)" with a leading space.
                    foreach (string CodePart in WDParms)
                    {
                        if (CodePart.Contains("mi"))
                            this.ap_OutputKeysParms += " " + CodePart.Replace("mi", "mo");
                    }

                    // Substring(1) drops that leading space; if no token held mi, the string is
                    // empty and Substring throws ArgumentOutOfRangeException, which the caller
                    // reports.
                    string[] KeyParms = this.ap_OutputKeysParms.Substring(1).Split(' ');

                    this.ap_WebTrackMiscKeys = "MIFWMISC(\"Keys:\" + \" ";

                    // Builds one name=value pair per key and closes the call after the last one.
                    // For moCUSNO(#CUSNO) and moORDNO(#ORDNO), Substring(2) and the split at (
                    // give CUSNO and ORDNO, and the result is MIFWMISC("Keys:" + " CUSNO=" +
                    // #CUSNO + " ORDNO=" + #ORDNO). ap_KeyName is left holding the last key.
                    int i = 1;
                    foreach (string Key in KeyParms)
                    {
                        string[] KeyVarName = Key.Substring(2).Split('(');
                        this.ap_KeyName = KeyVarName[0];

                        if (i < KeyParms.Length)
                            this.ap_WebTrackMiscKeys += ap_KeyName + "=\" + #" + ap_KeyName + " + \" ";
                        else
                            this.ap_WebTrackMiscKeys += ap_KeyName + "=\" + #" + ap_KeyName + ")";

                        i++;
                    }

                }
                else if (!FchDataStarted && CodeLine.Replace(" ", "").ToUpper().Contains("SUBROUTINE NAME(FCH_DATA)".Replace(" ", "")) && CodeLine.Trim()[0] != '*')
                {
                    FchDataStarted = true;
                    this.ap_WD1_BodyOf_FCH_Data = "";
                    // continue skips the completion check below and keeps the subroutine header
                    // itself out of the copied body.
                    continue;
                }
                else if (FchDataStarted && CodeLine.ToUpper().Contains("ENDROUTINE") && CodeLine.Trim()[0] != '*')
                {
                    // The ENDROUTINE line ends collection without being copied.
                    FchDataStarted = false;
                }
                else if (FchDataStarted && !CodeLine.ToUpper().Replace(" ", "").Contains("METHOD(#COM_OWNER.uGetBusObjRecProp)".ToUpper()) &&
                        !CodeLine.ToUpper().Replace(" ", "").Contains("* #FW_DLFL :=".ToUpper().Replace(" ", "")))
                {
                    this.ap_WD1_BodyOf_FCH_Data += CodeLine + "\r\n";

                    // After a FETCH that passes moReturnCode(#IO$STS), an explicit assignment of
                    // #IO$STS to #moReturnCode is added.
                    if (CodeLine.ToUpper().Contains("MORETURNCODE(#IO$STS)") && CodeLine.ToUpper().Contains(".FETCH"))
                        this.ap_WD1_BodyOf_FCH_Data += "#moReturnCode := #IO$STS\r\n";

                    // Only the first IF COND('#IO$STS *EQ OK') gets the marker comment placed
                    // after it.
                    if (!FchDataAdditionalFetches && CodeLine.ToUpper().Replace(" ", "").Contains("IF COND('#IO$STS *EQ OK')".Replace(" ", "")))
                    {
                        FchDataAdditionalFetches = true;
                        this.ap_WD1_BodyOf_FCH_Data += "* Fetch additional data from other files\r\n";
                    }

                }



                // Exits early once all three pieces exist and the subroutine has closed. Because
                // the body starts empty, it counts as found only after at least one line has been
                // copied.
                if (!string.IsNullOrEmpty(this.ap_WD1_G_FileData) &&
                    !string.IsNullOrEmpty(this.ap_WD1_CallToGetUniqueValues) &&
                    !string.IsNullOrEmpty(this.ap_WD1_BodyOf_FCH_Data) &&
                    !FchDataStarted)
                {
                    break;
                }
            }
        }


        public void am_SetPropsFromBR(string BrCode)
        {
            string[] LinesOfCode = BrCode.Replace("\r", "").Split('\n');

            // Reset so that a repeated call does not append to earlier results.
            this.ap_BR_Assignments = "";
            this.ap_BR_Gets = "";

            foreach (string CodeLine in LinesOfCode)
            {

                if (CodeLine.ToUpper().Contains("Define_Pty".ToUpper()) && CodeLine.Replace(" ", "").ToUpper().Contains("Get(*Auto".ToUpper()) && CodeLine.Trim()[0] != '*')
                {
                    // Normalises the line to separated words, e.g. Define_Pty Name(CustName)
                    // Set(*Auto #CUSNAM) Get(*Auto #CUSNAM) becomes CUSTNAME, #CUSNAM, #CUSNAM.
                    // Everything is uppercased, so the generated property names are uppercase.
                    string[] DefineParts =
                        CodeLine.Replace(" ", "").
                            ToUpper().
                            Replace("DEFINE_PTY", " ").
                            Replace("NAME(", " ").
                            Replace("SET(", " ").
                            Replace("GET(", " ").
                            Replace("(", " ").
                            Replace(")", " ").
                            Replace("*AUTO", " ").
                            Trim().
                                Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    string FieldName = null;
                    string PropName = null;

                    // A word without # is taken as the property name and a word with # as the
                    // field name; the loop stops as soon as both are known.
                    foreach (string part in DefineParts)
                    {
                        if (part.ToUpper().Contains("#") == false)
                        {
                            PropName = part.Trim();
                        }
                        else if (part.ToUpper().Contains("#"))
                        {
                            FieldName = part.Trim();
                        }

                        if (!string.IsNullOrEmpty(FieldName) && !string.IsNullOrEmpty(PropName))
                            break;
                    }

                    // A Define_Pty line that yields no property or no field makes the whole scan
                    // throw, which the caller reports as a failed BR load.
                    if (string.IsNullOrEmpty(FieldName) || string.IsNullOrEmpty(PropName))
                        throw new Exception();


                    // For the example above this appends SET #moRecordReference CUSTNAME(#CUSNAM)
                    // and #CUSNAM := #miRecordInstance.CUSTNAME; the field keeps its #.
                    this.ap_BR_Assignments += _SetShell.Replace("<PropName>", PropName).Replace("<FieldName>", FieldName);
                    this.ap_BR_Gets += _GetShell.Replace("<PropName>", PropName).Replace("<FieldName>", FieldName);

                }
            }
        }

        /// <summary>
        /// Each Replace swaps every occurrence of a placeholder, and later calls also scan text
        /// inserted by earlier ones. &lt;FirstPrimaryKey&gt; and &lt;PrimaryKeyFieldParms&gt; are
        /// not handled here and remain for the caller to fill.
        /// </summary>
        public string am_GetWS1Code()
        {
            if (string.IsNullOrEmpty(this.ap_ComponentPrefix))
                throw new InvalidOperationException("Must provide info for:  ap_ComponentPrefix");
            if (string.IsNullOrEmpty(this.ap_WamComponentPostText))
                throw new InvalidOperationException("Must provide info for:  ap_WamComponentPostText");
            if (string.IsNullOrEmpty(this.ap_ModuleDescription))
                throw new InvalidOperationException("Must provide info for:  ap_ModuleDescription");
            if (string.IsNullOrEmpty(this.ap_DefaultViewName))
                throw new InvalidOperationException("Must provide info for:  ap_DefaultViewName");
            if (string.IsNullOrEmpty(this.ap_CreateTime))
                throw new InvalidOperationException("Must provide info for:  ap_CreateTime");
            if (string.IsNullOrEmpty(this.ap_BxPostText))
                throw new InvalidOperationException("Must provide info for:  ap_BxPostText");
            if (string.IsNullOrEmpty(this.ap_WD1_G_FileData))
                throw new InvalidOperationException("Must provide info for:  ap_WD1_G_FileData");
            if (string.IsNullOrEmpty(this.ap_WE1_L_Records))
                throw new InvalidOperationException("Must provide info for:  ap_WE1_L_Records");
            if (string.IsNullOrEmpty(this.ap_OutputKeysParms))
                throw new InvalidOperationException("Must provide info for:  ap_OutputKeysParms");
            if (string.IsNullOrEmpty(this.ap_WD1_CallToGetUniqueValues))
                throw new InvalidOperationException("Must provide info for:  ap_WD1_CallToGetUniqueValues");
            if (string.IsNullOrEmpty(this.ap_BR_ComponentPostText))
                throw new InvalidOperationException("Must provide info for:  ap_BR_ComponentPostText");
            // A null value here means the WE1 scan never found the #FWSETREC block.
            if (this.ap_WE1_AdditionalFetchesFromSelect == null)//this is allowed to be empty
                throw new InvalidOperationException("Must provide info for:  ap_AdditionalFetchesFromWE1_Select");
            if (string.IsNullOrEmpty(this.ap_BR_Assignments))
                throw new InvalidOperationException("Must provide info for:  ap_BR_Assignments");
            if (string.IsNullOrEmpty(this.ap_BR_Gets))
                throw new InvalidOperationException("Must provide info for:  ap_BR_Gets");
            if (string.IsNullOrEmpty(this.ap_WD1_BodyOf_FCH_Data))
                throw new InvalidOperationException("Must provide info for:  ap_WD1_BodyOf_FCH_Data");
            if (string.IsNullOrEmpty(this.ap_WE1_G_Input))
                throw new InvalidOperationException("Must provide info for:  ap_WE1_G_Input");
            if (string.IsNullOrEmpty(this.ap_WebTrackMiscKeys))
                throw new InvalidOperationException("Must provide info for:  ap_WebTrackMiscKeys");


            return this._GetWs1Template().
                Replace("<ComponentPrefix>", this.ap_ComponentPrefix).
                Replace("<WamServiceComponentPostText>", this.ap_WamComponentPostText).
                Replace("<ModuleDescription>", this.ap_ModuleDescription).
                Replace("<Default_View_Name>", this.ap_DefaultViewName).
                Replace("<CurrentDateTime>", this.ap_CreateTime).
                Replace("<BusinessObjectPostText>", this.ap_BxPostText).
                Replace("<WD1_G_FILDEDTA_GROUPBY>", this.ap_WD1_G_FileData).
                Replace("<WE1_L_RECORDS_LIST>", this.ap_WE1_L_Records).
                Replace("<WE1_G_INPUT_GROUPBY>", this.ap_WE1_G_Input).
                Replace("<OutputKeys_Parms>", this.ap_OutputKeysParms).
                Replace("<WD1_Call_To_GetUniqueValues>", this.ap_WD1_CallToGetUniqueValues).
                Replace("<BusinessRecordComponentPostText>", this.ap_BR_ComponentPostText).
                Replace("<Additional_Fetches_From_WE1_Select_Subroutine>", this.ap_WE1_AdditionalFetchesFromSelect).
                Replace("<Assignments_For_All_Properties_In_BR>", this.ap_BR_Assignments).
                Replace("<Gets_For_All_Properties_In_BR>", this.ap_BR_Gets).
                Replace("<WD1_Body_Of_FCH_DATA>", this.ap_WD1_BodyOf_FCH_Data).
                Replace("<WebTrackMiscKeys>", this.ap_WebTrackMiscKeys);
        }

    }
}
