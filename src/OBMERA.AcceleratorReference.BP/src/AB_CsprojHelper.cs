using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace OBMERA.AcceleratorReference.BP
{
    /// <summary>
    ///     The OBMERA.AcceleratorReference.BP.AB_CsprojHelper helper class.
    /// </summary>
    public static class AB_CsprojHelper
    {
        private static readonly string
            _schema = "{http://schemas.microsoft.com/developer/msbuild/2003}";

        /// <summary>
        /// Appends the schema to the element name.
        /// </summary>
        /// <param name="elementName">
        /// Name of the element.
        /// </param>
        /// <returns>
        /// Returns <c>elementName</c> appended to the csproj schema namespace.
        /// </returns>
        public static string am_AppendNamespace(string elementName)
        {
            return _schema + elementName;
        }

        /// <summary>
        /// Gets the label of the reference for <c>dllName</c>.
        /// </summary>
        /// <param name="xml">
        /// The XML.
        /// </param>
        /// <param name="dllName">
        /// The dll name.
        /// </param>
        /// <returns>
        /// The label of the reference group that holds the reference for <c>dllName</c>,
        /// or null if the group has no <c>Label</c>.
        /// </returns>
        public static string am_GetReferenceLabel(XContainer xml , string dllName)
        {
            XElement group = am_GetReferenceGroups ( xml ).Find (
                                  x => x.Elements ( am_AppendNamespace ( "Reference" ) ).Any (
                                      y => am_CompareRefs ( y ,
                                                           dllName ) ) );
            return group != null ? (string) group.Attribute ( "Label" ) : null;
        }

        /// <summary>
        /// Gets a <c>reference</c> node from the document.
        /// </summary>
        /// <param name="xml">
        /// The XML.
        /// </param>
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
        public static XElement am_GetReference(XContainer xml , string dllName)
        {
            if ( dllName.EndsWith ( ".dll" ,
                                   StringComparison.OrdinalIgnoreCase ) )
            {
                dllName = Path.GetFileNameWithoutExtension ( dllName );
            }

            foreach (var dllElement in xml.Descendants(am_AppendNamespace("Reference")))
            {
                var xAttr = dllElement.Attribute ( "Include" );
                if ( xAttr != null )
                {
                    if ( xAttr.Value.Split ( new char[]
                                                 {
                                                     ','
                                                 } )[ 0 ].Equals ( dllName ,
                                                                  StringComparison.OrdinalIgnoreCase ) )
                    {
                        return dllElement;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets a list of <c>references</c> from the provided xml document.
        /// </summary>
        /// <param name="xml">
        /// The xml.
        /// </param>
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
        public static List<XElement> am_GetReferences(XContainer xml , string dllQualifier = null)
        {
            return am_GetReferenceGroups ( xml ).Elements ( am_AppendNamespace ( "Reference" ) ).Where (
                x => dllQualifier != null
                         ? x.Attribute ( "Include" ) != null
                               ? x.Attribute ( "Include" ).Value.StartsWith ( dllQualifier )
                               : false
                         : true ).ToList ( );
        }

        /// <summary>
        /// Gets the reference item group.
        /// </summary>
        /// <param name="xml">
        /// The XML.
        /// </param>
        /// <param name="label">
        /// The label.
        /// </param>
        /// <returns>
        /// The reference item group.
        /// </returns>
        public static XElement am_GetReferenceItemGroup(XContainer xml, string label = null)
        {
            return am_GetReferenceGroups(xml).FirstOrDefault(x => (string)x.Attribute("Label") == label);
        }

        /// <summary>
        /// Gets the reference groups.
        /// </summary>
        /// <param name="manipulator">
        /// The manipulator.
        /// </param>
        /// <returns>
        /// The reference groups.
        /// </returns>
        public static List<XElement> am_GetReferenceGroups(AB_CsprojManipulator manipulator)
        {
            return (manipulator != null) ? am_GetReferenceGroups(manipulator.ap_Project) : new List<XElement>();
        }

        /// <summary>
        /// Gets the reference groups.
        /// </summary>
        /// <param name="xml">
        /// The XML.
        /// </param>
        /// <returns>
        /// The reference groups.
        /// </returns>
        public static List<XElement> am_GetReferenceGroups(XContainer xml)
        {
            return xml.Elements(am_AppendNamespace("Project")).Elements(am_AppendNamespace("ItemGroup")).Where(x => !x.HasElements || x.Elements(am_AppendNamespace("Reference")).Count() > 0).ToList();
        }

        /// <summary>
        /// Gets updateable dl ls.
        /// </summary>
        /// <param name="manipulator">
        /// The manipulator.
        /// </param>
        /// <returns>
        /// The updateable dl ls.
        /// </returns>
        public static List<FileInfo> am_GetUpdateableDLLs(AB_CsprojManipulator manipulator)
        {
            return am_GetUpdateableDLLs(manipulator.ap_Project, manipulator.ap_File.FullName);
        }

        /// <summary>
        /// Gets updateable dl ls.
        /// </summary>
        /// <param name="xml">
        /// The XML.
        /// </param>
        /// <param name="folderLocation">
        /// The full pathname of the folder file.
        /// </param>
        /// <returns>
        /// The updateable dl ls.
        /// </returns>
        public static List<FileInfo> am_GetUpdateableDLLs(XContainer xml , string folderLocation)
        {
            List<FileInfo> fileInfos = new List<FileInfo>();
            foreach (
                var hint in
                    am_GetReferenceGroups(xml)
                        .SelectMany(x => x.Elements(am_AppendNamespace("Reference"))))
            {
                if (hint.Element(am_AppendNamespace("HintPath")) == null) continue;
                string filePath = hint.Element(am_AppendNamespace("HintPath")).Value;

                if (!Path.IsPathRooted(filePath) || filePath.Contains("..")) filePath = am_FromRelativePath(folderLocation, filePath);
                fileInfos.Add(new FileInfo(filePath));
            }

            return fileInfos;
        }

        /// <summary>
        /// Gets all references.
        /// </summary>
        /// <param name="manipulator">
        /// The manipulator.
        /// </param>
        /// <param name="dllQualifier">
        /// The dll qualifier.
        /// </param>
        /// <returns>
        /// all references.
        /// </returns>
        public static List<FileInfo> am_GetAllReferences(AB_CsprojManipulator manipulator , string dllQualifier = null)
        {
            return am_GetAllReferences ( manipulator.ap_Project , manipulator.ap_File.FullName , dllQualifier );
        }

        /// <summary>
        /// Gets all references.
        /// </summary>
        /// <param name="xml">
        /// The XML.
        /// </param>
        /// <param name="folderLocation">
        /// The full pathname of the folder file.
        /// </param>
        /// <param name="dllQualifier">
        /// The dll qualifier.
        /// </param>
        /// <returns>
        /// all references.
        /// </returns>
        public static List<FileInfo> am_GetAllReferences(XContainer xml , string folderLocation , string dllQualifier = null)
        {
            return ( am_GetReferenceItemGroup ( xml , "OBMERAReferences" ) ?? new XElement ( am_AppendNamespace ( "ItemGroup" ) ) ).Elements ( am_AppendNamespace ( "Reference" ) ).Where (
                                                                                                    x => x.Elements (
                                                                                                             am_AppendNamespace (
                                                                                                                 "HintPath" ) ).Count ( )
                                                                                                         > 0 ).Select (
                                                                                                             x =>
                                                                                                             x.Element (
                                                                                                                   am_AppendNamespace (
                                                                                                                       "HintPath" ) ).Value
                                                                                                                          .Contains (
                                                                                                                                ".." )
                                                                                                                 || !Path.IsPathRooted (
                                                                                                                       x.Element (
                                                                                                                             am_AppendNamespace (
                                                                                                                                 "HintPath" ) ).Value )
                                                                                                                 ? am_FromRelativePath (
                                                                                                                       folderLocation ,
                                                                                                                       x.Element (
                                                                                                                             am_AppendNamespace (
                                                                                                                                 "HintPath" ) ).Value )
                                                                                                                 : x.Element (
                                                                                                                       am_AppendNamespace (
                                                                                                                           "HintPath" ) ).Value ).Select (
                                                                                                             x =>
                                                                                                             new FileInfo (
                                                                                                                 x ) )
                                                                                                .ToList ( );
        }

        /// <summary>
        /// Am xdocument from file.
        /// </summary>
        /// <param name="fileInfo">
        ///     The file information.
        /// </param>
        /// <returns>
        ///     A XDocument.
        /// </returns>
        public static XDocument am_XDocFromFile(FileInfo fileInfo)
        {
            return XDocument.Parse(File.ReadAllText(fileInfo.FullName));
        }

        /// <summary>
        /// Gets the files.
        /// </summary>
        /// <param name="filePath">
        /// The file path.
        /// </param>
        /// <param name="traverse">
        /// true to traverse.
        /// </param>
        /// <param name="extensions">
        /// A variable-length parameters list containing the extensions.
        /// </param>
        /// <returns>
        /// The files.
        /// </returns>
        public static List<FileInfo> am_GetFiles(string filePath, bool traverse, params string[] extensions)
        {
            List<FileInfo> files =  new List<FileInfo>();

            DirectoryInfo dir = new DirectoryInfo(filePath);
            if (!dir.Exists)
            {
                return files;
            }

            if(dir.Name.Equals(".git") || dir.Name.Equals(".svn") || dir.Name.Equals("packages"))
            {
                return files;
            }

            try
            {
                if (traverse)
                {
                    foreach (var subdir in dir.GetDirectories())
                        files.AddRange(am_GetFiles(subdir.FullName, true, extensions));
                }

                foreach (var file in dir.GetFiles())
                {
                    if (extensions.Contains(file.Extension))
                        files.Add(file);
                }
            }
            catch (UnauthorizedAccessException)
            {
                Trace.WriteLine(string.Format("Cannot access {0}: Unauthorized access", filePath));
                files.Clear();
            }

            return files;
        }
        
        /// <summary>
        /// Am compare refs.
        /// </summary>
        /// <param name="ref1">
        /// The first reference.
        /// </param>
        /// <param name="ref2Name">
        /// Name of the second reference.
        /// </param>
        /// <returns>
        /// true if it succeeds, false if it fails.
        /// </returns>
        public static bool am_CompareRefs(XElement ref1, string ref2Name)
        {
            return ref1.Attribute("Include").Value.Split(new char[] { ',' })[0] == ref2Name;
        }

        /// <summary>
        /// Compares two XElement refs.
        /// </summary>
        /// <param name="ref1">
        /// The first ref.
        /// </param>
        /// <param name="ref2">
        /// The second ref.
        /// </param>
        /// <returns>
        /// true if they are the same, false if not.
        /// </returns>
        public static bool am_CompareRefs(XElement ref1 , XElement ref2)
        {
            return ref1.Attribute ( "Include" ).Value.Split ( new char[]
                                                                 {
                                                                     ','
                                                                 } )[ 0 ] == ref2.Attribute ( "Include" ).Value.Split (
                                                                     new char[]
                                                                         {
                                                                             ','
                                                                         } )[ 0 ];
        }

        /// <summary>
        /// Compares the XElement ref and the FileVersionInfo ref.
        /// </summary>
        /// <param name="ref1">
        /// The first ref.
        /// </param>
        /// <param name="ref2">
        /// The second ref.
        /// </param>
        /// <returns>
        /// true if they are the same, false if not.
        /// </returns>
        public static bool am_CompareRefs(XElement ref1 , FileVersionInfo ref2)
        {
            return ref1.Attribute ( "Include" ).Value.Split ( new char[]
                                                                 {
                                                                     ','
                                                                 } )[ 0 ]
                   == ( ref2.InternalName.IndexOf ( ".dll" , StringComparison.OrdinalIgnoreCase ) >= 0
                            ? ref2.InternalName.Substring ( 0 ,
                                                            ref2.InternalName.IndexOf ( ".dll" , StringComparison.OrdinalIgnoreCase ) )
                            : ref2.InternalName );
        }

        /// <summary>
        /// Am to relative path.
        /// </summary>
        /// <param name="pathFrom">
        /// The path from.
        /// </param>
        /// <param name="pathTo">
        /// The path to.
        /// </param>
        /// <returns>
        /// A string.
        /// </returns>
        public static string am_ToRelativePath(string pathFrom, string pathTo)
        {
            Uri u1 = new Uri (pathFrom);
            Uri u2 = new Uri (pathTo);
            return Uri.UnescapeDataString(u1.MakeRelativeUri(u2).ToString().Replace('/', '\\'));
        }

        /// <summary>
        /// Am from relative path.
        /// </summary>
        /// <param name="pathFrom">
        /// The path from.
        /// </param>
        /// <param name="relativePath">
        /// The relative path.
        /// </param>
        /// <returns>
        /// A string.
        /// </returns>
        public static string am_FromRelativePath(string pathFrom, string relativePath)
        {
            Uri u = new Uri(Path.Combine(pathFrom.Substring(0 , pathFrom.LastIndexOf('\\')) , relativePath));
            return Uri.UnescapeDataString ( Path.GetFullPath ( u.LocalPath ) );
        }
    }
}
