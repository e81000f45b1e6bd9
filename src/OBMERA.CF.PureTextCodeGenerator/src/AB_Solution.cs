/*
 * Edits a Visual Studio .sln file, held as text in the AB_File contents, by string insertion at
 * marker offsets. Projects and solution folders are added as Project/EndProject entries right
 * after the "# Visual Studio" header line. Configuration lines go after the
 * ProjectConfigurationPlatforms header, and folder nesting goes into a NestedProjects section
 * created on demand. The project and folder dictionaries are parsed lazily from the same Project
 * lines and cached until the contents-changed handler clears them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace OBMERA.CF.PureTextCodeGenerator
{
    public class AB_Solution : AB_File
    {
        /// <summary>
        /// Type GUIDs written into and matched against Project lines: the first marks project
        /// entries, the second marks solution-folder entries.
        /// </summary>
        private const string _solutionProjectGUID = "FAE04EC0-301F-11D3-BF4B-00C04F79EFBC";
        private const string _solutionFolderGUID = "2150E333-8FDC-42A3-9474-1A3956D46DE8";

        private Dictionary<string, AB_SolutionFolder> _SolutionFolders;
        private Dictionary<string, AB_Project> _Projects;

        /// <summary>
        /// Mixed \r\n, \n\r, \n or \r endings are rewritten to Environment.NewLine, because the
        /// Project-line regexes and the insert offsets below search with it.
        /// </summary>
        public AB_Solution(string fullProjectPath)
        {
            ap_FileInfo = new FileInfo(fullProjectPath);

            // Subscribe to events
            ae_FileContentsChanged += OnFileContentsChanged;

            // Validate
            ap_FileContents = Regex.Replace(ap_FileContents, @"\r\n|\n\r|\n|\r", Environment.NewLine);
        }

        private void OnFileContentsChanged(object sender, EventArgs eventArgs)
        {
            // clear the cache
            _Projects = null;
            _SolutionFolders = null;
        }

        /// <summary>
        /// Adds the project's Project entry and its Debug and Release configuration lines. When
        /// solutionFolder is given, it also adds a nesting line, first creating the folder if
        /// ap_SolutionFolders does not list it.
        /// </summary>
        public void am_AddProject(AB_Project project, string solutionFolder = null)
        {
            // Need to replace with relative paths
            var projectPath = project.ap_FileInfo.FullName.Replace(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemGenerationPath, "..");

            var projectAssemblyStartIndex = ap_FileContents.IndexOf("# Visual Studio");
            // The length runs to the first character of Environment.NewLine, so the entry is
            // inserted at the end of the header line, before its line break.
            var projectAssemblyLength = ap_FileContents.IndexOf(Environment.NewLine[0], projectAssemblyStartIndex) - projectAssemblyStartIndex;
            var projectAssemblyText = string.Format(
                "{0}Project(\"{{{1}}}\") = \"{2}\", \"{3}\", \"{4}\"{0}EndProject", 
                                                Environment.NewLine, 
                                                _solutionProjectGUID, 
                                                project.ap_FileInfo.Name.Replace(".csproj", string.Empty), 
                                                projectPath, 
                                                project.ap_ProjectGUID);
            ap_FileContents = ap_FileContents.Insert(projectAssemblyStartIndex + projectAssemblyLength, projectAssemblyText);

            // Add the configuration references
            var globalSectionStartIndex = ap_FileContents.IndexOf("GlobalSection(ProjectConfigurationPlatforms) = postSolution");
            var platform = project.ap_Platform;
            // Configuration lines in the solution spell this platform with a space.
            if (platform == "AnyCPU")
                platform = "Any CPU";
            // These lines use literal \r\n rather than Environment.NewLine, and map Any CPU Debug
            // and Release to the project's platform.
            var globalSectionText = string.Format(
                "\r\n\t\t{0}.Debug|Any CPU.ActiveCfg = Debug|{1}" +
                "\r\n\t\t{0}.Debug|Any CPU.Build.0 = Debug|{1}" +
                "\r\n\t\t{0}.Release|Any CPU.ActiveCfg = Release|{1}" +
                "\r\n\t\t{0}.Release|Any CPU.Build.0 = Release|{1}", project.ap_ProjectGUID, platform);
            ap_FileContents = ap_FileContents.Insert(globalSectionStartIndex + "GlobalSection(ProjectConfigurationPlatforms) = postSolution".Length,
                globalSectionText).Trim();

            // Solution folder structure
            if (!string.IsNullOrWhiteSpace(solutionFolder))
            {
                // Create the folder if it doesnt exist
                if (!ap_SolutionFolders.ContainsKey(solutionFolder))
                    am_AddSolutionFolder(solutionFolder);

                // Nesting lines are inserted right after the NestedProjects header, so the newest
                // one comes first.
                var nestedProjectStartIndex = _getNestedProjectsInsertIndex();
                ap_FileContents = ap_FileContents.Insert(nestedProjectStartIndex, Environment.NewLine + "\t\t" + project.ap_ProjectGUID + " = {" + ap_SolutionFolders[solutionFolder].FolderGUID + "}");
            }
        }

        /// <summary>
        /// Adds a folder entry with a new upper-case GUID. When parentFolderName is given, a
        /// missing parent is first created at the top level, and the new folder is nested under it.
        /// </summary>
        public void am_AddSolutionFolder(string folderName, string parentFolderName = null)
        {
            // folderName is not checked against existing folders, so a repeated call adds a second
            // entry with another GUID; ap_SolutionFolders keeps the first of these.
            var solutionGuid = Guid.NewGuid().ToString().ToUpper();

            var projectAssemblyStartIndex = ap_FileContents.IndexOf("# Visual Studio");
            var projectAssemblyLength = ap_FileContents.IndexOf(Environment.NewLine[0], projectAssemblyStartIndex) - projectAssemblyStartIndex;
            var projectAssemblyText = string.Format("{0}Project(\"{{{1}}}\") = \"{2}\", \"{3}\", \"{4}\"{0}EndProject", Environment.NewLine, _solutionFolderGUID, folderName, folderName, "{" + solutionGuid + "}");
            ap_FileContents = ap_FileContents.Insert(projectAssemblyStartIndex + projectAssemblyLength, projectAssemblyText);

            // If parent folder name is set, set it appropriately
            if (!string.IsNullOrWhiteSpace(parentFolderName))
            {
                // Create the folder if it doesnt exist
                if (!ap_SolutionFolders.ContainsKey(parentFolderName))
                    am_AddSolutionFolder(parentFolderName);

                var nestedProjectStartIndex = _getNestedProjectsInsertIndex();
                ap_FileContents = ap_FileContents.Insert(nestedProjectStartIndex, Environment.NewLine + "\t\t{" + solutionGuid + "} = {" + ap_SolutionFolders[parentFolderName].FolderGUID + "}");
            }
        }

        /// <summary>
        /// Returns the offset just past the NestedProjects header, first inserting an empty section
        /// before the last EndGlobal when the header is absent.
        /// </summary>
        private int _getNestedProjectsInsertIndex()
        {
            const string nestedHeader = "GlobalSection(NestedProjects) = preSolution";
            var index = ap_FileContents.IndexOf(nestedHeader);
            if (index < 0)
            {
                // Create the nested projects section before the end of the global block
                var endGlobalIndex = ap_FileContents.LastIndexOf("EndGlobal");
                ap_FileContents = ap_FileContents.Insert(endGlobalIndex, "\t" + nestedHeader + Environment.NewLine + "\tEndGlobalSection" + Environment.NewLine);
                index = ap_FileContents.IndexOf(nestedHeader);
            }
            return index + nestedHeader.Length;
        }

        /// <summary>
        /// Built once from the Project lines, skipping entries whose type GUID is not the folder
        /// GUID. A repeated folder name keeps its first entry because the Add exception is
        /// swallowed.
        /// </summary>
        public Dictionary<string, AB_SolutionFolder> ap_SolutionFolders
        {
            get
            {
                if (_SolutionFolders == null)
                {
                    _SolutionFolders = new Dictionary<string, AB_SolutionFolder>();
                    // Each match is one line starting with Project, together with the line breaks
                    // on either side. "." never matches \n, so a match cannot span lines.
                    foreach (var solutionProjectInfo in Regex.Matches(ap_FileContents, Environment.NewLine + "Project.*?" + Environment.NewLine))
                    {
                        var solutionFolder = _parseSolutionFolder(solutionProjectInfo.ToString());
                        // Ignore those that arent folders
                        if (solutionFolder != null)
                        {
                            try
                            {
                                _SolutionFolders.Add(solutionFolder.FolderName, solutionFolder);
                            }
                            catch (Exception)
                            {
                                // Dont show an error because it may be a duplicate solution folder name, which is not a problem
                                // and it also stops the ability to load the solution.
                            }
                        }
                    }
                }
                return _SolutionFolders;
            }
        }

        public Dictionary<string, AB_Project> ap_Projects
        {
            get
            {
                // Unlike the folder cache, an empty project dictionary is rebuilt on every read.
                if (_Projects == null || _Projects.Count == 0)
                {
                    _Projects = new Dictionary<string, AB_Project>();
                    foreach (var solutionProjectInfo in Regex.Matches(ap_FileContents, Environment.NewLine + "Project.*?" + Environment.NewLine))
                    {
                        var project = _parseProject(solutionProjectInfo.ToString());
                        // Ignore those that arent projects
                        if (project != null)
                        {
                            _Projects.Add(project.ap_FileInfo.Name.Replace(".csproj", string.Empty), project);
                        }
                    }
                }
                return _Projects;
            }
        }

        /// <summary>
        /// Splitting on quotes turns Project("{T}") = "Name", "Path", "{G}" into nine tokens: [1]
        /// is {T}, [3] is Name, [5] is Path and [7] is {G}.
        /// </summary>
        private AB_Project _parseProject(string solutionProjectInfo)
        {
            var values = solutionProjectInfo.Split(new[] {'"'}, StringSplitOptions.RemoveEmptyEntries);
            if (!values[1].Contains(_solutionProjectGUID))
                return null;

            var projectFile = values[5].Replace("\"", string.Empty).Replace(",", string.Empty);
            var projectFullPath = string.Empty;

            // Any path containing ".." is resolved against SystemRootPath; the rest are resolved
            // against the solution's own folder.
            if (projectFile.Contains(".."))
            {
                // must be a relative path so create the correct path
                projectFullPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.SystemRootPath, projectFile);
            }
            else
            {
                projectFullPath = Path.Combine(ap_FileInfo.Directory.FullName, projectFile);
            }

            AB_Project project = null;
            // A project that fails to load is returned as null and so is skipped by ap_Projects;
            // an attached debugger breaks first.
            try
            {
                project = new AB_Project(projectFullPath);
            }
            catch
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
            }
            return project;
        }

        private AB_SolutionFolder _parseSolutionFolder(string solutionFolderInfo)
        {
            var values = solutionFolderInfo.Split(new[] { '"' }, StringSplitOptions.RemoveEmptyEntries);
            // Ignore this project if it's guid isnt as expected OR something is wrong with the solution file causing it
            // not to differentiate the starting of values from { } in the fied above.
            if (!values[1].Contains(_solutionFolderGUID) || values.Length > 9) 
                return null;

            var folderName = values[5].Replace("\"", string.Empty).Replace(",", string.Empty);
            var projectGUID = values[7];
            // Drops the opening brace and keeps 36 characters, the length of a hyphenated GUID. So
            // {GUID} yields the bare GUID, which nesting lines wrap in braces again.
            projectGUID = projectGUID.Substring(1, Guid.Empty.ToString().Length);

            return new AB_SolutionFolder
                       {
                           FolderGUID = projectGUID,
                           FolderName = folderName
                       };
        }
    }
}
