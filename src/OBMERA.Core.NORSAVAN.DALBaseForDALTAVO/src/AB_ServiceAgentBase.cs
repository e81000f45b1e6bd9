/*
 * Forwards service calls to a business object ("bus") whose methods are found and called by
 * reflection at run time. Each data operation follows the same order: am_LoadBus creates the bus
 * if needed, the MethodInfo for the target bus method is looked up once and cached, and category,
 * module properties and session user are pushed onto the bus. Only a failed session user stops the
 * operation early. Otherwise a positional object array is built with placeholder slots for the bus
 * method's out values, invoked, and read back by index into this method's out parameters. Failures
 * are reported through ErrorOccurred and "ER" return codes rather than thrown, except in
 * OpenDetailer and in the setup steps before each try block.
 */
using System;
using System.Linq;
using OBMERA.Core.NORSAVAN.DaltavoConnection;
using OBMERA.Core.NORSAVAN.DataController;
using System.ServiceModel;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// IncludeExceptionDetailInFaults sends exception details to clients in SOAP faults.
    /// InstanceContextMode.Single makes WCF use one instance of this class for every request, so
    /// ap_Bus, ap_BusType and all cached MethodInfo fields are shared across calls for the life of
    /// the host. ConcurrencyMode is not set, so the WCF default of Single applies and calls on this
    /// instance do not overlap.
    /// </summary>
    [ServiceBehavior(IncludeExceptionDetailInFaults = true, InstanceContextMode = InstanceContextMode.Single)]
    public abstract class AB_ServiceAgentBase : AB_IServiceAgentBase
    {
        /// <summary>
        /// Static, so one logger is created when the type is initialized and is shared by every
        /// instance and every derived class.
        /// </summary>
        private static readonly AB_ILogger logger = AB_LoggerFactory.am_GetLogger();
        /// <summary>
        /// The object that every reflected call is invoked on. Null means "not loaded": am_LoadBus
        /// then creates a new one, and _ResetDaltavoConnection sets it back to null.
        /// </summary>
        protected object ap_Bus { get; set; }
        /// <summary>
        /// Used for every GetMethod lookup right after am_LoadBus, so it must be assigned together
        /// with ap_Bus.
        /// </summary>
        protected Type ap_BusType { get; set; }
        /// <summary>
        /// Each MethodInfo cache is filled on the first call of its operation and reused
        /// afterwards. Clearing ap_Bus does not clear these caches, so a recreated bus must be an
        /// instance of the same type, or Invoke throws TargetException.
        /// </summary>
        System.Reflection.MethodInfo _SelectMethod { get; set; }
        System.Reflection.MethodInfo _OpenDetailerMethod { get; set; }
        System.Reflection.MethodInfo _FetchMethod { get; set; }
        System.Reflection.MethodInfo _InsertMethod { get; set; }
        System.Reflection.MethodInfo _UpdateMethod { get; set; }
        System.Reflection.MethodInfo _SoftDeleteMethod { get; set; }
        System.Reflection.MethodInfo _PermDeleteMethod { get; set; }
        System.Reflection.MethodInfo _ProcessRequestMethod { get; set; }
        System.Reflection.MethodInfo _SelectForSubBrowserMethod { get; set; }
        System.Reflection.MethodInfo _FetchForDetailMethod { get; set; }
        System.Reflection.MethodInfo _GetTitleMethod { get; set; }
        System.Reflection.MethodInfo _GetMessageForRecordMethod { get; set; }
        System.Reflection.MethodInfo _SetXmlPropertiesMethod { get; set; }
        System.Reflection.MethodInfo _SetSessionUserMethod { get; set; }
        System.Reflection.MethodInfo _SetModuleProperties { get; set; }

        /// <summary>
        /// The virtual hook is called from the base constructor. A derived override therefore runs
        /// before the derived constructor body, and at that point it sees only the values set by
        /// field initializers.
        /// </summary>
        public AB_ServiceAgentBase()
        {
            am_SetParentProperties();
        }

        /// <summary>
        /// Empty default, so derived classes that have nothing to set need not override it.
        /// </summary>
        protected virtual void am_SetParentProperties() { }

        /// <summary>
        /// The finalizer only writes a debug log entry; it does not release the bus or end the
        /// connection. It runs on the garbage collector's finalizer thread at a time that cannot be
        /// predicted.
        /// </summary>
        ~AB_ServiceAgentBase()
        {
            logger.am_WriteLog("Unknown Module", AB_LogLevel.Debug, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.~A.B_ServiceAgentBase()", "Executing Destructor");
        }

        /// <summary>
        /// Pushes application and module identity onto the bus. The values are reordered to match
        /// the bus method's positional parameters: arguments (1, 7, "AppDesc", "ModDesc", "App",
        /// "Mod") become {1, "App", "AppDesc", 7, "Mod", "ModDesc"}. Exceptions are logged and
        /// swallowed, so the calling operation continues even when the properties were not set.
        /// </summary>
        void _SetBusModuleProperties(int ApplicationNumber, int ModuleNumber, string ApplicationDescription, string ModuleDescription, string ApplicationName, string ModuleName)
        {
            try
            {
                if (_SetModuleProperties == null)
                {
                    // Type.GetMethod(string) returns null when no public method has this name and
                    // throws AmbiguousMatchException when the name is overloaded. Either case ends
                    // in the catch below: null leads to a NullReferenceException on Invoke.
                    _SetModuleProperties = ap_BusType.GetMethod("SetModuleProperties");
                }
                _SetModuleProperties.Invoke(ap_Bus, new object[] { ApplicationNumber, ApplicationName, ApplicationDescription, ModuleNumber, ModuleName, ModuleDescription });
            }
            catch (Exception ex)
            {
                // The logger receives this method's ParameterInfo array followed by the argument
                // values in declaration order. That is why the values are listed here in signature
                // order and not in the order used for Invoke.
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase._SetBusModuleProperties()", String.Format("Exception occurred in try/catch attempting to execute SetModuleProperties. The exception was {0}", ex)
                              , System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName);
            }
        }

        /// <summary>
        /// Sends the caller's category to the bus together with three settings read from the static
        /// AB_DataPropertyController. Each call uses whatever values those static members hold at
        /// that moment. Errors are logged and not passed on.
        /// </summary>
        void _SetBusCategory(string Category)
        {
            try
            {
                if (_SetXmlPropertiesMethod == null)
                {
                    _SetXmlPropertiesMethod = ap_BusType.GetMethod("SetXMLProperties");
                }
                // Positional order for SetXMLProperties: auto-generate flag, category,
                // add-field-info flag, XML type.
                _SetXmlPropertiesMethod.Invoke(ap_Bus, new object[] { AB_DataPropertyController.ap_AutoGenerateElement, Category, AB_DataPropertyController.ap_AddFieldInfo, AB_DataPropertyController.ap_XmlType });
            }
            catch (Exception ex)
            {
                logger.am_WriteLog("Unknown Module", AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase._SetBusCategory()", string.Format("Exception occurred in try/catch attempting to execute SetXMLProperties. The exception was {0}", ex), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Category);
            }
        }

        /// <summary>
        /// Sets the bus's session user. The bus method returns a code and reports its message
        /// through its second, by-reference parameter. Callers treat only the exact code "ER" as
        /// failure, so null, empty or any other return value lets the operation go on.
        /// </summary>
        void _SetSessionUser(string Username, out string ErrorMessage, out string ReturnCode)
        {
            try
            {
                if (_SetSessionUserMethod == null)
                {
                    _SetSessionUserMethod = ap_BusType.GetMethod("SetSessionUser");
                }

                // Out parameters must be definitely assigned before they are read. These values
                // also become the initial contents of the array slots passed to Invoke.
                ErrorMessage = "";
                ReturnCode = "";
                // MethodInfo.Invoke writes by-ref and out values back into the argument array, not
                // into the locals that seeded it. For that reason the message is read from
                // ParmsArray[1] after the call.
                object[] ParmsArray = { Username, ErrorMessage };
                // The return value is cast to string. A non-string result throws
                // InvalidCastException, which the catch below turns into the "ER" code.
                ReturnCode = (string)_SetSessionUserMethod.Invoke(ap_Bus, ParmsArray);
                ErrorMessage = (string)ParmsArray[1];
            }
            catch (Exception ex)
            {
                // When the bus method itself throws, Invoke wraps the exception in
                // TargetInvocationException, so ex.Message is the wrapper's message and not the
                // inner one. The full exception, inner one included, still reaches the log through
                // the formatted string.
                ErrorMessage = ex.Message;
                ReturnCode = "ER";
                logger.am_WriteLog("Unknown Module", AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase._SetSessionUser()", string.Format("Exception occurred in try/catch attempting to execute SetSessionUser. The exception was {0}", ex), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, ErrorMessage, ReturnCode);
            }
        }

        /// <summary>
        /// Public entry point that drops the bus and ends the shared connection session. The next
        /// data operation creates a fresh bus through am_LoadBus.
        /// </summary>
        public void Disconnect()
        {
            _ResetDaltavoConnection();
        }

        /// <summary>
        /// Exceptions here are logged and not rethrown, so Select can call this from its own catch
        /// block without raising a second exception.
        /// </summary>
        void _ResetDaltavoConnection()
        {
            try
            {
                logger.am_WriteLog("Unknown Module", AB_LogLevel.Debug, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase._ResetDaltavoConnection()",
                    string.Format("Attempting to End DALTAVO connection {0}.", AB_DaltavoConnection.ap_IsConnected.ToString()));
                // The bus reference is cleared before the session is ended. If ending the session
                // throws, the bus is still dropped and the next call recreates it.
                ap_Bus = null;

                // The session is ended only when the static connection reports itself connected,
                // so calling Disconnect twice does not try to end an already-ended session.
                if (AB_DaltavoConnection.ap_IsConnected)
                {
                    AB_DaltavoConnection.am_EndDaltavoSession();
                }
                logger.am_WriteLog("Unknown Module", AB_LogLevel.Information, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase._ResetDaltavoConnection()", "Disconnected from DALTAVO.");
            }
            catch (Exception ex)
            {
                logger.am_WriteLog("Unknown Module", AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase._ResetDaltavoConnection()",
                    string.Format("Error reseting connection {0}", ex.Message));
            }
        }

        /// <summary>
        /// Opens the static connection from configuration only when it is not already connected.
        /// Repeated calls do nothing while the connection stays up. It is protected static so
        /// derived classes can call it.
        /// </summary>
        protected static void am_EstablishDaltavoConnection()
        {
            if (!AB_DaltavoConnection.ap_IsConnected)
            {
                AB_DaltavoConnection.am_CreateConnectionFromConfig();
            }
        }

        /// <summary>
        /// Liveness probe. It returns true whenever the request reaches this instance and does not
        /// touch the bus or the connection.
        /// </summary>
        public bool TestRemoteInterface()
        {
            logger.am_WriteLog("Unknown Module", AB_LogLevel.Debug, "AB_ServiceAgentBase.TestRemoteInterface()", "Verify Process is responding.");
            return true;
        }

        /// <summary>
        /// Lazy creation: am_CreateBus runs only while ap_Bus is null. The bus built on the first
        /// call is reused by every later call until _ResetDaltavoConnection clears it.
        /// </summary>
        protected virtual void am_LoadBus()
        {
            if (ap_Bus == null)
            {
                am_CreateBus();
            }
        }
        /// <summary>
        /// Empty here. An override must assign both ap_Bus and ap_BusType, because each operation
        /// calls ap_BusType.GetMethod right after am_LoadBus.
        /// </summary>
        protected virtual void am_CreateBus()
        {

        }

        /// <summary>
        /// Runs the bus's SelectRecordSet and returns the record count, XML, paging flags and
        /// completion status. The bus load, the method lookup and the three setup calls sit outside
        /// the try block. An exception they let through reaches WCF as a fault instead of setting
        /// ErrorOccurred.
        /// </summary>
        public virtual void Select(string Username, string DaltavoBusinessObjectName, string xmlInput, string Method
                                 , int MaxCount, string View, bool Filter, string SetRecord, bool SelectChildRecords
                                 , string Category, int ApplicationNumber, int ModuleNumber, string ApplicationDescription
                                 , string ModuleDescription, string ApplicationName, string ModuleName, bool AddMessage, bool AddTitle
                                 , out int RecordCount, out string XMLOutput, out string ReturnCode, out bool PreviousRecord
                                 , out bool MoreRecords, out string CompletionStatus, out bool ErrorOccurred)
        {
            // Instantiate Business Object & Assign Required properties to new object.
            am_LoadBus();
            if (_SelectMethod == null)
            {
                // The bus method is named SelectRecordSet, which differs from this operation's
                // name.
                _SelectMethod = ap_BusType.GetMethod("SelectRecordSet");
            }

            // Setup order is category, then module properties, then session user. The first two
            // only log their own failures; only the session user result can stop the operation.
            _SetBusCategory(Category);

            _SetBusModuleProperties(ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName);

            string ErrorMessage = "";
            // A separate local keeps the session-user code apart from the ReturnCode out
            // parameter, which is set later from the bus result.
            string RetCode = "";
            _SetSessionUser(Username, out ErrorMessage, out RetCode);
            // On this early return every out parameter is assigned, as C# requires before
            // returning. ErrorOccurred is true and the status carries the bus's session message.
            if (RetCode == "ER")
            {
                // Out parameters are filtered out of the ParameterInfo list because none of them
                // are assigned yet. This keeps the list aligned with the input values passed after
                // it.
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.Select()", String.Format("A problem occurred while attempting to execute _SetSessionUser. A return code of 'ER' was received."), System.Reflection.MethodBase.GetCurrentMethod().GetParameters().Where(o => !o.IsOut).ToArray(), Username, DaltavoBusinessObjectName, xmlInput, Method, MaxCount, View, Filter, SetRecord, SelectChildRecords, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, AddMessage, AddTitle);
                ErrorOccurred = true;
                RecordCount = 0;
                PreviousRecord = false;
                MoreRecords = false;
                CompletionStatus = "Daltavo Service Agent failed to set session user: " + ErrorMessage;
                ReturnCode = "ER";
                XMLOutput = "";
                return;
            }

            try
            {
                // These assignments satisfy definite assignment before the variables are read into
                // the array. The values also seed the by-reference slots of the bus call.
                RecordCount = 0;
                XMLOutput = "";
                ReturnCode = "";
                PreviousRecord = false;
                MoreRecords = false;
                CompletionStatus = "";

                // Slots 0 to 8 are inputs and slots 9 to 14 receive results: 9 count, 10 XML, 11
                // return code, 12 previous-record flag, 13 more-records flag, 14 status. AddTitle
                // goes before AddMessage here, the reverse of this method's signature, because
                // Invoke binds by position to the bus method's declared order.
                object[] ParmsArray = { DaltavoBusinessObjectName, xmlInput, Method, MaxCount, View, Filter
                                , SelectChildRecords, AddTitle, AddMessage, RecordCount, XMLOutput, ReturnCode, PreviousRecord
                                , MoreRecords, CompletionStatus};

                // The bus writes its out values back into ParmsArray. The return value of Invoke
                // is not used.
                _SelectMethod.Invoke(ap_Bus, ParmsArray);

                // (int) and (bool) are unboxing casts. A slot holding null or another type throws,
                // and the catch below then turns the call into an error result.
                RecordCount = (int)ParmsArray[9];
                XMLOutput = (string)ParmsArray[10];
                ReturnCode = (string)ParmsArray[11];
                PreviousRecord = (bool)ParmsArray[12];
                MoreRecords = (bool)ParmsArray[13];
                CompletionStatus = (string)ParmsArray[14];
                ErrorOccurred = false;

                // Every out parameter is assigned by this point, so the full ParameterInfo list,
                // outs included, lines up with the values logged.
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Debug, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.Select()",
                    string.Format("DALTAVO call has completed."), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, DaltavoBusinessObjectName, xmlInput, Method, MaxCount, View, Filter, SetRecord, SelectChildRecords, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, AddMessage, AddTitle, RecordCount, XMLOutput, ReturnCode, PreviousRecord, MoreRecords, CompletionStatus, ErrorOccurred);
            }
            catch (Exception ex)
            {
                // All outputs are reset so that partial values from a failed invoke are not
                // returned.
                ErrorOccurred = true;
                RecordCount = 0;
                PreviousRecord = false;
                MoreRecords = false;
                CompletionStatus = "Daltavo Service Agent failed to Select: " + ex.Message;
                ReturnCode = "ER";
                XMLOutput = "";
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.Select()", String.Format("Exception occurred in try/catch attempting to execute SelectRecordSet on {1}. The exception was {0}", ex, ap_BusType.Name), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, DaltavoBusinessObjectName, xmlInput, Method, MaxCount, View, Filter, SetRecord, SelectChildRecords, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, AddMessage, AddTitle, RecordCount, XMLOutput, ReturnCode, PreviousRecord, MoreRecords, CompletionStatus, ErrorOccurred);
                // Select is the only operation that resets the connection after an exception. The
                // next call of any operation therefore builds a new bus through am_LoadBus.
                _ResetDaltavoConnection();
            }
        }

        /// <summary>
        /// Calls the bus's DetailController without setting category, module properties or session
        /// user, and without a try block. ErrorOccurred is always false on return, and any
        /// exception from loading, lookup or Invoke propagates to the caller.
        /// </summary>
        public virtual void OpenDetailer(string DaltavoBusinessObjectName, string CommandID, int ModuleNumber, double PrimaryKey, out bool ErrorOccurred)
        {
            ErrorOccurred = false;

            // Instantiate Business Object With Required properties
            am_LoadBus();
            if (_OpenDetailerMethod == null)
            {
                _OpenDetailerMethod = ap_BusType.GetMethod("DetailController");
            }

            // Positional arguments: object name, a fixed 0, module number, command ID and the key
            // as text. double.ToString uses the current culture, so 42.5 may be sent as "42.5" or
            // "42,5" depending on the thread's culture, while 42 becomes "42".
            _OpenDetailerMethod.Invoke(ap_Bus, new object[] { DaltavoBusinessObjectName, 0, ModuleNumber, CommandID, PrimaryKey.ToString() });
        }

        /// <summary>
        /// Runs the bus's Fetch with the same setup sequence as Select and returns XML and a return
        /// code. Unlike Select, a failure does not reset the connection.
        /// </summary>
        public virtual void Fetch(string Username, string DaltavoBusinessObjectName, string inputXML, bool SelectChildRecords, string Category, int ApplicationNumber, int ModuleNumber, string ApplicationDescription, string ModuleDescription, string ApplicationName, string ModuleName, bool AddTitle, bool AddMessage, string DetailMethod, out string XMLOutput, out string RetCode, out bool ErrorOccurred)
        {
            ErrorOccurred = false;

            // Instantiate Business Object & Assign Required properties to new object.
            am_LoadBus();

            if (_FetchMethod == null)
            {
                _FetchMethod = ap_BusType.GetMethod("Fetch");
            }

            _SetBusCategory(Category);
            _SetBusModuleProperties(ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName);

            string ErrorMessage = "";
            // RetCode1 holds the session-user code because RetCode is already the name of the out
            // parameter returned to the caller.
            string RetCode1 = "";
            _SetSessionUser(Username, out ErrorMessage, out RetCode1);
            // The early return assigns both out results; ErrorOccurred was already set to false at
            // entry and is raised here.
            if (RetCode1 == "ER")
            {
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.Fetch()", String.Format("A problem occurred while attempting to execute _SetSessionUser. A return code of 'ER' was received."), System.Reflection.MethodBase.GetCurrentMethod().GetParameters().Where(o => !o.IsOut).ToArray(), Username, DaltavoBusinessObjectName, inputXML, SelectChildRecords, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, AddTitle, AddMessage, DetailMethod);
                ErrorOccurred = true;
                RetCode = "ER";
                XMLOutput = "";
                return;
            }

            try
            {
                XMLOutput = "";
                RetCode = "";
                // Slots 0 to 5 are inputs (name, XML, child flag, detail method, title flag,
                // message flag). Slot 6 receives the XML and slot 7 the return code. The
                // DetailMethod parameter sits fourth here, not last as in this method's signature.
                object[] ParmsArray = { DaltavoBusinessObjectName, inputXML, SelectChildRecords, DetailMethod
                                        , AddTitle, AddMessage, XMLOutput, RetCode };
                _FetchMethod.Invoke(ap_Bus, ParmsArray);

                // Read back by position after Invoke. A non-string value makes the cast throw,
                // which is caught below.
                XMLOutput = (string)ParmsArray[6];
                RetCode = (string)ParmsArray[7];
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Debug, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.Fetch()",
                    string.Format("DALTAVO call has completed."), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, DaltavoBusinessObjectName, inputXML, SelectChildRecords, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, AddTitle, AddMessage, DetailMethod, XMLOutput, RetCode, ErrorOccurred);
            }
            catch (Exception ex)
            {
                ErrorOccurred = true;
                RetCode = "ER";
                XMLOutput = "";
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.Fetch()", string.Format("Exception occurred while attempting to execute Fetch on {0}. The exception was {1}", ap_BusType.Name, ex), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, DaltavoBusinessObjectName, inputXML, SelectChildRecords, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, AddTitle, AddMessage, DetailMethod, XMLOutput, RetCode, ErrorOccurred);
            }
        }

        /// <summary>
        /// Calls the bus's Insert. Category, module properties and session user are set first. A
        /// session failure or an exception gives ErrorOccurred true, empty OutputXML and code "ER".
        /// </summary>
        public virtual void Insert(string Username, string DaltavoBusinessObjectName, string InputXML
                                     , string Category, int ApplicationNumber, int ModuleNumber, string ApplicationDescription
                                     , string ModuleDescription, string ApplicationName, string ModuleName, out string OutputXML
                                     , out string ReturnCode, out bool ErrorOccurred)
        {
            ErrorOccurred = false;

            // No explanatory comment at this point in Insert, but the same lazy load applies: the
            // bus is created only if none exists yet.
            am_LoadBus();
            if (_InsertMethod == null)
            {
                _InsertMethod = ap_BusType.GetMethod("Insert");
            }

            _SetBusCategory(Category);
            _SetBusModuleProperties(ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName);
            string ErrorMessage = "";
            string RetCode1 = "";
            _SetSessionUser(Username, out ErrorMessage, out RetCode1);
            if (RetCode1 == "ER")
            {
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.Insert()", String.Format("A problem occurred while attempting to execute _SetSessionUser. A return code of 'ER' was received."), System.Reflection.MethodBase.GetCurrentMethod().GetParameters().Where(o => !o.IsOut).ToArray(), Username, DaltavoBusinessObjectName, InputXML, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName);
                ErrorOccurred = true;
                OutputXML = "";
                ReturnCode = "ER";
                return;
            }

            try
            {
                OutputXML = "";
                ReturnCode = "";
                // Slot layout: 0 object name, 1 input XML, 2 output XML, 3 return code. Update,
                // SoftDeleteEntity and PermDeleteEntity use the same four-slot shape.
                object[] ParmsArray = { DaltavoBusinessObjectName, InputXML, OutputXML, ReturnCode };
                _InsertMethod.Invoke(ap_Bus, ParmsArray);

                // A direct cast, so a non-string slot throws and is reported as an error. Update
                // reads the same slots with "as" instead.
                OutputXML = (string)ParmsArray[2];
                ReturnCode = (string)ParmsArray[3];
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Debug, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.Insert()",
                    string.Format("DALTAVO call has completed."), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, DaltavoBusinessObjectName, InputXML, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, OutputXML, ReturnCode, ErrorOccurred);
            }
            catch (Exception ex)
            {
                ErrorOccurred = true;
                OutputXML = "";
                ReturnCode = "ER";
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.Insert()", string.Format("Exception occurred while attempting to execute Insert on {0}. The exception was {1}", ap_BusType.Name, ex), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, DaltavoBusinessObjectName, InputXML, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, OutputXML, ReturnCode, ErrorOccurred);
            }
        }

        /// <summary>
        /// Same flow as Insert but calls the bus's Update.
        /// </summary>
        public virtual void Update(string Username, string DaltavoBusinessObjectName, string XmlInput
                                     , string Category, int ApplicationNumber, int ModuleNumber, string ApplicationDescription
                                     , string ModuleDescription, string ApplicationName, string ModuleName, out string XMLOutput
                                     , out string ReturnCode, out bool ErrorOccurred)
        {
            ErrorOccurred = false;

            // Instantiate Business Object & Assign Required properties to new object.
            am_LoadBus();
            if (_UpdateMethod == null)
            {
                _UpdateMethod = ap_BusType.GetMethod("Update");
            }
            _SetBusCategory(Category);
            _SetBusModuleProperties(ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName);
            string ErrorMessage = "";
            string RetCode1 = "";
            _SetSessionUser(Username, out ErrorMessage, out RetCode1);
            if (RetCode1 == "ER")
            {
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.Update()", String.Format("A problem occurred while attempting to execute _SetSessionUser. A return code of 'ER' was received."), System.Reflection.MethodBase.GetCurrentMethod().GetParameters().Where(o => !o.IsOut).ToArray(), Username, DaltavoBusinessObjectName, XmlInput, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName);
                ErrorOccurred = true;
                XMLOutput = "";
                ReturnCode = "ER";
                return;
            }

            try
            {
                XMLOutput = "";
                ReturnCode = "";
                object[] ParmsArray = { DaltavoBusinessObjectName, XmlInput, XMLOutput, ReturnCode };
                _UpdateMethod.Invoke(ap_Bus, ParmsArray);

                // "as string" yields null for a non-string slot instead of throwing. A mismatched
                // result therefore comes back as null with ErrorOccurred false, unlike the direct
                // casts in the other operations.
                XMLOutput = ParmsArray[2] as string;
                ReturnCode = ParmsArray[3] as string;
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Debug, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.Update()",
                    string.Format("DALTAVO call has completed."), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, DaltavoBusinessObjectName, XmlInput, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, XMLOutput, ReturnCode, ErrorOccurred);
            }
            catch (Exception ex)
            {
                ErrorOccurred = true;
                XMLOutput = "";
                ReturnCode = "ER";
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.Update()", string.Format("Exception occurred while attempting to execute Update on {0}. The exception was {1}", ap_BusType.Name, ex), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, DaltavoBusinessObjectName, XmlInput, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, XMLOutput, ReturnCode, ErrorOccurred);
            }
        }

        /// <summary>
        /// Same flow and slot layout as Insert, invoking the bus method named SoftDelete.
        /// </summary>
        public virtual void SoftDeleteEntity(string Username, string DaltavoBusinessObjectName, string XmlInput
                                     , string Category, int ApplicationNumber, int ModuleNumber, string ApplicationDescription
                                     , string ModuleDescription, string ApplicationName, string ModuleName, out string XMLOutput
                                     , out string ReturnCode, out bool ErrorOccurred)
        {
            ErrorOccurred = false;

            am_LoadBus();
            if (_SoftDeleteMethod == null)
            {
                _SoftDeleteMethod = ap_BusType.GetMethod("SoftDelete");
            }
            _SetBusCategory(Category);
            _SetBusModuleProperties(ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName);
            string ErrorMessage = "";
            string RetCode1 = "";
            _SetSessionUser(Username, out ErrorMessage, out RetCode1);
            if (RetCode1 == "ER")
            {
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.SoftDeleteEntity()", String.Format("A problem occurred while attempting to execute _SetSessionUser. A return code of 'ER' was received."), System.Reflection.MethodBase.GetCurrentMethod().GetParameters().Where(o => !o.IsOut).ToArray(), Username, DaltavoBusinessObjectName, XmlInput, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName);
                ErrorOccurred = true;
                XMLOutput = "";
                ReturnCode = "ER";
                return;
            }

            try
            {
                XMLOutput = "";
                ReturnCode = "";
                object[] ParmsArray = { DaltavoBusinessObjectName, XmlInput, XMLOutput, ReturnCode };
                _SoftDeleteMethod.Invoke(ap_Bus, ParmsArray);

                XMLOutput = (string)ParmsArray[2];
                ReturnCode = (string)ParmsArray[3];
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Debug, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.SoftDeleteEntity()",
                    string.Format("DALTAVO call has completed"), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, DaltavoBusinessObjectName, XmlInput, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, XMLOutput, ReturnCode, ErrorOccurred);
            }
            catch (Exception ex)
            {
                ErrorOccurred = true;
                XMLOutput = "";
                ReturnCode = "ER";
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.SoftDeleteEntity()", string.Format("Exception occurred while attempting to execute SoftDelete on {0}. The exception was {1}", ap_BusType.Name, ex), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, DaltavoBusinessObjectName, XmlInput, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, XMLOutput, ReturnCode, ErrorOccurred);
            }
        }

        /// <summary>
        /// Same flow and slot layout as Insert, invoking the bus method named PermDelete.
        /// </summary>
        public virtual void PermDeleteEntity(string Username, string DaltavoBusinessObjectName, string XmlInput
                                     , string Category, int ApplicationNumber, int ModuleNumber, string ApplicationDescription
                                     , string ModuleDescription, string ApplicationName, string ModuleName, out string XMLOutput
                                     , out string ReturnCode, out bool ErrorOccurred)
        {
            ErrorOccurred = false;

            am_LoadBus();
            if (_PermDeleteMethod == null)
            {
                _PermDeleteMethod = ap_BusType.GetMethod("PermDelete");
            }
            _SetBusCategory(Category);
            _SetBusModuleProperties(ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName);
            string ErrorMessage = "";
            string RetCode1 = "";
            _SetSessionUser(Username, out ErrorMessage, out RetCode1);
            if (RetCode1 == "ER")
            {
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.PermDeleteEntity()", String.Format("A problem occurred while attempting to execute _SetSessionUser. A return code of 'ER' was received."), System.Reflection.MethodBase.GetCurrentMethod().GetParameters().Where(o => !o.IsOut).ToArray(), Username, DaltavoBusinessObjectName, XmlInput, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName);
                ErrorOccurred = true;
                XMLOutput = "";
                ReturnCode = "ER";
                return;
            }

            try
            {
                XMLOutput = "";
                ReturnCode = "";
                object[] ParmsArray = { DaltavoBusinessObjectName, XmlInput, XMLOutput, ReturnCode };
                _PermDeleteMethod.Invoke(ap_Bus, ParmsArray);

                XMLOutput = (string)ParmsArray[2];
                ReturnCode = (string)ParmsArray[3];
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Debug, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.PermDeleteEntity()",
                    string.Format("DALTAVO call has completed"), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, DaltavoBusinessObjectName, XmlInput, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, XMLOutput, ReturnCode, ErrorOccurred);
            }
            catch (Exception ex)
            {
                ErrorOccurred = true;
                XMLOutput = "";
                ReturnCode = "ER";
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.PermDeleteEntity()", string.Format("Exception occurred while attempting to execute PermDelete on {0}. The exception was {1}", ap_BusType.Name, ex), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, DaltavoBusinessObjectName, XmlInput, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, XMLOutput, ReturnCode, ErrorOccurred);
            }
        }

        /// <summary>
        /// Runs a command on the bus's ProcessRequest. The fetch-first choice is passed as text,
        /// and the two result slots come before it in the array.
        /// </summary>
        public virtual void ProcessRequest(string Username, string DaltavoBusinessObjectName, string CommandID, string XmlInput
                                     , bool ProcessChildCollection, bool FetchRecordFirst, string Category, int ApplicationNumber, int ModuleNumber, string ApplicationDescription
                                     , string ModuleDescription, string ApplicationName, string ModuleName, out string XMLOutput
                                     , out string ReturnCode, out bool ErrorOccurred)
        {
            ErrorOccurred = false;

            am_LoadBus();

            if (_ProcessRequestMethod == null)
            {
                _ProcessRequestMethod = ap_BusType.GetMethod("ProcessRequest");
            }

            _SetBusCategory(Category);
            _SetBusModuleProperties(ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName);
            string ErrorMessage = "";
            string RetCode1 = "";
            _SetSessionUser(Username, out ErrorMessage, out RetCode1);
            if (RetCode1 == "ER")
            {
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.ProcessRequest()", String.Format("A problem occurred while attempting to execute _SetSessionUser. A return code of 'ER' was received."), System.Reflection.MethodBase.GetCurrentMethod().GetParameters().Where(o => !o.IsOut).ToArray(), Username, DaltavoBusinessObjectName, CommandID, XmlInput, ProcessChildCollection, FetchRecordFirst, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName);
                ErrorOccurred = true;
                XMLOutput = "";
                ReturnCode = "ER";
                return;
            }

            try
            {
                XMLOutput = "";
                ReturnCode = "";
                string FetchFirst;
                // The bus takes the flag as a string: true becomes "Y" and false becomes "N".
                if (FetchRecordFirst)
                {
                    FetchFirst = "Y";
                }
                else
                {
                    FetchFirst = "N";
                }
                // Slots 0 to 3 are inputs (name, command ID, XML, child-collection flag). Slot 4
                // receives the XML, slot 5 the return code, and slot 6 is the "Y"/"N" input that
                // follows them.
                object[] ParmsArray = { DaltavoBusinessObjectName, CommandID, XmlInput, ProcessChildCollection, XMLOutput, ReturnCode, FetchFirst };
                _ProcessRequestMethod.Invoke(ap_Bus, ParmsArray);

                // Only slots 4 and 5 are read back; slot 6 is input only.
                XMLOutput = (string)ParmsArray[4];
                ReturnCode = (string)ParmsArray[5];
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Debug, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.ProcessRequest()",
                    string.Format("DALTAVO call has completed."), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, DaltavoBusinessObjectName, CommandID, XmlInput, ProcessChildCollection, FetchRecordFirst, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, XMLOutput, ReturnCode, ErrorOccurred);
            }
            catch (Exception ex)
            {
                ErrorOccurred = true;
                XMLOutput = "";
                ReturnCode = "ER";
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.ProcessRequest()", string.Format("Exception occurred while attempting to execute ProcessRequest on {0}. The exception was {1}", ap_BusType.Name, ex), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, DaltavoBusinessObjectName, CommandID, XmlInput, ProcessChildCollection, FetchRecordFirst, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, XMLOutput, ReturnCode, ErrorOccurred);
            }
        }

        /// <summary>
        /// Gets a display title from the bus's GetTitle. On any failure Title is set to the text
        /// "ER" rather than left empty, so callers must check ErrorOccurred to tell a real title
        /// from a failure.
        /// </summary>
        public void GetTitle(string Username, string BusinessObjectName, string UniqueKey, string Method, string ModuleDescription
                             , string Category, int ApplicationNumber, int ModuleNumber, string ApplicationDescription
                             , string ApplicationName, string ModuleName, out string Title, out bool ErrorOccurred)
        {
            ErrorOccurred = false;

            // Instantiate Business Object & Assign Required properties to new object.
            am_LoadBus();
            // Only this operation and GetMessage use the parameter name BusinessObjectName, but it
            // fills the same first slot as the Daltavo object name elsewhere.
            if (_GetTitleMethod == null)
            {
                _GetTitleMethod = ap_BusType.GetMethod("GetTitle");
            }
            _SetBusCategory(Category);
            _SetBusModuleProperties(ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName);
            string ErrorMessage = "";
            string RetCode = "";
            _SetSessionUser(Username, out ErrorMessage, out RetCode);
            if (RetCode == "ER")
            {
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.GetTitle()", String.Format("A problem occurred while attempting to execute _SetSessionUser. A return code of 'ER' was received."), System.Reflection.MethodBase.GetCurrentMethod().GetParameters().Where(o => !o.IsOut).ToArray(), Username, BusinessObjectName, UniqueKey, Method, ModuleDescription, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ApplicationName, ModuleName);
                ErrorOccurred = true;
                // The early return sets Title to "ER", matching the exception path below.
                Title = "ER";
                return;
            }
            try
            {
                Title = "";
                // Slots 0 to 3 are inputs (name, unique key, method, module description) and slot
                // 4 receives the title. ModuleDescription is passed both here and to the module
                // properties call.
                object[] ParmsArray = { BusinessObjectName, UniqueKey, Method, ModuleDescription, Title };
                _GetTitleMethod.Invoke(ap_Bus, ParmsArray);

                // "as string" makes a non-string result null instead of throwing.
                Title = ParmsArray[4] as string;
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Debug, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.GetTitle()",
                    string.Format("DALTAVO call has completed"), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, BusinessObjectName, UniqueKey, Method, ModuleDescription, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ApplicationName, ModuleName, Title, ErrorOccurred);
            }
            catch (Exception ex)
            {
                ErrorOccurred = true;
                Title = "ER";
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.GetTitle()", string.Format("Exception occurred while attempting to execute GetTitle on {0}. The exception was {1}", ap_BusType.Name, ex), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, BusinessObjectName, UniqueKey, Method, ModuleDescription, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ApplicationName, ModuleName, Title, ErrorOccurred);
            }
        }

        /// <summary>
        /// Gets the message text for one record from the bus's GetMessageForRecord. Unlike
        /// GetTitle, every failure path returns an empty MessageText.
        /// </summary>
        public void GetMessage(string Username, string BusinessObjectName, string UniqueKey
                             , string Category, int ApplicationNumber, int ModuleNumber, string ApplicationDescription, string ModuleDescription
                             , string ApplicationName, string ModuleName, out string MessageText, out bool ErrorOccurred)
        {
            ErrorOccurred = false;

            am_LoadBus();
            if (_GetMessageForRecordMethod == null)
            {
                _GetMessageForRecordMethod = ap_BusType.GetMethod("GetMessageForRecord");
            }
            _SetBusCategory(Category);
            _SetBusModuleProperties(ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName);
            string ErrorMessage = "";
            // RetCode1 is local only. This method has no return-code output, so failure is
            // reported just through ErrorOccurred.
            string RetCode1 = "";

            _SetSessionUser(Username, out ErrorMessage, out RetCode1);
            if (RetCode1 == "ER")
            {
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.GetMessage()", String.Format("A problem occurred while attempting to execute _SetSessionUser. A return code of 'ER' was received."), System.Reflection.MethodBase.GetCurrentMethod().GetParameters().Where(o => !o.IsOut).ToArray(), Username, BusinessObjectName, UniqueKey, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName);
                ErrorOccurred = true;
                MessageText = "";
                return;
            }
            try
            {
                MessageText = "";
                // Slot layout: 0 object name, 1 unique key, 2 message text written back by the
                // bus.
                object[] ParmsArray = { BusinessObjectName, UniqueKey, MessageText };
                _GetMessageForRecordMethod.Invoke(ap_Bus, ParmsArray);

                // "as string" gives null instead of an exception when the bus leaves a non-string
                // value in the slot.
                MessageText = ParmsArray[2] as string;
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Debug, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.GetMessage()",
                    string.Format("DALTAVO call has completed."), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, BusinessObjectName, UniqueKey, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, MessageText, ErrorOccurred);
            }
            catch (Exception ex)
            {
                ErrorOccurred = true;
                MessageText = "";
                logger.am_WriteLog(ModuleNumber.ToString(), AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentBase.GetMessage()", string.Format("Exception occurred while attempting to execute GetMessageForRecord on {0}. The exception was {1}", ap_BusType.Name, ex), System.Reflection.MethodBase.GetCurrentMethod().GetParameters(), Username, BusinessObjectName, UniqueKey, Category, ApplicationNumber, ModuleNumber, ApplicationDescription, ModuleDescription, ApplicationName, ModuleName, MessageText, ErrorOccurred);
            }
        }
    }
}
