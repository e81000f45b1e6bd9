/*
 * Marks a property of an instance-data class for export as a custom field. The extension methods
 * read its name, source property, skip flag, include method and child-object options when
 * collecting field values.
 */
namespace OBMERA.WF.NORSAVAN.ClientIntegration {
    using System;

    //see: https://msdn.microsoft.com/en-us/library/71s9cc20(v=vs.110).aspx
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class WF_WorkflowFieldAttribute : Attribute {
        #region [ fields ]

        string _fieldName;

        #endregion

        #region [ constructors ]
        public WF_WorkflowFieldAttribute() {

        }

        public WF_WorkflowFieldAttribute(string fieldName) {
            _fieldName = fieldName;
        }

        #endregion

        #region [ properties ]

        public string ap_FieldName {
            get { return _fieldName; }
        }

        public string ap_DataFromFieldName { get; set; }

        public bool ap_IgnoreField { get; set; }

        public string ap_CustomIncludeFlagMethodName { get; set; }

        #endregion
        /// <summary>
        /// Comma-separated names of properties to read from the child object's value, in place of
        /// exporting the object itself.
        /// </summary>
        public string ap_ChildObjectFieldNames {
            get; set;
        }

        public bool ap_FlattenChildObjectFields { get; set; }
    }
}
