namespace OBMERA.Core.NORSAVAN.DataController
{
    /// <summary>
    /// This class represents a connection parameter it houses a parameter's name and value
    /// </summary>
    public class AB_ConnectionParam
    {
        /// <summary>
        /// Returns the name of the parameter
        /// </summary>
        public string ap_ParameterName { get; set; }
        /// <summary>
        /// Returns the value of the parameter
        /// </summary>
        public string ap_Value { get; set; }
        /// <summary>
        /// Initializes a new instance of this type
        /// </summary>
        /// <param name="ParameterName">
        /// The name of the parameter
        /// </param>
        /// <param name="Value">
        /// The value of the parameter
        /// </param>
        public AB_ConnectionParam(string ParameterName, string Value)
        {
            ap_ParameterName = ParameterName;
            ap_Value = Value;
        }
    }
}
