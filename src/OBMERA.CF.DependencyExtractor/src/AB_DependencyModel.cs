/*
 * Records directed dependencies from a project either to another project or to a referenced
 * assembly path, keeping them in one static list shared by every caller. AB_ProjectModel parsing
 * feeds entries in through the two am_Add overloads. Before answering, the query methods try to
 * turn unresolved assembly-path entries into project entries by matching them against known
 * projects' build outputs, and they gather warnings about suspicious references along the way.
 * Resolution changes entries in place, so a matched path moves from the assembly-path results to
 * the project results. Warnings build up across calls, and each distinct text is kept only once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace OBMERA.CF.DependencyExtractor
{
    public class AB_DependencyModel
    {
        #region Properties

        /// <summary>
        /// Shared by all projects; an entry with a null ap_DependsOnProject is an unresolved
        /// assembly reference whose DependsOnAssemblyPath is set instead.
        /// </summary>
        public static List<AB_DependencyModel> ap_GlobalDependencyModelList = new List<AB_DependencyModel>();
        /// <summary>
        /// Filled from parallel workers, so every write goes through a lock on this list, and an
        /// identical message is never added twice.
        /// </summary>
        public static List<string> ap_WarningMessages = new List<string>();

        public AB_ProjectModel ap_Project { get; private set;}
        public AB_ProjectModel ap_DependsOnProject { get; private set;}
        public string DependsOnAssemblyPath { get; private set; }

        /// <summary>
        /// Compared ignoring case against paths under the Accelerator for .NET folder; such a path
        /// that lacks this folder name produces a mismatch warning.
        /// </summary>
        public static string ap_AcceleratorVersionFolder { get; set; }
        /// <summary>
        /// Concatenated directly with BIN\ in the unresolved-reference check, so it needs a
        /// trailing separator for that text to match a real path.
        /// </summary>
        public static string ap_RootPath { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// A pair already present, compared by reference, is ignored, so a project-to-project edge
        /// is stored once however often parsing reports it.
        /// </summary>
        public static void am_Add(AB_ProjectModel project, AB_ProjectModel dependsOnProject)
        {
            if (ap_GlobalDependencyModelList.Any(dm =>  dm.ap_Project == project &&
                                                        dm.ap_DependsOnProject == dependsOnProject))
            {
                return;
            }

            var model = new AB_DependencyModel{ ap_Project = project, 
                                                ap_DependsOnProject = dependsOnProject};
            ap_GlobalDependencyModelList.Add(model);
        }

        /// <summary>
        /// Appends with no duplicate check; the path may be a full hint path or a bare assembly
        /// name, and resolution later decides which project, if any, it maps to.
        /// </summary>
        public static void am_Add(AB_ProjectModel project, string dependsOnAssemblyPath)
        {
            var model = new AB_DependencyModel{ ap_Project = project, 
                DependsOnAssemblyPath = dependsOnAssemblyPath};
            ap_GlobalDependencyModelList.Add(model);
        }

        /// <summary>
        /// Resolves pending assembly paths first, so any path that matches a project's build output
        /// is returned here as that project.
        /// </summary>
        public static List<AB_ProjectModel> am_ProjectDependenciesFor(AB_ProjectModel project)
        {
            _MapAssembliesToProjects(project);

            return ap_GlobalDependencyModelList.Where(dm => dm.ap_Project == project &&
                                                            dm.ap_DependsOnProject != null)
                                               .Select(dm => dm.ap_DependsOnProject)
                                               .ToList();
        }

        /// <summary>
        /// Returns only paths still unresolved after mapping; paths matched to a project are left
        /// out.
        /// </summary>
        public static List<string> am_AssemblyPathDependenciesFor(AB_ProjectModel project)
        {
            _MapAssembliesToProjects(project);

            return ap_GlobalDependencyModelList.Where(dm => dm.ap_Project == project &&
                                                            dm.ap_DependsOnProject == null)
                                               .Select(dm => dm.DependsOnAssemblyPath)
                                               .ToList();
        }

        private static void _MapAssembliesToProjects(AB_ProjectModel project)
        {
            // Each unresolved entry for this project is handled on its own worker, which writes
            // only to its own entry and to the locked warning list.
            Parallel.ForEach(ap_GlobalDependencyModelList.Where(dm => dm.ap_Project == project &&
                                                                     dm.ap_DependsOnProject == null),
                assembly => 
                {
                    // Just start to gather warnings here
                    var assemblyPath = assembly.DependsOnAssemblyPath;
                    // Both sides are upper-cased, so this is a case-insensitive test: a path
                    // containing \ACCELERATOR FOR .NET\ but not the configured version folder name
                    // yields a warning.
                    if (assembly.DependsOnAssemblyPath.ToUpper().Contains(@"\ACCELERATOR FOR .NET\") &&
                        !assembly.DependsOnAssemblyPath.ToUpper().Contains(ap_AcceleratorVersionFolder.ToUpper()))
                    {
                        var msg = $@"Accelerator Version DLL Mismatch: Project Assembly Name {project.ap_AssemblyName} is referencing the DLL {assembly.DependsOnAssemblyPath} and should be referencing the DLL in the folder Accelerator for .NET\{ap_AcceleratorVersionFolder}";

                        lock (ap_WarningMessages)
                        {
                            if (!ap_WarningMessages.Exists(m => m.Equals(msg)))
                            {
                                ap_WarningMessages.Add(msg);
                            }
                        }
                    }

                    // The backslashes in \OBJ\ are swapped for the platform separator, so on
                    // Windows a path like C:\src\A\obj\Debug\A.dll is reported as pointing into
                    // obj.
                    if (assembly.DependsOnAssemblyPath.ToUpper().Contains(@"\OBJ\".Replace('\\', System.IO.Path.DirectorySeparatorChar)))
                    {
                        var msg = $@"Incorrect DLL reference: Project Assembly Name {project.ap_AssemblyName} is referencing the DLL {assembly.DependsOnAssemblyPath} in the obj folder instead of the bin folder.";

                        lock (ap_WarningMessages)
                        {
                            if (!ap_WarningMessages.Exists(m => m.Equals(msg)))
                            {
                                ap_WarningMessages.Add(msg);
                            }
                        }
                    }

                    AB_ProjectModel dependsOnProject = null;

                        // A bare name is joined to the referencing project's own output folders.
                        // For example, name Foo with output C:\src\A\bin\Debug\A.dll gives
                        // C:\src\A\bin\Debug\Foo.dll, and a known project whose output path equals
                        // that, ignoring case, is taken. The first output folder that yields a
                        // match ends the search.
                        if (assemblyPath.IndexOf(System.IO.Path.DirectorySeparatorChar) < 0)            // points to a dll that isn't a whole path like is in most cases (they usually point to a full 
                                                                       // path) so we need to search the dependent projects output for the dll name and match that
                                                                       // with the dll name that is output for each project in the model
                        {
                            foreach (var outputPath in project.ap_OutputPaths.Values)
                            {
                                var dllName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(outputPath), assemblyPath + ".dll");

                                // Several matching projects, or several matching output paths of
                                // one project, each overwrite the variable, so the last match
                                // wins.
                                foreach (var outputPathProject in from outputPathProject in
                                                                      AB_ProjectModel.ap_GlobalProjectModelList.Values
                                    where outputPathProject.ap_OutputPaths != null
                                    from outPath in
                                        outputPathProject.ap_OutputPaths.Where(outPath =>
                                            string.Equals(outPath.Value, dllName,
                                                System.StringComparison.CurrentCultureIgnoreCase))
                                    select outputPathProject)
                                {
                                    dependsOnProject = outputPathProject;
                                }

                                if (dependsOnProject != null)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Full paths are compared directly with every parsed project's output
                            // paths, ignoring case; here too the last match wins.
                            foreach (var outputPathProject in from outputPathProject in
                                                                  AB_ProjectModel.ap_GlobalProjectModelList.Values
                                where outputPathProject.ap_OutputPaths != null
                                from outPath in
                                    outputPathProject.ap_OutputPaths.Where(outPath =>
                                        string.Equals(outPath.Value, assemblyPath,
                                            System.StringComparison.CurrentCultureIgnoreCase))
                                select outputPathProject)
                            {
                                dependsOnProject = outputPathProject;
                            }
                        }


                        // Only references that stay unresolved and sit under the root BIN folder
                        // produce this warning.
                        if (dependsOnProject == null &&
                            assembly.DependsOnAssemblyPath.ToUpper().Contains(ap_RootPath.ToUpper() + @"BIN\"))
                        {
                            var msg = $@"Possible Incorrect DLL reference: Project Assembly Name {project.ap_AssemblyName} is referencing a DLL {assembly.DependsOnAssemblyPath} that can't be linked to a project";

                            lock (ap_WarningMessages)
                            {
                                if (!ap_WarningMessages.Exists(m => m.Equals(msg)))
                                {
                                    ap_WarningMessages.Add(msg);
                                }
                            }
                        }
                        
                        // An unresolved entry keeps a null project, so it stays in the
                        // assembly-path results and is tried again on the next query.
                        if (dependsOnProject != null)
                        {
                            assembly.ap_DependsOnProject = dependsOnProject;
                        }


                });
        }

        #endregion
    }
}
