using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace OBMERA.AcceleratorReference.BP
{
    /// <summary>
    /// The OBMERA.AcceleratorReference.BP.AB_CsprojManipulator.
    /// </summary>
    public class AB_CsprojManipulator : IAB_Manipulator
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the OBMERA.AcceleratorReference.BP.AB_CsprojManipulator class.
        /// </summary>
        public AB_CsprojManipulator(FileInfo fileInfo)
        {
            ap_File = fileInfo;
            ap_Project = AB_CsprojHelper.am_XDocFromFile(ap_File);
        }

        /// <summary>
        /// Initializes a new instance of the OBMERA.AcceleratorReference.BP.AB_CsprojManipulator class.
        /// </summary>
        /// <param name="filePath">
        /// Full pathname of the file.
        /// </param>
        /// <param name="projectDocument">
        /// project document.
        /// </param>
        public AB_CsprojManipulator(string filePath, XDocument projectDocument)
        {
            ap_File = new FileInfo ( filePath );
            ap_Project = new XDocument ( projectDocument );
        }

        #endregion

        private bool? _IsSilverlight;

        /// <summary>
        /// Gets or sets a value indicating whether needs <c>Reference</c>s added, modified, or removed.
        /// </summary>
        /// <value>
        /// <c>true</c> if needs <c>Reference</c>s; otherwise, <c>false</c>.
        /// </value>
        public bool ap_NeedsReference { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether ap needs project update.
        /// </summary>
        /// <value>
        /// <c>true</c> if ap needs project update; otherwise, <c>false</c>.
        /// </value>
        public bool ap_NeedsProjectUpdate { get; set; }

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
        /// Gets the label of the reference for <c>dllName</c>.
        /// </summary>
        /// <param name="dllName">
        /// The dll name.
        /// </param>
        /// <returns>
        /// The label of the reference group that holds the reference for <c>dllName</c>,
        /// or null if the group has no <c>Label</c>.
        /// </returns>
        public string am_GetReferenceLabel(string dllName)
        {
            return AB_CsprojHelper.am_GetReferenceLabel(ap_Project, dllName);
        }

        /// <summary>
        /// Gets a <c>reference</c> node from the document.
        /// </summary>
        /// <param name="dllName">
        /// Name of the dll.
        /// </param>
        /// <returns>
        /// The <c>reference</c> within the document for the provided <c>dllName</c> if found,
        /// otherwise null.
        /// </returns>
        /// <remarks>
        /// If <paramref name="dllName"/> is fully qualified or extension (.dll) appended the extension
        /// will be removed and the split <paramref name="dllName"/> will be used.
        /// </remarks>
        public XElement am_GetReference(string dllName)
        {
            return AB_CsprojHelper.am_GetReference(ap_Project, dllName);
        }

        /// <summary>
        /// Gets a list of <c>references</c> from the provided xml document.
        /// </summary>
        /// <param name="dllQualifier">
        /// (optional) The dll qualifier.
        /// </param>
        /// <returns>
        /// a list of <c>reference</c>s within the document for the provided <c>dllQualifier</c>
        /// </returns>
        /// <remarks>
        /// If <paramref name="dllQualifier"/> is provided, only <see cref="XElement">references</see> that begin with that 
        /// <paramref name="dllQualifier"/> will be returned.
        /// </remarks>
        public List<XElement> am_GetReferences(string dllQualifier = null)
        {
            return AB_CsprojHelper.am_GetReferences(ap_Project, dllQualifier);
        }

        /// <summary>
        /// Gets the reference item group.
        /// </summary>
        /// <param name="label">
        /// The label.
        /// </param>
        /// <returns>
        /// The reference item group.
        /// </returns>
        public XElement am_GetReferenceItemGroup(string label = null)
        {
            return AB_CsprojHelper.am_GetReferenceItemGroup(ap_Project, label);
        }

        /// <summary>
        /// Gets the reference groups.
        /// </summary>
        /// <returns>
        /// The reference groups.
        /// </returns>
        public List<XElement> am_GetReferenceGroups()
        {
            return AB_CsprojHelper.am_GetReferenceGroups(ap_Project);
        }

        /// <summary>
        /// Gets the updatable DL ls.
        /// </summary>
        /// <returns>
        /// The updatable DL ls.
        /// </returns>
        public List<FileInfo> am_GetUpdatableDLLs()
        {
            return AB_CsprojHelper.am_GetUpdateableDLLs(this);
        }

        /// <summary>
        /// Query if this <see cref="T:OBMERA.AcceleratorReference.BP.AB_CsprojManipulator"/> contains the reference with name dllName.
        /// </summary>
        /// <param name="dllName">
        /// The dll name without the .dll extension.
        /// </param>
        /// <returns>
        /// <c>true</c> if the reference with name dllName exists, <c>false</c> if not.
        /// </returns>
        public bool am_ContainsReference(string dllName)
        {
            return am_GetReference(dllName) != null;
        }

        /// <summary>
        /// Adds a reference from a <see cref="FileVersionInfo">full dll definition</see>.
        /// </summary>
        /// <param name="dll">
        /// The dll.
        /// </param>
        /// <param name="publicKey">
        /// Public key of the dll.
        /// </param>
        /// <param name="label">
        /// The label for the reference within the csproj file.
        /// </param>
        public void am_AddReference(FileVersionInfo dll , string publicKey = "null" , string label = null)
        {
            am_AddReference ( dll.FileName , _DllName ( dll ) , dll.FileVersion ,
                              dll.Language == "Language Neutral" ? "Neutral" : dll.Language , publicKey , label ,
                              IsCoreDll(dll.FileName, dll.CompanyName));
        }

        private static string _DllName(FileVersionInfo dll)
        {
            int end = dll.InternalName.IndexOf(".dll", StringComparison.OrdinalIgnoreCase);
            return end >= 0 ? dll.InternalName.Substring(0, end) : dll.InternalName;
        }

        private bool IsCoreDll(string fileName, string company)
        {
            return ( (Path.GetDirectoryName ( fileName ).EndsWith ( "DotNet" ,
                                                                   StringComparison.OrdinalIgnoreCase ) )
                     || Path.GetDirectoryName ( fileName ).EndsWith ( "Silverlight" ,
                                                                     StringComparison.OrdinalIgnoreCase ) )
                   && company.StartsWith ( "Surround" ,
                                          StringComparison.OrdinalIgnoreCase );
        }

        private bool IsSigned(string publicKey)
        {
            return publicKey != "null";
        }

        private bool IsVerisionedDLL(string fileName, string company, string publicKey)
        {
            return IsCoreDll(fileName, company) && IsSigned(publicKey);
        }

        /// <summary>
        /// Adds a reference to the csproj file.
        /// </summary>
        /// <remarks>
        /// Will NOT overwrite, if it already exists.
        /// </remarks>
        /// <exception cref="Exception">
        /// Thrown when an exception error condition occurs.
        /// </exception>
        /// <param name="filePath">
        /// The file path.
        /// </param>
        /// <param name="name">
        /// The name.
        /// </param>
        /// <param name="version">
        /// The version.
        /// </param>
        /// <param name="culture">
        /// The culture.
        /// </param>
        /// <param name="publicKey">
        /// The public key.
        /// </param>
        /// <param name="label">
        /// The label.
        /// </param>
        /// <param name="isCoreDll">
        /// (optional) If the DLL is a core DLL 
        /// </param>
        private void am_AddReference(string filePath, string name, string version, string culture, string publicKey, string label = null, bool isCoreDll = false)
        {
            var refGroup = am_GetReferenceItemGroup(label) ?? am_GetReferenceItemGroup();
            var xml = new XElement(AB_CsprojHelper.am_AppendNamespace("Reference"));

            if (isCoreDll)
            {
                version = AB_RefenceFile.ap_VersionKey;
            }
            var name_data = string.Format("{0}, Version={1}, Culture={2}, PublicKeyToken={3}", name, version,
                                             culture, publicKey);
            xml.Add(new XAttribute("Include", name_data));

            xml.Add(new XElement(AB_CsprojHelper.am_AppendNamespace("SpecificVersion"), publicKey == "null" ? "False" : "True"));
            
            if (filePath != null)
            {
                var hintPath = isCoreDll ? (am_IsSilverLight() ? AB_RefenceFile.ap_SilverlightHintPathKey : AB_RefenceFile.ap_CoreHintPathKey) : AB_RefenceFile.ap_MaintenanceHintPathKey;

                xml.Add(new XElement(AB_CsprojHelper.am_AppendNamespace("HintPath"), hintPath + System.IO.Path.GetFileName(filePath)));
            }

            var exists = false;
            foreach (var el in am_GetReferenceGroups().Elements(AB_CsprojHelper.am_AppendNamespace("Reference")))
            {
                exists |= AB_CsprojHelper.am_CompareRefs(xml, el);
            }

            if (!exists)
            {
                refGroup.Add(xml);
            }
            else
            {
		            throw new Exception("Reference already exists. Remove it first, or call UpdateReference() instead.");
	            }
        }

        /// <summary>
        /// Updates the version information for the reference information.
        /// </summary>
        /// <param name="dllQualifier">
        /// The dll qualifier.
        /// </param>
        /// <param name="fileVersion">
        /// The file version.
        /// </param>
        public void am_UpdateVersionInformation(string dllQualifier, string fileVersion)
        {
            foreach (var el in am_GetReferences(dllQualifier))
            {
                if (el.Attribute("Include") != null)
                {
                    _ActionOnReferenceInclude(el.Attribute("Include"), "Version", fileVersion);
                }
            }
        }

        /// <summary>
        /// Removes a reference fully defined by the <c>dll</c> parameter.
        /// </summary>
        /// <param name="dll">
        /// The dll.
        /// </param>
        /// <returns>
        /// true if it succeeds, false if it fails.
        /// </returns>
        public bool am_RemoveReference(FileVersionInfo dll)
        {
            return _RemoveReference(x => AB_CsprojHelper.am_CompareRefs(x, dll));
        }

        /// <summary>
        /// Updates a <see cref="am_GetReference(System.String)">reference</see> based on the file <c>newFile</c>.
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
        public void am_UpdateReference(FileInfo newFile, AB_UpdateAction action, string newDLLPublicKey = "null", string fullReference = "")
        {
            am_UpdateReference(FileVersionInfo.GetVersionInfo(newFile.FullName), action, newDLLPublicKey);
        }

        /// <summary>
        /// Updates a <see cref="am_GetReference(System.String)">reference</see> based on the dll defined by <c>newDLL</c> with the information .
        /// </summary>
        /// <param name="newDLL">
        /// The new dll.
        /// </param>
        /// <param name="action">
        /// The action.
        /// </param>
        /// <param name="newDLLPublicKey">
        /// Public key of the new dll.
        /// </param>
        private void am_UpdateReference(FileVersionInfo newDLL, AB_UpdateAction action, string newDLLPublicKey = "null")
        {
            var fileName = Path.GetFileName(newDLL.FileName);
            var label = am_GetReferenceLabel(fileName.Substring(0, fileName.Length - 4));
            var reference = this.am_GetReference(fileName);
            var incl = reference == null ? null : reference.Attribute("Include");

            if (action.HasFlag(AB_UpdateAction.Replace) && this.am_RemoveReference(newDLL))
            {
                am_AddReference(newDLL, newDLLPublicKey, label);
            }

            if (incl == null)
            {
                return;
            }

            if (action.HasFlag(AB_UpdateAction.Culture))
            {
                _ActionOnReferenceInclude(incl, "Culture", newDLL.Language == "Language Neutral" ? "Neutral" : newDLL.Language);
            }

            if (action.HasFlag(AB_UpdateAction.Name))
            {
                _ActionOnReferenceInclude(incl, "Name", _DllName(newDLL));
            }

            if (action.HasFlag(AB_UpdateAction.PublicKey))
            {
                _ActionOnReferenceInclude(incl, "PublicKeyToken", newDLLPublicKey);
            }

            if (action.HasFlag(AB_UpdateAction.Version))
            {
                _ActionOnReferenceInclude(incl, "Version", newDLL.FileVersion);
            }
        }

        /// <summary>
        /// Performs an update action on the <c>reference/Include</c> attribute in the csproj file.
        /// </summary>
        /// <param name="includeAttribute">
        /// The include attribute.
        /// </param>
        /// <param name="propertyToChange">
        /// The property to change.
        /// </param>
        /// <param name="newValue">
        /// The new value.
        /// </param>
        private void _ActionOnReferenceInclude(XAttribute includeAttribute, string propertyToChange, string newValue)
        {
            if (newValue == null)
            {
                newValue = "null";
            }

            if (propertyToChange == "Name")
            {
                includeAttribute.Value = Regex.Replace(includeAttribute.Value, @"^[^\s|,]+", newValue);
            }
            else
            {
                if (includeAttribute.Value.Contains(propertyToChange + "="))
                {
                    includeAttribute.Value = Regex.Replace(includeAttribute.Value, string.Format("(?<={0}=)[^\\s|,]+", propertyToChange), newValue);
                }
                else
                {
                    includeAttribute.Value += ", " + propertyToChange + "=" + newValue;
                }
            }
        }

        /// <summary>
        /// Removes a <c>reference</c> that passes the <c>referenceCheck</c> delegation function.
        /// </summary>
        /// <param name="referenceCheck">
        /// The reference check.
        /// </param>
        /// <returns>
        /// true if it succeeds, false if it fails.
        /// </returns>
        private bool _RemoveReference(Func<XElement, bool> referenceCheck)
        {
            var elements = am_GetReferenceGroups().Elements(AB_CsprojHelper.am_AppendNamespace("Reference")).Where(referenceCheck).ToList();
            var found = false;
            foreach (var elm in elements)
            {
                elm.Remove();
                found = true;
            }

            return found;
        }

        /// <summary>
        /// Writes any changes to the csproj file.
        /// </summary>
        public void am_SaveChangesToFile()
        {
            File.WriteAllText(this.ap_File.FullName, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" + this.ap_Project);
        }

        /// <summary>
        /// The avialable update actions
        /// </summary>
        [Flags]
        public enum AB_UpdateAction
        {
            Culture = 1,
            Name = 2,
            PublicKey = 4,
            Version = 8,
            Replace = 16,
            AB_FullAssemblyAndHint = Culture | Name | PublicKey | Version
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:OBMERA.AcceleratorReference.BP.AB_CsprojManipulator"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:OBMERA.AcceleratorReference.BP.AB_CsprojManipulator"/>.
        /// </returns>
        public override string ToString()
        {
            return this.ap_File.Name;
        }

        /// <summary>
        /// Converts the project to a string.
        /// </summary>
        /// <param name="withHeader">
        /// true to with header.
        /// </param>
        /// <returns>
        /// A string representation the project.
        /// </returns>
        public string ToString(bool withHeader)
        {
            return ( withHeader ? "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" : "" ) + this.ap_Project;
        }

        /// <summary>
        /// Am is silver light.
        /// </summary>
        /// <returns>
        /// true if it succeeds, false if it fails.
        /// </returns>
        public bool am_IsSilverLight()
        {
            try
            {
                if ( _IsSilverlight != null )
                {
                    return (bool) _IsSilverlight;
                }
                using ( StreamReader fileToCheck = this.ap_File.OpenText ( ) )
                {
                    if ( fileToCheck.ReadToEnd ( ).Contains ( "<TargetFrameworkIdentifier>Silverlight</TargetFrameworkIdentifier>" ) )
                    {
                        _IsSilverlight = true;
                        return true;
                    }
                }
                _IsSilverlight = false;
                return false;
            }
            catch ( Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Checks whether the project layout needs an update.
        /// </summary>
        /// <returns>
        /// true if the import node is missing or rooted, otherwise false.
        /// </returns>
        public bool am_NeedsProjectLayoutUpdate()
        {
            try
            {
                XElement import = AB_RefenceFile.am_GetImportNode ( this.ap_Project );
                if ( import == null )
                {
                    return true;
                }

                XAttribute projectAttr = import.Attribute ( "Project" );
                if ( projectAttr == null )
                {
                    return true;
                }

                return Path.IsPathRooted ( projectAttr.Value );
            }
            catch ( Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Check if the project contains any of the current OBMERA references.
        /// </summary>
        /// <param name="dlls">
        /// The currently supported queryable dlls.
        /// </param>
        /// <returns>
        /// true if OBMERA references are found, false if not.
        /// </returns>
        public bool am_HasOBMERAReferences(Dictionary<FileVersionInfo , string> dlls)
        {
            try
            {
                using ( StreamReader fileToCheck = this.ap_File.OpenText ( ) )
                {
                    var s = fileToCheck.ReadToEnd ( );
                    foreach ( var dll in dlls )
                    {
                        var file = dll.Key;

                        if ( IsCoreDll ( dll.Key.FileName, file.CompanyName )
                           && new Regex ( string.Format ( "({0}),\\sVersion="
                                                         ,
                                                         Path.GetFileNameWithoutExtension (
                                                               dll.Key.FileName ) ) ,
                                                               RegexOptions.IgnoreCase ).IsMatch ( s ) )
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch ( Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Check if the project needs references.
        /// </summary>
        /// <remarks>New versioned, signed dll version update packages will be
        /// incompatible with existing references.</remarks>
        /// <param name="dlls">
        /// The currently supported queryable dlls.
        /// </param>
        /// <returns>
        /// true if OBMERA references are found, false if not.
        /// </returns>
        public bool am_NeedsReference(Dictionary<FileVersionInfo , string> dlls)
        {
            try
            {
                using ( StreamReader fileToCheck = this.ap_File.OpenText ( ) )
                {
                    var s = fileToCheck.ReadToEnd ( );
                    foreach ( var dll in dlls )
                    {
                        var oldVersion = dll.Value.Split ( new char[]
                                                             {
                                                                 ','
                                                             } );
                        var file = dll.Key;

                        if ( IsCoreDll ( dll.Key.FileName, file.CompanyName )
                           && new Regex ( string.Format ( "({0}),\\sVersion=\\d"
                                                         ,
                                                         Path.GetFileNameWithoutExtension (
                                                               dll.Key.FileName ) ) ,
                                                               RegexOptions.IgnoreCase ).IsMatch ( s ) )
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch ( Exception )
            {
                return false;
            }
        }
    }
}
