using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace OBMERA.Core.NORSAVAN.DataController
{
	/// <summary>
	/// This class represents all of the declared services and paths declared in the application config within the UploadManager section
	/// </summary>
	[Serializable()]
	public class AB_ServiceAndPathCollector
	{
		/// <summary>
		/// Holds all of the service and path definitions declared in the config file
		/// </summary>
		private List<AB_ServiceAndPath> _ServiceDefinitions;
		/// <summary>
		/// Returns all of the Remote DI service definitions
		/// </summary>
		public List<AB_ServiceAndPath> RemoteDiServiceDefinitions
		{
			get
			{
				if (_ServiceDefinitions == null)
					_ServiceDefinitions = new List<AB_ServiceAndPath>();
				return _ServiceDefinitions;
			}
			set
			{
				_ServiceDefinitions = value;
			}
		}
		/// <summary>
		/// Initializes a new instance of this type
		/// </summary>
		public AB_ServiceAndPathCollector()
		{
		}
	}
	/// <summary>
	/// represent a service and path definition
	/// </summary>
	public class AB_ServiceAndPath
	{
        /// <summary>
        /// Returns the fully qualified name of the interface for a particular service
        /// </summary>
		[XmlAttribute]
		public string ap_IServiceFullname { get; set; }
        /// <summary>
        /// Returns the path of a folder containing the service
        /// </summary>
		[XmlAttribute]
		public string ap_ServicePath { get; set; }
        /// <summary>
        /// Returns the name of executable housing the service
        /// </summary>
		[XmlAttribute]
        public string ap_ExecutableName { get; set; }
        /// <summary>
        /// Returns the minimum number of instances of the service this dataintegrator server will try and maintain at a given time
        /// </summary>
		[XmlAttribute]
        public int ap_MinDiServers { get; set; }
        /// <summary>
        /// Returns the maximum number of instances of the service this dataintegrator server will create for a specified executable
        /// </summary>
		[XmlAttribute]
        public int ap_MaxDiServers { get; set; }
        /// <summary>
        /// Returns the ap_MaxProcessMemory that the OS can allocate to this particular process type
        /// </summary>
		[XmlAttribute]
        public long ap_MaxProcessMemory { get; set; }
        /// <summary>
        /// Contains the base64 encoded assembly of the interface
        /// </summary>
		[XmlAttribute]
        public string ap_InterfaceAssemblyInformation { get; set; }
        /// <summary>
        /// Initializes a new instance of the AB_ServiceAndPath class
        /// </summary>
		public AB_ServiceAndPath()
		{
		}
        /// <summary>
        /// Initializes a new instance of the AB_ServiceAndPath class
        /// </summary>
        /// <param name="IServiceFullname">
        /// The fully qualified name of the interface for a particular service
        /// </param>
        /// <param name="ServicePath">
        /// The path of a folder containing the service
        /// </param>
        /// <param name="ExecutableName">
        /// The name of executable housing the service
        /// </param>
        /// <param name="MinDiServers">
        /// The minimum number of instances of the service this dataintegrator server will try and maintain at a given time
        /// </param>
        /// <param name="MaxDiServers">
        /// The maximum number of instances of the service this dataintegrator server will create for a specified executable
        /// </param>
		public AB_ServiceAndPath(string IServiceFullname, string ServicePath, string ExecutableName, int MinDiServers, int MaxDiServers)
		{
			ap_IServiceFullname = IServiceFullname;
			ap_ServicePath = ServicePath;
			ap_ExecutableName = ExecutableName;
			ap_MinDiServers = MinDiServers;
			ap_MaxDiServers = MaxDiServers;
			ap_MaxProcessMemory = 0;
		}
        /// <summary>
        /// Initializes a new instance of the AB_ServiceAndPath class
        /// </summary>
        /// <param name="IServiceFullname">
        /// The fully qualified name of the interface for a particular service
        /// </param>
        /// <param name="ServicePath">
        /// The path of a folder containing the service
        /// </param>
        /// <param name="ExecutableName">
        /// The name of executable housing the service
        /// </param>
        /// <param name="MinDiServers">
        /// The minimum number of instances of the service this dataintegrator server will try and maintain at a given time
        /// </param>
        /// <param name="MaxDiServers">
        /// The maximum number of instances of the service this dataintegrator server will create for a specified executable
        /// </param>
        /// <param name="MaxProcessMemory">
        /// The maximum memory alloted to process when executing
        /// </param>
		public AB_ServiceAndPath(string IServiceFullname, string ServicePath, string ExecutableName, int MinDiServers, int MaxDiServers, long MaxProcessMemory)
		{
			ap_IServiceFullname = IServiceFullname;
			ap_ServicePath = ServicePath;
			ap_ExecutableName = ExecutableName;
			ap_MinDiServers = MinDiServers;
			ap_MaxDiServers = MaxDiServers;
			ap_MaxProcessMemory = MaxProcessMemory;
		}
	}
}
