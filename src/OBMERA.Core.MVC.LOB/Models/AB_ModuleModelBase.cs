/*
 * Base class for module models. It holds the module's identity (system, application and module
 * numbers, view name, unique name and key), its parent context, layout flags, the bound entity,
 * and the outcome of an operation as a return code plus messages. The Public and p-prefixed
 * properties pass through to the ap_ members, so either spelling sets the same value. The
 * am_AddReturnCodeAndMessages overloads replace the return code and add to ap_Messages, and
 * ap_MessageString joins those messages into one line. The file also defines the shapes returned
 * after a property change.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.MVC.LOB.Controllers;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace OBMERA.Core.MVC.LOB.Models
{
    public class AB_ModuleModelBase
    {
        //Constructors
        public AB_ModuleModelBase()
        {
            // This constructor runs before a derived constructor, so the detail, explorer and
            // search models can override these defaults.
            ap_PartialView_ModuleExplorerContentPreview = "_OBMERA_ModuleExplorerContentPreview";
            ap_PartialView_Toolbar = "_OBMERA_Toolbar";
            ap_EnablePreview = true;
            ap_IsPreviewInitiallyVisible = true;
            ap_IsHeaderVisible = true;
            ap_AnchorToWindow = true;
            ap_SplitterDirection = AB_SplitterDirections.Left;
            // A new model reports "OK" until an add method replaces the code.
            ap_ReturnCode = "OK";
        }
        public int PublicSystemNumber
        {
            get { return ap_SystemNumber; }
            set { ap_SystemNumber = value; }
        }
        public int pAppNo
        {
            get { return ap_ApplicationNumber; }
            set { ap_ApplicationNumber = value; }
        }
        public int pModNo
        {
            get { return ap_ModuleNumber; }
            set { ap_ModuleNumber = value; }
        }
        public string PublicViewName
        {
            get { return ap_ViewName; }
            set { ap_ViewName = value; }
        }
        public string PublicUniqueName
        {
            get { return ap_UniqueName; }
            set { ap_UniqueName = value; }
        }
        public string PublicUniqueKey
        {
            get { return ap_UniqueKey; }
            set { ap_UniqueKey = value; }
        }
        public AB_ComponentLocation PublicLocation
        {
            get { return ap_ComponentLocation; }
            set { ap_ComponentLocation = value; }
        }
        public string pPGuid
        {
            get { return ap_ParentGuid; }
            set { ap_ParentGuid = value; }
        }
        public string pPKeys
        {
            get { return ap_ParentKeys; }
            set { ap_ParentKeys = value; }
        }
        public string pPTitle
        {
            get { return ap_ParentTitle; }
            set { ap_ParentTitle = value; }
        }
        public bool pEnablePreview
        {
            get { return ap_EnablePreview; }
            set { ap_EnablePreview = value; }
        }
        public bool pIsPreviewInitVisible
        {
            get { return ap_IsPreviewInitiallyVisible; }
            set { ap_IsPreviewInitiallyVisible = value; }
        }
        public bool pIsHeaderVisible
        {
            get { return ap_IsHeaderVisible; }
            set { ap_IsHeaderVisible = value; }
        }
        public bool pAnchorToWindow
        {
            get { return ap_AnchorToWindow; }
            set { ap_AnchorToWindow = value; }
        }
        public AB_SplitterDirections pSplitterDirection
        {
            get { return ap_SplitterDirection; }
            set { ap_SplitterDirection = value; }
        }
        //props
        public int ap_SystemNumber { get; set; }
        public int ap_ApplicationNumber { get; set; }
        public int ap_ModuleNumber { get; set; }
        public string ap_ViewName { get; set; }
        /// <summary>
        /// This has no default and stays null until it is assigned.
        /// </summary>
        public List<AB_DataEntityColumn> ap_ViewColumns { get; set; }
        public  string ap_UniqueName { get; set; }
        public string ap_UniqueKey { get; set; }
        public AB_BusinessObjectEntityBase ap_Entity { get; set; }
        public AB_ComponentLocation ap_ComponentLocation { get; set; }
        public string ap_ParentGuid { get; set; }
        public string ap_ParentKeys { get; set; }
        public string ap_ParentTitle { get; set; }
        public string ap_OnSearchBroadcastKeys { get; set; }
        public string ap_OnPreloadBroadcastKeys { get; set; }
        public string ap_ReturnCode { get; set; }
        /// <summary>
        /// This starts null, and each add method creates the list the first time it is needed.
        /// </summary>
        public List<AB_Message> ap_Messages{ get; set; }
        public string ap_MessageString
        {
            get
            {
                // Texts are joined with "; ", so messages "A" and "B" give "A; B". A null or empty
                // list gives an empty string, not null.
                return ap_Messages != null && ap_Messages.Count > 0 ? string.Join("; ", ap_Messages.Select(msg => msg.Text).ToList()) : string.Empty;
            }
        }
        public bool ap_EnablePreview { get; set; }
        public bool ap_IsPreviewInitiallyVisible { get; set; }
        public bool ap_IsHeaderVisible { get; set; }
        public bool ap_AnchorToWindow { get; set; }
        public AB_SplitterDirections ap_SplitterDirection { get; set; }
        public int ap_MaxInitializeSplitterCount { get; set; }
        public string ap_PartialView_ModuleExplorerContentPreview { get; set; }
        public string ap_PartialView_Toolbar { get; set; }
        public object ap_CustomModel { get; set; }
        //Methods
        public void am_AddReturnCodeAndMessages(string returnCode, List<AB_Message> messages)
        {
            // Each overload overwrites the code, so the last call's code wins while the messages
            // build up. If messages is null, AddRange throws an ArgumentNullException after the
            // code has already been changed.
            ap_ReturnCode = returnCode;
            if (ap_Messages == null) ap_Messages = new List<AB_Message>();
            ap_Messages.AddRange(messages);
        }
        public void am_AddReturnCodeAndMessages(string returnCode, AB_Message message)
        {
            ap_ReturnCode = returnCode;
            if (ap_Messages == null) ap_Messages = new List<AB_Message>();
            ap_Messages.Add(message);
        }
        public void am_AddReturnCodeAndMessages(string returnCode, string messageString)
        {
            ap_ReturnCode = returnCode;
            if (ap_Messages == null) ap_Messages = new List<AB_Message>();
            // The plain text is wrapped in a new AB_Message with only Text set.
            ap_Messages.Add( new AB_Message() { Text = messageString });
        }
        public AB_VisualModelInitArgs ap_VisualModelInitArgs { get; set; }
        public ObservableCollection<AB_CommandState> ap_CommandStates { get; set; }
    }
    /// <summary>
    /// Returned after a property change. It holds the changed values by name, lists of changed
    /// property name/value pairs grouped by key, and the updated command states.
    /// </summary>
    public class AB_PropertyChangedReturnModel
    {
        public Dictionary<string,object> ap_ChangedData { get; set; }
        public Dictionary<string, List<AB_ChangedPropertyModel>> ap_ChangedPropertyModelDictionary { get; set; }
        public ObservableCollection<AB_CommandState> ap_CommandStates { get; set; }
    }
    public class AB_ChangedPropertyModel
    {
        public string ap_PropertyName { get; set; }
        public object ap_PropertyValue { get; set; }
    }
}
