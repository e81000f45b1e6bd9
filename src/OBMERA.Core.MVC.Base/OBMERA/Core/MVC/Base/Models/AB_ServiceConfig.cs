using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.MVC.Base.Models
{
    /// <summary>
    /// Holder class for ConfigurationController service setting value triples
    /// </summary>
    public class AB_ServiceConfig
    {
        string _name;
        string _address;
        AB_ConnectionType _connectionType;

        /// <summary>
        /// Name of configured service
        /// </summary>
        public string Name
        {
            get { return _name; }
        }
        /// <summary>
        /// Configured address for service of specified type
        /// </summary>
        public string Address
        {
            get { return _address; }
        }
        /// <summary>
        /// Configured connection type for service
        /// </summary>
        public string ConnectionType
        {
            get { return _connectionType.ToString(); }
        }
        /// <summary>
        /// List of standard services whose values can be configured
        /// Currently, these are tied to OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController properties
        /// </summary>
        public static List<AB_ServiceConfig> ap_StandardServices
        {
            get
            {
                return new List<AB_ServiceConfig> {
                    new AB_ServiceConfig("AcceleratorBP", AB_DataPropertyController.ap_AcceleratorBPAddress, AB_DataPropertyController.ap_AcceleratorBpConnectionType),
                    new AB_ServiceConfig("AcceleratorDAL", AB_DataPropertyController.ap_AcceleratorDALAddress, AB_DataPropertyController.ap_AcceleratorDalConnectionType),
                    new AB_ServiceConfig("SystemBP", AB_DataPropertyController.ap_SystemBPAddress, AB_DataPropertyController.ap_SystemBpConnectionType),
                    new AB_ServiceConfig("SystemDAL", AB_DataPropertyController.ap_SystemDALAddress, AB_DataPropertyController.ap_SystemDalConnectionType),
                };
            }
        }

        public AB_ServiceConfig(string name, string address, AB_ConnectionType connectionType)
        {
            _name = name;
            _address = address;
            _connectionType = connectionType;
        }
    }
}
