using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Linq;

namespace OBMERA.AcceleratorReference.BP
{
    /// <summary>
    /// The OBMERA.AcceleratorReference.BP.AB_ConfigManipulator.
    /// </summary>
    public class AB_ConfigManipulator : IAB_Manipulator
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the OBMERA.AcceleratorReference.BP.AB_ConfigManipulator class.
        /// </summary>
        public AB_ConfigManipulator(FileInfo fileInfo)
        {
            ap_File = fileInfo;
            ap_Project = am_XDocFromFile(ap_File);
        }

        #endregion

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:OBMERA.AcceleratorReference.BP.AB_ConfigManipulator"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:OBMERA.AcceleratorReference.BP.AB_ConfigManipulator"/>.
        /// </returns>
        public override string ToString()
        {
            return this.ap_File.Name;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:OBMERA.AcceleratorReference.BP.AB_ConfigManipulator"/> ap_needs full reference.
        /// </summary>
        /// <value>
        /// <c>true</c> if new versioned dll files are written; otherwise, <c>false</c>.
        /// </value>
        public bool ap_NeedsFullReference { get; set; }

        /// <summary>
        /// Gets the ap_ file.
        /// </summary>
        /// <value>
        /// The ap_ file.
        /// </value>
        public FileInfo ap_File { get; private set; }

        /// <summary>
        /// Gets the ap_ project.
        /// </summary>
        /// <value>
        /// The ap_ project.
        /// </value>
        public XDocument ap_Project { get; private set; }

        /// <summary>
        /// Converts a file into an XDocument.
        /// </summary>
        /// <param name="fileInfo">
        ///     The file info.
        /// </param>
        /// <returns>
        ///     A XDocument.
        /// </returns>
        static private XDocument am_XDocFromFile(FileInfo fileInfo)
        {
            return XDocument.Parse(File.ReadAllText(fileInfo.FullName));
        }

        /// <summary>
        /// Query if this <see cref="T:OBMERA.AcceleratorReference.BP.AB_ConfigManipulator"/> contains the reference with name dllName.
        /// </summary>
        /// <param name="dllName">
        /// The dll name without the .dll extension.
        /// </param>
        /// <returns>
        /// <c>true</c> if the reference with name dllName exists, <c>false</c> if not.
        /// </returns>
        public bool am_ContainsReference(string dllName)
        {
            return this.am_GetReference(dllName) != null;
        }

        /// <summary>
        /// Gets the reference with name dllName.
        /// </summary>
        /// <param name="dllName">
        /// The dll name without the .dll extension.
        /// </param>
        /// <returns>
        /// The reference with name dllName as a XElement if it exists, otherwise null.
        /// </returns>
        public XElement am_GetReference(string dllName)
        {
            try
            {
                if (dllName.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
                    dllName = Path.GetFileNameWithoutExtension(dllName);

                foreach ( var dllElement in
                            ap_Project.Elements ( ).Where (
                                o => o.Name.LocalName.Equals ( "Configuration" ,
                                                              StringComparison.OrdinalIgnoreCase ) ).Elements ( ).Where (
                                o => o.Name.LocalName.Equals ( "configSections" ,
                                                              StringComparison.OrdinalIgnoreCase ) ).Elements ( ).Where (
                                o => o.Name.LocalName.Equals ( "section" ,
                                                              StringComparison.OrdinalIgnoreCase ) ) )
                {
                        var xAttr = dllElement.Attribute ( "type" );
                        if ( xAttr != null )
                        {
                            if ( xAttr.Value.Split ( new char[]
                                                         {
                                                             ','
                                                         } ).Any (
                                    o => o.Trim ( ).Equals ( dllName ,
                                                            StringComparison.OrdinalIgnoreCase ) ) )
                            {
                                return dllElement;
                            }
                        }
                }
            }
            catch ( Exception )
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Gets the references with name dllName.
        /// </summary>
        /// <param name="dllName">
        /// The dll name without the .dll extension.
        /// </param>
        /// <returns>
        /// The references with name dllName as XElements, or null if the configuration cannot be read.
        /// </returns>
        public List<XElement> am_GetReferences(string dllName)
        {
            try
            {
                List<XElement> dlls = new List<XElement> ( );

                if (dllName.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
                    dllName = Path.GetFileNameWithoutExtension(dllName);

                foreach (var dllElement in
                            ap_Project.Elements ( ).Where (
                                o => o.Name.LocalName.Equals ( "Configuration" ,
                                                              StringComparison.OrdinalIgnoreCase ) ).Elements ( ).Where (
                                o => o.Name.LocalName.Equals ( "configSections" ,
                                                              StringComparison.OrdinalIgnoreCase ) ).Elements ( ).Where (
                                o => o.Name.LocalName.Equals ( "section" ,
                                                              StringComparison.OrdinalIgnoreCase ) ) )
                {
                        var xAttr = dllElement.Attribute ( "type" );
                        if ( xAttr != null )
                        {
                            if ( xAttr.Value.Split ( new char[]
                                                         {
                                                             ','
                                                         } ).Any (
                                    o => o.Trim ( ).Equals ( dllName ,
                                                            StringComparison.OrdinalIgnoreCase ) ) )
                            {
                                dlls.Add ( dllElement );
                            }
                        }
                }

                return dlls;
            }
            catch ( Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Updates the reference.
        /// </summary>
        /// <param name="newFile">
        /// The new file.
        /// </param>
        /// <param name="action">
        /// The action.
        /// </param>
        /// <param name="newDLLPublicKey">
        /// Public key of the new dll.
        /// </param>
        /// <param name="fullReference">
        /// The full path of the file. 
        /// </param>
        public void am_UpdateReference(FileInfo newFile , AB_CsprojManipulator.AB_UpdateAction action , 
            string newDLLPublicKey = "null" , string fullReference = "")
        {
            var dlls = am_GetReferences ( newFile.Name );
            foreach ( var dll in dlls )
            {
                var attr = dll.Attribute ( "type" );
                string[] split = attr.Value.Split ( new char[]
                                                        {
                                                            ','
                                                        } );
                attr.Value = split[ 0 ] + ", " + fullReference;
            }
        }

        /// <summary>
        /// Writes any changes to the config file.
        /// </summary>
        public void am_SaveChangesToFile()
        {
            this.ap_Project.Save ( this.ap_File.FullName );
        }
    }
}
