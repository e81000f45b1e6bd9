/*
 * A fixed name, address and connection type for one service. ap_StandardServices builds entries
 * for four named services from values on AB_DataPropertyController.
 */
using OBMERA.Core.NORSAVAN.DataController;
using System.Collections.Generic;

namespace OBMERA.Core.MVC.Shared.Models
{
    public class AB_ServiceConfig
    {
        private string _name;
        private string _address;
        private AB_ConnectionType _connectionType;

        public string Name { get { return _name; } }

        public string Address { get { return _address; } }

        /// <summary>
        /// Gives the connection type as the name of its enum value, not the enum itself.
        /// </summary>
        public string ConnectionType { get { return _connectionType.ToString(); } }

        public AB_ServiceConfig(string name, string address, AB_ConnectionType connectionType)
        {
            this._name = name;
            this._address = address;
            this._connectionType = connectionType;
        }

        public static List<AB_ServiceConfig> ap_StandardServices
        {
            get
            {
                // A new list is built on every read, so changes made to a returned list are not
                // seen by the next caller.
                return new List<AB_ServiceConfig>
                {
                    new AB_ServiceConfig("AcceleratorBP", AB_DataPropertyController.ap_AcceleratorBPAddress, AB_DataPropertyController.ap_AcceleratorBpConnectionType),
                    new AB_ServiceConfig("AcceleratorDAL", AB_DataPropertyController.ap_AcceleratorDALAddress, AB_DataPropertyController.ap_AcceleratorDalConnectionType),
                    new AB_ServiceConfig("SystemBP", AB_DataPropertyController.ap_SystemBPAddress, AB_DataPropertyController.ap_SystemBpConnectionType),
                    new AB_ServiceConfig("SystemDAL", AB_DataPropertyController.ap_SystemDALAddress, AB_DataPropertyController.ap_SystemDalConnectionType)
                };
            }
        }
    }
}
