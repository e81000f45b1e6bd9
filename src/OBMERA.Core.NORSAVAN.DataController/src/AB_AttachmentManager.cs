using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace OBMERA.Core.NORSAVAN.DataController
{
	/// <summary>
	/// This class represents the attachment manager
	/// </summary>
	[Serializable()]
	public class AB_AttachmentManager
	{
		/// <summary>
		/// Returns value indicating whether or not attachments is enabled
		/// </summary>
		[XmlAttribute]
		public bool ap_Enabled { get; set; }
        /// <summary>
        /// Storage repository
        /// </summary>
		private List<AB_StorageServerURI> _StorageServerURIs;
		/// <summary>
        /// Get storage repository
		/// </summary>
		/// <remarks>
        /// The StorageServerURI items represent the path to an attachment repository which are mapped to a type.
		/// </remarks>
		public List<AB_StorageServerURI> AB_StorageServerURIs
		{
			get
			{
				if (_StorageServerURIs == null)
					_StorageServerURIs = new List<AB_StorageServerURI>();
				return _StorageServerURIs;
			}
			set
			{
				_StorageServerURIs = value;
			}
		}
		/// <summary>
        /// Initializes a new instance of this type
		/// </summary>
		public AB_AttachmentManager()
		{
		}
	}
	/// <summary>
	/// This class represents the StorageServerURI item within the attachmentmanager config section
	/// </summary>
	[Serializable()]
	public class AB_StorageServerURI
	{
        /// <summary>
        /// Returns the attachment type the StorageServerURI maps to
        /// </summary>
		[XmlAttribute]
		public string ap_AttachmentType { get; set; }
        /// <summary>
        /// Returns the path to a attachment repository
        /// </summary>
		[XmlAttribute]
        public string ap_StorageServerURI { get; set; }
        /// <summary>
        /// Returns the username used to access a storage server if necessary
        /// </summary>
		[XmlAttribute]
        public string ap_Username { get; set; }
        /// <summary>
        /// Returns the password used to access a storage server if necessary
        /// </summary>
		[XmlAttribute]
        public string ap_Password { get; set; }
        /// <summary>
        /// Initializes a new instance of this type
        /// </summary>
		public AB_StorageServerURI()
		{
		}
	}
}
