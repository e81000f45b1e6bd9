/*
 * Fronts a remote framework service agent and turns its responses into entity objects. Most select
 * methods follow one path: get the agent with the configured timeout, call one operation, release
 * the proxy (with true after an exception), load the returned XML string and copy attributes onto
 * entities by name. Every entity from one response is stamped with that response's database
 * timestamp. The ...Service wrappers run the base authority check on user ID and security token
 * before calling the plain method. Other methods hand off to lazily created per-entity DALs, and a
 * set of job-log and record-lock methods tracks a user's session.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using AB_IFrameworkDALServiceContract = OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FrameworkDalService.AB_IFrameworkDALServiceContract;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DaltavoServiceAgents;

namespace OBMERA.Core.NORSAVAN.FrameworkDAL
{

    public partial class AB_FrameworkDataDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<AB_SystemEntity>, AB_IFrameworkDALServiceContract
        
    {
        private string SystemAuthorityFlag;
        /// <summary>
        /// Per-entity DAL helpers. The matching _Create... method builds each one on first use, and
        /// it is then reused for the life of this instance. Every delegating method calls its
        /// creator first, because these fields start out null.
        /// </summary>
        private AB_HotListDAL _HotListDAL;
        private AB_FoldersFavoritesDAL _FoldersFavsDAL;
        private AB_HistoryDAL _HistoryDAL;
        private AB_AttachmentDAL _AttachmentDAL;

        /// <summary>
        /// The success paths pass this field's value to am_ReleaseProxy. The catch blocks pass true
        /// directly instead.
        /// </summary>
        private bool _ErrorOccurred = false;
        //*******************************
        //Class Constructors
        //*******************************

        public AB_FrameworkDataDALForDALTAVO() {  }

        /// <summary>
        /// Registers this class and the service-agent interface with the base class. Every agent
        /// obtained below is cast to that same interface, so the two have to agree.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            ap_FrameworkDALType = typeof(AB_FrameworkDataDALForDALTAVO);
            ap_IServiceAgentType = typeof(AB_IFrameWorkDaltavoServiceAgent);
        }

        /// <summary>
        /// Pushes a new title for one object through the generic ProcessRequest operation under the
        /// request name OBMERA_UPDATE_TP. It returns nothing to the caller.
        /// </summary>
        public void am_UpdateTaskPaneFiles(AB_UpdateTaskPaneInputArgs InputArgs)
        {
            // Builds a single element whose three attributes carry the object name, key and new
            // title. A null input value here would make the XAttribute constructor throw before
            // any call is made.
            XElement thisXml = new XElement("UpdateTitleArg", 
                new XAttribute("ObjectName", InputArgs.ap_ObjectName),
                new XAttribute("ObjectKey", InputArgs.ap_ObjectKey),
                new XAttribute("Title", InputArgs.ap_NewTitle)
            );

            // DisableFormatting produces the element on one line with no indentation or line
            // breaks.
            string xmlAsString = thisXml.ToString(SaveOptions.DisableFormatting);
            // All three outputs are received only because the signature requires them. Neither the
            // XML, the return code nor the error flag is checked, so the caller cannot tell
            // whether the update succeeded.
            string xmlOutput2, returnCode2; // just so ignore those ones
            bool errorOccurred2;

            // Uses a fixed timeout of 0 hours, 1 minute and 30 seconds (90 seconds), not the
            // configured operation timeout the other calls use. There is no try block, so an
            // exception from the agent reaches the caller directly.
            AB_IFrameWorkDaltavoServiceAgent agent = (AB_IFrameWorkDaltavoServiceAgent)am_GetIDataInterface(new TimeSpan(0, 1, 30));
            agent.ProcessRequest(InputArgs.ap_UserID, "", 
                    "OBMERA_UPDATE_TP", xmlAsString,false, false, "", 0, 0, "", 
                    "", "", "", 
                    out xmlOutput2, out returnCode2, out errorOccurred2);
        }

        /// <summary>
        /// Validates a user and builds the system entity from the agent's XML reply. Along the way
        /// it records the cache timestamps of several framework tables and the partition connection
        /// setting. Exceptions from the agent call become an "ER" result, but XML or parse problems
        /// after the call are not caught.
        /// </summary>
        public AB_ValidateUserReturnArgs am_ValidateUserAndGetSysEntity(AB_ValidateUserInputArgs InputArgs)
        {
            AB_ValidateUserReturnArgs returnArgs;
            XDocument thisXml;
            AB_SystemEntity sysEntity;

            try
            {
                // The typed agent call returns a ready return-args object whose ap_XmlOutput
                // carries the raw XML parsed below.
                returnArgs = ((AB_IFrameWorkDaltavoServiceAgent)am_GetIDataInterface(AB_DataPropertyController.ap_FrameworkLsaOperationTimeout)).ValidateUserAndGetSysEntity(InputArgs);
                // Releases the proxy straight after the call, before any parsing, so a parse
                // failure later does not keep the connection open.
                am_ReleaseProxy(_ErrorOccurred);
            }
            catch (Exception e)
            {
                // Reports first and then releases the proxy with true. The error result carries an
                // empty system entity, so callers that read ap_SystemEntity without checking the
                // return code get default values rather than null.
                AB_DataPropertyController.am_ReportError(this.GetType().Name, "am_ValidateUserAndGetSysEntity - after call to LSA", e.ToString());
                am_ReleaseProxy(true);
                string retString = "ER";
                string errorMessage = "An excception was thrown during the call to the Framework LSA: " + e.ToString();
                return new AB_ValidateUserReturnArgs(new AB_SystemEntity(),
                    new System.Collections.Generic.List<AB_Message>() { new AB_Message(errorMessage) }, retString);
            }

            // ap_XmlOutput must hold a well-formed XML document. A null or malformed string makes
            // Load throw here, outside the try, and the exception leaves the method.
            thisXml = XDocument.Load(new StringReader(returnArgs.ap_XmlOutput));

            // A single entity collects the values from every SystemRecord element found.
            sysEntity = new OBMERA.Core.NORSAVAN.FrameworkEntity.AB_SystemEntity();

            // Descendants finds SystemRecord at any depth. If there are several, they all write
            // into the same entity, so later attribute values overwrite earlier ones.
            foreach (XElement examEle in thisXml.Descendants("SystemRecord"))
            {
                foreach (XAttribute thisAtt in examEle.Attributes())
                {
                    // XAttribute.Name is an XName and compares with a string through its implicit
                    // conversion. Attributes whose names match no branch fall into the empty else
                    // and are ignored.
                    if (thisAtt.Name == "FWSYNO")
                    {
                        // Int32.Parse throws FormatException on a non-numeric system number, and
                        // nothing here catches it.
                        sysEntity.SystemNumber = Int32.Parse(thisAtt.Value);
                    }
                    else if (thisAtt.Name == "FWSYNM")
                    {
                        sysEntity.SystemName = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSYDS")
                    {
                        sysEntity.SystemDescription = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSYFLTR")
                    {
                        // The flag is reset to false before the test, so any value other than
                        // exactly "Y" clears it, including "y", "N" or an empty string. The same
                        // pattern repeats for the other Y/N flags below.
                        sysEntity.AllowFilter = false;
                        if (thisAtt.Value == "Y")
                        {
                            sysEntity.AllowFilter = true;
                        }
                    }
                    else if (thisAtt.Name == "FWSYPOSN")
                    {
                        sysEntity.AllowPositionTo = false;
                        if (thisAtt.Value == "Y")
                        {
                            sysEntity.AllowPositionTo = true;
                        }
                    }
                    else if (thisAtt.Name == "FWSWSCTY")
                    {
                        sysEntity.SecurityComponent = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSWINCM")
                    {
                        sysEntity.InitializationComponent = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSWSMIC")
                    {
                        sysEntity.IconName = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSWSWCM")
                    {
                        sysEntity.HelpAboutSplashComponent = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSWNVCM")
                    {
                        sysEntity.NavigatorComponent = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSWIMGE")
                    {
                        sysEntity.ImageComponent = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSYENUI")
                    {
                        sysEntity.EnableForUniversalInterface = false;
                        if (thisAtt.Value == "Y")
                        {
                            sysEntity.EnableForUniversalInterface = true;
                        }
                    }
                    else if (thisAtt.Name == "FWSYENWN")
                    {
                        sysEntity.EnableForWindows = false;
                        if (thisAtt.Value == "Y")
                        {
                            sysEntity.EnableForWindows = true;
                        }
                    }
                    else if (thisAtt.Name == "FWSYENW3")
                    {
                        sysEntity.EnableForWeb = false;
                        if (thisAtt.Value == "Y")
                        {
                            sysEntity.EnableForWeb = true;
                        }
                    }
                    else if (thisAtt.Name == "FWUSID")
                    {
                        // TryParse is used for the user number. A non-numeric value leaves
                        // ap_UserIDID as the agent set it instead of throwing.
                        int UserIDID;
                        if (Int32.TryParse(thisAtt.Value, out UserIDID))
                        {
                            returnArgs.ap_UserIDID = UserIDID;
                        }
                    }
                    else { }
                }
            }

            //Process Initialize Information so cached items can be removed from the database
            foreach (XElement initializeInfoEle in thisXml.Descendants("InitializeInformation"))
            {
                // Each InitializeRecord names one cached framework table and gives the date and
                // time it last changed. The three locals are reset per record, so one record's
                // values never leak into the next.
                foreach (XElement initializeEle in initializeInfoEle.Descendants("InitializeRecord"))
                {
                    string initName = "";
                    string initDate = "";
                    string initTime = "";
                    foreach (XAttribute thisAtt in initializeEle.Attributes())
                    {
                        if (thisAtt.Name == "FWINNM")
                        {
                            initName = thisAtt.Value;
                        }
                        else if (thisAtt.Name == "FWINLCDT")
                        {
                            initDate = thisAtt.Value;
                        }
                        else if (thisAtt.Name == "FWINLCTM")
                        {
                            initTime = thisAtt.Value;
                        }
                        else
                        {
                        }
                    }
                    // The record name picks which cached timestamp on the system entity to fill.
                    // Names not listed are skipped, and a record with no FWINNM keeps its empty
                    // name and matches no case.
                    switch (initName)
                    {
                        case "Applications":
                            #region "Applications"
                            // The date string is read by position: characters 0–3 are the year,
                            // 5–6 the month and 8–9 the day, with separators at 4 and 7. The time
                            // string is read at 0–1, 3–4 and 6–7; for example "13:45:30" gives
                            // hour 13, minute 45 and second 30. A shorter string makes Substring
                            // throw ArgumentOutOfRangeException, and an impossible month or day
                            // makes the DateTime constructor throw.
                            sysEntity.ApplicationsCachedTimeStamp = new DateTime(
                                int.Parse(initDate.Substring(0, 4)),
                                int.Parse(initDate.Substring(5, 2)),
                                int.Parse(initDate.Substring(8, 2)),
                                int.Parse(initTime.Substring(0, 2)),
                                int.Parse(initTime.Substring(3, 2)),
                                int.Parse(initTime.Substring(6, 2)));
                            break;
                        #endregion
                        case "Modules":
                            #region "Modules"
                            // Same positional layout as the Applications case, stored as the
                            // module cache timestamp.
                            sysEntity.ModulesCachedTimeStamp = new DateTime(
                                int.Parse(initDate.Substring(0, 4)),
                                int.Parse(initDate.Substring(5, 2)),
                                int.Parse(initDate.Substring(8, 2)),
                                int.Parse(initTime.Substring(0, 2)),
                                int.Parse(initTime.Substring(3, 2)),
                                int.Parse(initTime.Substring(6, 2)));
                            #endregion
                            break;
                        case "CommandBars":
                            #region "CommandBars"
                            // Same positional layout, stored as the command-bar cache timestamp.
                            sysEntity.CommandBarsCachedTimeStamp = new DateTime(
                                int.Parse(initDate.Substring(0, 4)),
                                int.Parse(initDate.Substring(5, 2)),
                                int.Parse(initDate.Substring(8, 2)),
                                int.Parse(initTime.Substring(0, 2)),
                                int.Parse(initTime.Substring(3, 2)),
                                int.Parse(initTime.Substring(6, 2)));
                            #endregion
                            break;
                        case "Views":
                            #region "Views"
                            // Same positional layout, stored as the views cache timestamp.
                            sysEntity.ViewsCachedTimeStamp = new DateTime(
                                int.Parse(initDate.Substring(0, 4)),
                                int.Parse(initDate.Substring(5, 2)),
                                int.Parse(initDate.Substring(8, 2)),
                                int.Parse(initTime.Substring(0, 2)),
                                int.Parse(initTime.Substring(3, 2)),
                                int.Parse(initTime.Substring(6, 2)));
                            #endregion
                            break;
                        case "ViewColumns":
                            #region "ViewColumns"
                            // Same positional layout, stored as the view-columns cache timestamp.
                            sysEntity.ViewColumnsCachedTimeStamp = new DateTime(
                                int.Parse(initDate.Substring(0, 4)),
                                int.Parse(initDate.Substring(5, 2)),
                                int.Parse(initDate.Substring(8, 2)),
                                int.Parse(initTime.Substring(0, 2)),
                                int.Parse(initTime.Substring(3, 2)),
                                int.Parse(initTime.Substring(6, 2)));
                            #endregion
                            break;
                        case "SBInterface":
                            #region "SBInterface"
                            // Same positional layout, stored as the standard base interface cache
                            // timestamp.
                            sysEntity.SbInterfaceCachedTimeStamp = new DateTime(
                                int.Parse(initDate.Substring(0, 4)),
                                int.Parse(initDate.Substring(5, 2)),
                                int.Parse(initDate.Substring(8, 2)),
                                int.Parse(initTime.Substring(0, 2)),
                                int.Parse(initTime.Substring(3, 2)),
                                int.Parse(initTime.Substring(6, 2)));
                            #endregion
                            break;
                        case "Security":
                            #region "Security"
                            // Same positional layout, stored as the security cache timestamp.
                            sysEntity.SecurityCachedTimeStamp = new DateTime(
                                int.Parse(initDate.Substring(0, 4)),
                                int.Parse(initDate.Substring(5, 2)),
                                int.Parse(initDate.Substring(8, 2)),
                                int.Parse(initTime.Substring(0, 2)),
                                int.Parse(initTime.Substring(3, 2)),
                                int.Parse(initTime.Substring(6, 2)));
                            #endregion
                            break;
                        case "RecordSecurity":
                            #region "RecordSecurity"
                            // Same positional layout, stored as the record-security cache
                            // timestamp.
                            sysEntity.RecordSecurityCachedTimeStamp = new DateTime(
                                int.Parse(initDate.Substring(0, 4)),
                                int.Parse(initDate.Substring(5, 2)),
                                int.Parse(initDate.Substring(8, 2)),
                                int.Parse(initTime.Substring(0, 2)),
                                int.Parse(initTime.Substring(3, 2)),
                                int.Parse(initTime.Substring(6, 2)));
                            #endregion
                            break;
                    }
                }
            }

            //process the connection params
            try
            {
                // Reads the local "daltavoSettings" connection parameters, not the agent's reply.
                // The empty catch swallows any failure, so a missing or unreadable setting leaves
                // DaltavoPartition unset instead of failing validation.
                System.Collections.IList paramList = AB_DataPropertyController.am_GetConnectionParams(null, "daltavoSettings");
                foreach (AB_ConnectionParam thisParam in paramList)
                {
                    // Only the first parameter named "PART" is used; the break stops the scan, so
                    // any later PART entries are ignored.
                    if (thisParam.ap_ParameterName == "PART")
                    {
                        sysEntity.DaltavoPartition = thisParam.ap_Value;
                        break;
                    }
                }
            }
            catch
            {

            }

            // The entity is attached only after all parsing has succeeded.
            returnArgs.ap_SystemEntity = sysEntity;
            // The raw XML is cleared so callers get only the parsed entity, not the string.
            returnArgs.ap_XmlOutput = null;
            return returnArgs;

        }

        /// <summary>
        /// Reads the text of the DatabaseTimeStamp child of the root element. A missing root or
        /// child throws NullReferenceException, and text DateTime.Parse cannot read throws
        /// FormatException. Both fall back to the local clock, not UTC. Every parse helper calls
        /// this once per response and copies the result onto each entity as BornOnTimeStamp.
        /// </summary>
        private DateTime _ParseDateTimeFromXmlDoc(XDocument xml)
        {
            //Just in case Framework BUS forgets to provide the timestamp - defaults to DateTime.Now
            try {
                return DateTime.Parse(xml.Root.Element("DatabaseTimeStamp").Value);
            }
            catch {
                return DateTime.Now; 
            }
        }

        /// <summary>
        /// Builds the navigator tree: one application entity per ApplicationRecord, each holding
        /// its module entities, each module holding its module explorers. The result goes back as
        /// an ObservableCollection in ap_RecordSet.
        /// </summary>
        public AB_SelectAppsAndModsReturnArgs am_SelectApplicationAndModulesforNav(AB_SelectAppsAndModsInputArgs InputArgs)
        {

            AB_SelectAppsAndModsReturnArgs returnArgs;
            XDocument thisXml;

            try
            {
                // Same call, release and error pattern as validation. On failure the record set is
                // null and the code is "ER".
                returnArgs = ((AB_IFrameWorkDaltavoServiceAgent)am_GetIDataInterface(AB_DataPropertyController.ap_FrameworkLsaOperationTimeout)).SelectAppModforNav(InputArgs);
                am_ReleaseProxy(_ErrorOccurred);
            }
            catch (Exception e)
            {
                am_ReleaseProxy(true);
                AB_DataPropertyController.am_ReportError(this.GetType().Name, "am_SelectApplicationAndModulesforNav", "Error Calling Framework LSA Exception Details: " + e.ToString());
                return new AB_SelectAppsAndModsReturnArgs(new System.Collections.Generic.List<AB_Message>() { new AB_Message("Error Calling LSA") }, "ER", null);
            }

            thisXml = XDocument.Load(new StringReader(returnArgs.ap_XmlOutput));
            // Read once here so every application and module from this reply shares the same
            // timestamp.
            DateTime BornOnTimeStamp = _ParseDateTimeFromXmlDoc(thisXml);
            var APPs = new System.Collections.ObjectModel.ObservableCollection<AB_ApplicationEntity>();
            foreach (XElement appEle in thisXml.Descendants("ApplicationRecord"))
            { 
                var App = new AB_ApplicationEntity();
                App.BornOnTimeStamp = BornOnTimeStamp;
                // Numeric attributes such as FWSAAPNO and FWSADPSQ use Int32.Parse and throw on
                // non-numeric text. String attributes are copied as they are.
                foreach (XAttribute thisAtt in appEle.Attributes())
                {
                    if (thisAtt.Name == "FWSAAPNO")
                    {
                        App.ApplicationNumber = Int32.Parse(thisAtt.Value);
                    }
                    else if (thisAtt.Name == "FWSAAPNMJ")
                    {
                        App.ApplicationName = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSAAPDSJ")
                    {
                        App.ApplicationDescription = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSADPSQ")
                    {
                        App.DisplaySequence = Int32.Parse(thisAtt.Value);
                    }
                    else if (thisAtt.Name == "FWAWTOIC")
                    {
                        App.OpenImage = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWAWTCIC")
                    {
                        App.ClosedImage = thisAtt.Value;
                    }
                    else
                    {
                    }
                }
                // The application is added to the result before its modules are parsed. This is
                // fine because the collection holds the same object, which is filled in
                // afterwards.
                APPs.Add(App);
                // Descendants attaches ModuleRecord elements at any depth under this application,
                // not only direct children.
                foreach (XElement modEle in appEle.Descendants("ModuleRecord"))
                {                 
                    var Mod = new AB_ModuleEntity();
                    Mod.BornOnTimeStamp = BornOnTimeStamp;
                    foreach (XAttribute thisAtt in modEle.Attributes())
                    {
                        if (thisAtt.Name == "FWSMAPNO")
                        {
                            // The module's application number comes from its own attribute and is
                            // not copied from the parent application, so the two can differ if the
                            // reply disagrees with itself.
                            Mod.ApplicationNumber = Int32.Parse(thisAtt.Value);
                        }
                        else if (thisAtt.Name == "FWSMMDNO")
                        {
                            Mod.ModuleNumber = Int32.Parse(thisAtt.Value);
                        }
                        else if (thisAtt.Name == "FWSMMDNMJ")
                        {
                            Mod.ModuleName = thisAtt.Value;
                        }
                        else if (thisAtt.Name == "FWSMMDDSJ")
                        {
                            Mod.ModuleDescription = thisAtt.Value;
                        }
                        else if (thisAtt.Name == "FWSMDPSQ")
                        {
                            Mod.DisplaySequence = Int32.Parse(thisAtt.Value);
                        }
                        else if (thisAtt.Name == "FWMWSMIC")
                        {
                            Mod.Image = thisAtt.Value;
                        }
                        else if (thisAtt.Name == "FWMWCMID")
                        {
                            Mod.DefaultCommandID = thisAtt.Value;
                        }
                        else if (thisAtt.Name == "FWSMSHNV")
                        {
                            // Only exactly "Y" shows the module in the navigator; any other value
                            // hides it.
                            Mod.ShowInNavigator = false;
                            if (thisAtt.Value == "Y")
                            {
                                Mod.ShowInNavigator = true;
                            }
                        }
                        else if (thisAtt.Name == "FWASNM")
                        {
                            Mod.AssemblyName = thisAtt.Value;
                        }
                        else if (thisAtt.Name == "FWASVSN")
                        {
                            Mod.AssemblyVersion = thisAtt.Value;
                        }
                        else if (thisAtt.Name == "FWASNMSPC")
                        {
                            Mod.Namespace = thisAtt.Value;
                        }
                        else if (thisAtt.Name == "FWASPKTN")
                        {
                            Mod.PublicKeyToken = thisAtt.Value;
                        }
                        else if (thisAtt.Name == "FWASCLTR")
                        {
                            Mod.Culture = thisAtt.Value;
                        }
                        else
                        {
                        }
                    }
                    // Each nested ModuleExplorerRecord becomes a module explorer through
                    // _ParseModuleExplorerEntity, in document order.
                    foreach (XElement modExpEle in modEle.Descendants("ModuleExplorerRecord"))
                    {
                        Mod.ModuleExplorers.Add(_ParseModuleExplorerEntity(modExpEle));
                    }
                    App.Modules.Add(Mod);
                }
            }

            // Raw XML is dropped and replaced by the parsed tree.
            returnArgs.ap_XmlOutput = null;
            returnArgs.ap_RecordSet = APPs;
            return returnArgs;

        }

        /// <summary>
        /// Process selecting the Command Bars for a module from the Framework BL
        /// </summary>
        public AB_SelectModuleCommandBarsReturnArgs am_SelectModuleCommandBars(AB_SelectModuleCommandBarsInputArgs InputArgs)
        {
            AB_SelectModuleCommandBarsReturnArgs returnArgs;
            XDocument thisXml;

            try
            {
                // Fetches one module's command bars. The caller's requested bar location is copied
                // onto each bar by _ParseCommandBars.
                returnArgs = ((AB_IFrameWorkDaltavoServiceAgent)am_GetIDataInterface(AB_DataPropertyController.ap_FrameworkLsaOperationTimeout)).SelectModCommands(InputArgs);
                am_ReleaseProxy(_ErrorOccurred);
            }
            catch (Exception e)
            {
                am_ReleaseProxy(true);
                AB_DataPropertyController.am_ReportError(this.GetType().Name, "am_SelectModuleCommandBars", "Error Calling Framework LSA Exception Details: " + e.ToString());
                return new AB_SelectModuleCommandBarsReturnArgs(new System.Collections.Generic.List<AB_Message>() { new AB_Message("Error calling LSA") }, "ER", null);
            }

            thisXml = XDocument.Load(new StringReader(returnArgs.ap_XmlOutput));

            // The shared parser also links sub-menu bars to their parent elements and removes them
            // from the top-level list.
            returnArgs.ap_RecordSet = _ParseCommandBars(thisXml, InputArgs.ap_CommandBarLocation);

            returnArgs.ap_XmlOutput = null;
            return returnArgs;

        }

        /// <summary>
        /// Turns CommandBarRecord elements into command-bar entities and their
        /// CommandBarElementRecord children into elements. Elements that use the same command ID
        /// share one command object. Afterwards, sub-menu bars are hung beneath the elements that
        /// open them and dropped from the top-level list. am_SelectModuleCommandBars and
        /// am_SelectAllModuleInfo both use it.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<AB_CommandBarEntity> _ParseCommandBars(XDocument xmlDoc, string CommandBarLocation)
        {
            System.Collections.ObjectModel.ObservableCollection<AB_CommandBarEntity> returnObjectSet = new System.Collections.ObjectModel.ObservableCollection<AB_CommandBarEntity>();
            // Keyed by command ID. The cache lives only for one call, so command objects are
            // shared within one reply but never across calls.
            System.Collections.Generic.Dictionary<string, AB_CommandEntity> CmdCache = new System.Collections.Generic.Dictionary<string, AB_CommandEntity>();
            DateTime BornOnTimeStamp = _ParseDateTimeFromXmlDoc(xmlDoc);

            foreach (XElement cbEle in xmlDoc.Descendants("CommandBarRecord"))
            { 
                var cb = new AB_CommandBarEntity();
                cb.BornOnTimeStamp = BornOnTimeStamp;
                foreach (XAttribute thisAtt in cbEle.Attributes())
                {
                    if (thisAtt.Name == "FWBCNO")
                    {
                        // Int32.Parse throws on a non-numeric bar number. That number is what
                        // SUB-MENU elements point at through SubMenuID during linking below.
                        cb.CommandBarNumber = Int32.Parse(thisAtt.Value);
                    }
                    else if (thisAtt.Name == "FWBCTYPE")
                    {
                        cb.CommandBarType = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWBCNM")
                    {
                        // Each "&" in the bar name becomes "_"; for example "File & Edit" is
                        // stored as "File _ Edit".
                        if (thisAtt.Value != null)
                            cb.CommandBarName = thisAtt.Value.Replace("&", "_");
                    }
                    else if (thisAtt.Name == "FWBCDS")
                    {
                        cb.CommandBarDescription = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWBC0SLT")
                    {
                        cb.ZeroItemsSelectedDefault = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWBC1SLT")
                    {
                        cb.OneItemsSelectedDefault = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWBCMSLT")
                    {
                        cb.MultipleItemsSelectedDefault = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "MAINCB")
                    {
                        // "Y" marks a top-level bar; any other value marks the bar as a possible
                        // sub-menu. A bar without MAINCB keeps the entity's default.
                        if (thisAtt.Value == "Y")
                            cb.IsSubMenu = false;
                        else
                            cb.IsSubMenu = true;
                    }
                } //end foreach thisAtt.Attributes()

                // The location is not in the XML; it comes from the caller's input and is stamped
                // on every bar, sub-menus included.
                cb.CommandBarLocation = CommandBarLocation;
                returnObjectSet.Add(cb);

                foreach (XElement cbeEle in cbEle.Descendants("CommandBarElementRecord"))
                {
                    var cbe = new AB_CommandBarElementEntity();

                    bool CommandExists = false;
                    // Every element must carry FWCMID. Without it, Attribute returns null and
                    // .Value throws NullReferenceException.
                    string CommandUnique = cbeEle.Attribute("FWCMID").Value;

                    AB_CommandEntity command_entity;
                    // On a cache hit the element reuses the existing command object. On a miss it
                    // keeps the command object it was created with, which is filled in and cached
                    // below.
                    CommandExists = CmdCache.TryGetValue(CommandUnique, out command_entity);

                    if (CommandExists)
                        cbe.Command = command_entity;
                    
                    foreach (XAttribute thisAtt in cbeEle.Attributes())
                    {
                        // Command-level attributes are copied only the first time a command ID
                        // appears. Later elements with the same ID ignore their own command name,
                        // description, images and shortcut, even if they differ.
                        if (!CommandExists)
                        {
                            if (thisAtt.Name == "FWCMID")
                            {
                                // This branch runs only when TryGetValue failed for this ID, and
                                // XML attribute names are unique per element, so Dictionary.Add
                                // cannot hit a duplicate key here.
                                cbe.Command.CommandID = thisAtt.Value;
                                //The key here is to only add the command entity once
                                CmdCache.Add(cbe.Command.CommandID, cbe.Command);
                            }
                            else if (thisAtt.Name == "FWCMNM")
                            {
                                cbe.Command.CommandName = thisAtt.Value;
                            }
                            else if (thisAtt.Name == "FWCMDS")
                            {
                                // The replaced text is also written back into the attribute, which
                                // changes the loaded document itself, not only the entity.
                                thisAtt.Value = thisAtt.Value.Replace("&", "_");
                                cbe.Command.CommandDescription = thisAtt.Value;
                            }
                            else if (thisAtt.Name == "FWCMSMBM")
                            {
                                // Small and large images both go into the same CommandImage
                                // property. Whichever non-empty one comes later in attribute order
                                // wins, and an empty value never overwrites an earlier image.
                                string cmdImage = thisAtt.Value;
                                if (cmdImage != "")
                                {
                                    cbe.Command.CommandImage = cmdImage;
                                }
                            }
                            else if (thisAtt.Name == "FWCMLGBM")
                            {
                                string cmdImage = thisAtt.Value;
                                if (cmdImage != "")
                                {
                                    cbe.Command.CommandImage = cmdImage;
                                }
                            }

                            else if (thisAtt.Name == "FWCMSCUT")
                            {
                                cbe.Command.ShortcutKey = thisAtt.Value;
                            }
                        }
                        // Element-level attributes are applied to every element, whether its
                        // command was cached or not.
                        if (thisAtt.Name == "FWBECPID")
                        {
                            cbe.ComponentID = Int32.Parse(thisAtt.Value);
                        }
                        else if (thisAtt.Name == "FWBETYPE")
                        {
                            cbe.ElementType = thisAtt.Value;
                            // "REUSABLE PART" is stored as "COMMAND", so later code sees only the
                            // COMMAND type for these elements.
                            if (cbe.ElementType == "REUSABLE PART")
                            {
                                cbe.ElementType = "COMMAND";
                            }
                        }
                        else if (thisAtt.Name == "FWBESQNO")
                        {
                            cbe.SequenceNumber = Int32.Parse(thisAtt.Value);
                        }
                        else if (thisAtt.Name == "FWBESMNO")
                        {
                            cbe.SubMenuID = Int32.Parse(thisAtt.Value);
                        }
                        else if (thisAtt.Name == "FWBECHCK")
                        {
                            // Element flags compare with uppercase "TRUE", unlike the "Y" flags on
                            // bars, and the test is case-sensitive, so "true" gives false.
                            cbe.Checkbutton = false;
                            if (thisAtt.Value == "TRUE")
                            {
                                cbe.Checkbutton = true;
                            }
                        }
                        else if (thisAtt.Name == "FWBESHIM")
                        {
                            cbe.ShowImage = false;
                            if (thisAtt.Value == "TRUE")
                            {
                                cbe.ShowImage = true;
                            }
                        }
                        else if (thisAtt.Name == "FWBESHTX")
                        {
                            cbe.ShowText = false;
                            if (thisAtt.Value == "TRUE")
                            {
                                cbe.ShowText = true;
                            }
                        }
                        else if (thisAtt.Name == "FWBECHGP")
                        {
                            cbe.CheckGroup = Int32.Parse(thisAtt.Value);
                        }
                        else if (thisAtt.Name == "FWBE0SLT")
                        {
                            cbe.ZeroItemsSelected = thisAtt.Value;
                        }
                        else if (thisAtt.Name == "FWBE1SLT")
                        {
                            cbe.OneItemSelected = thisAtt.Value;
                        }
                        else if (thisAtt.Name == "FWBEMSLT")
                        {
                            cbe.MultipleItemsSelected = thisAtt.Value;
                        }
                        else if (thisAtt.Name == "FWBEOPEN")
                        {
                            cbe.OpenState = thisAtt.Value;
                        }
                        else if (thisAtt.Name == "FWBENEW")
                        {
                            cbe.NewState = thisAtt.Value;
                        }
                        else
                        {
                        }
                    } //end foreach thisAtt.Attributes()
                    // This runs after the attribute loop, so it overrides whatever selection
                    // states the XML gave these two command IDs.
                    if (cbe.Command.CommandID == "EVLA_NAV_BACK" || cbe.Command.CommandID == "EVLA_NAV_FORWARD")
                    {
                        //Needed because navigation always loads the last selected object.
                        cbe.OneItemSelected = "";
                        cbe.ZeroItemsSelected = "";
                        cbe.MultipleItemsSelected = "";
                    }

                    // The element is added even when its command came from the cache, so several
                    // bars can show the same command object.
                    cb.CommandBarElements.Add(cbe);
                } //end foreach cbeEle
            } //end foreach cbEle

            //Link Sub Menu Command Bars - we are going to remove these from the main ObservableCollection because they
            //are no longer needed as they are linked to a CommandBarElementEntity ElementType of "SUB-MENU"

            var SubMenuCommandBarEntities = new System.Collections.Generic.List<AB_CommandBarEntity>();    
  
            // Linking runs only after all bars are parsed, because a SUB-MENU element can name a
            // bar that appears later in the document.
            foreach (AB_CommandBarEntity cb in returnObjectSet)
            {
                // Only top-level bars are scanned, so SUB-MENU elements that sit inside a sub-menu
                // bar are not linked here.
                if (!cb.IsSubMenu)
                {
                    foreach (AB_CommandBarElementEntity cbe in cb.CommandBarElements)
                    {
                        if (cbe.ElementType == "SUB-MENU")
                        {
                            foreach (AB_CommandBarEntity cb2 in returnObjectSet)
                            {
                                // Every bar with a matching number is collected. If two bars share
                                // a number, both are removed and the element keeps the last one
                                // found.
                                if (cb2.CommandBarNumber == cbe.SubMenuID)
                                {
                                    SubMenuCommandBarEntities.Add(cb2);
                                    cbe.SubMenuCommandBar = cb2;
                                }
                            }
                        }
                    }
                }
            }

            // Removal waits until the scan is over, because changing an ObservableCollection
            // inside its own foreach throws InvalidOperationException. A bar collected twice
            // (opened from two elements) is simply not found the second time; Remove returns
            // false.
            foreach (AB_CommandBarEntity cb in SubMenuCommandBarEntities)
            {
                try
                {
                    returnObjectSet.Remove(cb);
                }
                catch
                {

                }
            }

            return returnObjectSet;
        }

        /// <summary>
        /// Maps each ViewReferenceRecord onto a module explorer view. Apart from the shared
        /// timestamp, no linking or post-processing is done, so entities come back in document
        /// order.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<AB_ModuleExplorerViewEntity> _ParseModuleExplorerViews(XDocument xmlDoc)
        {
            System.Collections.ObjectModel.ObservableCollection<AB_ModuleExplorerViewEntity> returnObjectSet = new System.Collections.ObjectModel.ObservableCollection<AB_ModuleExplorerViewEntity>();
            DateTime BornOnTimeStamp = _ParseDateTimeFromXmlDoc(xmlDoc);

            foreach (XElement mevEle in xmlDoc.Descendants("ViewReferenceRecord"))
            {
                var mev = new AB_ModuleExplorerViewEntity();
                mev.BornOnTimeStamp = BornOnTimeStamp;
                foreach (XAttribute thisAtt in mevEle.Attributes())
                {
                    if (thisAtt.Name == "FWRWRFID")
                    {
                        mev.ReferenceID = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWRWRFEX")
                    {
                        mev.ReferenceExtension = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWRWVWNM")
                    {
                        mev.ViewName = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWRWVWDSJ")
                    {
                        mev.ViewDescription = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWRWSQNO")
                    {
                        // Int32.Parse throws on non-numeric display sequence or max count values.
                        mev.DisplaySequence = Int32.Parse(thisAtt.Value);
                    }
                    else if (thisAtt.Name == "FWRWDFVW")
                    {
                        // Only "Y" makes the view the default, so more than one view can be
                        // flagged if the reply marks several.
                        if (thisAtt.Value == "Y")
                            mev.DefaultView = true;
                        else
                            mev.DefaultView = false;

                    }
                    else if (thisAtt.Name == "FWRWMXCT")
                    {
                        mev.MaxCount = Int32.Parse(thisAtt.Value);
                    }
                    else if (thisAtt.Name == "FWRWAULD")
                    {
                        mev.AutoLoad = false;
                        if (thisAtt.Value == "Y")
                        {
                            mev.AutoLoad = true;
                        }
                    }
                    else if (thisAtt.Name == "FWRWSHCP")
                    {
                        mev.ShowComponent = false;
                        if (thisAtt.Value == "Y")
                        {
                            mev.ShowComponent = true;
                        }
                    }
                    else if (thisAtt.Name == "FWRWBDIR")
                    {
                        // The build direction is copied as raw text and not checked here.
                        mev.BuildDirection = thisAtt.Value;
                    }
                    else
                    {
                    }
                }
                returnObjectSet.Add(mev);
            }
            return returnObjectSet;
        }

        /// <summary>
        /// Copies one ModuleExplorerRecord's attributes onto a module explorer. Known component
        /// codes are swapped for local base class names; any other code passes through unchanged as
        /// the component name.
        /// </summary>
        private AB_ModuleExplorerEntity _ParseModuleExplorerEntity(XElement ModuleExplorerElement)
        {
            var Mod = new AB_ModuleExplorerEntity();
            foreach (XAttribute thisAtt in ModuleExplorerElement.Attributes())
            {
                if (thisAtt.Name == "ModuleExplorerExtension")
                {
                    Mod.ModuleExplorerExtension = thisAtt.Value;
                }
                else if (thisAtt.Name == "FWMEMDNO")
                {
                    Mod.ModuleNumber = Int32.Parse(thisAtt.Value);
                }
                else if (thisAtt.Name == "FWMECMID")
                {
                    Mod.ModuleExplorerCommandID = thisAtt.Value;
                }
                else if (thisAtt.Name == "FWMENM")
                {
                    Mod.ModuleExplorerName = thisAtt.Value;
                }
                else if (thisAtt.Name == "FWMEDS")
                {
                    Mod.ModuleExplorerDescription = thisAtt.Value;
                }
                else if (thisAtt.Name == "FWMECM")
                {
                    // "SB_E" and "SB_E2" both map to the same base explorer. "SB_NLKEXP" gets its
                    // own explorer class, and any other value, including an empty string, is kept
                    // as it is.
                    if (thisAtt.Value == "SB_E" || thisAtt.Value == "SB_E2")
                        Mod.ExplorerComponent = "AB_ModuleExplorerBase";
                    else if (thisAtt.Value == "SB_NLKEXP")
                        Mod.ExplorerComponent = "AB_DrabeVikExplorer";
                    else
                        Mod.ExplorerComponent = thisAtt.Value;
                }
                else if (thisAtt.Name == "FWMEBCM")
                {

                    // Only "SB_EBS" is swapped for the base explorer bar class; other values are
                    // kept as they are.
                    if (thisAtt.Value == "SB_EBS")
                        Mod.ExplorerBarComponent = "AB_ExplorerBarBase";
                    else
                        Mod.ExplorerBarComponent = thisAtt.Value;
                }
                else if (thisAtt.Name == "FWMECWCM")
                {

                    // Only "SB_Y" is swapped for the base content window class; other values are
                    // kept as they are.
                    if (thisAtt.Value == "SB_Y")
                        Mod.ContentWindowComponent = "AB_ContentWindowBase";
                    else
                        Mod.ContentWindowComponent = thisAtt.Value;
                }
                else if (thisAtt.Name == "FWMEFLTR")
                {
                    Mod.AllowFilter = false;
                    if (thisAtt.Value == "Y")
                    {
                        Mod.AllowFilter = true;
                    }
                }
                else if (thisAtt.Name == "FWMEPOSN")
                {
                    Mod.AllowPositionTo = false;
                    if (thisAtt.Value == "Y")
                    {
                        Mod.AllowPositionTo = true;
                    }
                }
                else if (thisAtt.Name == "FWMESRHD")
                {
                    Mod.SearchDefault = thisAtt.Value;
                }
                else
                {
                }
            }
            return Mod;
        }

        /// <summary>
        /// Reduces validation to a yes/no answer. It returns true only when the reply's return code
        /// is exactly "OK". The system entity, messages and XML are discarded, and any exception
        /// gives false after reporting.
        /// </summary>
        public override bool am_Override_ValidateUser(int SystemNumber, string UserID, string Password, string ClientType)
        {

            string retString;
            string retCode;
            string errorMessage;
            try
            {

                // Builds fresh input args from the three credentials. ClientType is not passed on.
                AB_ValidateUserReturnArgs returnArgs =
                    ((AB_IFrameWorkDaltavoServiceAgent)am_GetIDataInterface(AB_DataPropertyController.ap_FrameworkLsaOperationTimeout)).ValidateUserAndGetSysEntity(
                        new AB_ValidateUserInputArgs(SystemNumber, UserID, Password)
                    );

                am_ReleaseProxy(_ErrorOccurred);

                // The comparison is case-sensitive, so a code of "ok" counts as failure.
                if (returnArgs.ap_ReturnCode == "OK")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                AB_DataPropertyController.am_ReportError(this.GetType().Name, "am_ValidateUserAndGetSysEntity - after call to LSA", e.ToString());
                am_ReleaseProxy(true);
                errorMessage = "";
                retCode = "ER";
                retString = "An excception was thrown during the call to the Framework LSA: " + e.ToString();
                return false;
            } 
        }

        /// <summary>
        /// Gets the column layout for a view. Each ViewColumnRecord becomes a view column entity,
        /// collected through a temporary view entity.
        /// </summary>
        public AB_SelectViewColumnsReturnArgs am_SelectViewColumns(AB_SelectViewColumnsInputArgs InputArgs)
        {
            AB_SelectViewColumnsReturnArgs returnArgs;
            XDocument thisXml;

            try
            {
                returnArgs = ((AB_IFrameWorkDaltavoServiceAgent)am_GetIDataInterface(AB_DataPropertyController.ap_FrameworkLsaOperationTimeout)).SelectViewColumns(InputArgs);
                am_ReleaseProxy(_ErrorOccurred);
            }
            catch (Exception e)
            {
                am_ReleaseProxy(true);
                AB_DataPropertyController.am_ReportError(this.GetType().Name, "am_SelectViewColumns", "Error Calling Framework LSA Exception Details: " + e.ToString());
                return new AB_SelectViewColumnsReturnArgs(new System.Collections.Generic.List<AB_Message>() { new AB_Message("Error calling LSA:  " + e.ToString()) }, "ER", null);
            }

            thisXml = XDocument.Load(new StringReader(returnArgs.ap_XmlOutput));
            DateTime BornOnTimeStamp = _ParseDateTimeFromXmlDoc(thisXml);
            // This view entity is only a container. Its ViewColumns collection is what is
            // returned, and the entity itself is then dropped.
            var mev = new AB_ModuleExplorerViewEntity();
            foreach (XElement meveEle in thisXml.Descendants("ViewColumnRecord"))
            {                
                var mevc = new AB_ViewColumnEntity();
                mevc.BornOnTimeStamp = BornOnTimeStamp;
                foreach (XAttribute thisAtt in meveEle.Attributes())
                {
                    if (thisAtt.Name == "FWSVVWNM")
                    {
                        mevc.ViewName = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSVFDNM")
                    {
                        mevc.ViewField = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSVDS")
                    {
                        mevc.ColumnDescription = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSVDPOS")
                    {
                        // Display and sort positions use Int32.Parse and throw on non-numeric
                        // text.
                        mevc.DisplaySequence = Int32.Parse(thisAtt.Value);
                    }
                    else if (thisAtt.Name == "FWSVUS")
                    {
                        mevc.OverrideUser = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSVSDIR")
                    {
                        mevc.SortDirection = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSVSPOS")
                    {
                        mevc.SortPosition = Int32.Parse(thisAtt.Value);
                    }
                    else if (thisAtt.Name == "FWSVOCTF")
                    {
                        mevc.OverrideCaptionType = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSVOCWF")
                    {
                        mevc.OverrideColumnWidth = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSVVBLE")
                    {
                        // Visible is true only for exactly "TRUE".
                        mevc.Visible = false;
                        if (thisAtt.Value == "TRUE")
                        {
                            mevc.Visible = true;
                        }
                    }
                    else
                    {

                    }
                }
                mev.ViewColumns.Add(mevc);
            }
            // The record set is the container's own collection, so callers get that
            // ObservableCollection instance directly.
            returnArgs.ap_RecordSet = mev.ViewColumns;
            returnArgs.ap_XmlOutput = null;
            return returnArgs;
        }

        public AB_SelectSbInterfaceReturnArgs am_SelectStandardBaseInterface(AB_SelectSbInterfaceInputArgs InputArgs)
        {
            AB_SelectSbInterfaceReturnArgs returnArgs;
            XDocument thisXml;

            try
            {
                // Fetches the standard base interface records. The shared parser turns them into
                // entities.
                returnArgs = ((AB_IFrameWorkDaltavoServiceAgent)am_GetIDataInterface(AB_DataPropertyController.ap_FrameworkLsaOperationTimeout)).SelectSBInterface(InputArgs);
                am_ReleaseProxy(_ErrorOccurred);
            }
            catch (Exception e)
            {
                am_ReleaseProxy(true);
                AB_DataPropertyController.am_ReportError(this.GetType().Name, "am_SelectStandardBaseInterface", "Error Calling Framework LSA Exception Details: " + e.ToString());
                return new AB_SelectSbInterfaceReturnArgs(new System.Collections.Generic.List<AB_Message>() { new AB_Message("Error Calling LSA" + e.ToString()) }, "ER", null);
            }

            thisXml = XDocument.Load(new StringReader(returnArgs.ap_XmlOutput));

            returnArgs.ap_RecordSet = _ParseSbInterfaceXml(thisXml);

            returnArgs.ap_XmlOutput = null;
            return returnArgs;

        }

        /// <summary>
        /// Maps SBInterfaceRecord elements onto standard base interface entities in document order,
        /// all stamped with the reply's timestamp.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<AB_StandardBaseInterfaceEntity> _ParseSbInterfaceXml(XDocument xmlDoc)
        {
            var SbInterfaceEntitySet = new System.Collections.ObjectModel.ObservableCollection<AB_StandardBaseInterfaceEntity>();
            DateTime BornOnTimeStamp = _ParseDateTimeFromXmlDoc(xmlDoc);

            foreach (XElement instIntEle in xmlDoc.Descendants("SBInterfaceRecord"))
            { 
                var si = new AB_StandardBaseInterfaceEntity();
                si.BornOnTimeStamp = BornOnTimeStamp;
                foreach (XAttribute thisAtt in instIntEle.Attributes())
                {
                    if (thisAtt.Name == "FWSBRFID")
                    {
                        si.ReferenceID = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSBRFEX")
                    {
                        si.ReferenceExtension = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSBSQNO")
                    {
                        // The same number fills both Sequence and DisplaySequence, so they start
                        // out equal.
                        si.Sequence = Int32.Parse(thisAtt.Value);
                        si.DisplaySequence = Int32.Parse(thisAtt.Value);
                    }
                    else if (thisAtt.Name == "FWSBNM")
                    {
                        // Each "&" in the name becomes "_", and the change is written back into
                        // the loaded document as well.
                        thisAtt.Value = thisAtt.Value.Replace("&", "_");
                        si.Name = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSBDS")
                    {
                        si.Description = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWSBMDNO")
                    {
                        si.ModuleNumber = Int32.Parse(thisAtt.Value);
                    }
                    else if (thisAtt.Name == "FWSBPCMP")
                    {
                        si.ParentComponent = thisAtt.Value;
                    }
                    else if (thisAtt.Name == "FWMWSMIC")
                    {
                        si.Image = thisAtt.Value;
                    }
                    else
                    {
                    }
                }
                SbInterfaceEntitySet.Add(si);
            }
            return SbInterfaceEntitySet;
        }

        /// <summary>
        /// Passes the add request straight to the agent. There is no XML parsing; the agent's
        /// return args go back as they are.
        /// </summary>
        public AB_AddSystemUserGroupReturnArgs am_AddSystemUserGroup(AB_AddSystemUserGroupInputArgs InputArgs)
        {
            // Created up front so the catch block can fall through to the return. An exception
            // then yields this default object, with no "ER" code or message set here.
            AB_AddSystemUserGroupReturnArgs returnArgs = new AB_AddSystemUserGroupReturnArgs();
            try
            {
                returnArgs = 
                    (((AB_IFrameWorkDaltavoServiceAgent)am_GetIDataInterface(AB_DataPropertyController.ap_FrameworkLsaOperationTimeout)))
                    .AddSystemUserGroup(InputArgs);
                am_ReleaseProxy(_ErrorOccurred);
            }
            catch (Exception e)
            {
                am_ReleaseProxy(true);
                AB_DataPropertyController.am_ReportError(this.GetType().Name, "am_AddSystemUserGroup", "Error Calling Framework LSA Exception Details: " + e.ToString());
            }
            return returnArgs;
        }

        /// <summary>
        /// Gets command bars, module explorer views and standard base interface records in one
        /// round trip. It splits the single reply into three nested return-args objects.
        /// </summary>
        public AB_SelectAllModuleInfoReturnArgs am_SelectAllModuleInfo(AB_SelectAllModuleInfoInputArgs InputArgs)
        {
            AB_SelectAllModuleInfoReturnArgs returnArgs;
            XDocument thisXml;

            try
            {
                returnArgs = (((AB_IFrameWorkDaltavoServiceAgent)am_GetIDataInterface(AB_DataPropertyController.ap_FrameworkLsaOperationTimeout)))
                .SelectAllModuleInfo(InputArgs);
                am_ReleaseProxy(_ErrorOccurred);
            }
            catch (Exception e)
            {
                am_ReleaseProxy(true);
                AB_DataPropertyController.am_ReportError(this.GetType().Name, "am_SelectAllModuleInfoService", "Error Calling Framework LSA Exception Details: " + e.ToString());
                // Unlike the other select methods, the error result is built with setters because
                // this return-args type is built without arguments here.
                AB_SelectAllModuleInfoReturnArgs ret = new AB_SelectAllModuleInfoReturnArgs();
                ret.ap_Messages = new System.Collections.Generic.List<AB_Message>() { new AB_Message("Error calling LSA: " + e.ToString()) };
                ret.ap_ReturnCode = "ER";
                return ret;
            }

            // One document is loaded and handed to all three parsers. The command-bar and
            // interface parsers may rewrite "&" in attribute values while they run.
            thisXml = XDocument.Load(new StringReader(returnArgs.ap_XmlOutput));

            returnArgs.ap_XmlOutput = null;
            // Each nested result takes the outer return code and an empty message list. Each
            // parser reads the timestamp separately, so on the DateTime.Now fallback the three
            // sets can get slightly different stamps.
            returnArgs.ap_CommandBarReturnArgs = new AB_SelectModuleCommandBarsReturnArgs(new System.Collections.Generic.List<AB_Message>(), returnArgs.ap_ReturnCode, this._ParseCommandBars(thisXml, InputArgs.ap_CommandBarLocation));

            returnArgs.ap_ModuleReferenceViewsReturnArgs = new AB_SelectModExpViewsReturnArgs(new System.Collections.Generic.List<AB_Message>(), returnArgs.ap_ReturnCode, this._ParseModuleExplorerViews(thisXml));

            returnArgs.ap_SbInterfaceReturnArgs = new AB_SelectSbInterfaceReturnArgs(new System.Collections.Generic.List<AB_Message>(), returnArgs.ap_ReturnCode, this._ParseSbInterfaceXml(thisXml));

            return returnArgs;

        }

        /// <summary>
        /// Gets module explorer views and parses them with the same helper am_SelectAllModuleInfo
        /// uses.
        /// </summary>
        public AB_SelectModExpViewsReturnArgs am_SelectModuleExplorerViews(AB_SelectModExpViewsInputArgs InputArgs)
        {
            AB_SelectModExpViewsReturnArgs returnArgs;
            XDocument thisXml;

            try
            {
                returnArgs = ((AB_IFrameWorkDaltavoServiceAgent)am_GetIDataInterface(AB_DataPropertyController.ap_FrameworkLsaOperationTimeout)).SelectModuleExplorerViews(InputArgs);
                am_ReleaseProxy(_ErrorOccurred);
            }
            catch (Exception e)
            {
                am_ReleaseProxy(true);
                AB_DataPropertyController.am_ReportError(this.GetType().Name, "am_SelectModuleExplorerViews", "Error Calling Framework LSA Exception Details: " + e.ToString());
                return new AB_SelectModExpViewsReturnArgs(new System.Collections.Generic.List<AB_Message>() { new AB_Message("Error calling LSA: " + e.ToString()) }, "ER", null);
            }

            thisXml = XDocument.Load(new StringReader(returnArgs.ap_XmlOutput));

            returnArgs.ap_RecordSet = _ParseModuleExplorerViews(thisXml);
            returnArgs.ap_XmlOutput = null;
            return returnArgs;
        }

        // HotList Methods
        public AB_SelectReturnArgs<AB_HotListEntity> am_SelectHotListService(AB_SelectInputArgs<AB_HotListEntity> InputArgs)
        {
            // Creates the hot list DAL on first use, then hands the request to it unchanged.
            _CreateHotListDAL();
            return _HotListDAL.am_SelectService(InputArgs);
        }

        /// <summary>
        /// Creates the HotList DAL object
        /// </summary>
        private void _CreateHotListDAL()
        {
            // Creates the helper only when the field is null, so later calls reuse the same
            // instance.
            if (_HotListDAL == null) _HotListDAL = new AB_HotListDAL();
        }

        /// <summary>
        /// Permanently deletes a Hot List Entity (Removes the record from the source)
        /// </summary>
        /// <param name="InputArgs">InputArgsClass for the "AB_PermDeleteEntityMethod"</param>
        /// <returns>ReturnArgsClass for the "AB_PermDeleteEntityMethod"</returns>
        public AB_PermDeleteReturnArgs am_PermDeleteHotListEntityService(AB_PermDeleteInputArgs<AB_HotListEntity> InputArgs)
        {
            _CreateHotListDAL();
            return _HotListDAL.am_PermDeleteEntityService(InputArgs);
        }

        /// <summary>
        /// Inserts a new Hot List entity into the system
        /// </summary>
        /// <param name="InputArgs">InputArgsClass for the "AB_InsertMethod"</param>
        /// <returns>ReturnArgsClass for the "AB_InsertMethod"</returns>
        public AB_InsertReturnArgs<AB_HotListEntity> am_InsertHotListService(AB_InsertInputArgs<AB_HotListEntity> InputArgs)
        {
            _CreateHotListDAL();
            return _HotListDAL.am_InsertService(InputArgs);
        }
        
        //FoldrsFavs Methods
        
        /// <summary>
        /// Creates the FoldrsFavs DAL object
        /// </summary>
        private void _CreateFoldrsFavsDAL()
        {
            // Creates the folders/favorites DAL on first use; later calls reuse it.
            if (_FoldersFavsDAL == null) _FoldersFavsDAL = new AB_FoldersFavoritesDAL();
        }

        /// <summary>
        /// Like the other folders/favorites methods, this makes sure the helper exists and returns
        /// its result unchanged.
        /// </summary>
        public AB_SelectReturnArgs<AB_FoldersFavoritesEntity> am_SelectFoldersFavsService(AB_SelectInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            _CreateFoldrsFavsDAL();
            return _FoldersFavsDAL.am_SelectService(InputArgs);
        }

        public AB_PermDeleteReturnArgs am_PermDeleteFoldersFavsEntityService(AB_PermDeleteInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            _CreateFoldrsFavsDAL();
            return _FoldersFavsDAL.am_PermDeleteEntityService(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<AB_FoldersFavoritesEntity> am_ProcessRequestFoldersFavsService(AB_ProcessRequestInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            _CreateFoldrsFavsDAL();
            return _FoldersFavsDAL.am_ProcessRequestService(InputArgs);
        }

        public AB_InsertReturnArgs<AB_FoldersFavoritesEntity> am_InsertFoldersFavsService(AB_InsertInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            _CreateFoldrsFavsDAL();
            return _FoldersFavsDAL.am_InsertService(InputArgs);
        }

        public AB_UpdateReturnArgs<AB_FoldersFavoritesEntity> am_UpdateFoldersFavsService(AB_UpdateInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            _CreateFoldrsFavsDAL();
            return _FoldersFavsDAL.am_UpdateService(InputArgs);
        }

        //History Methods
        /// <summary>
        /// Creates the History DAL object
        /// </summary>
        private void _CreateHistoryDAL()
        {
            // Creates the history DAL on first use; later calls reuse it.
            if (_HistoryDAL == null) _HistoryDAL = new AB_HistoryDAL();
        }

        /// <summary>
        /// Selects a collection of History Entities
        /// </summary>
        /// <param name="InputArgs">InputArgsClass for the "AB_SelectMethod"</param>
        /// <returns>ReturnArgsClass for the "AB_SelectMethod"</returns>
        public AB_SelectReturnArgs<AB_HistoryEntity> am_SelectHistoryService(AB_SelectInputArgs<AB_HistoryEntity> InputArgs)
        {
            _CreateHistoryDAL();
            return _HistoryDAL.am_SelectService(InputArgs);
        }

        /// <summary>
        /// Permanently deletes a History Entity (Removes the record from the source)
        /// </summary>
        /// <param name="InputArgs">InputArgsClass for the "AB_PermDeleteEntityMethod"</param>
        /// <returns>ReturnArgsClass for the "AB_PermDeleteEntityMethod"</returns>
        public AB_PermDeleteReturnArgs am_PermDeleteHistoryEntityService(AB_PermDeleteInputArgs<AB_HistoryEntity> InputArgs)
        {
            _CreateHistoryDAL();
            return _HistoryDAL.am_PermDeleteEntityService(InputArgs);
        }

        /// <summary>
        /// Inserts a new History entity into the system
        /// </summary>
        /// <param name="InputArgs">InputArgsClass for the "AB_InsertMethod"</param>
        /// <returns>ReturnArgsClass for the "AB_InsertMethod"</returns>
        public AB_InsertReturnArgs<AB_HistoryEntity> am_InsertHistoryService(AB_InsertInputArgs<AB_HistoryEntity> InputArgs)
        {
            _CreateHistoryDAL();
            return _HistoryDAL.am_InsertService(InputArgs);
        }

        /// <summary>
        /// Updates an existing History entity into the system
        /// </summary>
        /// <param name="InputArgs">InputArgsClass for the "AB_UpdateMethod"</param>
        /// <returns>ReturnArgsClass for the "AB_UpdateMethod"</returns>
        public AB_UpdateReturnArgs<AB_HistoryEntity> am_UpdateHistoryService(AB_UpdateInputArgs<AB_HistoryEntity> InputArgs)
        {
            _CreateHistoryDAL();
            return _HistoryDAL.am_UpdateService(InputArgs);
        }

        /// <summary>
        /// Process request for HistoryEntity
        /// </summary>
        /// <param name="InputArgs">InputArgs for "AB_ProcessRequest"</param>
        /// <returns>ReturnArgs for "AB_ProcessRequest"</returns>
        public AB_ProcessRequestReturnArgs<AB_HistoryEntity> am_ProcessRequestHistoryService(AB_ProcessRequestInputArgs<AB_HistoryEntity> InputArgs)
        {
            _CreateHistoryDAL();
            return _HistoryDAL.am_ProcessRequestService(InputArgs);
        }

        //Attachment Methods

        /// <summary>
        /// Selects a collection of Attachment Entities
        /// </summary>
        /// <param name="InputArgs">InputArgsClass for the "AB_SelectMethod"</param>
        /// <returns>ReturnArgsClass for the "AB_SelectMethod"</returns>
        public AB_SelectReturnArgs<AB_AttachmentEntity> am_SelectAttachmentService(AB_SelectInputArgs<AB_AttachmentEntity> InputArgs)
        {
            // _CreateAttachmentDAL is expected to fill _AttachmentDAL before the call on the next
            // line, the same way the other creators fill their fields.
            _CreateAttachmentDAL();
            return _AttachmentDAL.am_SelectService(InputArgs);
        }

        /// <summary>
        /// Permanently deletes a Attachment Entity (Removes the record from the source)
        /// </summary>
        /// <param name="InputArgs">InputArgsClass for the "AB_PermDeleteEntityMethod"</param>
        /// <returns>ReturnArgsClass for the "AB_PermDeleteEntityMethod"</returns>
        public AB_PermDeleteReturnArgs am_PermDeleteAttachmentEntityService(AB_PermDeleteInputArgs<AB_AttachmentEntity> InputArgs)
        {
            _CreateAttachmentDAL();
            return _AttachmentDAL.am_PermDeleteEntityService(InputArgs);
        }

        /// <summary>
        /// Inserts a new Attachment entity into the system
        /// </summary>
        /// <param name="InputArgs">InputArgsClass for the "AB_InsertMethod"</param>
        /// <returns>ReturnArgsClass for the "AB_InsertMethod"</returns>
        public AB_InsertReturnArgs<AB_AttachmentEntity> am_InsertAttachmentService(AB_InsertInputArgs<AB_AttachmentEntity> InputArgs)
        {
            _CreateAttachmentDAL();
            return _AttachmentDAL.am_InsertService(InputArgs);
        }

        /// <summary>
        /// Updates an existing Attachment entity into the system
        /// </summary>
        /// <param name="InputArgs">InputArgsClass for the "AB_UpdateMethod"</param>
        /// <returns>ReturnArgsClass for the "AB_UpdateMethod"</returns>
        public AB_UpdateReturnArgs<AB_AttachmentEntity> am_UpdateAttachmentService(AB_UpdateInputArgs<AB_AttachmentEntity> InputArgs)
        {
            _CreateAttachmentDAL();
            return _AttachmentDAL.am_UpdateService(InputArgs);
        }

        /// <summary>
        /// Process request for AttachmentEntity
        /// </summary>
        /// <param name="InputArgs">InputArgs for "AB_ProcessRequest"</param>
        /// <returns>ReturnArgs for "AB_ProcessRequest"</returns>
        public AB_ProcessRequestReturnArgs<AB_AttachmentEntity> am_ProcessRequestAttachmentService(AB_ProcessRequestInputArgs<AB_AttachmentEntity> InputArgs)
        {
            _CreateAttachmentDAL();
            return _AttachmentDAL.am_ProcessRequestService(InputArgs);
        }

        /// <summary>
        /// Reads one user option value through ProcessRequest with the request name
        /// OBMERA_GET_OP_VAL. It sends the option tag, system, user and module as attributes, then
        /// reads UserValue and Status from the reply.
        /// </summary>
        public AB_GetOptionUserValueReturnArgs am_GetOptionUserValue(AB_GetOptionUserValueInputArgs InputArgs)
        {
            // create option / ctrl XML
            XElement thisXml = new XElement("GetOptionUserValueInputArgs");
            // SetAttributeValue with a null value adds no attribute, so a null option tag or user
            // ID simply leaves that attribute out.
            thisXml.SetAttributeValue("OptionTag", InputArgs.ap_OptionTag);
            thisXml.SetAttributeValue("SystemNumber", InputArgs.ap_SystemNumber);
            thisXml.SetAttributeValue("UserName", InputArgs.ap_UserID);
            thisXml.SetAttributeValue("ModuleNumber", InputArgs.ap_ModuleNumber);

            XDocument optionDoc = new XDocument(thisXml);
            // XDocument.ToString uses indented formatting, unlike the single-line string the task
            // pane update sends.
            string xmlAsString = optionDoc.ToString();
            string xmlOutput;
            string retCode;

            try
            {
                AB_IFrameWorkDaltavoServiceAgent agent = (AB_IFrameWorkDaltavoServiceAgent)am_GetIDataInterface(AB_DataPropertyController.ap_FrameworkLsaOperationTimeout);
                bool errorOccurred;
                agent.ProcessRequest(InputArgs.ap_UserID, "",
                        "OBMERA_GET_OP_VAL", xmlAsString,false, false, "", 0, 0, "",
                        "", "", "", out xmlOutput, out retCode, out errorOccurred);
                // Here the proxy is released with the agent's own error flag, not the class field
                // the typed calls use.
                am_ReleaseProxy(errorOccurred);
            }
            catch (System.Exception e)
            {
                am_ReleaseProxy(true);
                AB_DataPropertyController.am_ReportError(this.GetType().Name, "am_GetOptionUserValue", "Error Calling Framework LSA Exception Details: " + e.ToString());
                AB_GetOptionUserValueReturnArgs ret = new AB_GetOptionUserValueReturnArgs();
                ret.ap_Messages = new System.Collections.Generic.List<AB_Message>() { new AB_Message("Error calling LSA: " + e.ToString()) };
                ret.ap_ReturnCode = "ER";
                return ret;
            }

            //xml returned from agent call, parse it
            AB_GetOptionUserValueReturnArgs parsedOutputArgs = new AB_GetOptionUserValueReturnArgs();

            // A null or empty reply is turned into an "ER" result with a message. A non-empty
            // reply must have GetOptionValReturnParms as its root with UserValue and Status
            // attributes, or Element/Attribute return null and .Value throws outside the try.
            if (!String.IsNullOrEmpty(xmlOutput))
            {
                optionDoc = XDocument.Parse(xmlOutput);
                parsedOutputArgs.ap_UserValue = optionDoc.Element("GetOptionValReturnParms").Attribute("UserValue").Value;
                // The agent's Status attribute becomes the return code directly, so callers see
                // whatever status text the reply holds.
                parsedOutputArgs.ap_ReturnCode = optionDoc.Element("GetOptionValReturnParms").Attribute("Status").Value;
            }
            else
            {
                parsedOutputArgs.ap_ReturnCode = "ER";
                parsedOutputArgs.ap_Messages = new System.Collections.Generic.List<AB_Message>() { new AB_Message("Call to Daltavo FW BUS returned no xml") };
                return parsedOutputArgs;
            }

            return parsedOutputArgs;
        }

        /// <summary>
        /// Writes one user option value through ProcessRequest with the request name
        /// OBMERA_SET_OP_VAL. The same attributes as the read are sent, plus UserValue, and only
        /// Status is read back.
        /// </summary>
        public AB_SetOptionUserValueReturnArgs am_SetOptionUserValue(AB_SetOptionUserValueInputArgs InputArgs)
        {
            // create option and user value xml, building xml manually
            XElement thisXml = new XElement("SetOptionUserValueInputArgs");
            thisXml.SetAttributeValue("OptionTag", InputArgs.ap_OptionTag);
            thisXml.SetAttributeValue("SystemNumber", InputArgs.ap_SystemNumber);
            thisXml.SetAttributeValue("UserName", InputArgs.ap_UserID);
            thisXml.SetAttributeValue("ModuleNumber", InputArgs.ap_ModuleNumber);
            // A null user value adds no UserValue attribute at all, rather than an empty one.
            thisXml.SetAttributeValue("UserValue", InputArgs.ap_UserValue);
            XDocument optionDoc = new XDocument(thisXml);
            string xmlAsString = optionDoc.ToString();
            string xmlOutput;
            string retCode;

            try
            {
                AB_IFrameWorkDaltavoServiceAgent agent = (AB_IFrameWorkDaltavoServiceAgent)am_GetIDataInterface(AB_DataPropertyController.ap_FrameworkLsaOperationTimeout);
                bool errorOccurred;
                agent.ProcessRequest(InputArgs.ap_UserID, "",
                        "OBMERA_SET_OP_VAL", xmlAsString,false, false, "", 0, 0,
                        "", "", "",
                        "", out xmlOutput, out retCode,out errorOccurred);
                // Released with the agent's own error flag, as in the read method.
                am_ReleaseProxy(errorOccurred);
            }
            catch (System.Exception e)
            {
                am_ReleaseProxy(true);
                AB_DataPropertyController.am_ReportError(this.GetType().Name, "am_SetOptionUserValue", "Error Calling Framework LSA Exception Details: " + e.ToString());
                AB_SetOptionUserValueReturnArgs ret = new AB_SetOptionUserValueReturnArgs();
                ret.ap_Messages = new System.Collections.Generic.List<AB_Message>() { new AB_Message("Error calling LSA: " + e.ToString()) };
                ret.ap_ReturnCode = "ER";
                return ret;
            }

            //xml returned from agent call, parse it
            AB_SetOptionUserValueReturnArgs parsedOutputArgs = new AB_SetOptionUserValueReturnArgs();

            // Same reply rules as the read: an empty reply gives "ER", and a non-empty reply must
            // have a SetOptionValReturnParms root with a Status attribute.
            if (!String.IsNullOrEmpty(xmlOutput))
            {
                optionDoc = XDocument.Parse(xmlOutput);
                parsedOutputArgs.ap_ReturnCode = optionDoc.Element("SetOptionValReturnParms").Attribute("Status").Value;
            }
            else
            {
                parsedOutputArgs.ap_ReturnCode = "ER";
                parsedOutputArgs.ap_Messages = new System.Collections.Generic.List<AB_Message>() { new AB_Message("Call to Daltavo FW BUS returned no xml") }; 
                return parsedOutputArgs;
            }

            return parsedOutputArgs;

        }

        // Wrappers for when UserID and Password not sent in input args
        public AB_SetOptionUserValueReturnArgs am_SetOptionUserValueService(AB_SetOptionUserValueInputArgs InputArgs)
        {
            // Calls straight through with no authority check, unlike the other ...Service methods
            // below.
            return this.am_SetOptionUserValue(InputArgs);
        }

        public AB_GetOptionUserValueReturnArgs am_GetOptionUserValueService(AB_GetOptionUserValueInputArgs InputArgs)
        {
            // Calls straight through with no authority check.
            return this.am_GetOptionUserValue(InputArgs);
        }

        public  AB_ValidateUserReturnArgs am_ValidateUserAndGetSysEntityService(AB_ValidateUserInputArgs InputArgs)
        {
       
            // The base check gets the operation name, -1, the user ID and the security token. A
            // failed check returns an "ER" result with an empty system entity instead of calling
            // the agent.
            if (!base.am_CheckAuthority("ValidateUserAndGetSysEntity", -1, InputArgs.ap_UserID, InputArgs.ap_SecurityToken))
            {
                //SecurityToken is not valid
                string retCode = "Security Token Invalid";
                string retString = "ER";
                return new AB_ValidateUserReturnArgs(new AB_SystemEntity(),
                    new System.Collections.Generic.List<AB_Message>() { new AB_Message(retCode) }, retString);
            }
            else
            {
                return am_ValidateUserAndGetSysEntity(InputArgs);
            }             
        }

        public AB_AddSystemUserGroupReturnArgs am_AddSystemUserGroupService(AB_AddSystemUserGroupInputArgs InputArgs)
        {
            // When the check fails, a fresh return-args object is returned with nothing set here,
            // so the caller cannot tell a refused request from an empty success without looking at
            // its fields.
            if (base.am_CheckAuthority("AddSystemUserGroup", -1, InputArgs.ap_UserID, InputArgs.ap_SecurityToken))
                return am_AddSystemUserGroup(InputArgs);
            else
                return new AB_AddSystemUserGroupReturnArgs();
        }

        public AB_SelectAppsAndModsReturnArgs am_SelectApplicationAndModulesforNavService(AB_SelectAppsAndModsInputArgs InputArgs)
        {
            // When the check fails, this returns null rather than an error result, so callers must
            // test for null before reading any property. The select wrappers below all behave the
            // same way.
            if (!base.am_CheckAuthority("SelectApplicationAndModulesforNav", -1, InputArgs.ap_UserID, InputArgs.ap_SecurityToken))
                return null;
            else
                return am_SelectApplicationAndModulesforNav(InputArgs);
        }

        public AB_SelectModuleCommandBarsReturnArgs am_SelectModuleCommandBarsService(AB_SelectModuleCommandBarsInputArgs InputArgs)
        {
            if (!base.am_CheckAuthority("SelectModuleCommandBars", -1, InputArgs.ap_UserID, InputArgs.ap_SecurityToken))
                return null;
            else
                return am_SelectModuleCommandBars(InputArgs);
        }

        public AB_SelectSbInterfaceReturnArgs am_SelectStandardBaseInterfaceService(AB_SelectSbInterfaceInputArgs InputArgs)
        {
            if (!base.am_CheckAuthority("SelectStandardBaseInterface", -1, InputArgs.ap_UserID, InputArgs.ap_SecurityToken))
                return null;
            else
                return am_SelectStandardBaseInterface(InputArgs);
        }

        public AB_SelectViewColumnsReturnArgs am_SelectViewColumnsService(AB_SelectViewColumnsInputArgs InputArgs)
        {
            if (!base.am_CheckAuthority("SelectViewColumns", -1, InputArgs.ap_UserID, InputArgs.ap_SecurityToken))
                return null;
            else
                return am_SelectViewColumns(InputArgs);
        }

        public AB_SelectAllModuleInfoReturnArgs am_SelectAllModuleInfoService(AB_SelectAllModuleInfoInputArgs InputArgs)
        {
            // Refused callers get null rather than an "ER" result.
            if (!base.am_CheckAuthority("SelectAllModuleInfo", -1, InputArgs.ap_UserID, InputArgs.ap_SecurityToken))
            {
                return null;
            }
            else
                return am_SelectAllModuleInfo(InputArgs);
        }

        public AB_SelectModExpViewsReturnArgs am_SelectModuleExplorerViewsService(AB_SelectModExpViewsInputArgs InputArgs)
        {
            if (!base.am_CheckAuthority("SelectModuleExplorerViews", -1, InputArgs.ap_UserID, InputArgs.ap_SecurityToken))
                return null;
            else
                return am_SelectModuleExplorerViews(InputArgs);
        }

        //UserJobLog
        private global::NORSAVAN.UserJobLogDataAccessLayer.UserJobLogDALForDALTAVO Ul;
        /// <summary>
        /// Creates the user job log DAL on first access through ??, and later accesses reuse the
        /// instance stored in Ul.
        /// </summary>
        private global::NORSAVAN.UserJobLogDataAccessLayer.UserJobLogDALForDALTAVO _UserJobLogDAL
        {
            get
            {
                return Ul ?? (Ul = new global::NORSAVAN.UserJobLogDataAccessLayer.UserJobLogDALForDALTAVO());
            }
        }

        //UserRecordLock
        private global::NORSAVAN.UserRecordLockDataAccessLayer.UserRecordLockDALForDALTAVO Rl;
        /// <summary>
        /// Creates the user record lock DAL the same way, storing it in Rl.
        /// </summary>
        private global::NORSAVAN.UserRecordLockDataAccessLayer.UserRecordLockDALForDALTAVO _UserRecordLockDAL
        {
            get
            {
                return Rl ?? (Rl = new global::NORSAVAN.UserRecordLockDataAccessLayer.UserRecordLockDALForDALTAVO());
            }
        }

        /// <summary>
        /// Opens a job log for a user at sign-on, or returns the ones still open. Unless creation
        /// is forced, any job log without both sign-off fields makes it return those records
        /// instead of inserting. Otherwise it inserts a record with random job name and number and
        /// the current UTC date and time. Failures give "ER" with a generic message.
        /// </summary>
        public AB_UserJobLogReturnArgs am_CreateUserJobLogService(AB_UserJobLogInputArgs InputArgs)
        {
            AB_UserJobLogReturnArgs returnArgs = new AB_UserJobLogReturnArgs();
            try
            {
                // using random ints as the second and third primary keys for the user joblog
                #region create user job log
                AB_UserJobLogEntity jobLogEntity = new AB_UserJobLogEntity()
                {
                    UserID = InputArgs.ap_UserIDID,
                    SystemNumber = InputArgs.ap_SystemNumber
                };

                // ap_ForceCreation skips the reuse check, so a new job log is inserted even when
                // open ones exist.
                if (!InputArgs.ap_ForceCreation)
                {
                    // Looks up existing job logs for this user and system, matching the keys set
                    // on jobLogEntity through the FWJLV04 view.
                    AB_SelectInputArgs<AB_UserJobLogEntity> SelectArgs = new AB_SelectInputArgs<AB_UserJobLogEntity>(AB_UserJobLogEntity.AB_ViewsEnum.FWJLV04.ToString(), AB_SearchMethods.KEYEQUAL, jobLogEntity, null, 25, false);
                    AB_SelectReturnArgs<AB_UserJobLogEntity> SelectedJobs = _UserJobLogDAL.am_Select(SelectArgs) as AB_SelectReturnArgs<AB_UserJobLogEntity>;
                    // A job log counts as open only when both SignOffDate and SignOffTime are
                    // null. am_DeleteUserJobLogService sets both, which removes a job log from
                    // this check.
                    if (SelectedJobs != null
                      && SelectedJobs.ap_RecordSet != null
                      && SelectedJobs.ap_RecordSet.Count > 0
                      && SelectedJobs.ap_RecordSet.Any(o => (!o.SignOffDate.HasValue && !o.SignOffTime.HasValue)))
                    {
                        //There are Job Logs previously created for the user that have not been signed off, return them to the others know.
                        returnArgs.ap_ReturnCode = "OK";
                        // Only the open records are returned. ap_UserJobLogCreated is left unset,
                        // which is how callers can tell reuse from a new insert.
                        returnArgs.ap_RecordSet = new System.Collections.ObjectModel.ObservableCollection<AB_UserJobLogEntity>();
                        foreach (AB_UserJobLogEntity RecordSetObj in SelectedJobs.ap_RecordSet.Where(o => (!o.SignOffDate.HasValue && !o.SignOffTime.HasValue)))
                            returnArgs.ap_RecordSet.Add(RecordSetObj);
                        return returnArgs;
                    }
                }

                // A new Random is seeded per call. jobNumber falls in 0..999998 and jobName in
                // 0..2147483646, because the upper bound of Next is exclusive.
                Random thisRandom = new Random();
                int jobNumber = thisRandom.Next(0, 999999);
                int jobName = thisRandom.Next(0, int.MaxValue);
                DateTime Now = DateTime.UtcNow;
                // Date and time are stored as plain integers in UTC. For example 13:45:30 gives
                // 134530, and 00:05:09 gives 509 because int.Parse drops the leading zeros; the
                // date is an eight-digit year-month-day number.
                int Date = int.Parse(Now.ToString("yyyyMMdd"));
                int Time = int.Parse(Now.ToString("HHmmss"));

                jobLogEntity.JobName = jobName.ToString();
                jobLogEntity.JobNumber = jobNumber.ToString();
                jobLogEntity.SignOnDate = Date;
                jobLogEntity.SignOnTime = Time;
                // On creation, the activity stamp equals the sign-on stamp. Later updates move
                // only the activity fields.
                jobLogEntity.ActivityDate = Date;
                jobLogEntity.ActivityTime = Time;

                

                // The three empty strings are passed as they stand to the insert input args.
                AB_InsertInputArgs<AB_UserJobLogEntity> insertArgs = new AB_InsertInputArgs<AB_UserJobLogEntity>(jobLogEntity,"","","");
                AB_InsertReturnArgs<AB_UserJobLogEntity> insertRetArgs = _UserJobLogDAL.am_InsertService(insertArgs);
                // The return code has to be exactly "OK"; anything else takes the error branch.
                if (insertRetArgs.ap_ReturnCode == "OK")
                {
                    returnArgs.ap_ReturnCode = "OK";
                    
                    returnArgs.ap_UserJobLogCreated = true;
                    // return cached record
                    AB_UserJobLogEntity newUserJobLog = insertRetArgs.ap_OutputEntity as AB_UserJobLogEntity;
                    // The name is set on the entity the insert returned, not on jobLogEntity. If
                    // that output is not an AB_UserJobLogEntity, "as" yields null, this line
                    // throws, and the outer catch turns it into "ER".
                    newUserJobLog.UserName = InputArgs.ap_UserID;
                    //cache this record
                    returnArgs.ap_RecordSet = new System.Collections.ObjectModel.ObservableCollection<AB_UserJobLogEntity>(){newUserJobLog};
                }
                else
                {
                    returnArgs.ap_ReturnCode = "ER";
                    returnArgs.ap_Messages = new System.Collections.Generic.List<AB_Message> { new AB_Message("Could not create User Job Log") };
                    // The DAL's own messages are appended after the generic one, so the caller
                    // sees both.
                    foreach (AB_Message abm in insertRetArgs.ap_Messages)
                        returnArgs.ap_Messages.Add(abm);
                }
                #endregion create user job log
            }
            catch (Exception e)
            {
                // The exception's details are not kept; the caller gets only the generic message.
                returnArgs.ap_ReturnCode = "ER";
                returnArgs.ap_Messages = new System.Collections.Generic.List<AB_Message> { new AB_Message("Could not create User Job Log") };
            }

            return returnArgs;           
        }

        /// <summary>
        /// Refreshes the activity date and time on an existing job log and saves it. It returns the
        /// saved record with the caller's user name attached.
        /// </summary>
        public AB_UserJobLogReturnArgs am_UpdateUserJobLogService(AB_UserJobLogInputArgs InputArgs)
        {
            AB_UserJobLogReturnArgs returnArgs = new AB_UserJobLogReturnArgs();
            try
            {
                #region update user job log
                // The caller's entity is changed in place, so its activity fields hold the new UTC
                // stamp even if the update fails.
                AB_UserJobLogEntity jobLogEntity = InputArgs.ap_UserJobLogEntity;
                DateTime Now = DateTime.UtcNow;
                int Date = int.Parse(Now.ToString("yyyyMMdd"));
                int Time = int.Parse(Now.ToString("HHmmss"));

                // Only the activity fields change; the sign-on and sign-off fields are sent as the
                // caller provided them.
                jobLogEntity.ActivityDate = Date;
                jobLogEntity.ActivityTime = Time;

                AB_UpdateInputArgs<AB_UserJobLogEntity> updateArgs = new AB_UpdateInputArgs<AB_UserJobLogEntity>(jobLogEntity,"","","");
                AB_UpdateReturnArgs<AB_UserJobLogEntity> updateRetArgs = _UserJobLogDAL.am_UpdateService(updateArgs);
                if (updateRetArgs.ap_ReturnCode == "OK")
                {
                    returnArgs.ap_ReturnCode = "OK";

                    // return cached record
                    AB_UserJobLogEntity updatedUserJobLog = updateRetArgs.ap_OutputEntity as AB_UserJobLogEntity;
                    updatedUserJobLog.UserName = InputArgs.ap_UserID;
                    //cache this record
                    returnArgs.ap_RecordSet = new System.Collections.ObjectModel.ObservableCollection<AB_UserJobLogEntity>(){updatedUserJobLog};
                }
                else
                {
                    returnArgs.ap_ReturnCode = "ER";
                    returnArgs.ap_Messages = new System.Collections.Generic.List<AB_Message> { new AB_Message("Could not update User Job Log") };
                    foreach (AB_Message abm in updateRetArgs.ap_Messages)
                        returnArgs.ap_Messages.Add(abm);
                }

                #endregion update user job log
            }
            catch (Exception e)
            {
                returnArgs.ap_ReturnCode = "ER";
                returnArgs.ap_Messages = new System.Collections.Generic.List<AB_Message> { new AB_Message("Could not update User Job Log") };
            }
            return returnArgs;            
        }

        /// <summary>
        /// Signs a job log off rather than deleting the row. It removes all of the job's record
        /// locks first, then stamps SignOffDate and SignOffTime in UTC and saves.
        /// </summary>
        public AB_UserJobLogReturnArgs am_DeleteUserJobLogService(AB_UserJobLogInputArgs InputArgs)
        {
            AB_UserJobLogReturnArgs returnArgs = new AB_UserJobLogReturnArgs();
            try
            {
                #region update user job log
                AB_UserJobLogEntity jobLogEntity = InputArgs.ap_UserJobLogEntity;

                // Locks are removed before the sign-off update. If the update then fails, the
                // locks stay deleted while the job log remains open.
                _DeleteAllRecordLocks(jobLogEntity);

                DateTime Now = DateTime.UtcNow;
                int Date = int.Parse(Now.ToString("yyyyMMdd"));
                int Time = int.Parse(Now.ToString("HHmmss"));

                // Setting both sign-off fields is what am_CreateUserJobLogService checks, so this
                // job log will not be reused after this.
                jobLogEntity.SignOffDate = Date;
                jobLogEntity.SignOffTime = Time;

                AB_UpdateInputArgs<AB_UserJobLogEntity> updateArgs = new AB_UpdateInputArgs<AB_UserJobLogEntity>(jobLogEntity,"","","");
                AB_UpdateReturnArgs<AB_UserJobLogEntity> updateRetArgs = _UserJobLogDAL.am_UpdateService(updateArgs);
                if (updateRetArgs.ap_ReturnCode == "OK")
                {
                    returnArgs.ap_ReturnCode = "OK";
                }
                else
                {
                    returnArgs.ap_ReturnCode = "ER";
                    returnArgs.ap_Messages = new System.Collections.Generic.List<AB_Message> { new AB_Message("Could not remove User Job Log") };
                    foreach (AB_Message abm in updateRetArgs.ap_Messages)
                        returnArgs.ap_Messages.Add(abm);
                }
                #endregion update user job log
            }
            catch (Exception e)
            {
                returnArgs.ap_ReturnCode = "ER";
                returnArgs.ap_Messages = new System.Collections.Generic.List<AB_Message> { new AB_Message("Could not remove User Job Log") };
            }
            return returnArgs;            
        }

        /// <summary>
        /// Deletes record locks that match this job's identity: user, job name, job number and
        /// sign-on date and time. The delete result is not checked, and an exception reaches the
        /// calling method's catch block.
        /// </summary>
        private void _DeleteAllRecordLocks(AB_UserJobLogEntity jobLogEntity)
        {
            AB_UserRecordLockEntity thisARL = new AB_UserRecordLockEntity()
            {
                UserID = jobLogEntity.UserID,
                JobName = jobLogEntity.JobName,
                JobNumber = jobLogEntity.JobNumber,
                SignOnDate = jobLogEntity.SignOnDate,
                SignOnTime = jobLogEntity.SignOnTime
            };
            // The two zeros are passed as they stand to the delete input args.
            AB_PermDeleteInputArgs<AB_UserRecordLockEntity> permDeleteInputArgs = new AB_PermDeleteInputArgs<AB_UserRecordLockEntity>(thisARL, 0, 0);
            AB_PermDeleteReturnArgs permDeleteReturnArgs = _UserRecordLockDAL.am_PermDeleteEntityService(permDeleteInputArgs);
        }

        /// <summary>
        /// Takes a lock on one record, identified by entity name and key. If any lock row already
        /// exists, it returns those rows flagged as locked by another user instead of inserting.
        /// Otherwise it inserts a lock tied to the caller's job log and stamped with the current
        /// UTC date and time.
        /// </summary>
        public AB_UserRecordLockReturnArgs am_CreateRecordLockService(AB_UserRecordLockInputArgs InputArgs)
        {
            AB_UserRecordLockReturnArgs returnArgs = new AB_UserRecordLockReturnArgs();
            try
            {
                // At first only the record's identity is set, because the check select below must
                // match on object name and key alone.
                AB_UserRecordLockEntity thisARL = new AB_UserRecordLockEntity()
                {
                    FileObjectName = InputArgs.ap_EntityUniqueName,
                    FileObjectKey = InputArgs.ap_EntityUniqueKey
                };

                // select for possibility that this record has already been locked
                AB_SelectInputArgs<AB_UserRecordLockEntity> selectInputArgs = new AB_SelectInputArgs<AB_UserRecordLockEntity>(AB_UserRecordLockEntity.AB_ViewsEnum.FWRLV01_CHECK.ToString(), AB_SearchMethods.KEYEQUAL, thisARL, null, 25, false);
                AB_SelectReturnArgs<AB_UserRecordLockEntity> selectRetArgs = _UserRecordLockDAL.am_Select(selectInputArgs) as AB_SelectReturnArgs<AB_UserRecordLockEntity>;

                // Any row from the check view counts as an existing lock. The code does not
                // compare the lock's owner with the caller, so a lock the same job already holds
                // is also reported as held by another user.
                if (selectRetArgs != null && selectRetArgs.ap_RecordSet != null && selectRetArgs.ap_RecordSet.Count > 0)
                {
                    returnArgs.ap_ReturnCode = "OK";
                    returnArgs.ap_RecordSet = new System.Collections.ObjectModel.ObservableCollection<AB_UserRecordLockEntity>();
                    foreach (AB_UserRecordLockEntity AB_RLEntity in selectRetArgs.ap_RecordSet)
                    {
                        returnArgs.ap_RecordSet.Add(AB_RLEntity);
                    }
                    returnArgs.ap_LockedByOtherUser = true;
                    return returnArgs;
                }

                #region create record lock
                // The same entity used for the check is now given the job's identity, the same
                // five fields _DeleteAllRecordLocks matches on later.
                AB_UserJobLogEntity jobLogEntity = InputArgs.ap_UserJobLogEntity;

                thisARL.UserID = jobLogEntity.UserID;
                thisARL.JobName = jobLogEntity.JobName;
                thisARL.JobNumber = jobLogEntity.JobNumber;
                thisARL.SignOnDate = jobLogEntity.SignOnDate;
                thisARL.SignOnTime = jobLogEntity.SignOnTime;

				// Lock date and time are integers built like the job log stamps; for example
				// 09:07:03 UTC gives 90703.
				DateTime Now = DateTime.UtcNow;
                int Date = int.Parse(Now.ToString("yyyyMMdd"));
                int Time = int.Parse(Now.ToString("HHmmss"));

                thisARL.LockDate = Date;
                thisARL.LockTime = Time;


                AB_InsertInputArgs<AB_UserRecordLockEntity> insertArgs = new AB_InsertInputArgs<AB_UserRecordLockEntity>(thisARL, "", "", "");
                AB_InsertReturnArgs<AB_UserRecordLockEntity> insertRetArgs = _UserRecordLockDAL.am_InsertService(insertArgs);
                if (insertRetArgs.ap_ReturnCode == "OK")
                {
                    returnArgs.ap_ReturnCode = "OK";
                    // A successful insert clears the flag, so callers can tell a new lock from a
                    // refusal even though both return "OK".
                    returnArgs.ap_LockedByOtherUser = false;
                    AB_UserRecordLockEntity newUserRecordLock = insertRetArgs.ap_OutputEntity as AB_UserRecordLockEntity;
                    // If the insert output is not an AB_UserRecordLockEntity, "as" yields null,
                    // this line throws, and the catch returns "ER".
                    newUserRecordLock.UserName = InputArgs.ap_UserID;
                    returnArgs.ap_RecordSet = new System.Collections.ObjectModel.ObservableCollection<AB_UserRecordLockEntity>() { newUserRecordLock };
                }
                else
                {
                    returnArgs.ap_ReturnCode = "ER";
                    returnArgs.ap_Messages = new System.Collections.Generic.List<AB_Message> { new AB_Message("Could not create User Record Lock") };
                    foreach (AB_Message abm in insertRetArgs.ap_Messages)
                        returnArgs.ap_Messages.Add(abm);
                }

                #endregion create record lock
            }
            catch (Exception e)
            {
                returnArgs.ap_ReturnCode = "ER";
                returnArgs.ap_Messages = new System.Collections.Generic.List<AB_Message> { new AB_Message("Could not create User Record Lock") };
            }
            return returnArgs;            
       }
        /// <summary>
        /// Releases one lock by permanently deleting the entity the caller passes in. The delete's
        /// return code is passed back as it is.
        /// </summary>
        public AB_UserRecordLockReturnArgs am_ReleaseRecordLockService(AB_UserRecordLockInputArgs InputArgs)
        {
            AB_UserRecordLockReturnArgs returnArgs = new AB_UserRecordLockReturnArgs();
            try
            {
                AB_UserRecordLockEntity thisARL = InputArgs.ap_UserRecordLockEntity;
                AB_PermDeleteInputArgs<AB_UserRecordLockEntity> inputArgs = new AB_PermDeleteInputArgs<AB_UserRecordLockEntity>(thisARL, 0, 0);
                AB_PermDeleteReturnArgs retArgs = _UserRecordLockDAL.am_PermDeleteEntityService(inputArgs);
                // Only the return code is copied; any messages from the delete are not passed on.
                returnArgs.ap_ReturnCode = retArgs.ap_ReturnCode;
            }
            catch (Exception e)
            {
                // An exception gives "ER" with a fixed message, and its details are dropped.
                returnArgs.ap_ReturnCode = "ER";
                returnArgs.ap_Messages = new System.Collections.Generic.List<AB_Message> { new AB_Message("Could not remove record lock.") };
            }
            return returnArgs;            
        }
    }
}
