using System;
using System.Linq;
using System.Xml.Linq;
using System.ComponentModel;

namespace OBMERA.CF.BuildPathModifier
{
	/// <summary>
	/// Defines the type of project To which this item refers
	/// </summary>
	public enum AB_ItemType
	{
		Library, Web, Console, WinExe, ConfigFile
	}

	/// <summary>
	/// Wraps a file and a visual representation of that file
	/// </summary>
	public class AB_Item : INotifyPropertyChanged
	{
		/// <summary>
		/// Defines the type of project To which this item refers
		/// </summary>
		public AB_ItemType ProjectType { get; set; }

		/// <summary>
		/// Whether or not project is Visual WCF service host.
		/// False by default.
		/// </summary>
		public bool IsLaxServiceAgentHost { get; set; }

		/// <summary>
		/// Pointer to MSBuild XML node for given project item
		/// </summary>
		private XDocument _ProjectXml = null;
		/// <summary>
		/// Pointer to MSBuild XML node for given project item
		/// </summary>
		public XDocument ProjectXml
		{ 
			get
			{
				return this._ProjectXml;
			}
			set
			{
				// If we're overwriting an Project XML, remove the IsModified event-handler from the old one...
				if (this._ProjectXml != null)
				{
					this.IsProjectXmlModified = false;
					this._ProjectXml.Changed -= this._XDoc_Changed;
				}
				// Add a new IsModified event-handler to the new XML
				value.Changed += this._XDoc_Changed;
				this._ProjectXml = value;
			}
		}

		/// <summary>
		/// True if the XML has been modified after it was loaded originally
		/// </summary>
		public Boolean IsProjectXmlModified { get; private set; }

		/// <summary>
		/// Signals that the XDocument has been modified so we can track this item to be saved later
		/// </summary>
		void _XDoc_Changed(object sender, XObjectChangeEventArgs e)
		{
			this.IsProjectXmlModified = true;
		}

		private string _Name;
		/// <summary>
		/// Name displayed in the UI
		/// </summary>
		public String Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if (this._Name != value)
				{
					this._Name = value;
					this._SignalChange("Name");
				}
			}
		}

		/// <summary>
		/// Name of the assembly, used to compare refs for hint paths. Only used in making project changes
		/// </summary>
		public String AssemblyName { get; set; }

		/// <summary> Folder of the file, without the file name
		/// </summary>
		public String PathOnly { get; set; }

		private string _Path;
		/// <summary>
		/// Path of the file
		/// </summary>
		public String Path
		{
			get
			{
				return this._Path;
			}
			set
			{
				if (this._Path != value)
				{
					this._Path = value;
					this._SignalChange("Path");
				}
			}
		}

		private bool _IsCheckBoxEnabled = true;
		/// <summary>
		/// Whether or not the checkbox for editing this item is enabled
		/// </summary>
		public bool IsCheckBoxEnabled
		{
			get
			{
				return this._IsCheckBoxEnabled;
			}
			set
			{
				if (this._IsCheckBoxEnabled != value)
				{
					this._IsCheckBoxEnabled = value;
					this._SignalChange("IsCheckBoxEnabled");
				}
			}
		}

		private bool _ModifyBuildPath = true;
		/// <summary>
		/// Whether or not the build configuration and output path should be modified for this item
		/// </summary>
		public bool ModifyBuildPath
		{
			get
			{
				return this._ModifyBuildPath;
			}
			set
			{
				if (this._ModifyBuildPath != value)
				{
					this._ModifyBuildPath = value;
					this._SignalChange("ModifyBuildPath");
				}
			}
		}

		#region INotifyPropertyChanged Members

		/// <summary>
		/// For binding support
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		void _SignalChange(string PropName)
		{
			// Raise the event!
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(PropName));
			}
		}

		#endregion
	}
}
