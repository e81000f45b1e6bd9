/*
 * Client-side data access for a framework web service: each operation posts form data over HTTP
 * with a WebClient, parses the XML reply into framework entities and hands back a return-args
 * object whose code is OK or ER. Every operation has a public synchronous method and an Async
 * twin, and both call one private _Handle method with an IsAsync flag. On the synchronous path the
 * upload exception is caught and wrapped into completion event args, so both paths meet in the
 * same _Finalize method. Each _Finalize method retries a failed call once through the same entry
 * point, fills the return args, disposes the per-call state wrapper, restores the caller's user
 * state with _ResetUserState, and then either raises the matching completed event or returns the
 * result. Logon and user validation also store the reply's Set-Cookie header in
 * AB_DataPropertyController, and the folder, history and hot-list calls are forwarded to inner DAL
 * objects that are created on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using System.Net;
using System.Reflection;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForWams;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using AB_IFrameworkDALServiceContract = OBMERA.Core.NORSAVAN.FrameworkBusinessProcess.AB_FrameworkDalService.AB_IFrameworkDALServiceContract;

namespace OBMERA.Core.NORSAVAN.FrameworkDalForWams
{
    public partial class AB_FrameworkDalForWams : AB_DalBaseForWams<AB_SystemEntity>, AB_IFrameworkDALServiceContract, AB_IFrameworkViewModelController
    {
        #region Private Fields

        /// <summary>
        /// Backing field for _FoldersFavsDal; it stays null until the first folders or favorites
        /// call creates the inner DAL.
        /// </summary>
        private AB_FoldersDalForWams __ffdal;
        /// <summary>
        /// Backing field for _HistoryDal; it stays null until the first history call creates the
        /// inner DAL.
        /// </summary>
        private AB_HistoryDalForWams __hdal;
        /// <summary>
        /// Backing field for _HotListDal; it stays null until the first hot-list call creates the
        /// inner DAL.
        /// </summary>
        private AB_HotListDalForWams __hld;

        #endregion

        /// <summary>
        /// The Wams.SuppressNotImplementedExceptions setting is read on every access rather than
        /// cached, so a configuration change takes effect on the next call. Only a value equal to
        /// TRUE after upper-casing and trimming counts, so "true" and " True " turn suppression on,
        /// while a missing setting (null), "yes" or "1" leave it off.
        /// </summary>
        private bool _SuppressNotImplementedExceptions
        {
            get
            {
                string suppNIEs =
                    AB_DataPropertyController.am_GetConfigurationValue("Wams.SuppressNotImplementedExceptions");
                if (suppNIEs != null && suppNIEs.ToUpper().Trim() == "TRUE")
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Fills the connection settings that the base class uses when it builds requests.
        /// FWDATASVC becomes the service name passed as the first argument of every am_CreateUrl
        /// call in this class, and the address, partition, technology service and language come
        /// from AB_DataPropertyController. The base implementation runs first, so these assignments
        /// replace anything it set for the same properties.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            base.am_SetParentProperties();
            ap_WamName = "FWDATASVC";
            ap_BaseUrl = AB_DataPropertyController.ap_AcceleratorDALAddress;
            ap_Partition = AB_DataPropertyController.ap_AcceleratorDALPartition;
            ap_TechService = AB_DataPropertyController.ap_AcceleratorDALTechnologyService;
            ap_Language = AB_DataPropertyController.ap_AcceleratorDALLanguage;
        }

        #region Framework Services

        #region User

        #region Events

        /// <summary>
        /// Each of these events is raised only by its matching _Finalize method, and only when the
        /// call came through the Async entry point. Synchronous calls return their result and never
        /// raise them.
        /// </summary>
        public event ad_ValidateUserAndGetSysEntityServiceCallback ae_ValidateUserAndGetSysEntityServiceCompleted;
        public event ad_SelectApplicationsModulesForNavCallback ae_SelectApplicationsModulesForNavCompleted;
        public event ad_SelectModuleCommandBarsCallback ae_SelectModuleCommandBarsCompleted;
        public event ad_SelectModuleExplorerViewsCallback ae_SelectModuleExplorerViewsCompleted;
        public event ad_SelectViewColumnsCallback ae_SelectViewColumnsCompleted;
        public event ad_SelectSbInterfaceCompletedCallback ae_SelectSbInterfaceCompleted;
        public event ad_LogOffServiceCallback ae_LogOffServiceCompleted;
        public event ad_LogOnServiceCallback ae_LogOnServiceCompleted;
        public event ad_SelectAllModuleInfoCompletedCallback ae_SelectAllModuleInfoCompleted;

        #endregion

        /// <summary>
        /// Returns the server's current time from a reply; callers use it as the BornOnTimeStamp of
        /// the entities they parse. The method scans the children of the root's ReturnParms element
        /// for one whose name attribute is CURDATETM and parses its value attribute with
        /// DateTime.Parse under the current culture. With no such parameter it returns the local
        /// DateTime.Now. A missing ReturnParms element, a missing value attribute or unparseable
        /// text throws inside the try, and that also ends in DateTime.Now.
        /// </summary>
        private DateTime _ParseDateTimeFromXml(XDocument Xml)
        {
            try
            {
                // Only the first ReturnParms element under the root is examined, and the first
                // CURDATETM child found wins.
                foreach (XElement eReturnParms in Xml.Root.Element("ReturnParms").Elements())
                {
                    XAttribute aName = eReturnParms.Attribute("name");
                    if (aName != null && aName.Value == "CURDATETM")
                    {
                        return DateTime.Parse(eReturnParms.Attribute("value").Value);
                    }
                }
                return DateTime.Now;
            }
            catch
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Undoes the wrapping that am_ManageUserState applied once a call has finished. The
        /// caller's original state is written back into the input args' ap_UserState. This matters
        /// because a retry stores the wrapper there, and an input object reused for a later call
        /// would otherwise carry that stale wrapper. Then, if the return args still hold a wrapper
        /// in ap_UserState, it is replaced by the caller's state taken from inside it.
        /// </summary>
        private void _ResetUserState(object ReturnArgs, AB_WebClientUserStateObject WebClientUserState)
        {
            if (WebClientUserState != null && WebClientUserState.ap_InputArgs != null)
            {
                // Reflection is used because the input args types share no common base here. A
                // type without a public ap_UserState property is simply skipped.
                PropertyInfo piInputArgsUserState = WebClientUserState.ap_InputArgs.GetType().GetProperty("ap_UserState");
                if (piInputArgsUserState != null)
                {
                    piInputArgsUserState.SetValue(WebClientUserState.ap_InputArgs, WebClientUserState.ap_UserState, null);
                }
            }

            // Framework return args expose ap_UserState directly. Any other non-null return object
            // is reached through reflection on a property with the same name.
            if (ReturnArgs is AB_FrameworkDalReturnArgsBase)
            {
                AB_FrameworkDalReturnArgsBase fReturnArgs = ReturnArgs as AB_FrameworkDalReturnArgsBase;
                if (fReturnArgs.ap_UserState is AB_WebClientUserStateObject)
                    fReturnArgs.ap_UserState = (fReturnArgs.ap_UserState as AB_WebClientUserStateObject).ap_UserState;
            }
            else if (ReturnArgs != null)
            {
                PropertyInfo piReturnArgsUserState = ReturnArgs.GetType().GetProperty("ap_UserState");
                object oArgsUserState = piReturnArgsUserState.GetValue(ReturnArgs, null);
                if (oArgsUserState is AB_WebClientUserStateObject)
                {
                    piReturnArgsUserState.SetValue(ReturnArgs, (oArgsUserState as AB_WebClientUserStateObject).ap_UserState, null);
                }
            }
        }

        #region Validate User and Get System Entity

        /// <summary>
        /// Synchronous validation blocks on the HTTP post and returns the filled return args. After
        /// a retry it returns the outcome of the second attempt.
        /// </summary>
        public AB_ValidateUserReturnArgs am_ValidateUserAndGetSysEntityService(AB_ValidateUserInputArgs InputArgs)
        {
            return _HandleValidateAndGetSysEntityAsync(InputArgs, false);
        }

        /// <summary>
        /// Asynchronous validation starts the post and returns at once. The result arrives only
        /// through ae_ValidateUserAndGetSysEntityServiceCompleted, so a caller that has not
        /// subscribed never sees it.
        /// </summary>
        public void am_ValidateUserAndGetSysEntityAsync(AB_ValidateUserInputArgs InputArgs)
        {
            _HandleValidateAndGetSysEntityAsync(InputArgs, true);
        }

        /// <summary>
        /// Sender shared by both validation entry points. Each call creates a fresh WebClient and
        /// wraps the caller's state, the input args and the client in an
        /// AB_WebClientUserStateObject. That wrapper carries the input args through to the
        /// completion step, which is what makes a retry possible. The body is built from InputArgs
        /// and posted to the ValidateUserForSys operation. On the async path the method returns
        /// null.
        /// </summary>
        private AB_ValidateUserReturnArgs _HandleValidateAndGetSysEntityAsync(AB_ValidateUserInputArgs InputArgs, bool IsAsync)
        {
            WebClient wcValidateClient = new WebClient();

            // On an async retry, InputArgs.ap_UserState holds the wrapper from the failed attempt
            // rather than the caller's own state, and that wrapper is what gets passed in here.
            AB_WebClientUserStateObject webClientState = am_ManageUserState(InputArgs.ap_UserState, InputArgs, wcValidateClient, IsAsync);

            // The input args are serialized through the data map registered under the full name of
            // AB_ValidateUserInputArgs. The null arguments mean no entity contributes fields to
            // the body.
            string sPostData = am_CreatePostDataFromEntityAndInputArgs(
                null,
                InputArgs,
                null,
                AB_FrameworkInputAndReturnArgDataMaps.ap_InOutArgMaps[typeof(AB_ValidateUserInputArgs).FullName],
                typeof(AB_ValidateUserInputArgs),
                null);

            Uri wcValidateUri = am_CreateUrl(ap_WamName, "ValidateUserForSys", null, null, null);
            // The encoding must be set before the upload, so that both the request body and the
            // reply string use the base class's encoding.
            wcValidateClient.Encoding = ap_WebClientEncoding;
            if (IsAsync)
            {
                // The handler is attached before the upload starts so that a completion cannot be
                // missed. The wrapper passed as the last argument comes back to the handler as
                // e.UserState.
                wcValidateClient.UploadStringCompleted += _ValidateClient_UploadStringCompleted;
                wcValidateClient.UploadStringAsync(wcValidateUri, "POST", sPostData, webClientState);
                // Null goes back at once; the finalized result is delivered later through the
                // completed event.
                return null;
            }
            else
            {
                // Starting from an empty string means a failed upload hands the finalizer an empty
                // result along with the stored exception.
                string sResult = string.Empty;
                Exception opException = null;
                UploadStringCompletedEventArgs e;
                try
                {
                    // Any exception from the blocking upload, such as a WebException for a network
                    // or HTTP error, is kept rather than thrown. It is then packed into completion
                    // args of the same shape the async path receives.
                    sResult = wcValidateClient.UploadString(wcValidateUri, "POST", sPostData);
                }
                catch (Exception exc)
                {
                    opException = exc;
                }
                // The first argument marks the constructed event args as not cancelled. From here
                // the synchronous path runs exactly the same finalization as the async callback,
                // with this object as the sender.
                e = am_CreateUploadStringCompletedEventArgs(false, opException, sResult, webClientState);
                return _FinalizeValidateUserAndGetSysEntity(this, e, IsAsync);
            }
        }

        /// <summary>
        /// Async completion callback; the sender is the WebClient that finished the upload.
        /// </summary>
        private void _ValidateClient_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            _FinalizeValidateUserAndGetSysEntity(sender, e, true);
        }

        /// <summary>
        /// Turns the ValidateUserForSys reply into AB_ValidateUserReturnArgs. If the call failed,
        /// it retries once through the same entry point, and otherwise reports ER with the error
        /// text. On success it maps the reply onto an AB_SystemEntity. When that parse yields OK,
        /// it also captures the session cookie and reads a cache timestamp for each area listed in
        /// the reply's List element. Finally the wrapper is disposed, the user state is restored,
        /// and the result is raised through the event or returned.
        /// </summary>
        private AB_ValidateUserReturnArgs _FinalizeValidateUserAndGetSysEntity(object sender, UploadStringCompletedEventArgs e, bool IsAsync)
        {
            //  Grab InputArgs object from user state and yield the call to the
            //  ValidateUserService
            AB_ValidateUserReturnArgs ReturnArgs = new AB_ValidateUserReturnArgs();
            AB_WebClientUserStateObject WebClientUserState = null;
            // The base helper reports whether the upload failed and hands back the wrapper taken
            // from the event args.
            if (am_DetermineIfWebClientCallFailed(e, out WebClientUserState))
            {
                //  Retry service call
                if (!WebClientUserState.ap_WebClientCallFailed)
                {
                    // The retry is taken only while the wrapper's ap_WebClientCallFailed is still
                    // false. This class only reads that flag, and once it is true the code falls
                    // through to the ER result below. For an async retry the wrapper itself is
                    // stored as the input args' user state before re-entering, so the new attempt
                    // is built around the same wrapper. _ResetUserState later puts the caller's
                    // own state back.
                    if (IsAsync)
                    {
                        (WebClientUserState.ap_InputArgs as AB_ValidateUserInputArgs).ap_UserState =
                            WebClientUserState;
                        am_ValidateUserAndGetSysEntityAsync(WebClientUserState.ap_InputArgs as AB_ValidateUserInputArgs);
                        return null;
                    }
                    // A synchronous retry calls the handler directly, and that handler's result
                    // becomes this call's result.
                    return _HandleValidateAndGetSysEntityAsync(
                        WebClientUserState.ap_InputArgs as AB_ValidateUserInputArgs, false);
                }

                // Failure after the retry gives return code ER and a single message. The
                // exception's Message is appended to that same message text, whereas most other
                // operations here add the full ToString as a second message.
                ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;
                ReturnArgs.ap_ReturnCode = "ER";
                ReturnArgs.ap_Messages = new List<AB_Message>() { new AB_Message("Error calling Validate User service") };
                ReturnArgs.ap_Messages[0].Text += "  Error Details:  " + e.Error.Message;
            }
            else
            {
                // On success the wrapper may be null, so the caller's state is copied only when a
                // wrapper exists.
                if (WebClientUserState != null)
                    ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;

                AB_SystemEntity oSystemEntity = null;
                
                Dictionary<string, AB_ParsedCollectionHolder> pchBucket = null;
                // The system entity map tells the parser how reply attributes become
                // AB_SystemEntity properties. The parser also sets ReturnArgs.ap_ReturnCode and
                // its messages from the reply, and the OK test below depends on that.
                am_ParseXmlIntoEntities(e.Result, ReturnArgs, null, null, null, typeof(AB_SystemEntity),
                    AB_FrameworkEntityDataMaps.ap_FrameworkEntityArgMaps[typeof(AB_SystemEntity).FullName].ap_Maps,
                    out oSystemEntity, out pchBucket);

                // Only an OK parse goes on to read the cookie and the timestamps. Any other code,
                // including an empty one, is replaced by ER in the else branch.
                if (ReturnArgs.ap_ReturnCode == "OK")
                {
                    //  Get the cookie we just got from the service to keep our
                    //  own session semi persistent on the server and assign it
                    //  to the property controller so that if we want we can put
                    //  it back into a cookie in the client like we did in the
                    //  clarity product
                    WebHeaderCollection webHeaders = WebClientUserState.ap_Client.ResponseHeaders;
                    // The raw Set-Cookie header of this response replaces the stored token, which
                    // becomes null if the response carried no such header. Reading it needs the
                    // WebClient held by the wrapper, so this must happen before the Dispose
                    // further down.
                    AB_DataPropertyController.ap_SessionTokenCookie = webHeaders["Set-Cookie"];

                    // The entity is attached before its timestamps are filled. Because it is the
                    // same object, the timestamps set below are still visible through ReturnArgs.
                    ReturnArgs.ap_SystemEntity = oSystemEntity;

                    //  Extract times from XML
                    XDocument Xml = XDocument.Parse(e.Result);
                    // Only the first List element under the root is read. Each child names one
                    // cached area in FWINNM, with its last change date in FWINLCDT and its time in
                    // FWINLCTM. Names the switch does not list are ignored, and their timestamps
                    // keep whatever the parse gave them.
                    foreach (XElement eList in Xml.Root.Element("List").Elements())
                    {
                        string sReturnParmName = eList.Attribute("FWINNM").Value;
                        string sDate = "";
                        string sTime = "";

                        sDate = eList.Attribute("FWINLCDT").Value;
                        sTime = eList.Attribute("FWINLCTM").Value;
                        // Every case builds its timestamp by character position. Year, month and
                        // day come from positions 0-3, 5-6 and 8-9 of the date; hour, minute and
                        // second come from positions 0-1, 3-4 and 6-7 of the time. The separators
                        // at date positions 4 and 7 and time positions 2 and 5 are skipped
                        // whatever they are, so yyyy-MM-dd with HH:mm:ss and yyyy/MM/dd with
                        // HH.mm.ss read alike. Text that is too short, non-numeric or out of range
                        // throws, and the area's timestamp becomes DateTime.MaxValue.
                        switch (sReturnParmName)
                        {
                            case "Applications":
                                try
                                {
                                    oSystemEntity.ApplicationsCachedTimeStamp = new DateTime(
                                        int.Parse(sDate.Substring(0, 4)),
                                        int.Parse(sDate.Substring(5, 2)),
                                        int.Parse(sDate.Substring(8, 2)),
                                        int.Parse(sTime.Substring(0, 2)),
                                        int.Parse(sTime.Substring(3, 2)),
                                        int.Parse(sTime.Substring(6, 2)));
                                }
                                catch
                                {
                                    // MaxValue marks an unreadable timestamp; it compares later
                                    // than any real time.
                                    oSystemEntity.ApplicationsCachedTimeStamp = DateTime.MaxValue;
                                }
                                break;
                            // The Modules area uses the same positional parse and the same
                            // MaxValue fallback.
                            case "Modules":
                                try
                                {
                                    oSystemEntity.ModulesCachedTimeStamp = new DateTime(
                                        int.Parse(sDate.Substring(0, 4)),
                                        int.Parse(sDate.Substring(5, 2)),
                                        int.Parse(sDate.Substring(8, 2)),
                                        int.Parse(sTime.Substring(0, 2)),
                                        int.Parse(sTime.Substring(3, 2)),
                                        int.Parse(sTime.Substring(6, 2)));
                                }
                                catch
                                {
                                    oSystemEntity.ModulesCachedTimeStamp = DateTime.MaxValue;
                                }
                                break;
                            // The command bar area's timestamp is read with the same positional
                            // rules.
                            case "CommandBars":
                                try
                                {
                                    oSystemEntity.CommandBarsCachedTimeStamp = new DateTime(
                                        int.Parse(sDate.Substring(0, 4)),
                                        int.Parse(sDate.Substring(5, 2)),
                                        int.Parse(sDate.Substring(8, 2)),
                                        int.Parse(sTime.Substring(0, 2)),
                                        int.Parse(sTime.Substring(3, 2)),
                                        int.Parse(sTime.Substring(6, 2)));
                                }
                                catch
                                {
                                    oSystemEntity.CommandBarsCachedTimeStamp = DateTime.MaxValue;
                                }
                                break;
                            // The views area follows the same pattern; only the target property
                            // differs.
                            case "Views":
                                try
                                {
                                    oSystemEntity.ViewsCachedTimeStamp = new DateTime(
                                        int.Parse(sDate.Substring(0, 4)),
                                        int.Parse(sDate.Substring(5, 2)),
                                        int.Parse(sDate.Substring(8, 2)),
                                        int.Parse(sTime.Substring(0, 2)),
                                        int.Parse(sTime.Substring(3, 2)),
                                        int.Parse(sTime.Substring(6, 2)));
                                }
                                catch
                                {
                                    oSystemEntity.ViewsCachedTimeStamp = DateTime.MaxValue;
                                }
                                break;
                            case "ViewColumns":
                                try
                                {
                                    oSystemEntity.ViewColumnsCachedTimeStamp = new DateTime(
                                        int.Parse(sDate.Substring(0, 4)),
                                        int.Parse(sDate.Substring(5, 2)),
                                        int.Parse(sDate.Substring(8, 2)),
                                        int.Parse(sTime.Substring(0, 2)),
                                        int.Parse(sTime.Substring(3, 2)),
                                        int.Parse(sTime.Substring(6, 2)));
                                }
                                catch
                                {
                                    oSystemEntity.ViewColumnsCachedTimeStamp = DateTime.MaxValue;
                                }
                                break;
                            // The SBInterface case matches the name exactly and is case sensitive,
                            // as every case label in this switch is.
                            case "SBInterface":
                                try
                                {
                                    oSystemEntity.SbInterfaceCachedTimeStamp = new DateTime(
                                        int.Parse(sDate.Substring(0, 4)),
                                        int.Parse(sDate.Substring(5, 2)),
                                        int.Parse(sDate.Substring(8, 2)),
                                        int.Parse(sTime.Substring(0, 2)),
                                        int.Parse(sTime.Substring(3, 2)),
                                        int.Parse(sTime.Substring(6, 2)));
                                }
                                catch
                                {
                                    oSystemEntity.SbInterfaceCachedTimeStamp = DateTime.MaxValue;
                                }
                                break;
                            case "Security":
                                try
                                {
                                    oSystemEntity.SecurityCachedTimeStamp = new DateTime(
                                        int.Parse(sDate.Substring(0, 4)),
                                        int.Parse(sDate.Substring(5, 2)),
                                        int.Parse(sDate.Substring(8, 2)),
                                        int.Parse(sTime.Substring(0, 2)),
                                        int.Parse(sTime.Substring(3, 2)),
                                        int.Parse(sTime.Substring(6, 2)));
                                }
                                catch
                                {
                                    oSystemEntity.SecurityCachedTimeStamp = DateTime.MaxValue;
                                }
                                break;
                            // RecordSecurity is the last named area; any other FWINNM value is
                            // skipped by the switch.
                            case "RecordSecurity":
                                try
                                {
                                    oSystemEntity.RecordSecurityCachedTimeStamp = new DateTime(
                                        int.Parse(sDate.Substring(0, 4)),
                                        int.Parse(sDate.Substring(5, 2)),
                                        int.Parse(sDate.Substring(8, 2)),
                                        int.Parse(sTime.Substring(0, 2)),
                                        int.Parse(sTime.Substring(3, 2)),
                                        int.Parse(sTime.Substring(6, 2)));
                                }
                                catch
                                {
                                    oSystemEntity.RecordSecurityCachedTimeStamp = DateTime.MaxValue;
                                }
                                break;
                        }
                    }
                }
                else
                {
                    // Whatever the parser set, including an empty code, is reported as ER, and the
                    // system entity is not attached in this case.
                    ReturnArgs.ap_ReturnCode = "ER";
                }
            }

            // Disposal happens on every path that does not retry, and always after the cookie has
            // been read through the wrapper's client.
            if (WebClientUserState != null)
                WebClientUserState.Dispose();

            // This must run after ap_UserState has been set on the return args, so that the caller
            // receives its own state object rather than the wrapper.
            _ResetUserState(ReturnArgs, WebClientUserState);

            // An async call with no subscriber falls through and returns ReturnArgs to the
            // completion callback, which discards it.
            if (IsAsync && ae_ValidateUserAndGetSysEntityServiceCompleted != null)
            {
                ae_ValidateUserAndGetSysEntityServiceCompleted(this, ReturnArgs);
                return null;
            }
            return ReturnArgs;
        }

        #endregion

        #region Select Applications and Modules for Nav

        /// <summary>
        /// Synchronous form: returns the application list with modules and explorers nested inside
        /// it.
        /// </summary>
        public AB_SelectAppsAndModsReturnArgs am_SelectApplicationAndModulesforNavService(AB_SelectAppsAndModsInputArgs InputArgs)
        {
            return _HandleSelectApplicationsAndModulesForNav(InputArgs, false);
        }

        /// <summary>
        /// Asynchronous form: the result arrives only through
        /// ae_SelectApplicationsModulesForNavCompleted.
        /// </summary>
        public void am_SelectApplicationAndModulesforNavAsync(AB_SelectAppsAndModsInputArgs InputArgs)
        {
            _HandleSelectApplicationsAndModulesForNav(InputArgs, true);
        }

        /// <summary>
        /// Posts an empty body to SelectAppModforNav, because the request sends no input fields.
        /// InputArgs serves only to carry the user state and to be replayed on a retry.
        /// </summary>
        private AB_SelectAppsAndModsReturnArgs _HandleSelectApplicationsAndModulesForNav(
            AB_SelectAppsAndModsInputArgs InputArgs, bool IsAsync)
        {
            System.Net.WebClient wcSelectAppsModsClient = new System.Net.WebClient();
            AB_WebClientUserStateObject webClientState = am_ManageUserState(InputArgs.ap_UserState, InputArgs, wcSelectAppsModsClient, IsAsync);

            Uri wcSelectAppsModsUri = am_CreateUrl(ap_WamName, "SelectAppModforNav", null, null, null);
            wcSelectAppsModsClient.Encoding = ap_WebClientEncoding;
            if (IsAsync)
            {
                // The handler is attached before the upload, and the wrapper comes back as
                // e.UserState.
                wcSelectAppsModsClient.UploadStringCompleted += _SelectAppsModsClient_UploadStringCompleted;
                wcSelectAppsModsClient.UploadStringAsync(wcSelectAppsModsUri, "POST", "", webClientState);
                return null;
            }
            else
            {
                string sResult = string.Empty;
                Exception opException = null;
                UploadStringCompletedEventArgs e;
                try
                {
                    // A failure is captured here and turned into completion args, just as on the
                    // async path.
                    sResult = wcSelectAppsModsClient.UploadString(wcSelectAppsModsUri, "POST", "");
                }
                catch (Exception exc)
                {
                    opException = exc;
                }
                e = am_CreateUploadStringCompletedEventArgs(false, opException, sResult, webClientState);
                return _FinalizeSelectApplicationsAndModulesForNav(this, e, IsAsync);
            }
        }

        private void _SelectAppsModsClient_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            _FinalizeSelectApplicationsAndModulesForNav(sender, e, true);
        }

        /// <summary>
        /// Builds the navigation tree from one reply. Three collection maps describe how the
        /// reply's lists nest: APPS at the top, MODS attached to each application's Modules
        /// property by matching application numbers, and MODEXPLRS attached to each module's
        /// ModuleExplorers property by matching module numbers. After parsing, explorer component
        /// codes are translated to client class names, and every application and module is stamped
        /// with the server time.
        /// </summary>
        private AB_SelectAppsAndModsReturnArgs _FinalizeSelectApplicationsAndModulesForNav(
            object sender, UploadStringCompletedEventArgs e, bool IsAsync)
        {
            AB_SelectAppsAndModsReturnArgs ReturnArgs = new AB_SelectAppsAndModsReturnArgs();

            AB_WebClientUserStateObject WebClientUserState = null;
            if (am_DetermineIfWebClientCallFailed(e, out WebClientUserState))
            {
                //  Retry service call
                if (!WebClientUserState.ap_WebClientCallFailed)
                {
                    if (IsAsync)
                    {
                        (WebClientUserState.ap_InputArgs as AB_SelectAppsAndModsInputArgs).ap_UserState =
                            WebClientUserState;
                        am_SelectApplicationAndModulesforNavAsync(
                            WebClientUserState.ap_InputArgs as AB_SelectAppsAndModsInputArgs);
                        return null;
                    }
                    return _HandleSelectApplicationsAndModulesForNav(
                        WebClientUserState.ap_InputArgs as AB_SelectAppsAndModsInputArgs, false);
                }

                ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;
                ReturnArgs.ap_ReturnCode = "ER";
                ReturnArgs.ap_Messages = new List<AB_Message>() { new AB_Message("Error calling Select Apps and Mods service") };
                // Here the full exception text, including its type and stack, is added as a second
                // message.
                ReturnArgs.ap_Messages.Add(new AB_Message("Error Details:  " + e.Error.ToString()));
            }
            else
            {
                if (WebClientUserState != null)
                    ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;

                // The server time is read once from the raw reply; a missing CURDATETM falls back
                // to local time.
                DateTime dtBornOnTimeStamp = _ParseDateTimeFromXml(XDocument.Parse(e.Result));
                
                //  Return from service in an object list manager
                Dictionary<string, AB_CollectionMap> CollMaps = new Dictionary<string, AB_CollectionMap>();
                // APPS is the top-level map with no parent, so the parsed applications become the
                // root collection.
                AB_CollectionMap apps = new AB_CollectionMap(
                    "APPS",
                    typeof(AB_ApplicationEntity),
                    typeof(ObservableCollection<AB_ApplicationEntity>),
                    AB_FrameworkEntityDataMaps.ap_FrameworkEntityArgMaps[typeof(AB_ApplicationEntity).FullName].ap_Maps);
                CollMaps.Add(apps.ap_CollectionName, apps);
                // The trailing arguments name the parent collection, the parent property that
                // receives the children, and the parent's entity type.
                AB_CollectionMap mods = new AB_CollectionMap(
                    "MODS",
                    typeof(AB_ModuleEntity),
                    typeof(ObservableCollection<AB_ModuleEntity>),
                    AB_FrameworkEntityDataMaps.ap_FrameworkEntityArgMaps[typeof(AB_ModuleEntity).FullName].ap_Maps,
                    "APPS",
                    "Modules",
                    typeof(AB_ApplicationEntity));
                // Each module goes under the application whose ApplicationNumber equals the
                // module's ApplicationNumber.
                mods.am_AddPropertyMapBetweenParentAndChildCollections(
                    AB_ApplicationEntity.ApplicationNumberProperty,
                    AB_ModuleEntity.ApplicationNumberProperty);
                CollMaps.Add(mods.ap_CollectionName, mods);

                // One level further down, each explorer view is nested under its module through
                // the ModuleExplorers property.
                AB_CollectionMap modexpviews = new AB_CollectionMap(
                    "MODEXPLRS",
                    typeof(AB_ModuleExplorerEntity),
                    typeof(ObservableCollection<AB_ModuleExplorerEntity>),
                    AB_FrameworkEntityDataMaps.ap_FrameworkEntityArgMaps[typeof(AB_ModuleExplorerEntity).FullName].ap_Maps,
                    "MODS",
                    "ModuleExplorers",
                    typeof(AB_ModuleEntity));

                // The link between modules and explorers uses the same parent-child mechanism,
                // keyed on ModuleNumber.
                modexpviews.am_AddPropertyMapBetweenParentAndChildCollections(AB_ModuleEntity.ModuleNumberProperty, AB_ModuleExplorerEntity.ModuleNumberProperty);

                CollMaps.Add(modexpviews.ap_CollectionName, modexpviews);

                AB_SystemEntity oSystemEntity = null;
                Dictionary<string, AB_ParsedCollectionHolder> pchBucket = null;

                // No single-entity map is given, so oSystemEntity is not used. The result of
                // interest is pchBucket, which is keyed by collection name.
                am_ParseXmlIntoEntities<AB_SystemEntity>(e.Result, ReturnArgs, CollMaps, typeof(ObservableCollection<AB_ApplicationEntity>), null,
                    null, null, out oSystemEntity, out pchBucket);

                //  iterate through each module who's explorerbarcomponent is "SB_EBS" and set it to "AB_ExplorerBarBase"
                //  same with the explorer component, and the content window component
                
                AB_ParsedCollectionHolder pchModExpViews;
                // TryGetValue lets a reply without an explorer list skip the code translation.
                if (pchBucket.TryGetValue("MODEXPLRS", out pchModExpViews))
                {
                    foreach (AB_ModuleExplorerEntity explorerView in pchModExpViews.ap_Entities)
                    {
                        // Server component codes are mapped to client class names: SB_EBS becomes
                        // AB_ExplorerBarBase, SB_E and SB_E2 become AB_ModuleExplorerBase,
                        // SB_NLKEXP becomes AB_DrabeVikExplorer, and SB_Y becomes
                        // AB_ContentWindowBase. Any other code is left unchanged.
                        if (explorerView.ExplorerBarComponent == "SB_EBS")
                            explorerView.ExplorerBarComponent = "AB_ExplorerBarBase";
                        if (explorerView.ExplorerComponent == "SB_E" || explorerView.ExplorerComponent == "SB_E2")
                            explorerView.ExplorerComponent = "AB_ModuleExplorerBase";
                        else if (explorerView.ExplorerComponent == "SB_NLKEXP")
                            explorerView.ExplorerComponent = "AB_DrabeVikExplorer";
                        if (explorerView.ExplorerBarComponent == "SB_EBS")
                            explorerView.ExplorerComponent = "AB_ExplorerBarBase";
                        if (explorerView.ContentWindowComponent == "SB_Y")
                            explorerView.ContentWindowComponent = "AB_ContentWindowBase";
                    }
                }

                // The as cast yields null if the APPS holder is not an ObservableCollection of
                // applications. In that case the return code stays as the parser set it.
                ReturnArgs.ap_RecordSet = pchBucket["APPS"].ap_Entities as ObservableCollection<AB_ApplicationEntity>;

                if (ReturnArgs.ap_RecordSet != null)
                {
                    // The presence of an application list, even an empty one, sets OK and
                    // overrides the parsed code.
                    ReturnArgs.ap_ReturnCode = "OK";
                    foreach (AB_ApplicationEntity oExpectedApp in ReturnArgs.ap_RecordSet)
                    {
                        // Only applications and their modules are stamped here; the explorer
                        // entities are left as parsed.
                        oExpectedApp.BornOnTimeStamp = dtBornOnTimeStamp;
                        if (oExpectedApp.Modules != null)
                        {
                            foreach (AB_ModuleEntity oExpectedModule in oExpectedApp.Modules)
                            {
                                oExpectedModule.BornOnTimeStamp = dtBornOnTimeStamp;
                            }
                        }
                    }
                }
            }

            if (WebClientUserState != null)
                WebClientUserState.Dispose();
            _ResetUserState(ReturnArgs, WebClientUserState);

            // As elsewhere, an async caller receives the result through the event, and the return
            // value is null.
            if (IsAsync && ae_SelectApplicationsModulesForNavCompleted != null)
            {
                ae_SelectApplicationsModulesForNavCompleted(this, ReturnArgs);
                return null;
            }
            else
            {
                return ReturnArgs;
            }
        }

        #endregion

        #region LogOn

        /// <summary>
        /// Synchronous logon; the session cookie is stored in AB_DataPropertyController as a side
        /// effect of a successful call.
        /// </summary>
        public AB_LogOnReturnArgs am_LogOnService(AB_LogOnInputArgs InputArgs)
        {
            return _HandleLogOnAsync(InputArgs, false);
        }

        /// <summary>
        /// Asynchronous logon, with its result delivered through ae_LogOnServiceCompleted.
        /// </summary>
        public void am_LogOnAsync(AB_LogOnInputArgs InputArgs)
        {
            _HandleLogOnAsync(InputArgs, true);
        }

        /// <summary>
        /// The logon request is serialized with the data map and type of AB_ValidateUserInputArgs
        /// and posted to the LogOn operation. The rest of the flow matches validation.
        /// </summary>
        private AB_LogOnReturnArgs _HandleLogOnAsync(AB_LogOnInputArgs InputArgs, bool IsAsync)
        {
            WebClient wcLogOnClient = new WebClient();
            AB_WebClientUserStateObject webClientState = am_ManageUserState(InputArgs.ap_UserState, InputArgs, wcLogOnClient, IsAsync);

            string sPostData = am_CreatePostDataFromEntityAndInputArgs(
                null,
                InputArgs,
                null,
                AB_FrameworkInputAndReturnArgDataMaps.ap_InOutArgMaps[typeof(AB_ValidateUserInputArgs).FullName],
                typeof(AB_ValidateUserInputArgs),
                null);

            Uri wcValidateUri = am_CreateUrl(ap_WamName, "LogOn", null, null, null);
            wcLogOnClient.Encoding = ap_WebClientEncoding;
            if (IsAsync)
            {
                wcLogOnClient.UploadStringCompleted += _LogOn_UploadStringCompleted;
                wcLogOnClient.UploadStringAsync(wcValidateUri, "POST", sPostData, webClientState);
                return null;
            }
            else
            {
                string sResult = string.Empty;
                Exception opException = null;
                UploadStringCompletedEventArgs e;
                try
                {
                    sResult = wcLogOnClient.UploadString(wcValidateUri, "POST", sPostData);
                }
                catch (Exception exc)
                {
                    opException = exc;
                }
                e = am_CreateUploadStringCompletedEventArgs(false, opException, sResult, webClientState);
                return _FinalizeLogOn(this, e, IsAsync);
            }
        }

        private void _LogOn_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            _FinalizeLogOn(sender, e, true);
        }

        /// <summary>
        /// Works like validation but builds no result entity. On an OK parse it only stores the
        /// Set-Cookie header, and any other code becomes ER. The parsed system entity is discarded.
        /// </summary>
        private AB_LogOnReturnArgs _FinalizeLogOn(object sender, UploadStringCompletedEventArgs e, bool IsAsync)
        {
            AB_LogOnReturnArgs ReturnArgs = new AB_LogOnReturnArgs();

            AB_WebClientUserStateObject WebClientUserState = null;
            if (am_DetermineIfWebClientCallFailed(e, out WebClientUserState))
            {
                //  Retry service call
                if (!WebClientUserState.ap_WebClientCallFailed)
                {
                    if (IsAsync)
                    {
                        (WebClientUserState.ap_InputArgs as AB_LogOnInputArgs).ap_UserState =
                            WebClientUserState;
                        am_LogOnAsync(WebClientUserState.ap_InputArgs as AB_LogOnInputArgs);
                        return null;
                    }
                    return _HandleLogOnAsync(WebClientUserState.ap_InputArgs as AB_LogOnInputArgs, false);
                }

                ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;
                ReturnArgs.ap_ReturnCode = "ER";
                // The message wording matches the validation failure, with the exception's Message
                // appended to the same text.
                ReturnArgs.ap_Messages = new List<AB_Message>() { new AB_Message("Error calling Validate User service") };
                ReturnArgs.ap_Messages[0].Text += "  Error Details:  " + e.Error.Message;
            }
            else
            {
                if (WebClientUserState != null)
                    ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;

                AB_SystemEntity rSystemEntity = null;

                Dictionary<string, AB_ParsedCollectionHolder> pchBucket = null;
                // The parser fills the return code and messages. rSystemEntity is never attached
                // to the result.
                am_ParseXmlIntoEntities(e.Result, ReturnArgs, null, null, null, typeof(AB_SystemEntity),
                    AB_FrameworkEntityDataMaps.ap_FrameworkEntityArgMaps[typeof(AB_SystemEntity).FullName].ap_Maps,
                    out rSystemEntity, out pchBucket);

                if (ReturnArgs.ap_ReturnCode == "OK")
                {
                    //  Get the cookie we just got from the service to keep our
                    //  own session semi persistent on the server and assign it
                    //  to the property controller so that if we want we can put
                    //  it back into a cookie in the client like we did in the
                    //  clarity product
                    WebHeaderCollection webHeaders = WebClientUserState.ap_Client.ResponseHeaders;
                    // As in validation, this replaces the stored session token and needs the
                    // wrapper's client before disposal.
                    AB_DataPropertyController.ap_SessionTokenCookie = webHeaders["Set-Cookie"];
                }
                else
                {
                    ReturnArgs.ap_ReturnCode = "ER";
                }
            }

            if (WebClientUserState != null)
                WebClientUserState.Dispose();
            _ResetUserState(ReturnArgs, WebClientUserState);

            if (IsAsync && ae_LogOnServiceCompleted != null)
            {
                ae_LogOnServiceCompleted(this, ReturnArgs);
                return null;
            }
            return ReturnArgs;
        }

        #endregion

        #region Log Off

        /// <summary>
        /// Synchronous log-off; returns the server's code and messages.
        /// </summary>
        public AB_LogOffReturnArgs am_LogOffService(AB_LogOffInputArgs InputArgs)
        {
            return _HandleLogOff(InputArgs, false);
        }

        /// <summary>
        /// Asynchronous log-off, reported through ae_LogOffServiceCompleted.
        /// </summary>
        public void am_LogOffAsync(AB_LogOffInputArgs InputArgs)
        {
            _HandleLogOff(InputArgs, true);
        }

        /// <summary>
        /// Log-off sends an empty body; the input args only carry the user state for the round trip
        /// and for a retry.
        /// </summary>
        private AB_LogOffReturnArgs _HandleLogOff(AB_LogOffInputArgs InputArgs, bool IsAsync)
        {
            WebClient wcLogOffClient = new WebClient();
            AB_WebClientUserStateObject webClientState = am_ManageUserState(InputArgs.ap_UserState, InputArgs, wcLogOffClient, IsAsync);

            string sPostData = "";

            //  Create URL
            Uri wcLogOffUri = am_CreateUrl(ap_WamName, "LogOff", null, null, null);

            wcLogOffClient.Encoding = ap_WebClientEncoding;
            if (IsAsync)
            {
                wcLogOffClient.UploadStringCompleted += _LogOff_Client_UploadStringCompleted;
                wcLogOffClient.UploadStringAsync(wcLogOffUri, "POST", sPostData, webClientState);
                return null;
            }
            else
            {
                string sResult = string.Empty;
                Exception opException = null;
                UploadStringCompletedEventArgs e;
                try
                {
                    sResult = wcLogOffClient.UploadString(wcLogOffUri, "POST", sPostData);
                }
                catch (Exception exc)
                {
                    opException = exc;
                }
                e = am_CreateUploadStringCompletedEventArgs(false, opException, sResult, webClientState);
                return _FinalizeLogOff(this, e, IsAsync);
            }
        }

        private void _LogOff_Client_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            _FinalizeLogOff(sender, e, true);
        }

        /// <summary>
        /// Finalizes log-off with the shared retry, dispose and reset sequence. Only the reply's
        /// return code and messages are taken.
        /// </summary>
        private AB_LogOffReturnArgs _FinalizeLogOff(object sender, UploadStringCompletedEventArgs e, bool IsAsync)
        {
            AB_LogOffReturnArgs ReturnArgs = new AB_LogOffReturnArgs();

            AB_WebClientUserStateObject WebClientUserState = null;
            if (am_DetermineIfWebClientCallFailed(e, out WebClientUserState))
            {
                //  Retry service call
                if (!WebClientUserState.ap_WebClientCallFailed)
                {
                    if (IsAsync)
                    {
                        (WebClientUserState.ap_InputArgs as AB_LogOffInputArgs).ap_UserState =
                            WebClientUserState;
                        am_LogOffAsync(WebClientUserState.ap_InputArgs as AB_LogOffInputArgs);
                        return null;
                    }
                    return _HandleLogOff(WebClientUserState.ap_InputArgs as AB_LogOffInputArgs, false);
                }

                ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;
                ReturnArgs.ap_ReturnCode = "ER";
                ReturnArgs.ap_Messages = new List<AB_Message>() { new AB_Message("Error calling log-off service") };
                ReturnArgs.ap_Messages.Add(new AB_Message("Error Details:  " + e.Error.ToString()));
            }
            else
            {
                if (WebClientUserState != null)
                    ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;

                AB_SystemEntity rSystemEntity = null;

                Dictionary<string, AB_ParsedCollectionHolder> pchBucket = null;
                // With no maps and no entity type, the parse contributes only the return code and
                // messages to ReturnArgs.
                am_ParseXmlIntoEntities(e.Result, ReturnArgs, null, null, null, null, null,
                    out rSystemEntity, out pchBucket);

                // Unlike logon, a non-empty code from the server passes through unchanged; only a
                // missing or blank code becomes ER.
                if (string.IsNullOrWhiteSpace(ReturnArgs.ap_ReturnCode))
                {
                    ReturnArgs.ap_ReturnCode = "ER";
                }
            }

            if (WebClientUserState != null)
                WebClientUserState.Dispose();
            _ResetUserState(ReturnArgs, WebClientUserState);

            if (IsAsync && ae_LogOffServiceCompleted != null)
            {
                ae_LogOffServiceCompleted(this, ReturnArgs);
                return null;
            }
            else
            {
                return ReturnArgs;
            }
        }

        #endregion

        #endregion

        #endregion

        #region Framework Negotiation

        #region Command Bars

        #region Select Commands

        /// <summary>
        /// Synchronous form: returns the top-level command bars for a module, with their elements
        /// and submenus attached.
        /// </summary>
        public AB_SelectModuleCommandBarsReturnArgs am_SelectModuleCommandBarsService(AB_SelectModuleCommandBarsInputArgs InputArgs)
        {
            return _HandleSelectModuleCommandBars(InputArgs, false);
        }

        /// <summary>
        /// Asynchronous form, reported through ae_SelectModuleCommandBarsCompleted.
        /// </summary>
        public void am_SelectModuleCommandBarsAsync(AB_SelectModuleCommandBarsInputArgs InputArgs)
        {
            _HandleSelectModuleCommandBars(InputArgs, true);
        }

        /// <summary>
        /// Serializes the command bar input args through their own data map and posts them to
        /// SelectModCommands.
        /// </summary>
        private AB_SelectModuleCommandBarsReturnArgs _HandleSelectModuleCommandBars(AB_SelectModuleCommandBarsInputArgs InputArgs, bool IsAsync)
        {
            WebClient wcSelectModCmdBarClient = new WebClient();
            AB_WebClientUserStateObject webClientState = am_ManageUserState(InputArgs.ap_UserState, InputArgs, wcSelectModCmdBarClient, IsAsync);

            string sPostData = am_CreatePostDataFromEntityAndInputArgs(
                null,
                InputArgs,
                null,
                AB_FrameworkInputAndReturnArgDataMaps.ap_InOutArgMaps[typeof(AB_SelectModuleCommandBarsInputArgs).FullName],
                typeof(AB_SelectModuleCommandBarsInputArgs),
                null);

            Uri wcSelectModCmdBarUri = am_CreateUrl(ap_WamName, "SelectModCommands", null, null, null);

            wcSelectModCmdBarClient.Encoding = ap_WebClientEncoding;
            if (IsAsync)
            {
                // The handler is attached first, and the wrapper, which carries the input args,
                // travels as the user state.
                wcSelectModCmdBarClient.UploadStringCompleted += _SelectModCmdBar_Client_UploadStringCompleted;
                wcSelectModCmdBarClient.UploadStringAsync(wcSelectModCmdBarUri, "POST", sPostData, webClientState);
                return null;
            }
            else
            {
                string sResult = string.Empty;
                Exception opException = null;
                UploadStringCompletedEventArgs e;
                try
                {
                    sResult = wcSelectModCmdBarClient.UploadString(wcSelectModCmdBarUri, "POST", sPostData);
                }
                catch (Exception exc)
                {
                    opException = exc;
                }
                e = am_CreateUploadStringCompletedEventArgs(false, opException, sResult, webClientState);
                return _FinalizeSelectModuleCommandBars(this, e, IsAsync);
            }
        }

        private void _SelectModCmdBar_Client_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            _FinalizeSelectModuleCommandBars(sender, e, true);
        }

        /// <summary>
        /// On success, parses the bars and elements from the reply and sets OK however many bars
        /// were found. A failure retries once, then reports ER.
        /// </summary>
        private AB_SelectModuleCommandBarsReturnArgs _FinalizeSelectModuleCommandBars(
            object sender, UploadStringCompletedEventArgs e, bool IsAsync)
        {
            AB_SelectModuleCommandBarsReturnArgs ReturnArgs = new AB_SelectModuleCommandBarsReturnArgs();

            AB_WebClientUserStateObject WebClientUserState = null;
            if (am_DetermineIfWebClientCallFailed(e, out WebClientUserState))
            {
                //  Retry service call
                if (!WebClientUserState.ap_WebClientCallFailed)
                {
                    if (IsAsync)
                    {
                        (WebClientUserState.ap_InputArgs as AB_SelectModuleCommandBarsInputArgs).ap_UserState =
                            WebClientUserState;
                        am_SelectModuleCommandBarsAsync(
                            WebClientUserState.ap_InputArgs as AB_SelectModuleCommandBarsInputArgs);
                        return null;
                    }
                    return _HandleSelectModuleCommandBars(
                        WebClientUserState.ap_InputArgs as AB_SelectModuleCommandBarsInputArgs, false);
                }

                ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;
                ReturnArgs.ap_ReturnCode = "ER";
                ReturnArgs.ap_Messages = new List<AB_Message>() { new AB_Message("Error calling Select Command Bars service") };
                ReturnArgs.ap_Messages.Add(new AB_Message("Error Details:  " + e.Error.ToString()));
            }
            else
            {
                if (WebClientUserState != null)
                    ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;

                XDocument Xml = XDocument.Parse(e.Result);
                DateTime dtBornOnTimeStamp = _ParseDateTimeFromXml(Xml);
                // e.UserState is the wrapper still holding the input args, and the parser reads
                // the command bar location from them. This must happen before the wrapper is
                // disposed below.
                ObservableCollection<AB_CommandBarEntity> CommandBars = _ParseCommandBars(Xml, dtBornOnTimeStamp, e.UserState);
                ReturnArgs.ap_ReturnCode = "OK";
                ReturnArgs.ap_RecordSet = CommandBars;
            }

            if (WebClientUserState != null)
                WebClientUserState.Dispose();
            _ResetUserState(ReturnArgs, WebClientUserState);

            if (IsAsync && ae_SelectModuleCommandBarsCompleted != null)
            {
                ae_SelectModuleCommandBarsCompleted(this, ReturnArgs);
                return null;
            }
            return ReturnArgs;
        }

        /// <summary>
        /// Builds the command bar tree from two lists in one reply. CMDBARS children become bars
        /// and CMDELEM children become elements. Each element is then added to every bar with the
        /// same CommandBarNumber, and SUB-MENU elements of main bars are linked to the bar whose
        /// number equals their SubMenuID. Linked submenu bars are removed from the returned list,
        /// so only bars not used as submenus stay at the top. The location taken from the input
        /// args is copied onto every bar.
        /// </summary>
        private ObservableCollection<AB_CommandBarEntity> _ParseCommandBars(XDocument xDoc, DateTime bornOnTimeStamp, object UserState)
        {
            string commandbarlocation = string.Empty;
            AB_WebClientUserStateObject uo;
            // Both command bar requests and all-module-info requests carry a location. With any
            // other state or input args type, every bar gets an empty location.
            if (UserState is AB_WebClientUserStateObject)
            {
                uo = UserState as AB_WebClientUserStateObject;
                if (uo.ap_InputArgs is AB_SelectModuleCommandBarsInputArgs)
                    commandbarlocation = (uo.ap_InputArgs as AB_SelectModuleCommandBarsInputArgs).ap_CommandBarLocation;
                else if (uo.ap_InputArgs is AB_SelectAllModuleInfoInputArgs)
                    commandbarlocation = (uo.ap_InputArgs as AB_SelectAllModuleInfoInputArgs).ap_CommandBarLocation;
            }

            ObservableCollection<AB_CommandBarElementEntity> cbElements = new ObservableCollection<AB_CommandBarElementEntity>();
            ObservableCollection<AB_CommandBarEntity> cbs = new ObservableCollection<AB_CommandBarEntity>();

            //  Get the command bars first, get their external ids and then
            //  parse out the command elements so that we can connect them
            //  by command bar id
            foreach (XElement eConmmandBars in xDoc.Root.Elements("List"))
            {
                //  Get command bars
                if (eConmmandBars.Attribute("name").Value == "CMDBARS")
                {
                    //  Get commandBar
                    foreach (XElement eCommandBar in eConmmandBars.Elements())
                    {
                        //  Create command bar
                        AB_CommandBarEntity cb = new AB_CommandBarEntity();
                        cb.CommandBarLocation = commandbarlocation;
                        // Bars are added as soon as they are created, before their attributes are
                        // read, so the list order follows the reply.
                        cbs.Add(cb);
                        cb.BornOnTimeStamp = bornOnTimeStamp;

                        //  Populate properties from xml
                        foreach (XAttribute aCommandBar in eCommandBar.Attributes())
                        {
                            // Attributes are matched by local name, and unknown ones are ignored.
                            // A numeric field that fails int.Parse keeps the entity's starting
                            // value.
                            switch (aCommandBar.Name.LocalName)
                            {
                                case "FWBCNO":
                                    try { cb.CommandBarNumber = int.Parse(aCommandBar.Value); } catch { }
                                    break;
                                case "FWBCTYPE":
                                    cb.CommandBarType = aCommandBar.Value;
                                    break;
                                case "FWBCNM":
                                    if (aCommandBar.Value != null)
                                        cb.CommandBarName = aCommandBar.Value.Replace("&", "_");
                                    break;
                                case "FWBCDS":
                                    cb.CommandBarDescription = aCommandBar.Value;
                                    break;
                                case "FWBC0SLT":
                                    cb.ZeroItemsSelectedDefault = aCommandBar.Value;
                                    break;
                                case "FWBC1SLT":
                                    cb.OneItemsSelectedDefault = aCommandBar.Value;
                                    break;
                                case "FWBCMSLT":
                                    cb.MultipleItemsSelectedDefault = aCommandBar.Value;
                                    break;
                                case "MAINCB":
                                    // Only exactly Y marks a main bar, and any other value makes
                                    // the bar a submenu. A bar without MAINCB keeps its initial
                                    // IsSubMenu value.
                                    if (aCommandBar.Value == "Y")
                                        cb.IsSubMenu = false;
                                    else
                                        cb.IsSubMenu = true;
                                    break;
                            }
                        }
                    }
                }
                //  Get command elements
                else if (eConmmandBars.Attribute("name").Value == "CMDELEM")
                {
                    foreach (XElement eCommandElem in eConmmandBars.Elements())
                    {
                        //  Create command element
                        AB_CommandBarElementEntity cbe = new AB_CommandBarElementEntity();
                        // Elements are collected in one flat list and only attached to bars after
                        // both lists have been read, so their order in the reply does not matter.
                        cbElements.Add(cbe);

                        //  Populate properties from xml
                        foreach (XAttribute aCommandElem in eCommandElem.Attributes())
                        {
                            switch (aCommandElem.Name.LocalName)
                            {
                                case "FWBEBCNO":
                                    try { cbe.CommandBarNumber = int.Parse(aCommandElem.Value); } catch { }
                                    break;
                                case "FWCMID":
                                    // Command fields are written into cbe.Command, which relies on
                                    // a new element already holding a Command object.
                                    cbe.Command.CommandID = aCommandElem.Value;
                                    break;
                                case "FWCMNM":
                                    cbe.Command.CommandName = aCommandElem.Value;
                                    break;
                                case "FWCMDS":
                                    // The replacement is written back into the XML attribute, so
                                    // the XDocument itself changes. On the all-module-info path
                                    // the same document is parsed again for interfaces and views,
                                    // but those parsers read other lists.
                                    aCommandElem.Value = aCommandElem.Value.Replace("&", "_");
                                    cbe.Command.CommandDescription = aCommandElem.Value;
                                    break;
                                case "FWCMSMBM":
                                    // The small and large image attributes both set CommandImage.
                                    // Whichever non-blank one comes later in the element's
                                    // attribute order wins, and a blank value leaves an earlier
                                    // image in place.
                                    string image = aCommandElem.Value;
                                    if (!String.IsNullOrEmpty(image.Trim()))
                                    {
                                        cbe.Command.CommandImage = image;
                                    }
                                    break;
                                case "FWCMLGBM":
                                    string image2 = aCommandElem.Value;
                                    if (!String.IsNullOrEmpty(image2.Trim()))
                                    {
                                        cbe.Command.CommandImage = image2;
                                    }
                                    break;
                                case "FWCMSCUT":
                                    cbe.Command.ShortcutKey = aCommandElem.Value;
                                    break;
                                case "FWBECPID":
                                    try { cbe.ComponentID = int.Parse(aCommandElem.Value); }
                                    catch { }
                                    break;
                                case "FWBETYPE":
                                    cbe.ElementType = aCommandElem.Value;
                                    // REUSABLE PART elements are treated as ordinary commands.
                                    if (cbe.ElementType == "REUSABLE PART")
                                    {
                                        cbe.ElementType = "COMMAND";
                                    }
                                    break;
                                case "FWBESQNO":
                                    try { cbe.SequenceNumber = int.Parse(aCommandElem.Value); }
                                    catch { }
                                    break;
                                case "FWBESMNO":
                                    try { cbe.SubMenuID = int.Parse(aCommandElem.Value); } catch { }
                                    break;
                                case "FWBECHCK":
                                    // These flags start false and become true only for exactly
                                    // TRUE, so True or Y leave them false.
                                    cbe.Checkbutton = false;
                                    if (aCommandElem.Value == "TRUE")
                                    {
                                        cbe.Checkbutton = true;
                                    }
                                    break;
                                case "FWBESHIM":
                                    cbe.ShowImage = false;
                                    if (aCommandElem.Value == "TRUE")
                                    {
                                        cbe.ShowImage = true;
                                    }
                                    break;
                                case "FWBESHTX":
                                    cbe.ShowText = false;
                                    if (aCommandElem.Value == "TRUE")
                                    {
                                        cbe.ShowText = true;
                                    }
                                    break;
                                case "FWBECHGP":
                                    try
                                    {
                                        // A non-numeric check group leaves CheckGroup at its
                                        // starting value.
                                        cbe.CheckGroup = int.Parse(aCommandElem.Value);
                                    }
                                    catch { }
                                    break;
                                case "FWBE0SLT":
                                    cbe.ZeroItemsSelected = aCommandElem.Value;
                                    break;
                                case "FWBE1SLT":
                                    cbe.OneItemSelected = aCommandElem.Value;
                                    break;
                                case "FWBEMSLT":
                                    cbe.MultipleItemsSelected = aCommandElem.Value;
                                    break;
                                case "FWBEOPEN":
                                    cbe.OpenState = aCommandElem.Value;
                                    break;
                                case "FWBENEW":
                                    cbe.NewState = aCommandElem.Value;
                                    break;
                            }
                        }//  foreach command element xattribute

                        //  We have a temporary problem in the main app that 48 and 53 aren't available for 
                        //  other input like keydown/keyup events from web clients to recognize the back/forward 
                        //  buttons in the browser interface.  Hard coding that specific command element to ignore 
                        //  the selection requirement
                        if (cbe.Command.CommandID == "EVLA_NAV_BACK" || cbe.Command.CommandID == "EVLA_NAV_FORWARD")
                        {
                            // This runs after all of the element's attributes have been read, so
                            // it overrides whatever selection states the reply gave these two
                            // commands.
                            cbe.OneItemSelected = "";
                            cbe.ZeroItemsSelected = "";
                            cbe.MultipleItemsSelected = "";
                        }
                    }//  foreach command element element
                }
            }
            //  Now lets snap things together
            foreach (AB_CommandBarEntity eCmdBar in cbs)
            {
                // A bar without an element collection gets an empty one before matching, so every
                // returned bar has a non-null CommandBarElements.
                if (eCmdBar.CommandBarElements == null)
                    eCmdBar.CommandBarElements = new ObservableCollection<AB_CommandBarElementEntity>();

                // Matching is a nested loop over all bars and all elements. An element with
                // FWBEBCNO 7 goes into every bar whose FWBCNO is 7, and an element matching no bar
                // is dropped.
                foreach (AB_CommandBarElementEntity eCmdEl in cbElements)
                {
                    if (eCmdEl.CommandBarNumber == eCmdBar.CommandBarNumber)
                        eCmdBar.CommandBarElements.Add(eCmdEl);
                }
            }
            //  Adding subenus to appropriate menu's "submenu" setup and collecting them to remove at the end.
            List<AB_CommandBarEntity> subMenus = new List<AB_CommandBarEntity>();
            foreach (AB_CommandBarEntity registerMenu in cbs)
            {
                // Only main bars are searched, so a SUB-MENU element inside a submenu bar is not
                // linked to a further submenu here.
                if (registerMenu.IsSubMenu == false)
                {
                    foreach (AB_CommandBarElementEntity commandbarelement in registerMenu.CommandBarElements)
                    {
                        if (commandbarelement.ElementType == "SUB-MENU")
                        {
                            foreach (AB_CommandBarEntity subMenu in cbs)
                            {
                                // Every bar with the matching number is queued for removal, and
                                // the last one found ends up as SubMenuCommandBar. A bar used by
                                // two elements is queued twice.
                                if (subMenu.CommandBarNumber == commandbarelement.SubMenuID)
                                {
                                    subMenus.Add(subMenu);
                                    commandbarelement.SubMenuCommandBar = subMenu;
                                }
                            }
                        }
                    }
                }
            }

            //  Remove submenus from listed commandbars
            foreach (AB_CommandBarEntity submenu in subMenus)
            {
                try
                {
                    // ObservableCollection.Remove returns false for a bar that is already gone
                    // rather than throwing, so a duplicate queue entry removes nothing more.
                    cbs.Remove(submenu);
                }
                catch { }
            }

            // The returned list holds only the bars that no main-bar element references as a
            // submenu, in reply order.
            return cbs;
        }

        #endregion

        #endregion

        #region Module Explorers

        #region Select Module Explorer Views

        /// <summary>
        /// Synchronous form: returns the explorer views with ER when none were found.
        /// </summary>
        public AB_SelectModExpViewsReturnArgs am_SelectModuleExplorerViewsService(AB_SelectModExpViewsInputArgs InputArgs)
        {
            return _HandleSelectModuleExplorerViews(InputArgs, false);
        }

        /// <summary>
        /// Asynchronous form, reported through ae_SelectModuleExplorerViewsCompleted.
        /// </summary>
        public void am_SelectModuleExplorerViewsAsync(AB_SelectModExpViewsInputArgs InputArgs)
        {
            _HandleSelectModuleExplorerViews(InputArgs, true);
        }

        /// <summary>
        /// Serializes the explorer view input args through their own data map and posts them to
        /// SelectExpBarViews.
        /// </summary>
        private AB_SelectModExpViewsReturnArgs _HandleSelectModuleExplorerViews(AB_SelectModExpViewsInputArgs InputArgs, bool IsAsync)
        {
            WebClient wcSelectModExpViewsClient = new WebClient();
            AB_WebClientUserStateObject webClientState = am_ManageUserState(InputArgs.ap_UserState, InputArgs, wcSelectModExpViewsClient, IsAsync);

            string sPostData = am_CreatePostDataFromEntityAndInputArgs(
                null,
                InputArgs,
                null,
                AB_FrameworkInputAndReturnArgDataMaps.ap_InOutArgMaps[typeof(AB_SelectModExpViewsInputArgs).FullName],
                typeof(AB_SelectModExpViewsInputArgs),
                null);

            Uri wcSelectModExpViewsUri = am_CreateUrl(ap_WamName, "SelectExpBarViews", null, null, null);

            wcSelectModExpViewsClient.Encoding = ap_WebClientEncoding;
            if (IsAsync)
            {
                wcSelectModExpViewsClient.UploadStringCompleted += _SelectModExpViews_Client_UploadStringCompleted;
                wcSelectModExpViewsClient.UploadStringAsync(wcSelectModExpViewsUri, "POST", sPostData, webClientState);
                return null;
            }
            else
            {
                string sResult = string.Empty;
                Exception opException = null;
                UploadStringCompletedEventArgs e;
                try
                {
                    sResult = wcSelectModExpViewsClient.UploadString(wcSelectModExpViewsUri, "POST", sPostData);
                }
                catch (Exception exc)
                {
                    opException = exc;
                }
                e = am_CreateUploadStringCompletedEventArgs(false, opException, sResult, webClientState);
                return _FinalizeSelectModuleExplorerViews(this, e, IsAsync);
            }
        }

        private void _SelectModExpViews_Client_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            _FinalizeSelectModuleExplorerViews(sender, e, true);
        }

        /// <summary>
        /// On success the code is OK only if at least one view was parsed. An empty VIEWS list, or
        /// no VIEWS list at all, gives ER, and the empty collection is still attached.
        /// </summary>
        private AB_SelectModExpViewsReturnArgs _FinalizeSelectModuleExplorerViews(
            object sender, UploadStringCompletedEventArgs e, bool IsAsync)
        {
            AB_SelectModExpViewsReturnArgs ReturnArgs = new AB_SelectModExpViewsReturnArgs();

            AB_WebClientUserStateObject WebClientUserState = null;
            if (am_DetermineIfWebClientCallFailed(e, out WebClientUserState))
            {
                //  Retry service call
                if (!WebClientUserState.ap_WebClientCallFailed)
                {
                    if (IsAsync)
                    {
                        (WebClientUserState.ap_InputArgs as AB_SelectModExpViewsInputArgs).ap_UserState =
                            WebClientUserState;
                        am_SelectModuleExplorerViewsAsync(
                            WebClientUserState.ap_InputArgs as AB_SelectModExpViewsInputArgs);
                        return null;
                    }
                    return _HandleSelectModuleExplorerViews(
                        WebClientUserState.ap_InputArgs as AB_SelectModExpViewsInputArgs, false);
                }

                ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;
                ReturnArgs.ap_ReturnCode = "ER";
                ReturnArgs.ap_Messages = new List<AB_Message>() { new AB_Message("Error calling Select Module Explorer Views service") };
                ReturnArgs.ap_Messages.Add(new AB_Message("Error Details:  " + e.Error.ToString()));
            }
            else
            {
                if (WebClientUserState != null)
                    ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;

                XDocument Xml = XDocument.Parse(e.Result);
                DateTime dtBornOnTimeStamp = _ParseDateTimeFromXml(Xml);
                ObservableCollection<AB_ModuleExplorerViewEntity> ModExpViews = _ParseModuleExplorerViews(Xml, dtBornOnTimeStamp);

                // Of all the select calls, only this one reports ER when the reply contains no
                // records.
                if (ModExpViews != null && ModExpViews.Count > 0)
                    ReturnArgs.ap_ReturnCode = "OK";
                else
                    ReturnArgs.ap_ReturnCode = "ER";
                ReturnArgs.ap_RecordSet = ModExpViews;
            }

            if (WebClientUserState != null)
                WebClientUserState.Dispose();
            _ResetUserState(ReturnArgs, WebClientUserState);

            if (IsAsync && ae_SelectModuleExplorerViewsCompleted != null)
            {
                ae_SelectModuleExplorerViewsCompleted(this, ReturnArgs);
                return null;
            }
            else
            {
                return ReturnArgs;
            }
        }

        /// <summary>
        /// Reads the children of every List named VIEWS into view entities stamped with the server
        /// time; a reply with several VIEWS lists has all of them merged into one collection. Each
        /// view is added before its attributes are read. Every List element must have a name
        /// attribute, since its Value is read without a check.
        /// </summary>
        private ObservableCollection<AB_ModuleExplorerViewEntity> _ParseModuleExplorerViews(XDocument xDoc, DateTime bornOnTimeStamp)
        {
            ObservableCollection<AB_ModuleExplorerViewEntity> views = new ObservableCollection<AB_ModuleExplorerViewEntity>();
            foreach (XElement eDoc in xDoc.Root.Elements("List"))
            {
                if (eDoc.Attribute("name").Value == "VIEWS")
                {
                    foreach (XElement eComponents in eDoc.Elements())
                    {
                        AB_ModuleExplorerViewEntity cmp = new AB_ModuleExplorerViewEntity();
                        cmp.BornOnTimeStamp = bornOnTimeStamp;
                        views.Add(cmp);
                        foreach (XAttribute aProperty in eComponents.Attributes())
                        {
                            switch (aProperty.Name.LocalName)
                            {
                                case "FWRWRFID":
                                    cmp.ReferenceID = aProperty.Value;
                                    break;
                                case "FWRWRFEX":
                                    // Reference extensions are trimmed, so padded server values
                                    // compare equal to plain ones.
                                    cmp.ReferenceExtension = aProperty.Value.Trim();
                                    break;
                                case "FWRWVWNM":
                                    cmp.ViewName = aProperty.Value;
                                    break;
                                case "FWRWVWDSJ":
                                    cmp.ViewDescription = aProperty.Value;
                                    break;
                                case "FWRWSQNO":
                                    try { cmp.DisplaySequence = int.Parse(aProperty.Value); }
                                    catch { }
                                    break;
                                case "FWRWDFVW":
                                    // DefaultView is true only for Y and false for any other
                                    // value, while a view without this attribute keeps its initial
                                    // value.
                                    if (aProperty.Value == "Y")
                                        cmp.DefaultView = true;
                                    else
                                        cmp.DefaultView = false;
                                    break;
                                case "FWRWMXCT":
                                    try { cmp.MaxCount = int.Parse(aProperty.Value); }
                                    catch { }
                                    break;
                                case "FWRWAULD":
                                    // AutoLoad and ShowComponent follow the same rule: they start
                                    // false and become true only for exactly Y.
                                    cmp.AutoLoad = false;
                                    if (aProperty.Value == "Y")
                                    {
                                        cmp.AutoLoad = true;
                                    }
                                    break;
                                case "FWRWSHCP":
                                    cmp.ShowComponent = false;
                                    if (aProperty.Value == "Y")
                                    {
                                        cmp.ShowComponent = true;
                                    }
                                    break;
                                case "FWRWBDIR":
                                    cmp.BuildDirection = aProperty.Value;
                                    break;
                            }
                        }
                    }
                }
            }
            return views;
        }

        #endregion

        #region Select Columns

        /// <summary>
        /// Synchronous form: returns the column list for a view.
        /// </summary>
        public AB_SelectViewColumnsReturnArgs am_SelectViewColumnsService(AB_SelectViewColumnsInputArgs InputArgs)
        {
            return _HandleSelectViewColumnsAsync(InputArgs, false);
        }

        /// <summary>
        /// Asynchronous form, reported through ae_SelectViewColumnsCompleted.
        /// </summary>
        public void am_SelectViewColumnsAsync(AB_SelectViewColumnsInputArgs InputArgs)
        {
            _HandleSelectViewColumnsAsync(InputArgs, true);
        }

        /// <summary>
        /// Serializes the column input args through their own data map and posts them to
        /// SelectViewColumns.
        /// </summary>
        private AB_SelectViewColumnsReturnArgs _HandleSelectViewColumnsAsync(AB_SelectViewColumnsInputArgs InputArgs, bool IsAsync)
        {
            WebClient wcSelectViewColsClient = new WebClient();
            AB_WebClientUserStateObject webClientState = am_ManageUserState(InputArgs.ap_UserState, InputArgs, wcSelectViewColsClient, IsAsync);

            string sPostData = am_CreatePostDataFromEntityAndInputArgs(
                null,
                InputArgs,
                null,
                AB_FrameworkInputAndReturnArgDataMaps.ap_InOutArgMaps[typeof(AB_SelectViewColumnsInputArgs).FullName],
                typeof(AB_SelectViewColumnsInputArgs),
                null);

            Uri wcSelectViewColsUri = am_CreateUrl(ap_WamName, "SelectViewColumns", null, null, null);

            wcSelectViewColsClient.Encoding = ap_WebClientEncoding;
            if (IsAsync)
            {
                wcSelectViewColsClient.UploadStringCompleted += _SelectViewCols_Client_UploadStringCompleted;
                wcSelectViewColsClient.UploadStringAsync(wcSelectViewColsUri, "POST", sPostData, webClientState);
                return null;
            }
            else
            {
                string sResult = string.Empty;
                Exception opException = null;
                UploadStringCompletedEventArgs e;
                try
                {
                    sResult = wcSelectViewColsClient.UploadString(wcSelectViewColsUri, "POST", sPostData);
                }
                catch (Exception exc)
                {
                    opException = exc;
                }
                e = am_CreateUploadStringCompletedEventArgs(false, opException, sResult, webClientState);
                return _FinalizeSelectViewColumns(this, e, IsAsync);
            }
        }

        private void _SelectViewCols_Client_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            _FinalizeSelectViewColumns(sender, e, true);
        }

        /// <summary>
        /// Parses the COLS list into column entities, and on success returns OK even when the list
        /// is empty. A failure retries once, then reports ER with the full exception text.
        /// </summary>
        private AB_SelectViewColumnsReturnArgs _FinalizeSelectViewColumns(
            object sender, UploadStringCompletedEventArgs e, bool IsAsync)
        {
            AB_SelectViewColumnsReturnArgs ReturnArgs = new AB_SelectViewColumnsReturnArgs();

            AB_WebClientUserStateObject WebClientUserState = null;
            if (am_DetermineIfWebClientCallFailed(e, out WebClientUserState))
            {
                //  Retry service call
                if (!WebClientUserState.ap_WebClientCallFailed)
                {
                    if (IsAsync)
                    {
                        (WebClientUserState.ap_InputArgs as AB_SelectViewColumnsInputArgs).ap_UserState =
                            WebClientUserState;
                        am_SelectViewColumnsAsync(WebClientUserState.ap_InputArgs as AB_SelectViewColumnsInputArgs);
                        return null;
                    }
                    return _HandleSelectViewColumnsAsync(
                        WebClientUserState.ap_InputArgs as AB_SelectViewColumnsInputArgs, false);
                }

                ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;
                ReturnArgs.ap_ReturnCode = "ER";
                ReturnArgs.ap_Messages = new List<AB_Message>() { new AB_Message("Error calling Select View Columns service") };
                ReturnArgs.ap_Messages.Add(new AB_Message("Error Details:  " + e.Error.ToString()));
            }
            else
            {
                if (WebClientUserState != null)
                    ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;

                XDocument Xml = XDocument.Parse(e.Result);
                DateTime dtBornOnTimeStamp = _ParseDateTimeFromXml(Xml);
                // The view entity serves only as a container: the columns are collected in its
                // ViewColumns collection, and that collection is what the caller receives.
                AB_ModuleExplorerViewEntity views = new AB_ModuleExplorerViewEntity();
                foreach (XElement eDoc in Xml.Root.Elements("List"))
                {
                    if (eDoc.Attribute("name").Value == "COLS")
                    {
                        foreach (XElement element in eDoc.Elements())
                        {
                            AB_ViewColumnEntity column = new AB_ViewColumnEntity();
                            column.BornOnTimeStamp = dtBornOnTimeStamp;
                            foreach (XAttribute attribute in element.Attributes())
                            {
                                switch (attribute.Name.LocalName)
                                {
                                    case "FWSVVWNM":
                                        column.ViewName = attribute.Value;
                                        break;
                                    case "FWSVFDNM":
                                        // Dollar signs in field names become S, so X$Y is returned
                                        // as XSY.
                                        column.ViewField = attribute.Value.Replace("$", "S");
                                        break;
                                    case "FWSVDS":
                                        column.ColumnDescription = attribute.Value;
                                        break;
                                    case "FWSVDPOS":
                                        try { column.DisplaySequence = int.Parse(attribute.Value); }
                                        catch { }
                                        break;
                                    case "FWSVUS":
                                        column.OverrideUser = attribute.Value;
                                        break;
                                    case "FWSVSDIR":
                                        column.SortDirection = attribute.Value;
                                        break;
                                    case "FWSVSPOS":
                                        try { column.SortPosition = int.Parse(attribute.Value); }
                                        catch { }
                                        break;
                                    case "FWSVVBLE":
                                        column.Visible = false;
                                        // A column is visible only when the attribute is exactly
                                        // TRUE, and hidden for any other value.
                                        if (attribute.Value == "TRUE")
                                        {
                                            column.Visible = true;
                                        }
                                        break;
                                }
                            }
                            // Each column is added after its attributes are read, in reply order.
                            views.ViewColumns.Add(column);
                        }
                    }
                }
                ReturnArgs.ap_ReturnCode = "OK";
                ReturnArgs.ap_RecordSet = views.ViewColumns;
            }

            if (WebClientUserState != null)
                WebClientUserState.Dispose();
            _ResetUserState(ReturnArgs, WebClientUserState);

            if (IsAsync && ae_SelectViewColumnsCompleted != null)
            {
                ae_SelectViewColumnsCompleted(this, ReturnArgs);
                return null;
            }
            else
            {
                return ReturnArgs;
            }
        }

        #endregion

        #region Select SB Interface

        /// <summary>
        /// Synchronous form: returns the interface references found in the reply.
        /// </summary>
        public AB_SelectSbInterfaceReturnArgs am_SelectStandardBaseInterfaceService(AB_SelectSbInterfaceInputArgs InputArgs)
        {
            return _HandleSelectSbInterface(InputArgs, false);
        }

        /// <summary>
        /// Asynchronous form, reported through ae_SelectSbInterfaceCompleted.
        /// </summary>
        public void am_SelectStandardBaseInterfaceAsync(AB_SelectSbInterfaceInputArgs InputArgs)
        {
            _HandleSelectSbInterface(InputArgs, true);
        }

        /// <summary>
        /// Serializes the interface input args through their own data map and posts them to
        /// SelectSBInterface.
        /// </summary>
        private AB_SelectSbInterfaceReturnArgs _HandleSelectSbInterface(AB_SelectSbInterfaceInputArgs InputArgs, bool IsAsync)
        {
            WebClient wcSelectSbInterfaceClient = new WebClient();
            AB_WebClientUserStateObject webClientState = am_ManageUserState(InputArgs.ap_UserState, InputArgs, wcSelectSbInterfaceClient, IsAsync);

            string sPostData = am_CreatePostDataFromEntityAndInputArgs(
                null,
                InputArgs,
                null,
                AB_FrameworkInputAndReturnArgDataMaps.ap_InOutArgMaps[typeof(AB_SelectSbInterfaceInputArgs).FullName],
                typeof(AB_SelectSbInterfaceInputArgs),
                null);

            Uri wcSelectSbInterfaceUri = am_CreateUrl(ap_WamName, "SelectSBInterface", null, null, null);

            wcSelectSbInterfaceClient.Encoding = ap_WebClientEncoding;
            if (IsAsync)
            {
                wcSelectSbInterfaceClient.UploadStringCompleted += _SelectSbInterface_Client_UploadStringCompleted;
                wcSelectSbInterfaceClient.UploadStringAsync(wcSelectSbInterfaceUri, "POST", sPostData, webClientState);
                return null;
            }
            else
            {
                string sResult = string.Empty;
                Exception opException = null;
                UploadStringCompletedEventArgs e;
                try
                {
                    sResult = wcSelectSbInterfaceClient.UploadString(wcSelectSbInterfaceUri, "POST", sPostData);
                }
                catch (Exception exc)
                {
                    opException = exc;
                }
                e = am_CreateUploadStringCompletedEventArgs(false, opException, sResult, webClientState);
                return _FinalizeSelectSbInterface(this, e, IsAsync);
            }
        }

        private void _SelectSbInterface_Client_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            _FinalizeSelectSbInterface(sender, e, true);
        }

        /// <summary>
        /// On success, parses the SBREFS list and sets OK without checking the count. A failure
        /// retries once, then reports ER.
        /// </summary>
        private AB_SelectSbInterfaceReturnArgs _FinalizeSelectSbInterface(
            object sender, UploadStringCompletedEventArgs e, bool IsAsync)
        {
            AB_SelectSbInterfaceReturnArgs ReturnArgs = new AB_SelectSbInterfaceReturnArgs();

            AB_WebClientUserStateObject WebClientUserState = null;
            if (am_DetermineIfWebClientCallFailed(e, out WebClientUserState))
            {
                //  Retry service call
                if (!WebClientUserState.ap_WebClientCallFailed)
                {
                    if (IsAsync)
                    {
                        (WebClientUserState.ap_InputArgs as AB_SelectSbInterfaceInputArgs).ap_UserState =
                            WebClientUserState;
                        am_SelectStandardBaseInterfaceAsync(
                            WebClientUserState.ap_InputArgs as AB_SelectSbInterfaceInputArgs);
                        return null;
                    }
                    return _HandleSelectSbInterface(
                        WebClientUserState.ap_InputArgs as AB_SelectSbInterfaceInputArgs, false);
                }

                ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;
                ReturnArgs.ap_ReturnCode = "ER";
                ReturnArgs.ap_Messages = new List<AB_Message>() { new AB_Message("Error calling Select SB Interface service") };
                ReturnArgs.ap_Messages.Add(new AB_Message("Error Details:  " + e.Error.ToString()));
            }
            else
            {
                if (WebClientUserState != null)
                    ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;

                XDocument Xml = XDocument.Parse(e.Result);
                DateTime dtBornOnTimeStamp = _ParseDateTimeFromXml(Xml);
                ObservableCollection<AB_StandardBaseInterfaceEntity> sbinterfaces = _ParseSbInterfaces(Xml, dtBornOnTimeStamp);
                ReturnArgs.ap_RecordSet = sbinterfaces;
                ReturnArgs.ap_ReturnCode = "OK";
            }

            if (WebClientUserState != null)
                WebClientUserState.Dispose();
            _ResetUserState(ReturnArgs, WebClientUserState);

            if (IsAsync && ae_SelectSbInterfaceCompleted != null)
            {
                ae_SelectSbInterfaceCompleted(this, ReturnArgs);
                return null;
            }
            else
            {
                return ReturnArgs;
            }
        }

        /// <summary>
        /// Reads the children of every List named SBREFS into interface entities stamped with the
        /// server time.
        /// </summary>
        private ObservableCollection<AB_StandardBaseInterfaceEntity> _ParseSbInterfaces(XDocument xDoc, DateTime bornOnTimeStamp)
        {
            ObservableCollection<AB_StandardBaseInterfaceEntity> interfaces = new ObservableCollection<AB_StandardBaseInterfaceEntity>();
            foreach (XElement eDoc in xDoc.Root.Elements("List"))
            {
                if (eDoc.Attribute("name").Value == "SBREFS")
                {
                    foreach (XElement eComponents in eDoc.Elements())
                    {
                        AB_StandardBaseInterfaceEntity sbinterface = new AB_StandardBaseInterfaceEntity();
                        sbinterface.BornOnTimeStamp = bornOnTimeStamp;
                        foreach (XAttribute aProperty in eComponents.Attributes())
                        {
                            switch (aProperty.Name.LocalName)
                            {
                                case "FWSBRFID":
                                    sbinterface.ReferenceID = aProperty.Value;
                                    break;
                                case "FWSBRFEX":
                                    sbinterface.ReferenceExtension = aProperty.Value.Trim();
                                    break;
                                case "FWSBSQNO":
                                    // Sequence and DisplaySequence take the same number. If the
                                    // text does not parse, the first parse throws, so neither
                                    // property is set.
                                    try { sbinterface.Sequence = int.Parse(aProperty.Value); sbinterface.DisplaySequence = int.Parse(aProperty.Value);}
                                    catch { }
                                    break;
                                case "FWSBNM":
                                    // As with command descriptions, the underscore replacement is
                                    // also written back into the XML attribute.
                                    aProperty.Value = aProperty.Value.Replace("&", "_");
                                    sbinterface.Name = aProperty.Value;
                                    break;
                                case "FWSBDS":
                                    sbinterface.Description = aProperty.Value;
                                    break;
                                case "FWSBMDNO":
                                    try { sbinterface.ModuleNumber = int.Parse(aProperty.Value); }
                                    catch { }
                                    break;
                                case "FWSBPCMP":
                                    sbinterface.ParentComponent = aProperty.Value;
                                    break;
                                case "FWMWSMIC":
                                    sbinterface.Image = aProperty.Value;
                                    break;
                            }
                        }

                        // Each interface is added after its attributes have been read.
                        interfaces.Add(sbinterface);
                    }
                }
            }
            return interfaces;
        }

        #endregion

        #region Select All Module Info

        /// <summary>
        /// Synchronous form: one request returns command bars, explorer views and interfaces
        /// together.
        /// </summary>
        public AB_SelectAllModuleInfoReturnArgs am_SelectAllModuleInfoService(AB_SelectAllModuleInfoInputArgs InputArgs)
        {
            return _HandleSelectAllModuleInfo(InputArgs, false);
        }

        /// <summary>
        /// Asynchronous form, reported through ae_SelectAllModuleInfoCompleted.
        /// </summary>
        public void am_SelectAllModuleInfoAsync(AB_SelectAllModuleInfoInputArgs InputArgs)
        {
            _HandleSelectAllModuleInfo(InputArgs, true);
        }

        /// <summary>
        /// Serializes the all-module-info input args, which also carry the command bar location,
        /// and posts them to SelectAllModuleInfo.
        /// </summary>
        private AB_SelectAllModuleInfoReturnArgs _HandleSelectAllModuleInfo(
            AB_SelectAllModuleInfoInputArgs InputArgs, bool IsAsync)
        {
            WebClient wcSelectAllModuleInfoClient = new WebClient();
            AB_WebClientUserStateObject webClientState = am_ManageUserState(InputArgs.ap_UserState, InputArgs, wcSelectAllModuleInfoClient, IsAsync);

            string sPostData = am_CreatePostDataFromEntityAndInputArgs(
                null,
                InputArgs,
                null,
                AB_FrameworkInputAndReturnArgDataMaps.ap_InOutArgMaps[typeof(AB_SelectAllModuleInfoInputArgs).FullName],
                typeof(AB_SelectAllModuleInfoInputArgs),
                null);

            Uri wcSelectAllModuleInfoUri = am_CreateUrl(ap_WamName, "SelectAllModuleInfo", null, null, null);

            wcSelectAllModuleInfoClient.Encoding = ap_WebClientEncoding;
            if (IsAsync)
            {
                wcSelectAllModuleInfoClient.UploadStringCompleted += _SelectAllModuleInfo_ClientCompleted;
                wcSelectAllModuleInfoClient.UploadStringAsync(wcSelectAllModuleInfoUri, "POST", sPostData, webClientState);
                return null;
            }
            else
            {
                string sResult = string.Empty;
                Exception opException = null;
                UploadStringCompletedEventArgs e;
                try
                {
                    sResult = wcSelectAllModuleInfoClient.UploadString(wcSelectAllModuleInfoUri, "POST", sPostData);
                }
                catch (Exception exc)
                {
                    opException = exc;
                }
                e = am_CreateUploadStringCompletedEventArgs(false, opException, sResult, webClientState);
                // The literal false here has the same value IsAsync holds in this branch.
                return _FinalizeSelectAllModuleInfo(this, e, false);
            }
        }

        private void _SelectAllModuleInfo_ClientCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            _FinalizeSelectAllModuleInfo(sender, e, true);
        }

        /// <summary>
        /// One reply carries command bars, interfaces and explorer views. The same parsed document
        /// and the same server time feed all three parsers, and each result is wrapped in the
        /// return args type its single-purpose operation would return.
        /// </summary>
        private AB_SelectAllModuleInfoReturnArgs _FinalizeSelectAllModuleInfo(
            object sender, UploadStringCompletedEventArgs e, bool IsAsync)
        {
            AB_SelectAllModuleInfoReturnArgs ReturnArgs = new AB_SelectAllModuleInfoReturnArgs();
            AB_WebClientUserStateObject WebClientUserState = null;
            if (am_DetermineIfWebClientCallFailed(e, out WebClientUserState))
            {
                //  Retry service call
                if (!WebClientUserState.ap_WebClientCallFailed)
                {
                    if (IsAsync)
                    {
                        (WebClientUserState.ap_InputArgs as AB_SelectAllModuleInfoInputArgs).ap_UserState =
                            WebClientUserState;
                        am_SelectAllModuleInfoAsync(WebClientUserState.ap_InputArgs as AB_SelectAllModuleInfoInputArgs);
                        return null;
                    }
                    return _HandleSelectAllModuleInfo(
                        WebClientUserState.ap_InputArgs as AB_SelectAllModuleInfoInputArgs, false);
                }

                ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;
                ReturnArgs.ap_ReturnCode = "ER";
                ReturnArgs.ap_Messages = new List<AB_Message>() { new AB_Message("Error calling SelectAllModuleInfo Service") };
                ReturnArgs.ap_Messages.Add(new AB_Message("Error Details:  " + e.Error.ToString()));
            }
            else
            {
                // OK is set before parsing so that the three nested return args copy it. There is
                // no count check, so empty lists still report OK.
                ReturnArgs.ap_ReturnCode = "OK";

                if (WebClientUserState != null)
                    ReturnArgs.ap_UserState = WebClientUserState.ap_UserState;

                XDocument Xml = XDocument.Parse(e.Result);
                DateTime dtBornOnTimeStamp = _ParseDateTimeFromXml(Xml);
                // e.UserState is still the live wrapper here, and the parser takes the command bar
                // location from the AB_SelectAllModuleInfoInputArgs inside it.
                ObservableCollection<AB_CommandBarEntity> CommandBars = _ParseCommandBars(Xml, dtBornOnTimeStamp, e.UserState);
                ObservableCollection<AB_StandardBaseInterfaceEntity> StandardBaseInterfaces = _ParseSbInterfaces(Xml, dtBornOnTimeStamp);
                ObservableCollection<AB_ModuleExplorerViewEntity> ModExpViews = _ParseModuleExplorerViews(Xml, dtBornOnTimeStamp);
                // Each nested return args gets its own empty message list and the outer return
                // code.
                ReturnArgs.ap_CommandBarReturnArgs = new AB_SelectModuleCommandBarsReturnArgs(
                    new List<AB_Message>(),
                    ReturnArgs.ap_ReturnCode,
                    CommandBars);
                ReturnArgs.ap_ModuleReferenceViewsReturnArgs = new AB_SelectModExpViewsReturnArgs(
                    new List<AB_Message>(),
                    ReturnArgs.ap_ReturnCode,
                    ModExpViews);
                ReturnArgs.ap_SbInterfaceReturnArgs = new AB_SelectSbInterfaceReturnArgs(
                    new List<AB_Message>(),
                    ReturnArgs.ap_ReturnCode,
                    StandardBaseInterfaces);

            }

            if (WebClientUserState != null)
                WebClientUserState.Dispose();
            _ResetUserState(ReturnArgs, WebClientUserState);

            if (IsAsync && ae_SelectAllModuleInfoCompleted != null)
            {
                ae_SelectAllModuleInfoCompleted(this, ReturnArgs);
                return null;
            }
            else
            {
                return ReturnArgs;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// The task pane update has no implementation here. With suppression on, it writes a note
        /// to the console and returns; otherwise it throws NotImplementedException.
        /// </summary>
        public void am_UpdateTaskPaneFiles(AB_UpdateTaskPaneInputArgs InputArgs)
        {
            if (_SuppressNotImplementedExceptions)
                Console.WriteLine(this.GetType().FullName + ".am_UpdateTaskPaneFiles is not implemented");
            else
                throw new NotImplementedException();
        }

        #endregion

        #region Folders

        #region Private Properties

        /// <summary>
        /// The folders DAL is created on first use and then reused for the life of this object.
        /// </summary>
        private AB_FoldersDalForWams _FoldersFavsDal
        {
            get
            {
                if (__ffdal == null) __ffdal = new AB_FoldersDalForWams();
                return __ffdal;
            }
        }

        #endregion

        public AB_InsertReturnArgs<AB_FoldersFavoritesEntity> am_InsertFoldersFavsService(AB_InsertInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            // The inner DAL's result is cast with as, so a result of another type comes back as
            // null rather than throwing.
            return _FoldersFavsDal.am_Insert(InputArgs) as AB_InsertReturnArgs<AB_FoldersFavoritesEntity>;
        }

        public AB_PermDeleteReturnArgs am_PermDeleteFoldersFavsEntityService(AB_PermDeleteInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            // The permanent delete result is returned directly, without a cast.
            return _FoldersFavsDal.am_PermDeleteEntity(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<AB_FoldersFavoritesEntity> am_ProcessRequestFoldersFavsService(AB_ProcessRequestInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            return _FoldersFavsDal.am_ProcessRequest(InputArgs) as AB_ProcessRequestReturnArgs<AB_FoldersFavoritesEntity>;
        }

        public AB_SelectReturnArgs<AB_FoldersFavoritesEntity> am_SelectFoldersFavsService(AB_SelectInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            return _FoldersFavsDal.am_Select(InputArgs) as AB_SelectReturnArgs<AB_FoldersFavoritesEntity>;
        }

        public AB_UpdateReturnArgs<AB_FoldersFavoritesEntity> am_UpdateFoldersFavsService(AB_UpdateInputArgs<AB_FoldersFavoritesEntity> InputArgs)
        {
            return _FoldersFavsDal.am_Update(InputArgs) as AB_UpdateReturnArgs<AB_FoldersFavoritesEntity>;
        }

        #endregion

        #region Historys

        #region Private Properties

        /// <summary>
        /// The history DAL is created on first use and then reused for the life of this object.
        /// </summary>
        private AB_HistoryDalForWams _HistoryDal
        {
            get
            {
                if (__hdal == null) __hdal = new AB_HistoryDalForWams();
                return __hdal;
            }
        }

        #endregion

        public AB_InsertReturnArgs<AB_HistoryEntity> am_InsertHistoryService(AB_InsertInputArgs<AB_HistoryEntity> InputArgs)
        {
            // As with folders, the as cast turns a result of an unexpected type into null.
            return _HistoryDal.am_Insert(InputArgs) as AB_InsertReturnArgs<AB_HistoryEntity>;
        }

        public AB_PermDeleteReturnArgs am_PermDeleteHistoryEntityService(AB_PermDeleteInputArgs<AB_HistoryEntity> InputArgs)
        {
            return _HistoryDal.am_PermDeleteEntity(InputArgs);
        }

        public AB_ProcessRequestReturnArgs<AB_HistoryEntity> am_ProcessRequestHistoryService(AB_ProcessRequestInputArgs<AB_HistoryEntity> InputArgs)
        {
            return _HistoryDal.am_ProcessRequest(InputArgs) as AB_ProcessRequestReturnArgs<AB_HistoryEntity>;
        }

        public AB_SelectReturnArgs<AB_HistoryEntity> am_SelectHistoryService(AB_SelectInputArgs<AB_HistoryEntity> InputArgs)
        {
            return _HistoryDal.am_Select(InputArgs) as AB_SelectReturnArgs<AB_HistoryEntity>;
        }

        public AB_UpdateReturnArgs<AB_HistoryEntity> am_UpdateHistoryService(AB_UpdateInputArgs<AB_HistoryEntity> InputArgs)
        {
            return _HistoryDal.am_Update(InputArgs) as AB_UpdateReturnArgs<AB_HistoryEntity>;
        }

        #endregion

        #region HotLists

        #region Private Properties

        /// <summary>
        /// The hot-list DAL is created on first use and then reused for the life of this object.
        /// </summary>
        private AB_HotListDalForWams _HotListDal
        {
            get
            {
                if (__hld == null) __hld = new AB_HotListDalForWams();
                return __hld;
            }
        }

        #endregion

        public AB_InsertReturnArgs<AB_HotListEntity> am_InsertHotListService(AB_InsertInputArgs<AB_HotListEntity> InputArgs)
        {
            return _HotListDal.am_Insert(InputArgs) as AB_InsertReturnArgs<AB_HotListEntity>;
        }

        public AB_PermDeleteReturnArgs am_PermDeleteHotListEntityService(AB_PermDeleteInputArgs<AB_HotListEntity> InputArgs)
        {
            // The hot-list permanent delete is forwarded to the inner DAL's am_Delete, and that
            // result is returned as is.
            return _HotListDal.am_Delete(InputArgs);
        }

        public AB_SelectReturnArgs<AB_HotListEntity> am_SelectHotListService(AB_SelectInputArgs<AB_HotListEntity> InputArgs)
        {
            // The select result is cast with as, just like the other forwarded calls.
            return _HotListDal.am_Select(InputArgs) as AB_SelectReturnArgs<AB_HotListEntity>;
        }

        #endregion

    }
}
