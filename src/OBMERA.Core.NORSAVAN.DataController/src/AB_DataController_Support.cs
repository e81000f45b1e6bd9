/*
 * Turns configuration XML and resource strings into objects the data controller uses.
 * AB_GenericXmlSectionHandler deserializes a config section into the type named by its type
 * attribute, reading either the section itself or a section in another file.
 * AB_ResourceHelper.am_GetMessage looks up message text by ID in a primary, a secondary and then
 * the built-in AcceleratorMessageFile resources, fills its numbered placeholders and wraps it in
 * an AB_Message. AB_Message is the data contract carrying that text, its codes and its message
 * type between client and server.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Principal;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;
using OBMERA.Core.NORSAVAN.DataController;
namespace OBMERA.Core.NORSAVAN.DataController
{
    public sealed class AB_GenericXmlSectionHandler : IConfigurationSectionHandler  {

        /// <summary>
        /// The section's type attribute must hold a type name that Type.GetType can resolve,
        /// because the XmlSerializer is built for it before either source is read.
        /// </summary>
        public object Create(object parent, object configContext, XmlNode section) {
            object o = null;
            if (section == null) { return o; }
            XPathNavigator nav = section.CreateNavigator();
            string strTypename = (string)nav.Evaluate("string(@type)");
            Type sectionType = Type.GetType(strTypename);
            XmlSerializer xsConfigSection = new XmlSerializer(sectionType);
            XmlNodeReader nodeReader = null;
            // if the configFrom attribute was specified 
            if (section.Attributes["configFrom"] != null) {
                // configFrom has the form "file|section". Without a '|', IndexOf returns -1 and
                // Substring throws.
                string strConfigFrom = section.Attributes["configFrom"].Value;
                string strConfigFile = strConfigFrom.Substring(0, strConfigFrom.IndexOf('|'));
                string strConfigSection = strConfigFrom.Substring(strConfigFrom.IndexOf('|') +
                        1);
                // if not a root path was specified, then assume it to be the directory where 
                // the web.config is stored
                if (!Path.IsPathRooted(strConfigFile)) {
                    System.Reflection.Assembly thisExe;
                    thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                    strConfigFile = thisExe.EscapedCodeBase
                            .Substring(0, thisExe.EscapedCodeBase.LastIndexOf('/')) + "/../" +
                            strConfigFile;
                }
                XDocument x = XDocument.Load(strConfigFile);
                // Takes the first element with the section name under any configuration element.
                // If none exists, xSection is null and the next line throws.
                XElement xSection =
                        x.Descendants("configuration").Descendants(
                                strConfigSection).FirstOrDefault();
                // Deserializes only the first child node of that element, so the external section
                // must wrap exactly the serialized object. Failures here are not wrapped in
                // ConfigurationErrorsException as in the inline branch.
                o = xsConfigSection.Deserialize(xSection.Nodes().First().
                        CreateReader());
                return o;
            } else {
                nodeReader = new XmlNodeReader(section);
                try {
                    o = xsConfigSection.Deserialize(nodeReader);
                } catch (Exception e) {
                    Debug.WriteLine(e.Message);
                    // Wraps any serializer failure so the configuration system reports it against
                    // this section node.
                    throw new ConfigurationErrorsException(e.Message, e, section);
                } finally {
                    xsConfigSection = null;
                }
            }
            return o;
        }

    }

    /// <summary>
    /// A message class that is plain old serializable object (POCO) and can be passed around between
    /// client and server
    /// </summary>
    [DebuggerDisplay("AB_Message - {ToString()}")]
    [DataContract]
    public class AB_Message {
        /// <summary>
        /// Constructors only set the fields they take. MessageType defaults to Validation, the
        /// value 0, when not passed.
        /// </summary>
        public AB_Message(string MsgText, string MsgReturnCode, string MsgUniqueKey, string MessageID) {
            Text = MsgText;
            ReturnCode = MsgReturnCode;
            UniqueKey = MsgUniqueKey;
            this.MessageID = MessageID;
        }

        public AB_Message(string MessageText, int MessageNumber) {
            Text = MessageText;
            this.MessageNumber = MessageNumber;
        }

        public AB_Message(string MessageText) {
            Text = MessageText;
        }

        public AB_Message(string MsgText, string MsgReturnCode, string MsgUniqueKey, string MessageID, AB_MessageType messageType) {
            Text = MsgText;
            ReturnCode = MsgReturnCode;
            UniqueKey = MsgUniqueKey;
            this.MessageID = MessageID;
            this.MessageType = messageType;
        }

        public AB_Message(string MessageText, int MessageNumber, AB_MessageType messageType) {
            Text = MessageText;
            this.MessageNumber = MessageNumber;
            this.MessageType = messageType;
        }

        public AB_Message(string MessageText, AB_MessageType messageType) {
            Text = MessageText;
            this.MessageType = messageType;
        }

        public AB_Message(string MsgText, string MsgReturnCode, string MsgUniqueKey) {
            Text = MsgText;
            ReturnCode = MsgReturnCode;
            UniqueKey = MsgUniqueKey;
        }

        public AB_Message() {
        }

        [DataMember]
        public string Text { get; set; }
        [DataMember]
        public string ReturnCode { get; set; }
        [DataMember]
        public string UniqueKey { get; set; }
        [DataMember]
        public string CompleteUniqueKey { get; set; }
        [DataMember]
        public string PropertyName { get; set; }
        [DataMember]
        public string MessageID { get; set; }
        [DataMember]
        public AB_MessageType MessageType { get; set; }

        /// <summary>
        /// CompleteUniqueKey is set by no constructor, so it is empty in the output unless assigned
        /// afterwards.
        /// </summary>
        public override string ToString() {
            return String.Format("{0} -- {1}", Text, CompleteUniqueKey);
        }

        /// <summary>
        /// Carries no DataMember attribute, so DataContract serialization does not transfer it
        /// between client and server.
        /// </summary>
        public int MessageNumber { get; internal set; }

        /// <summary>
        /// Public route to MessageNumber for callers outside the assembly, since its setter is
        /// internal.
        /// </summary>
        public void am_SetMessageNumber(Int32 Num) {
            MessageNumber = Num;
        }

    }

    public static class AB_ResourceHelper {

        private static System.Resources.ResourceManager _AccelRm;

        public static System.Resources.ResourceManager ap_SystemResources { get; set; }

        /// <summary>
        /// Built lazily on first use from the generated AcceleratorMessageFile type. It serves as
        /// the last fallback in am_GetMessage.
        /// </summary>
        private static System.Resources.ResourceManager _AcceleratorResourceManger {
            get {
                if ((_AccelRm == null))
                    _AccelRm = new System.Resources.ResourceManager(typeof(Properties.AcceleratorMessageFile));
                return _AccelRm;
            }
        }
        /// <summary>
        /// Replaces &amp;0, &amp;1, … in order and stops at the first token missing from msg. Any
        /// arguments left over are joined, each with a leading space, into &amp;AllArgs. For
        /// example, "Field &amp;0 must be &amp;1 &amp;AllArgs" with ["Age","between","1","99"]
        /// replaces &amp;0 and &amp;1, breaks at &amp;2 with i=2, and gives "Field Age must be
        /// between  1 99". A null msg or no arguments returns msg unchanged.
        /// </summary>
        public static string am_ReplaceMessagePlaceholders(this string msg, params string[] messageParameters) {
            if ((object)msg != null && messageParameters != null && messageParameters.Length>0) {
                int i = 0;
                foreach (string arg in messageParameters) {
                    string token = "&" + i;
                    if (msg.Contains(token)) {
                        msg = msg.Replace(token, arg);
                    } else { break; }
                    i += 1;
                }

                // Arguments are appended to &AllArgs only when some were left unused. If every
                // argument matched a token, &AllArgs stays in the text.
                if (i < messageParameters.Length && msg.Contains("&AllArgs")) {
                    string remainingArgs = "";
                    for (; i < messageParameters.Length; i++) {
                        remainingArgs += " " + messageParameters[i];
                    }
                    msg = msg.Replace("&AllArgs", remainingArgs);
                }
            }
            return msg;
        }

        /// <summary>
        /// Tries each resource source in turn until one yields non-empty text. Exceptions are
        /// swallowed, so a null or failing manager just falls through to the next.
        /// </summary>
        public static AB_Message am_GetMessage(System.Resources.ResourceManager PrimaryMessageResources, System.Resources.ResourceManager SecondaryMessageResources, string MessageID, params string[] MessageParameters) {
            string MessageText = null;
            try {
                MessageText = PrimaryMessageResources.GetString(MessageID);
            } catch { }
            if (string.IsNullOrEmpty(MessageText)) {
                try {
                    MessageText = SecondaryMessageResources.GetString(MessageID);
                } catch { }
            }
            if (string.IsNullOrEmpty(MessageText)) {
                try {
                    MessageText = _AcceleratorResourceManger.GetString(MessageID);
                } catch { }
            }

            // Runs before the empty check; a null MessageText passes through unchanged.
            MessageText = am_ReplaceMessagePlaceholders(MessageText, MessageParameters);
            if (!string.IsNullOrEmpty(MessageText)) {
                AB_Message Msg = new AB_Message(MessageText);
                Msg.MessageID = MessageID;
                return Msg;
            } else {
                // A missing ID is reported through AB_DataPropertyController rather than thrown,
                // and callers receive null.
                AB_DataPropertyController.am_ReportError(typeof(AB_DataPropertyController).FullName, "am_GetMessage",
                        "The message with ID: " + MessageID + " could not be found.  ");
                return null;
            }
        }

    }
}

namespace OBMERA.Core.NORSAVAN.DataController.Properties {

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AcceleratorMessageFile {

        /// <summary>
        /// Created on first access of ResourceManager and then reused.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// When left null, GetString uses the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AcceleratorMessageFile() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's manifest name in this
                    // assembly, or lookups return null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OBMERA.Core.NORSAVAN.DataController.Properties.AcceleratorMessageFile", typeof(AcceleratorMessageFile).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Each property looks up its own key with the current Culture override. It returns null if
        /// the key is absent.
        /// </summary>
        public static string BasicInListValidationError {
            get {
                return ResourceManager.GetString("BasicInListValidationError", resourceCulture);
            }
        }

        public static string BasicInRangeError {
            get {
                return ResourceManager.GetString("BasicInRangeError", resourceCulture);
            }
        }

        public static string BasicLengthError {
            get {
                return ResourceManager.GetString("BasicLengthError", resourceCulture);
            }
        }

        public static string BasicNotInListValidationError {
            get {
                return ResourceManager.GetString("BasicNotInListValidationError", resourceCulture);
            }
        }

        public static string BasicOutOfRangeError {
            get {
                return ResourceManager.GetString("BasicOutOfRangeError", resourceCulture);
            }
        }

        public static string BasicRequiredFieldError {
            get {
                return ResourceManager.GetString("BasicRequiredFieldError", resourceCulture);
            }
        }

        public static string BasicValidationError {
            get {
                return ResourceManager.GetString("BasicValidationError", resourceCulture);
            }
        }

        public static string RecordSavedMessage {
            get {
                return ResourceManager.GetString("RecordSavedMessage", resourceCulture);
            }
        }
    }
}
