namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// This class will provide the Key Name and Values , generally used in creating query or parameters etc.,
    /// </summary>
    public class AB_KeyValueHolder
    {
        /// <summary>
        /// Gets or sets the ap_KeyName
        /// </summary>
        public string ap_KeyName { get; set; }

        /// <summary>
        /// Gets or sets the ap_KeyValue
        /// </summary>
        public object ap_KeyValue { get; set; }

        public string ap_PropertyName { get; set; }

        public AB_KeyValueHolder(string KeyName, object KeyValue)
        {
            this.ap_KeyName = KeyName;
            this.ap_KeyValue = KeyValue;
            ap_PropertyName = KeyName;
        }

        public AB_KeyValueHolder(string KeyName, object KeyValue, string propertyName)
        {
            this.ap_KeyName = KeyName;
            this.ap_KeyValue = KeyValue;
            this.ap_PropertyName = propertyName;
        }

        public AB_KeyValueHolder()
        {

        }

    }
}
