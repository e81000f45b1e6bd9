/*
 * Builds one shared model per project GUID from MSBuild project files and solution entries. The
 * content overload reads project XML in the 2003 MSBuild namespace and collects properties from
 * imported files to expand $(...) hint paths. It records each configuration/platform pair with its
 * build output file and registers every assembly and project reference with AB_DependencyModel.
 * Projects named by references or solutions start as stubs through the GUID overload and are
 * filled in when their own file is parsed. Dependency lists come back through AB_DependencyModel,
 * which matches assembly paths against the output paths gathered here, so an unparsed project has
 * no output paths and cannot be matched.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using System;

namespace OBMERA.CF.DependencyExtractor
{
    public class AB_ProjectModel
    {
        #region Properties

        /// <summary>
        /// Keyed by project GUID; the constructor is private and models are only made through
        /// am_GetProjectModel, so one GUID always maps to one instance.
        /// </summary>
        public static Dictionary<Guid, AB_ProjectModel> ap_GlobalProjectModelList = new Dictionary<Guid, AB_ProjectModel>();
        /// <summary>
        /// Cache filled on the first read of ap_DependsOnProjects or by am_SetDependencies.
        /// </summary>
        private List<AB_ProjectModel> _DependsOnProjects;

        public Guid ap_ProjectGuid { get; private set;}
        public string ap_FilePath { get; private set;}
        public string ap_FileName { get { return Path.GetFileName(ap_FilePath); } }
        public string ap_FolderPath { get { return Path.GetDirectoryName(ap_FilePath); } }
        public List<Guid> ap_ProjectTypeGuids { get; private set; }
        public string ap_AssemblyName { get; private set;}
        public List<AB_SolutionModel> ap_Solutions {get ; private set; }

        /// <summary>
        /// The first read fixes the list; project references resolved later are picked up only
        /// after am_SetDependencies.
        /// </summary>
        public List<AB_ProjectModel> ap_DependsOnProjects
        {
            get
            {
                if (_DependsOnProjects == null)
                {
                    _DependsOnProjects = AB_DependencyModel.am_ProjectDependenciesFor(this);
                }
                return _DependsOnProjects;
            }
        }
        
        /// <summary>
        /// Not cached: each read reruns path resolution, and the list can shrink as paths are
        /// matched to projects.
        /// </summary>
        public List<string> ap_DependsOnAssemblyPaths { get { return AB_DependencyModel.am_AssemblyPathDependenciesFor(this); } }

        /// <summary>
        /// Set once the project's own file has been read; stubs created from references or
        /// solutions stay false.
        /// </summary>
        public bool ap_IsParsed {get ; private set; }
        public string ap_DefaultConfiguration { get; private set; }
        public string ap_DefaultPlatform { get; private set; }
        
        public List<String> ap_AvailableConfigurationPlatformPairs { get; private set; }
        /// <summary>
        /// Maps a configuration/platform pair such as Debug|AnyCPU to the full path of the built
        /// file; null until the project file is parsed.
        /// </summary>
        public Dictionary<string, string> ap_OutputPaths { get; private set; }

        #endregion

        #region Constructors

        private AB_ProjectModel(Guid projectGuid, string assemblyName, string path, Guid? projectTypeGuid = null)
        {
            ap_ProjectGuid = projectGuid;
            ap_AssemblyName = assemblyName;
            ap_FilePath = path;
            ap_Solutions = new List<AB_SolutionModel>();
            ap_ProjectTypeGuids = new List<Guid>();

            // projectTypeGuid comes from a solution's project category; parsing the project file
            // can add more type GUIDs later.
            if (projectTypeGuid.HasValue && !ap_ProjectTypeGuids.Contains(projectTypeGuid.Value))
            {
                ap_ProjectTypeGuids.Add(projectTypeGuid.Value);
            }
        }

        #endregion
        
        #region Methods

        /// <summary>
        /// An existing model keeps its assembly name and type GUIDs; only its file path is replaced
        /// with the latest caller's path.
        /// </summary>
        public static AB_ProjectModel am_GetProjectModel(Guid projectGuid, string assemblyName, string path, Guid? projectTypeGuid = null)
        {
            AB_ProjectModel project;
            if (!ap_GlobalProjectModelList.TryGetValue(projectGuid, out project))
            {
                project = new AB_ProjectModel(projectGuid, assemblyName, path, projectTypeGuid);
                ap_GlobalProjectModelList.Add(projectGuid, project);
            }
            else
            {
                project.ap_FilePath = path;
            }
            return project;
        }

        /// <summary>
        /// ProjectGuid, AssemblyName, Configuration and Platform elements must exist because their
        /// Value is read without a null check, and ProjectGuid must parse as a GUID.
        /// </summary>
        public static AB_ProjectModel am_GetProjectModel(string path, string content)
        {
            var reader = XmlReader.Create(new StringReader(content));
            var document = XElement.Load(reader);
            var manager = new XmlNamespaceManager(reader.NameTable);
            manager.AddNamespace("ns", "http://schemas.microsoft.com/developer/msbuild/2003");

            var projectGuid = Guid.Parse(document.XPathSelectElement("//ns:ProjectGuid", manager).Value);

            var assemblyName = document.XPathSelectElement("//ns:AssemblyName", manager).Value;

            var projectTypeGuidsElement = document.XPathSelectElement("//ns:ProjectTypeGuids", manager);
            List<Guid> projectTypeGuids = null;
            if (projectTypeGuidsElement != null)
            {
                // Semicolon-separated GUIDs; every piece must parse, or Guid.Parse throws.
                projectTypeGuids = projectTypeGuidsElement.Value.Split(';').Select(s => Guid.Parse(s)).ToList();
            }

            var projectModel = am_GetProjectModel(projectGuid, assemblyName, path);

            if (projectTypeGuids != null)
            {
                // GUIDs already listed, for example one taken from a solution, are skipped.
                projectModel.ap_ProjectTypeGuids.AddRange(from g in projectTypeGuids where !projectModel.ap_ProjectTypeGuids.Contains(g) select g);
            }

            projectModel.ap_IsParsed = true;

            //Look through the project file for any imports so that we can get variables for use with resolving hint paths.
            var importedVariables = new Dictionary<string, string>();
            // Import paths are resolved against the project folder. Each import's PropertyGroup
            // descendants become name/value pairs, and later ones overwrite earlier ones of the
            // same name.
            foreach (var importPath in document.XPathSelectElements("//ns:Import", manager).Select(elem => elem.Attribute("Project").Value))
            {
                // A missing or unreadable import is skipped, so its properties are simply absent
                // from expansion.
                try
                {
                    var importReader = XmlReader.Create(new StringReader(System.IO.File.ReadAllText(System.IO.Path.GetFullPath(System.IO.Path.Combine(projectModel.ap_FolderPath, importPath)))));
                    var importDocument = XElement.Load(importReader);
                    var importManager = new XmlNamespaceManager(importReader.NameTable);
                    importManager.AddNamespace("ns", "http://schemas.microsoft.com/developer/msbuild/2003");
                    foreach (var importElement in importDocument.XPathSelectElements("//ns:PropertyGroup", importManager).SelectMany(pgElem => pgElem.Descendants()))
                    {
                        importedVariables[importElement.Name.LocalName] = importElement.Value;
                    }
                }
                catch (Exception)
                {
                    // do nothing, just want to make sure we don't get an error that kills the process...good enough for now.
                }
            }

            // Replacement for $(Name): the imported value if known, else the bare name. For
            // example, $(LibDir)\x.dll becomes ..\lib\x.dll when LibDir is ..\lib, or LibDir\x.dll
            // when LibDir is unknown.
            Func<Match, string> fromDictionary = match =>
                                       {
                                           var key = match.Groups[1].Value;
                                           if (importedVariables.ContainsKey(key))
                                           {
                                               return importedVariables[key];
                                           }
                                           return key;
                                       };

            // Get default configuration
            projectModel.ap_DefaultConfiguration = document.XPathSelectElement("//ns:PropertyGroup/ns:Configuration", manager).Value;
            
             // Get default platform
            projectModel.ap_DefaultPlatform = document.XPathSelectElement("//ns:PropertyGroup/ns:Platform", manager).Value;

            // get the available configuration pairs for the project
            projectModel.ap_AvailableConfigurationPlatformPairs = new List<String>();

            // get available build output for each configuration
            projectModel.ap_OutputPaths = new Dictionary<String, String>();

            // for each configuration group
            foreach (var configGroupElement in document.XPathSelectElements("//ns:PropertyGroup", manager))
            {
                // check if there is a condition that contains the configuration pair
                var conditionAttribute = configGroupElement.Attribute("Condition");
                // Only groups with a non-blank Condition are considered, so an unconditioned group
                // contributes no pair or output path.
                if (conditionAttribute != null && !string.IsNullOrWhiteSpace(conditionAttribute.Value))
                {
                    // get the condition string
                    var configPair = Regex.Match(conditionAttribute.Value, @"'\$\(Configuration\)\|\$\(Platform\)'\s*==\s*'(.+)'");
                    if (configPair.Success)
                    {
                        // For the condition '$(Configuration)|$(Platform)' == 'Debug|AnyCPU' this
                        // value is Debug|AnyCPU.
                        var configPairValue = configPair.Groups[1].Value;

                        // add the configuration pair to the available configurations for this project model
                        projectModel.ap_AvailableConfigurationPlatformPairs.Add(configPairValue);

                        // default file extension type
                        var outputFileExtension = ".dll";

                        // Figure out the file extension based on the type that the output is
                        var outputTypeElement = configGroupElement.XPathSelectElement(".//ns:OutputType", manager);
                        if (outputTypeElement != null)
                        {
                            var type = configGroupElement.XPathSelectElement(".//ns:OutputType",manager).Value.ToLower();
                            // Library gives .dll, exe or winexe gives .exe, and any other type
                            // gives no extension; a group without OutputType keeps .dll.
                            outputFileExtension = type == "library" ? ".dll" : (type == "winexe" || type == "exe") ? ".exe" : "";
                        }

                        // get the build output path
                        var outputPathElement = configGroupElement.XPathSelectElement(".//ns:OutputPath", manager);
                        // A pair that appears in two conditioned groups makes the Dictionary.Add
                        // below throw.
                        if (outputPathElement != null)
                        {
                            // Get the output path and append the relative path if needed
                            var outPath = Path.Combine(outputPathElement.Value.Replace('\\', Path.DirectorySeparatorChar), projectModel.ap_AssemblyName + outputFileExtension);
                            if (!Path.IsPathRooted(outPath))
                            {
                                outPath = Path.GetFullPath(Path.Combine(projectModel.ap_FolderPath, outPath));
                            }

                            // add the output path to the configuration
                            projectModel.ap_OutputPaths.Add(configPairValue, outPath);
                        }
                    }
                }
            }

            foreach (var referenceElement in document.XPathSelectElements("//ns:Reference", manager))
            {
                var includeAttribute = referenceElement.Attribute("Include").Value;
                if (!string.IsNullOrWhiteSpace(includeAttribute))
                {
                    var i = includeAttribute.IndexOf(',');
                    var name = i > 0 ? includeAttribute.Substring(0, i) : includeAttribute;
                    var hintPath = referenceElement.XPathSelectElement(".//ns:HintPath", manager);
                    // With a hint path the dependency is stored as a full file path; without one
                    // only the bare name is stored, which resolution later matches against files
                    // beside the project's own outputs.
                    if (hintPath != null)
                    {
                        var resolvedPath = hintPath.Value;
                        if (resolvedPath.IndexOf("$") >= 0)
                        {
                            resolvedPath = Regex.Replace(resolvedPath, @"\$\((.+?)\)", new MatchEvaluator(fromDictionary));
                        }
                        resolvedPath = resolvedPath.Replace('\\', Path.DirectorySeparatorChar);
                        if (!Path.IsPathRooted(resolvedPath))
                        {
                            resolvedPath = Path.GetFullPath(Path.Combine(projectModel.ap_FolderPath, resolvedPath));
                        }
                        AB_DependencyModel.am_Add(projectModel, resolvedPath);
                    }
                    else
                    {
                        AB_DependencyModel.am_Add(projectModel, name);
                    }
                }
            }

            foreach (var projectReferenceElement in document.XPathSelectElements("//ns:ProjectReference", manager))
            {
                // Each ProjectReference needs Project and Name children; the referenced project is
                // registered by GUID and takes Name as its assembly name only if it is new.
                var dependsOnProjectGuid = Guid.Parse(projectReferenceElement.XPathSelectElement("./ns:Project", manager).Value);
                var dependsOnProjectName = projectReferenceElement.XPathSelectElement("./ns:Name", manager).Value;
                var dependsOnProjectIncludeAttribute = projectReferenceElement.Attribute("Include").Value;
                var dependsOnProjectPath = Path.GetFullPath(Path.Combine(projectModel.ap_FolderPath, dependsOnProjectIncludeAttribute));

                var dependantProjectModel = AB_ProjectModel.am_GetProjectModel(dependsOnProjectGuid, dependsOnProjectName, dependsOnProjectPath);
                AB_DependencyModel.am_Add(projectModel, dependantProjectModel);
            }

            return projectModel;
        }

        /// <summary>
        /// Reloads project dependencies and replaces the cache, for use after more projects have
        /// been parsed.
        /// </summary>
        public void am_SetDependencies()
        {
            _DependsOnProjects = AB_DependencyModel.am_ProjectDependenciesFor(this);
        }

        #endregion
    }
}
