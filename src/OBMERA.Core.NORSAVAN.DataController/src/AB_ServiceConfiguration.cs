using System;
using System.ServiceModel;

namespace OBMERA.Core.NORSAVAN.DataController
{
    /// <summary>
    /// Represents a Service Configuration definition
    /// </summary>
    public class AB_ServiceConfiguration
    {

        /// <summary>
        /// Returns the name of this service configuration
        /// </summary>
        /// <return>
        /// A string name value
        /// </return>
        public string ap_Name { get; set; }
        /// <summary>
        /// Returns the description based on the name of the service configuration 
        /// </summary>
        /// <returns>
        /// A string description value
        /// </returns>
        public string ap_Description 
        {
            get
            {
                switch (ap_Name)
	            {
                    case "system.bp":
                        return "System Business Process";
                    case "system.dal":
                        return "System Data Access";
                    case "accelerator.bp":
                        return "Accelerator Business Process";
                    case "accelerator.dal":
                        return "Accelerator Data Access";
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// The Address to connect to
        /// </summary>
        public string ap_Address { get; set; }
        /// <summary>
        /// The type of connection to use for remote service. e.g. NamedPipe, TCP
        /// </summary>
        public string ap_ConnectionTypeDescription { get; set; }
        /// <summary>
        /// Returns a AB_ConnectionType instance matching the ap_ConnectionTypeDescription property
        /// </summary>
        /// <returns>
        /// Instance of AB_ConnectionType
        /// </returns>
        public AB_ConnectionType ap_ConnectionType
        {
            get
            {
                return (AB_ConnectionType)Enum.Parse(typeof(AB_ConnectionType), ap_ConnectionTypeDescription, true);
            }
        }
        /// <summary>
        /// The database partition to use
        /// </summary>
        public string ap_Partition { get; set; }
        /// <summary>
        /// The technology for remote location to use. e.g. WCF Serivce
        /// </summary>
        public string ap_TechnologyService { get; set; }
        /// <summary>
        /// The remote server language to utilize
        /// </summary>
        public string ap_Language { get; set; }
        /// <summary>
        /// The type of binding to use for remote service. e.g. NamedPipe, TCP (Only use Http for remote communication)
        /// </summary>
        public string ap_BindingType { get; set; }
        /// <summary>
        /// The security mode to use when binding to remote service. 
        /// This property typically only applies to the heavier bindings like Http and TCP 
        /// </summary>
        public string ap_BindingSecurityModeDescription { get; set; }
        /// <summary>
        /// Returns a SecurityMode instance matching the ap_BindingSecurityModeDescription property
        /// </summary>
        /// <returns>
        /// An instance of SecurityMode
        /// </returns>
        public SecurityMode ap_BindingSecurityMode
        {
            get
            {
                if (ap_BindingSecurityModeDescription == null)
                    return SecurityMode.None;
                else
                    return (SecurityMode)Enum.Parse(typeof(SecurityMode), ap_BindingSecurityModeDescription, true);
            }
        }
        /// <summary>
        /// The client credential type to use for the binding transport
        /// </summary>
        public string ap_BindingTransportClientCredentialTypeDescription { get; set; }
        /// <summary>
        /// Returns a HttpClientCredentialType instance matching the ap_BindingTransportClientCredentialTypeDescription property
        /// </summary>
        /// <returns>
        /// An instance of HttpClientCredentialType
        /// </returns>
        public HttpClientCredentialType ap_BindingTransportClientCredentialType
        {
            get
            {
                if (ap_BindingTransportClientCredentialTypeDescription == null)
                    return HttpClientCredentialType.None;
                else
                    return (HttpClientCredentialType)Enum.Parse(typeof(HttpClientCredentialType), ap_BindingTransportClientCredentialTypeDescription, true);
            }
        }
        /// <summary>
        /// Number of the module this service is responsible for
        /// </summary>
        public int? ap_ModuleNumber { get; set; }
        /// <summary>
        /// Name of the module this service is responsible for
        /// </summary>
        public string ap_ModuleName { get; set; }
        /// <summary>
        /// The encryption key to use to securly lock down the service
        /// </summary>
        public string ap_Key { get; set; }
        /// <summary>
        /// Initializes a new instance of this type
        /// </summary>
        public AB_ServiceConfiguration()
        {
        }
        /// <summary>
        /// Initializes a new instance of this type
        /// </summary>
        /// <param name="Name">
        /// <see cref="AB_ServiceConfiguration.ap_Name"/>
        /// </param>
        /// <param name="Address">
        /// <see cref="AB_ServiceConfiguration.ap_Address"/>
        /// </param>
        /// <param name="ConnectionType">
        /// <see cref="AB_ServiceConfiguration.ap_ConnectionTypeDescription"/>
        /// </param>
        /// <param name="Binding">
        /// <see cref="AB_ServiceConfiguration.ap_BindingType"/>
        /// </param>
        /// <param name="BindingSecurityMode">
        /// <see cref="AB_ServiceConfiguration.ap_BindingSecurityModeDescription"/>
        /// </param>
        /// <param name="BindingTransportClientCredentialType">
        /// <see cref="AB_ServiceConfiguration.ap_BindingTransportClientCredentialTypeDescription"/>
        /// </param>
        public AB_ServiceConfiguration(string Name, string Address, string ConnectionType, string Binding, string BindingSecurityMode, string BindingTransportClientCredentialType)
        {
            ap_Name = Name;
            ap_Address = Address;
            ap_ConnectionTypeDescription = ConnectionType;
            ap_BindingType = Binding;
            ap_BindingSecurityModeDescription = BindingSecurityMode;
            ap_BindingTransportClientCredentialTypeDescription = BindingTransportClientCredentialType;
        }
    }
}
