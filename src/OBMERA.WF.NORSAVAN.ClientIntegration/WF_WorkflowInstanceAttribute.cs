/*
 * Declares, on an instance-data class, the workflow namespace it belongs to and how its instance
 * name is built. It also holds optional defaults for initiator and status, and the name of a
 * method that can supply the namespace at run time.
 */
namespace OBMERA.WF.NORSAVAN.ClientIntegration {
    using System;
    using System.Linq;

    //see: https://msdn.microsoft.com/en-us/library/71s9cc20(v=vs.110).aspx
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public sealed class WF_WorkflowInstanceAttribute : Attribute {

        #region [ fields ]

        string _workflowNamespace = null;
        string _instanceNameFormat = null;
        string[] _instanceNameFieldNames = null;

        #endregion

        /// <summary>
        /// With no format given, the namespace itself becomes the fixed instance name.
        /// </summary>
        public WF_WorkflowInstanceAttribute(string workflowNamespace) {
            _workflowNamespace = workflowNamespace;
            _instanceNameFormat = workflowNamespace;
        }

        public WF_WorkflowInstanceAttribute(string workflowNamespace, string instanceName) {
            _workflowNamespace = workflowNamespace;
            _instanceNameFormat = instanceName;
            _instanceNameFieldNames = null;
        }

        /// <summary>
        /// Example: "OrderNo, Region" becomes ["OrderNo", "Region"]. A null or blank list becomes
        /// null, so the format is then used as a literal name.
        /// </summary>
        public WF_WorkflowInstanceAttribute(string workflowNamespace, string instanceNameFormat, string instanceNameFieldNames) {
            _workflowNamespace = workflowNamespace;
            _instanceNameFormat = instanceNameFormat;
            _instanceNameFieldNames = string.IsNullOrWhiteSpace(instanceNameFieldNames) ? null : instanceNameFieldNames.Split(',').Select(s => s.Trim()).ToArray();
        }

        #region [ properties ]

        public string ap_WorkflowNamespace {
            get { return _workflowNamespace; }
        }

        public string ap_InstanceNameFormat {
            get { return _instanceNameFormat; }
        }

        public string[] ap_InstanceNameFieldNames {
            get { return _instanceNameFieldNames; }
        }

        /// <summary>
        /// Name of a public parameterless method that returns the namespace; a blank result falls
        /// back to ap_WorkflowNamespace.
        /// </summary>
        public string ap_CustomWorkflowNamespaceMethodName {
            get;
            set;
        }

        public string ap_DefaultInitiator {
            get; set;
        }

        public string ap_DefaultStatus {
            get; set;
        }

        #endregion

    }
}
