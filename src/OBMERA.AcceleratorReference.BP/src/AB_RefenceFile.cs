using OBMERA.AcceleratorReference.BP.Properties;
using System.Xml.Linq;
using System;
using System.IO;
using System.Linq;

namespace OBMERA.AcceleratorReference.BP {
    /// <summary>
    /// Class for manipulation of the MSBuild's OBMERAReference file.
    /// </summary>
    public class AB_RefenceFile {
        /// <summary>
        /// A property that stores the name of the reference file.
        /// </summary>
        private const string fileName               = "OBMERAReference.msbuild";
        /// <summary>
        /// A property for getting the name of the reference file.
        /// </summary>
        public static string ap_FileName            { get { return fileName; } }
        /// <summary>
        /// A property that stores the XML tag for the version name.
        /// </summary>
        public static string ap_VersionKey          { get { return "$(OBMERAVersion)"; } }
        /// <summary>
        /// A property that stores the XML tag for the .NET FW hint path.
        /// </summary>
        public static string ap_CoreHintPathKey     { get { return "$(OBMERACoreHintPath)"; } }
        /// <summary>
        /// A property that stores the XML tag for the Silverlight hint path.
        /// </summary>
        public static string ap_SilverlightHintPathKey { get { return "$(OBMERASilverlightHintPath)"; } }
        /// <summary>
        /// A property that stores the XML tag for the Maintenance hint path.
        /// </summary>
        public static string ap_MaintenanceHintPathKey { get { return "$(OBMERAMaintenanceHintPath)"; } }
        /// <summary>
        /// A property that stores the XML tag for the Code Factory hint path.
        /// </summary>
        public static string ap_CodeFactoryHintPathKey { get { return "$(OBMERACodeFactoryHintPath)"; } }
        /// <summary>
        /// A property that stores the XML tag for the Job Monitor hint path.
        /// </summary>
        public static string ap_JobMonitorHintPathKey { get { return "$(OBMERAJobMonitorHintPath)"; } }
        /// <summary>
        /// Updates the reference file with all the now content.
        /// </summary>
        /// <param name="path">The path of the reference file.</param>
        /// <param name="version">The version of the OBMERA installation.</param>
        /// <param name="coreHintPath">The path for the .net framework OBMERA runtimes assemblies.</param>
        /// <param name="silverLightHintPath">The path for the Silverlight OBMERA runtimes assemblies.</param>
        /// <param name="maintHintPath">The path for the .net framework OBMERA maintenance runtimes assemblies.</param>
        /// <param name="codeFactoryHintPath">The path for the .net framework OBMERA code factory runtimes assemblies.</param>
        /// <param name="jobMonitorHintPath">The path for the .net framework OBMERA job monitor runtimes assemblies.</param>
        public static void am_UpdateReferenceFile(string path, string version, string coreHintPath, string silverLightHintPath, string maintHintPath, string codeFactoryHintPath, string jobMonitorHintPath) {
            // interceptar version e mandar sempre Th.0 (zerar o u)
            version = version.Substring(0, version.Length - 1) + "0"; 
            using(StreamWriter file = new StreamWriter(_getFilePath(path))) {
                file.Write(string.Format(Resources.Reference, version, coreHintPath + (coreHintPath.EndsWith("\\") ? "" : "\\"),
                silverLightHintPath + (silverLightHintPath.EndsWith("\\") ? "" : "\\"), 
                maintHintPath + (maintHintPath.EndsWith("\\") ? "" : "\\"),
                codeFactoryHintPath + (codeFactoryHintPath.EndsWith("\\") ? "" : "\\"), 
                jobMonitorHintPath + (jobMonitorHintPath.EndsWith("\\") ? "" : "\\")));
            }
        }
        /// <summary>
        /// Adds the import of the Reference File to a xml project file.
        /// </summary>
        /// <param name="xml">A XML packed project file(the csproj).</param>
        /// <param name="path">The full path of the reference file.</param>
        public static void am_AddImport(XContainer xml, string path) {
        }
        /// <summary>
        /// Updates or adds the import of the Reference File to a csproj project file.
        /// </summary>
        /// <param name="csproj">The project, represented by a csproj.</param>
        /// <param name="path">The full path of the reference file.</param>
        public static void am_UpdateImport(AB_CsprojManipulator csproj, string path) {
            XElement importNode = am_GetImportNode(csproj.ap_Project);
            if (importNode == null) {
                importNode = new XElement(AB_CsprojHelper.am_AppendNamespace("Import"));
                importNode.Add(new XAttribute("Project", am_GetRelativeFilePath(csproj.ap_File.FullName, path)));
                csproj.ap_Project.Descendants().First().AddFirst(importNode);
            } else {
                XAttribute importAtt = importNode.Attribute("Project");
                if (importAtt != null)
                    importAtt.SetValue(am_GetRelativeFilePath(csproj.ap_File.FullName, path));
            }
        }
        /// <summary>
        /// Searches in the MSBuild CSPROJ the reference file import section.
        /// </summary>
        /// <param name="xml">The XML of the CSPROJ file.</param>
        /// <returns>Returns the a XElement insance with the OBMERAReference import section.</returns>
        public static XElement am_GetImportNode(XContainer xml) {
            return xml.Descendants(AB_CsprojHelper.am_AppendNamespace("Import"))
                      .Select(x => new { x, attrib = x.Attribute("Project") })
                      .Where(o => o.attrib != null && o.attrib.Value.EndsWith(fileName, StringComparison.OrdinalIgnoreCase))
                      .Select(o => o.x)
                      .FirstOrDefault();
        }
        /// <summary>
        /// Checks if the reference file already exists.
        /// </summary>
        /// <param name="path">The path of the reference file.</param>
        /// <returns>Returns true if file already exists, false if not.</returns>
        public static bool am_Exists(string path) {
            return File.Exists(_getFilePath(path));
        }
        /// <summary>
        /// Gets the version of the OBMERA Installation referenced.
        /// </summary>
        /// <param name="path">The path of the reference file.</param>
        /// <returns>Returns the version.</returns>
        public static string am_GetVersion(string path) {
            string ret = "";
            if(!am_Exists(path))
                return ret;
            XElement version = XDocument.Load(_getFilePath(path)).Descendants().FirstOrDefault(o => o.Name.LocalName == "OBMERAVersion");
            if(version != null)
                ret = version.Value;
            return ret;
        }
        /// <summary>
        /// Gets the path of the OBMERA .Net Framework runtimes referenced.
        /// </summary>
        /// <param name="path">The path of the reference file.</param>
        /// <returns>Returns the path.</returns>
        public static string am_GetCoreHintPath(string path) {
            string ret = "";
            if(!am_Exists(path))
                return ret;
            XElement coreHintPath = XDocument.Load(_getFilePath(path)).Descendants().FirstOrDefault(o => o.Name.LocalName == "OBMERACoreHintPath");
            if(coreHintPath != null)
                ret = coreHintPath.Value;
            return ret;
        }
        /// <summary>
        /// Gets the version folder of the OBMERA installation referenced.
        /// </summary>
        /// <param name="path">The path of the reference file.</param>
        /// <returns>Returns the version folder.</returns>
        public static string am_GetVersionFolder(string path) {
            string[] splitted = am_GetCoreHintPath(path).Split('\\');
            int i = 0;
            foreach(string s in splitted) {
                if(s.ToUpper() == "ACCELERATOR FOR .NET")
                    return splitted[i + 1];
                i++;
            }
            return "";
        }
        /// <summary>
        /// Gets the relative file path of the OBMERA reference file.
        /// </summary>
        /// <param name="projectPath">The project path.</param>
        /// <param name="rootPath">The reference file path.</param>
        /// <returns>Returns the relative file path.</returns>
        public static string am_GetRelativeFilePath(string projectPath, string rootPath) {
            Uri project     = new Uri(projectPath, UriKind.Absolute);
            Uri root        = new Uri(_getFilePath(rootPath), UriKind.Absolute);
            return project.MakeRelativeUri(root).OriginalString;
        }
        /// <summary>
        /// Gets the full path of the reference file, by applying the reference file name.
        /// </summary>
        /// <param name="path">The path of the reference file.</param>
        /// <returns>Returns the full path.</returns>
        private static string _getFilePath(string path) {
            return path + (path.EndsWith("\\") ? fileName : @"\" + fileName);
        }
    }
}
