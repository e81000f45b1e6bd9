/*
 * Reads a solution file's text and registers its C# projects, keeping one cached model per
 * solution path. The constructor scans each Project(...) line for category GUID, name, path and
 * project GUID. It skips solution folders, resolves relative paths against the solution folder,
 * and links each .csproj entry both ways with AB_ProjectModel's shared model.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System;

namespace OBMERA.CF.DependencyExtractor
{
    public class AB_SolutionModel
    {
        #region Properties

        /// <summary>
        /// Category GUID of solution folder entries, which are not projects and are skipped.
        /// </summary>
        public static Guid ap_FolderType = Guid.Parse("{2150e333-8fdc-42a3-9474-1a3956d46de8}");

        public static Dictionary<string, AB_SolutionModel> ap_GlobalSolutionList = new Dictionary<string, AB_SolutionModel>();

        public string ap_FilePath { get; private set; }
        public string ap_FileName { get { return Path.GetFileName(ap_FilePath); } }
        public string ap_FolderPath { get { return Path.GetDirectoryName(ap_FilePath); } }
        public List<AB_ProjectModel> ap_Projects { get; private set;}

        #endregion

        #region Constructor

        private AB_SolutionModel(string path, string content)
        {
            ap_FilePath = path;

            ap_Projects = new List<AB_ProjectModel>();
            foreach (Match match in Regex.Matches(content, 
                @"^Project\(""(.+?)""\) = ""(.+?)"", ""(.+?)"", ""(.+?)""", 
                RegexOptions.Multiline))
            {
                var projectCategoryGuid = Guid.Parse(match.Groups[1].Value);

                if (projectCategoryGuid != ap_FolderType)
                {
                    var assemblyName = match.Groups[2].Value;

                    var pathValue = match.Groups[3].Value;
                    // Rooted paths and paths containing :// are kept as written; others become
                    // full paths under the solution folder.
                    var resolvedPath = !Path.IsPathRooted(pathValue) && !pathValue.Contains("://") ? Path.GetFullPath(Path.Combine(ap_FolderPath, pathValue)) : pathValue ;
                    
                    var guid = Guid.Parse(match.Groups[4].Value);

                    // Case-sensitive suffix check, so only entries ending exactly in .csproj are
                    // kept.
                    if (resolvedPath.EndsWith(".csproj"))
                    {
                        var projModel = AB_ProjectModel.am_GetProjectModel(guid, assemblyName, resolvedPath, projectCategoryGuid);
                        projModel.ap_Solutions.Add(this);
                        ap_Projects.Add(projModel);
                    }
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// A cached solution is returned as is, so the content passed for a path already seen is
        /// ignored.
        /// </summary>
        public static AB_SolutionModel am_GetSolutionModel(string path, string content)
        {
            AB_SolutionModel solution;
            if (!ap_GlobalSolutionList.TryGetValue(path, out solution))
            {
                solution = new AB_SolutionModel(path, content);
                ap_GlobalSolutionList.Add(path, solution);
            }
            return solution;
        }

        #endregion
    }
}
