/*
 * Builds Visual Studio solution, project and project-item files from T4 templates and writes them
 * to disk. The item and project methods first call _AddTemplateInformation to add a
 * generated-information header argument. They then run the shared AB_T4Templater and replace
 * placeholder strings in the result before writing or wrapping the text. am_CreateProject writes
 * the .csproj, adds an AssemblyInfo.cs through am_CreateProjectItem and then registers the project
 * in the given solution, so that solution must already exist. The core version and version path
 * are read from the executing assembly's location and cached in static fields that all instances
 * share.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using OBMERA.AcceleratorReference.BP;
using OBMERA.CF.BuildTool;
using Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates;

namespace OBMERA.CF.PureTextCodeGenerator
{
    public class AB_PureTextCodeGenerator
    {
        /// <summary>
        /// One templater instance is reused for every transform this generator performs.
        /// </summary>
        private readonly AB_T4Templater _t4Templater;
        /// <summary>
        /// Static caches behind ap_CoreVersion and ap_VersionPath, so every generator instance
        /// shares a single lookup.
        /// </summary>
        private static string _CoreVersion;
        private static string _VersionPath;
        
        public AB_PureTextCodeGenerator()
        {
            _t4Templater = new AB_T4Templater();
        }

        /// <summary>
        /// Transforms the named template, with the header argument added, and wraps the text in an
        /// AB_File for fullFilePath; no $(OBMERAVersion) replacement is applied here.
        /// </summary>
        public AB_File am_GenerateFile(string fullFilePath, string itemTemplateName, Dictionary<string, PropertyData> arguments)
        {
            _AddTemplateInformation(itemTemplateName, arguments);

            var itemText = _t4Templater.am_T4Transform(itemTemplateName, arguments);
            return new AB_File(fullFilePath) {ap_FileContents = itemText};
        }

        /// <summary>
        /// Renders the template into a file under the project's directory, inside projectItemFolder
        /// when one is given, and records it in the project with the given build action, copy
        /// setting and DependentUpon parent. Example: project C:\Sol\App\App.csproj, folder
        /// Properties and item AssemblyInfo.cs give C:\Sol\App\Properties\AssemblyInfo.cs.
        /// </summary>
        public AB_ProjectItem am_CreateProjectItem(AB_Project projectToAddItemTo, string itemName, string itemTemplateName, Dictionary<string, PropertyData> arguments = null, string projectItemFolder = "",
            AB_BuildAction buildAction = AB_BuildAction.None, AB_CopyToOutputDirectory copyToOutPutDirectory = AB_CopyToOutputDirectory.DoNotCopy, string projectItemDependentUpon = null)
        {
            _AddTemplateInformation(itemTemplateName, arguments);

            var itemText = _t4Templater.am_T4Transform(itemTemplateName, arguments);
            // Need to replace generation specific constant strings. These are normaly 
            // set when templates are run through the filter. Strings outside snippets 
            // need to get set manually at template generation time.
            itemText = itemText.Replace("$(OBMERAVersion)", ap_CoreVersion);
            // An empty projectItemFolder makes Path.Combine return the project directory itself,
            // so the item lands next to the .csproj.
            var directoryPath = Path.Combine(projectToAddItemTo.ap_FileInfo.DirectoryName, projectItemFolder);

            if (!Directory.Exists(directoryPath))
                Directory.CreateDirectory(directoryPath);

            var itemPath = Path.Combine(directoryPath, itemName);

            var projectItem = new AB_ProjectItem(itemPath) {ap_FileContents = itemText};

            // Add the project reference
            projectToAddItemTo.am_AddProjectItem(projectItem.ap_FileInfo.Name, projectItem.ap_FileInfo.FullName, projectItemFolder, buildAction, projectItemDependentUpon, copyToOutPutDirectory);

            return projectItem;
        }

        /// <summary>
        /// Uses the same template and placeholder steps as am_CreateProjectItem, but writes the
        /// file directly with File.WriteAllText, overwriting any file of that name, and does not
        /// add it to the project.
        /// </summary>
        public void am_CreateItemInFolder(AB_Project projectToAddItemTo, string itemName, string itemTemplateName, Dictionary<string, PropertyData> arguments = null, string projectItemFolder = "")
        {
            _AddTemplateInformation(itemTemplateName, arguments);

            var itemText = _t4Templater.am_T4Transform(itemTemplateName, arguments);
            // Need to replace generation specific constant strings. These are normaly 
            // set when templates are run through the filter. Strings outside snippets 
            // need to get set manually at template generation time.
            itemText = itemText.Replace("$(OBMERAVersion)", ap_CoreVersion);
            var directoryPath = Path.Combine(projectToAddItemTo.ap_FileInfo.DirectoryName, projectItemFolder);

            if (!Directory.Exists(directoryPath))
                Directory.CreateDirectory(directoryPath);
            // directoryPath is reused from here on to hold the full file path, not a directory.
            directoryPath = Path.Combine(directoryPath, itemName);

            File.WriteAllText(directoryPath, itemText);
        }

        /// <summary>
        /// Picks the project template from projectType, resolves the .csproj path, then renders and
        /// writes it, adds AssemblyInfo.cs and registers the project in the solution under
        /// solutionFolder. arguments must not be null, because it is read and added to directly.
        /// </summary>
        public AB_Project am_CreateProject(AB_Solution solution, AB_ProjectType projectType, Dictionary<string, PropertyData> arguments, 
            string fullPath = null, string directory = null, string fileName = null, string solutionFolder = null)
        {
            // A projectType not listed in the switch leaves templateName empty, and that empty
            // name is passed to the templater as is.
            var templateName = string.Empty;
            switch (projectType)
            {
                case AB_ProjectType.ClassLibrary:
                    templateName = "VS.Project.ClassLibrary.t4";
                    break;
                case AB_ProjectType.MVCApplication:
                    templateName = "VS.Project.MVCApplication.t4";
                    break;
                case AB_ProjectType.WPFApplication:
                    templateName = "VS.Project.WPFApplication.t4";
                    break;
                case AB_ProjectType.WPFUserControlLibrary:
                    templateName = "VS.Project.WPFUserControlLibrary.t4";
                    break;
                case AB_ProjectType.WCFServiceHost:
                    templateName = "VS.Project.WCFServiceHost.t4";
                    break;
                case AB_ProjectType.SilverlightClassLibrary:
                    templateName = "VS.Project.SilverlightClassLibrary.t4";
                    break;
                case AB_ProjectType.SilverlightApplication:
                    templateName = "VS.Project.SilverlightApplication.t4";
                    break;
                case AB_ProjectType.SilverlightServiceHost:
                    templateName = "VS.Project.SilverlightServiceHost.t4";
                    break;
            }
            
            // fullPath wins when given; otherwise directory and fileName are combined. For
            // example, C:\Sol and Core give C:\Sol\Core, which becomes C:\Sol\Core.csproj below.
            var projectFullPath = fullPath ?? Path.Combine(directory, fileName);

            PropertyData nameSpace;
            // The Namespace value is captured here so that it can be handed on to the AssemblyInfo
            // template after the project file is written.
            arguments.TryGetValue("Namespace", out nameSpace);

            if (string.IsNullOrWhiteSpace(projectFullPath))
                throw new ArgumentException();

            if (!projectFullPath.EndsWith(".csproj"))
                projectFullPath += ".csproj";

            if (!Directory.Exists(Path.GetDirectoryName(projectFullPath)))
                Directory.CreateDirectory(Path.GetDirectoryName(projectFullPath));

            // The ToolsVersion from the generation standards is only a default; a value supplied
            // by the caller is kept.
            if (!arguments.Keys.Contains("ToolsVersion"))
                arguments.Add("ToolsVersion", new PropertyData(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.ToolsVersion, typeof(string)));
            _AddTemplateInformation(templateName, arguments);

            var projectText = _t4Templater.am_T4Transform(templateName, arguments);
            // The references-file placeholder becomes a path relative to the new project file,
            // computed by AB_RefenceFile from the system generation path.
            projectText = projectText.Replace("$(OBMERAReferencesFile)", AB_RefenceFile.am_GetRelativeFilePath(projectFullPath, AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath));

            // Write out project file
            File.WriteAllText(projectFullPath, projectText);
            // The project object is built from the file just written, so the write has to come
            // first.
            var project = new AB_Project(projectFullPath);

            // Create assembly info
            am_CreateProjectItem(project, "AssemblyInfo.cs", "VS.ProjectItem.AssemblyInfo.t4",
                               new Dictionary<string, PropertyData>
                                   {
                                       {"ProjectGuid", new PropertyData(Guid.NewGuid().ToString().ToUpper(), typeof (string))},
                                       {"Namespace", new PropertyData(nameSpace.Value, typeof (string))}
                                   }, "Properties", AB_BuildAction.Compile);

            // Add project to the Solution
            solution.am_AddProject(project, solutionFolder);

            return project;
        }

        /// <summary>
        /// Renders the solution template with a null argument dictionary, so no
        /// generated-information header is added, and overwrites any existing file at the path.
        /// </summary>
        public AB_Solution am_CreateSolution(string directory, string fileName)
        {
            var solutionText = _t4Templater.am_T4Transform("VS.Solution.t4", null);

            // Ensure the path exists
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            var solutionPath = Path.Combine(directory, fileName);
            File.WriteAllText(solutionPath, solutionText);

            return new AB_Solution(solutionPath);
        }

        /// <summary>
        /// Only wraps an existing solution file; nothing is generated or written.
        /// </summary>
        public AB_Solution am_OpenSolution(string directory, string fileName)
        {
            return new AB_Solution(Path.Combine(directory, fileName));
        }

        /// <summary>
        /// Builds a relative path with Uri.MakeRelativeUri and turns its forward slashes into
        /// backslashes; both inputs must be absolute. Example: from C:\a\b\x.csproj to C:\a\c\y.dll
        /// gives ..\c\y.dll.
        /// </summary>
        public static string am_GetRelativePath(string pathFrom, string pathTo)
        {
            Uri fromUri = new Uri(pathFrom);
            Uri toUri = new Uri(pathTo);

            return fromUri.MakeRelativeUri(toUri).ToString().Replace('/', '\\');
        }

        /// <summary>
        /// Formats the OBMERA_GeneratedInformation snippet with the template name as {0}, the core
        /// version as {1} and today's short date as {2}, then stores it under that key. A null
        /// dictionary, or one that already holds the key, is left unchanged, so a reused dictionary
        /// keeps its first header.
        /// </summary>
        private static void _AddTemplateInformation(string itemTemplateName, Dictionary<string, PropertyData> arguments)
        {
            if (arguments != null)
            {
                if (!arguments.ContainsKey("OBMERA_GeneratedInformation"))
                {
                    var snippetPlaceholderText = new StringBuilder();
                    snippetPlaceholderText = snippetPlaceholderText.AppendFormat(AB_SnippetsHandler.am_GetSnippet("OBMERA_GeneratedInformation").Value, itemTemplateName, ap_CoreVersion, DateTime.Now.ToShortDateString());

                    arguments.Add("OBMERA_GeneratedInformation", new PropertyData(snippetPlaceholderText.ToString(), typeof(string)));
                }
            }
        }

        /// <summary>
        /// Reads the file version of OBMERA.Core.NORSAVAN.Base.dll from the executing assembly's
        /// folder. Only a non-blank result is cached; a blank or null version is looked up again on
        /// the next read.
        /// </summary>
        public static string ap_CoreVersion
        {
            get
            {
                // Avoid calling this multiple times
                if (!string.IsNullOrWhiteSpace(_CoreVersion))
                    return _CoreVersion;

                return _CoreVersion = FileVersionInfo.GetVersionInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\OBMERA.Core.NORSAVAN.Base.dll").FileVersion;
            }
        }

        public static string ap_VersionPath
        {
            get
            {
                // Avoid calling this multiple times
                if (!string.IsNullOrWhiteSpace(_VersionPath))
                    return _VersionPath;

                // Two levels above the executing assembly's folder. For example, an assembly in
                // C:\Tools\bin\Debug gives C:\Tools.
                return _VersionPath = new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).Parent.Parent.FullName;
            }
        }
    }
}
