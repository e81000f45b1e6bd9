using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace OBMERA.Core.NORSAVAN.DataController
{
	/// <summary>
	/// This class represents all of the possible image paths declared in the uploadmanager config file
	/// </summary>
	[Serializable()]
	public class AB_ImagePaths
	{
		/// <summary>
		/// Holds all of the image paths declared in the config file
		/// </summary>
		private List<AB_ImagePath> _ImagePaths;
		/// <summary>
		/// Returns all the image paths declared in the config file
		/// </summary>
		public List<AB_ImagePath> ImagePaths
		{
			get
			{
				if (_ImagePaths == null)
					_ImagePaths = new List<AB_ImagePath>();
				return _ImagePaths;
			}
			set
			{
				_ImagePaths = value;
			}
		}
		/// <summary>
		/// Initializes a new instance of this type
		/// </summary>
		public AB_ImagePaths()
		{
		}
	}
	/// <summary>
	/// This class represents an item in the image path
	/// </summary>
	public class AB_ImagePath
	{
        /// <summary>
        /// Returns the path to a folder housing a particular image
        /// </summary>
		[XmlAttribute]
		public string ap_Path { get; set; }
		/// <summary>
        /// Initializes a new instance of this type
		/// </summary>
		public AB_ImagePath()
		{
		}
	}
}
