/*
 * Declares the WCF contract for a service agent that exposes business objects, named by
 * DaltavoBusinessObjectName, to remote callers, along with an enum of agent kinds. Most operations
 * take the caller's Username, an XML payload and a block of application and module context. They
 * return their results through out parameters, usually output XML, a return code and an
 * ErrorOccurred flag, rather than through return values or faults. TestRemoteInterface is the only
 * operation that gives its result as a return value.
 */
using System.ServiceModel;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Only members marked OperationContract are exposed to clients. In WCF, operation and
    /// parameter names become message element names, so renaming or reordering them breaks clients
    /// built against this contract.
    /// </summary>
    [ServiceContractAttribute]
    public interface AB_IServiceAgentBase
    {
        /// <summary>
        /// Takes a DetailMethod name and AddTitle and AddMessage flags on top of the shared
        /// context, and returns its result code as RetCode rather than ReturnCode.
        /// </summary>
        [OperationContract]
        void Fetch(string Username, string DaltavoBusinessObjectName, string inputXML,
            bool SelectChildRecords, string Category, int ApplicationNumber, int ModuleNumber,
            string ApplicationDescription, string ModuleDescription, string ApplicationName, string ModuleName,
            bool AddTitle, bool AddMessage, string DetailMethod, out string XMLOutput, out string RetCode, out bool ErrorOccurred);

        /// <summary>
        /// Unlike Fetch and Select, this takes no flags for child records, titles or messages.
        /// </summary>
        [OperationContract]
        void Insert(string Username, string DaltavoBusinessObjectName, string InputXML,
            string Category, int ApplicationNumber, int ModuleNumber, string ApplicationDescription, string ModuleDescription, string ApplicationName, string ModuleName,
            out string OutputXML, out string ReturnCode, out bool ErrorOccurred);

        /// <summary>
        /// Has the same parameter list as SoftDeleteEntity and Update, so a client can choose among
        /// the three by operation name alone.
        /// </summary>
        [OperationContract]
        void PermDeleteEntity(string Username, string DaltavoBusinessObjectName, string XmlInput,
            string Category, int ApplicationNumber, int ModuleNumber, string ApplicationDescription, string ModuleDescription, string ApplicationName, string ModuleName,
            out string XMLOutput,
            out string ReturnCode, out bool ErrorOccurred);
        
        /// <summary>
        /// Select is the only operation that returns record metadata: RecordCount, PreviousRecord
        /// and MoreRecords, plus a CompletionStatus string alongside the XML.
        /// </summary>
        [OperationContract]
        void Select(string Username, string DaltavoBusinessObjectName, string xmlInput, string Method, int MaxCount,
            string View, bool Filter, string SetRecord, bool SelectChildRecords,
            string Category, int ApplicationNumber, int ModuleNumber, string ApplicationDescription, string ModuleDescription,
            string ApplicationName, string ModuleName,
            bool AddMessage, bool AddTitle, out int RecordCount, out string XMLOutput, out string ReturnCode,
            out bool PreviousRecord, out bool MoreRecords, out string CompletionStatus,
            out bool ErrorOccurred);
        
        [OperationContract]
        void SoftDeleteEntity(string Username, string DaltavoBusinessObjectName, string XmlInput,
            string Category, int ApplicationNumber, int ModuleNumber, string ApplicationDescription, string ModuleDescription, string ApplicationName, string ModuleName,
            out string XMLOutput,
            out string ReturnCode, out bool ErrorOccurred);

        [OperationContract]
        void Update(string Username, string DaltavoBusinessObjectName, string XmlInput,
            string Category, int ApplicationNumber, int ModuleNumber, string ApplicationDescription, string ModuleDescription, string ApplicationName, string ModuleName,
            out string XMLOutput,
            out string ReturnCode, out bool ErrorOccurred);
        
        /// <summary>
        /// Takes no input and returns a bool, so a client can probe the connection without building
        /// a request.
        /// </summary>
        [OperationContract]
        bool TestRemoteInterface();

        /// <summary>
        /// Runs the operation named by CommandID. ProcessChildCollection and FetchRecordFirst are
        /// flags passed alongside it.
        /// </summary>
        [OperationContract]
        void ProcessRequest(string Username, string DaltavoBusinessObjectName, string CommandID, string XmlInput, bool ProcessChildCollection, bool FetchRecordFirst,
            string Category, int ApplicationNumber, int ModuleNumber, string ApplicationDescription,
            string ModuleDescription, string ApplicationName, string ModuleName,
            /// <summary>
            /// Returns the entity Xml if everything was successful.
            /// </summary>
            out string XMLOutput,
            /// <summary>
            /// QTMP rtncode
            /// </summary>
            out string ReturnCode, out bool ErrorOccurred);
        
        /// <summary>
        /// Looks the object up by UniqueKey instead of an XML payload, and returns only Title and
        /// an error flag, with no return code.
        /// </summary>
        [OperationContract]
        void GetTitle(string Username, string BusinessObjectName, string UniqueKey, string Method, string ModuleDescription,
            string Category, int ApplicationNumber, int ModuleNumber, string ApplicationDescription,
            string ApplicationName, string ModuleName, out string Title, out bool ErrorOccurred);

        /// <summary>
        /// Takes the same key-based input as GetTitle and likewise returns no return code.
        /// </summary>
        [OperationContract]
        void GetMessage(string Username, string BusinessObjectName, string UniqueKey,
            string Category, int ApplicationNumber, int ModuleNumber, string ApplicationDescription,
            string ModuleDescription, string ApplicationName, string ModuleName, out string MessageText, out bool ErrorOccurred);

        // Terminates client session
        [OperationContract]
        void Disconnect();

    }

    /// <summary>
    /// Defines the type of ServiceAgent
    /// </summary>
    public enum AB_ServiceAgentType
    {
        /// <summary>
        /// DataController is run on the same machine as the DALTAVO instance
        /// </summary>
        Com,
        /// <summary>
        /// DataController is run on a remote machine connecting to a RODB or OpenOffice database directly
        /// </summary>
        RemoteCom,
    }
}
