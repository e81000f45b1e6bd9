/*
 * Turns a set of .csproj and .sln files into build-ordering and reporting artifacts.
 * am_ProcessFile passes each file's path and text to the solution or project model factories, and
 * later steps read the shared static collections AB_ProjectModel.ap_GlobalProjectModelList and
 * AB_SolutionModel.ap_GlobalSolutionList. am_BreakoutLayers must run next. It resolves each
 * project's dependencies and assigns projects to numbered build layers in ap_BuildLayers, so that,
 * outside a fallback for projects that can never be placed, each project sits above all of its
 * dependencies. The remaining methods read those layers to record dependency cycles, write
 * Graphviz dot text, an MSBuild file that builds layer by layer and a batch file from a template,
 * and to rewrite the ProjectDependencies sections of each solution in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Text;
using System.ComponentModel;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.CF.DependencyExtractor
{
    /// <summary>
    /// Keeps the layering and cycle results between calls. No method here clears either collection,
    /// so reusing one instance across runs keeps the earlier entries.
    /// </summary>
    public class AB_DependencyExtractor
    {
        /// <summary>
        /// Maps each placed project to its zero-based build layer. Projects removed for lacking a
        /// default configuration or platform are absent from it.
        /// </summary>
        public Dictionary<AB_ProjectModel, int> ap_BuildLayers = new Dictionary<AB_ProjectModel, int>();
        /// <summary>
        /// Each chain is a list of assembly names that starts and ends with the same name. For
        /// example, A, B, C, A records that A depends on B, B on C and C on A.
        /// </summary>
        public List<AB_ReferenceChain> ap_CircularReferenceChains = new List<AB_ReferenceChain>();

        public AB_DependencyExtractor()
        {
        }

        /// <summary>
        /// am_ProcessFile
        /// </summary>
        /// <param name="filepath">Path of the file to process.</param>
        public void am_ProcessFile(string filepath)
        {
            // Only the exact lower-case extensions .csproj and .sln are handled, because
            // string.Equals here is ordinal and case-sensitive. Any other file, including one
            // ending in .CSPROJ, returns without effect.
            var fileExt = Path.GetExtension(filepath);
            if (!fileExt.Equals(".csproj") &&
                !fileExt.Equals(".sln"))
            {
                return;
            }

            var fileName = Path.GetFileName(filepath);

            string fileContents;
            // A read failure of any kind is logged as a trace warning and that file is skipped, so
            // one bad path does not stop the run.
            try
            {
                fileContents = File.ReadAllText(filepath);
            }
            catch (Exception e)
            {
                Trace.TraceWarning("File " + filepath + " referenced but not found: " + e.Message);
                return;
            }

            //#########################################################
            // If this is a .sln file, read all the project .csproj
            // paths from it, and then read them.
            //#########################################################
            if (fileExt.Equals(".sln"))
            {
                // The returned model is not kept here; the path and the text already read are the
                // only inputs passed on.
                AB_SolutionModel.am_GetSolutionModel(filepath, fileContents);
            }
            else
            {
                AB_ProjectModel.am_GetProjectModel(filepath, fileContents);
            }
        }


        /// <summary>
        /// am_BreakoutLayers
        /// </summary>
        public void am_BreakoutLayers(BackgroundWorker backgroundWorker = null)
        {
            // Filled from inside the parallel loop below, so every Add happens under a lock on the
            // list itself.
            var RemoveList = new List<AB_ProjectModel>();

            // setup the dependencies
            Parallel.ForEach(AB_ProjectModel.ap_GlobalProjectModelList.Values, (project) =>
            {
                if (string.IsNullOrWhiteSpace(project.ap_DefaultConfiguration) ||
                    string.IsNullOrWhiteSpace(project.ap_DefaultPlatform))
                {
                    lock (RemoveList)
                    {
                        RemoveList.Add(project);
                    }
                }
                // Dependencies are set for every project, including those queued for removal, so
                // they still take part in layering and are dropped only afterwards.
                project.am_SetDependencies();
            });

            var currentLayer = 0;

            // (5) Find the layers so the dependencies can be built properly.
            int currProjCount = AB_ProjectModel.ap_GlobalProjectModelList.Count;
            // Each pass places the still-unplaced projects whose dependencies all sit in lower
            // layers. The loop ends when every project is placed or a pass places nothing.
            // Example: C has no dependencies, B depends on C, and A depends on B and C; this gives
            // C layer 0, B layer 1 and A layer 2.
            while (currProjCount > 0)
            {
                if (backgroundWorker != null)
                {
                    // Cancelling returns at once, leaving ap_BuildLayers partly filled and the
                    // removals below not applied.
                    if (backgroundWorker.CancellationPending)
                    {
                        // quit and return, user stopped it
                        return;
                    }
                    // ReportProgress throws unless the worker has WorkerReportsProgress set. The
                    // percentage is always 0 and the message travels as the user state.
                    backgroundWorker.ReportProgress(0, string.Format("Determining projects for Build Layer {0}", currentLayer));
                }
                _BreakoutLayerN(currentLayer);

                // extra safety check just in case we don't have all the projects in the build layers.
                var remainingProjects = (AB_ProjectModel.ap_GlobalProjectModelList.Values
                                          .Where<AB_ProjectModel>(proj => !ap_BuildLayers.ContainsKey(proj))).ToList();
                // A pass that places nothing means every remaining project waits on another
                // unplaced one, as happens on a dependency cycle. All of them go into the current
                // layer, which becomes the last and highest. Example: D has no dependencies and A
                // and B depend on each other; D gets layer 0, the pass for layer 1 places nothing,
                // so A and B both get layer 1.
                if (currProjCount == remainingProjects.Count())
                {
                    // lets just put them in this build layer and be done with it.
                    foreach (var remainingProject in remainingProjects)
                    {
                        ap_BuildLayers[remainingProject] = currentLayer;
                    }

                    break;
                }

                currProjCount = remainingProjects.Count();
                currentLayer++;
            }

            // Removal happens after layering, so the layers of the remaining projects are not
            // recomputed and a layer can end up empty.
            foreach (var rem in RemoveList)
            {
                ap_BuildLayers.Remove(rem);
                var msg = string.Format("Duplicate Assembly Name: Assembly Name {0} found in {1} solutions with Guid {2} was removed from build layer as it did not have a default configuration or platform.", rem.ap_AssemblyName, rem.ap_Solutions.Count, rem.ap_ProjectGuid);
                AB_DependencyModel.ap_WarningMessages.Add(msg);
            }
        }

        /// <summary>
        /// Runs one pass for layerNum over the projects not yet in ap_BuildLayers. Layer 0 takes
        /// only projects with no dependencies. For higher layers, a project is placed only if every
        /// dependency already has a layer below layerNum. The &gt;= test also rejects dependencies
        /// placed earlier in this same pass, so no project depends on another in its own layer.
        /// </summary>
        private void _BreakoutLayerN(int layerNum)
        {
            var remainingProjects = (AB_ProjectModel.ap_GlobalProjectModelList.Values
                                      .Where<AB_ProjectModel>(project => !ap_BuildLayers.ContainsKey(project))).ToList();
            foreach (var project in remainingProjects)
            {
                // set layer #0
                if (layerNum == 0)
                {
                    if (!project.ap_DependsOnProjects.Any())
                    {
                        ap_BuildLayers[project] = layerNum;
                    }
                }
                else
                {
                    if (!project.ap_DependsOnProjects.Any(dependency => (!ap_BuildLayers.ContainsKey(dependency)) || (ap_BuildLayers[dependency] >= layerNum)))
                    {
                        ap_BuildLayers[project] = layerNum;
                    }
                }
            }
        }

        /// <summary>
        /// am_DetectCircularReferences - finds the circular references
        /// and create a directed cyclic graph that will show you the detected
        /// cycles.
        /// </summary>
        public void am_DetectCircularReferences(string solutionName, string outputPath, int maxDepth = int.MaxValue, BackgroundWorker backgroundWorker = null)
        {
            // Max throws on an empty sequence, so am_BreakoutLayers must have placed at least one
            // project first. The search starts only from projects in the highest layer. Projects
            // on a cycle can never pass the normal layer test, so the fallback in
            // am_BreakoutLayers puts them in that layer.
            var maxLayer = ap_BuildLayers.Values.Max();
            AB_ReferenceChain referenceChain;
            foreach (var project in ap_BuildLayers
                                        .Where(project => project.Value == maxLayer)
                                        .Select(project => project.Key)
                                        .ToList())
            {
                if (backgroundWorker != null)
                {
                    if (backgroundWorker.CancellationPending)
                    {
                        // quit and return, user stopped it
                        return;
                    }
                    backgroundWorker.ReportProgress(0, string.Format("Checking circular references for Project Assembly {0}", project.ap_AssemblyName));
                }
                // Each chain starts with the root project's own name. A cycle is detected when a
                // later step appends that same name again.
                referenceChain = new AB_ReferenceChain { project.ap_AssemblyName }.am_Clone();
                // The depth starts at 1 because the root is already counted in the chain.
                _FindCircularReference(project, referenceChain, 1, maxDepth);
            }

            if (ap_CircularReferenceChains.Count > 0)
            {
                // The path in this message is built the same way as in
                // am_GenerateCircularReferenceGraph, so it names the file that call writes.
                var warningmsg = string.Format("WARNING - {0} circular references found. Check {1} for details.", ap_CircularReferenceChains.Count, outputPath + solutionName + "_CircularReferenceGraph.txt");
                if (backgroundWorker != null)
                {
                    backgroundWorker.ReportProgress(0, "=================================================================");
                    backgroundWorker.ReportProgress(0, warningmsg);
                    backgroundWorker.ReportProgress(0, "=================================================================");
                }
                AB_DependencyModel.ap_WarningMessages.Add(warningmsg);
            }
            else if (backgroundWorker != null)
            {
                backgroundWorker.ReportProgress(0, string.Format("{0} circular references found.", ap_CircularReferenceChains.Count));
            }

            // Called whether or not cycles were found, so a stale graph from an earlier run is
            // still removed.
            am_GenerateCircularReferenceGraph(solutionName, outputPath);
        }

        /// <summary>
        /// Depth-first walk that extends the chain by each dependency in turn. A chain that closes
        /// back on its first name is recorded. A dependency already in the chain stops that branch,
        /// which keeps the recursion finite and means cycles that do not pass through the root are
        /// not reported from it. With maxDepth 3, the calls at depth 1 and 2 each append one name
        /// and the call at depth 3 returns at once. Chains therefore hold at most three names: A,
        /// B, A is found, but A, B, C, A is not.
        /// </summary>
        private void _FindCircularReference(AB_ProjectModel project, AB_ReferenceChain referenceChain, int loopCount, int maxDepth)
        {
            if (loopCount >= maxDepth)
            {
                return;
            }
            loopCount++;
            foreach (var dependency in project.ap_DependsOnProjects)
            {
                // find new reference list
                var newRefList_1 = referenceChain.am_Clone();
                newRefList_1.Add(dependency.ap_AssemblyName);

                // copy the reference chain.
                var newRefList_2 = newRefList_1.am_Clone();
                // The recursion receives the second copy, so a chain stored in
                // ap_CircularReferenceChains is a separate list from the one deeper calls extend.
                if (newRefList_1.First() == newRefList_1.Last())
                {
                    if (!ap_CircularReferenceChains.Contains(newRefList_1))
                    {
                        ap_CircularReferenceChains.Add(newRefList_1);
                    }
                }
                else if (!referenceChain.Contains(dependency.ap_AssemblyName))
                {
                    _FindCircularReference(dependency, newRefList_2, loopCount, maxDepth);
                }
            }
        }

        /// <summary>
        /// Determine the shape, color and label of the project/assembly.
        /// This allows themes to be applied to dependency graphs.
        /// </summary>
        /// <param name="project">The name of the project to check for theming.</param>
        /// <returns>String of the shape, color, and label.</returns>
        private string _ProjectNodeProperties(string project)
        {
            // Shape is always record and Label is always empty, so the result carries only shape
            // and fillcolor. The fill comes from the first pattern that matches, or the final else
            // if none does. For example, NORSAVAN.Sales.ViewModel yields shape="record"
            // fillcolor="#2ba8a0" with a trailing space.
            var Shape = "";
            var Color = "";
            var Label = "";

            Shape = "record";

            if (Regex.IsMatch(project, "^NORSAVAN\\..*DataEntity$"))
            {
                Color = "#e5a5ac";
            }
            else if (Regex.IsMatch(project, "^NORSAVAN\\..*DataMaps$"))
            {
                Color = "#f0815b";
            }
            else if (Regex.IsMatch(project, "^NORSAVAN\\..*DataAccessLayer$"))
            {
                Color = "#f4f3aa";
            }
            else if (Regex.IsMatch(project, "^NORSAVAN\\..*BusinessProcess$"))
            {
                Color = "#2f7b7d";
            }
            else if (Regex.IsMatch(project, "^NORSAVAN\\..*ViewModel$"))
            {
                Color = "#2ba8a0";
            }
            else if (Regex.IsMatch(project, "^WPF\\."))
            {
                Color = "#b97759";
            }
            else if (Regex.IsMatch(project, "^Silverlight\\."))
            {
                Color = "#d3d6a1";
            }
            else if (Regex.IsMatch(project, "^Browser\\."))
            {
                Color = "#11F505";
            }
            else if (Regex.IsMatch(project, "^OBMERA.V1\\."))
            {
                Color = "#cc7777";
            }
            else
            {
                Color = "#0099cc";
            }

            var node = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(Shape))
            {
                node.Append("shape=\"" + Shape + "\" ");
            }
            if (!string.IsNullOrWhiteSpace(Color))
            {
                node.Append("fillcolor=\"" + Color + "\" ");
            }
            if (!string.IsNullOrWhiteSpace(Label))
            {
                node.Append("label=\"" + Label + "\" ");
            }

            return node.ToString();
        }

        /// <summary>
        /// am_GenerateCircularReferenceGraph
        /// 
        /// This will generate a directed cyclic graph of the assemblies giving you circular reference.
        /// Once the file is created, you can use http://www.webgraphviz.com/ to convert this .txt
        /// file into a image for you to look at and fix your projects.
        /// 
        /// NOTE:
        ///     see the build directory in the solution folder for how the files go
        ///     intwo your project output.
        /// </summary>
        /// <param name="solutionName"></param>
        /// <param name="outputPath"></param>
        public void am_GenerateCircularReferenceGraph(string solutionName, string outputPath)
        {
            // outputPath is joined by plain concatenation, so it needs its own trailing separator.
            // Deleting first means a run with no cycles leaves no old graph behind. File.Delete
            // does not throw for a missing file, and only an IOException, such as for a locked
            // file, is ignored here.
            var filepath = outputPath + solutionName + "_CircularReferenceGraph.txt";

            try
            {
                File.Delete(filepath);
            }
            catch (IOException)
            { /* do nothing... */ }

            if (ap_CircularReferenceChains.Count == 0)
            {
                return;
            }

            // create a file to write to
            using (var fs = new StreamWriter(File.Create(filepath)))
            {
                // (11) Write the code to the file.
                fs.WriteLine("strict digraph CircRef {\n" +
                             "    compound=true;\n" +
                             "    node [ style=\"filled\" fontcolor=\"black\" shape=\"box\" ]\n\n");

                // (12) Save the nodes/arrows as needed
                foreach (var referenceChain in ap_CircularReferenceChains)
                {
                    // setup the nodes
                    foreach (var reference in referenceChain)
                    {
                        var nodeThemeProperties = _ProjectNodeProperties(reference);
                        fs.WriteLine("    \"" + reference + "\" [ " + nodeThemeProperties + " ]");
                    }
                    // Every stored chain has at least two names, because a name is appended before
                    // storing, so Count - 2 is valid. For A, B, C, A this writes the path A -> B
                    // -> C, then a separate red edge C -> A marking the step that closes the
                    // cycle. The strict digraph merges nodes and edges repeated across chains.
                    fs.WriteLine("    " + string.Join(" -> ", referenceChain.Take(referenceChain.Count - 1).Select(p => "\"" + p + "\"")));
                    fs.WriteLine("        \"" + referenceChain[referenceChain.Count - 2] + "\" -> \"" + referenceChain[referenceChain.Count - 1] + "\" [ color=\"red\" ]");
                }

                // (13) End the file with a brace.
                fs.WriteLine("}");

                // (15) Save the file.
                fs.Close();
            }
        }


        /// <summary>
        /// am_GenerateMSBuild
        /// </summary>
        /// <param name="solutionName">
        /// This is the name of the solution that has been given on the
        /// command line.
        /// </param>
        /// <param name="outputPath">
        /// Output start
        /// </param>
        /// <param name="rootPath">
        /// this is the source root path
        /// </param>
        public void am_GenerateMSBuild(string solutionName, string outputPath, string rootPath, string buildConfig = null)
        {
            // When a build configuration is given, it is added to the file name. For example,
            // solution Sln with config Debug writes Sln_Debug_gen.msbuild under outputPath.
            if (!string.IsNullOrWhiteSpace(buildConfig))
            {
                solutionName = solutionName + "_" + buildConfig;
            }

            using (var fs = new StreamWriter(File.Create(outputPath + solutionName + "_gen.msbuild")))
            {
                // (1) Create the headers for the MSBuild
                fs.WriteLine(
                    "<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\"\n" +
                    "\tToolsVersion=\"4.0\"\n" +
                    "\tDefaultTargets=\"AllLayers\">\n\n");

                // (2) Generate the projects for MSBuild
                fs.WriteLine("<Target Name=\"AllLayers\">");
                // proj is never changed, so every item list name has the form Layer{n}_0.
                var proj = 0;
                // Like the other generators, this needs at least one layered project, because Max
                // throws on an empty set.
                var maxLayer = ap_BuildLayers.Values.Max();
                for (var layerNum = 0; layerNum <= maxLayer; layerNum++)
                {
                    // Configuration and Platform for a whole layer come from one project of that
                    // layer, whichever the dictionary yields first. A layer with no projects gets
                    // no MSBuild task.
                    var proj1 = ap_BuildLayers
                                    .Where(buildLayer => buildLayer.Value == layerNum)
                                    .Select(buildLayer => buildLayer.Key)
                                    .ToList()
                                    .FirstOrDefault();

                    if (proj1 != null)
                    {
                        // MSBuild tasks in a target run in order, so layer n finishes before layer
                        // n+1 starts. BuildInParallel lets the projects within one layer build
                        // together, and ContinueOnError keeps later layers running after a
                        // failure.
                        fs.WriteLine("<MSBuild\n\tProjects=\"@(Layer" + 
                                        layerNum + "_" + proj + ")\"" +
                                        "\n\tBuildInParallel=\"true\"" +
                                        "\n\tProperties=\"Configuration=" + 
                                        proj1.ap_DefaultConfiguration +
                                        ";Platform="  + 
                                        proj1.ap_DefaultPlatform +
                                        "\"" +
                                        "\n\tContinueOnError=" + "\"true\"" +
                                        "\n/>");
                    }
                }
                fs.WriteLine("</Target>\n");

                // (3) Create the layers and start adding projects that are not dependencies so
                //     we can look for projects that are not included in the solution dependencies
                for (var layerNum = 0; layerNum <= maxLayer; layerNum++)
                {
                    // The layers are walked again to declare the item lists the tasks above refer
                    // to. An empty layer yields an empty ItemGroup.
                    var projectsInLayer = ap_BuildLayers
                                            .Where(buildLayer => buildLayer.Value == layerNum)
                                            .Select(buildLayer => buildLayer.Key)
                                            .ToList();

                    fs.WriteLine("<ItemGroup>");
                    foreach (var project in projectsInLayer)
                    {
                        if (project != null)
                        {
                            // Before being written, each project path goes through am_Replace with
                            // rootPath, a relative prefix and a case-insensitive comparison.
                            fs.WriteLine("\t<Layer" + layerNum + "_" + proj +" Include=\"" + project.ap_FilePath.am_Replace(rootPath, @"..\", StringComparison.CurrentCultureIgnoreCase) + "\" />");
                        }
                    }
                    fs.WriteLine("</ItemGroup>");
                }

                // (4) End the file and save it.
                fs.WriteLine("</Project>");
                fs.Close();
            }
        }

        /// <summary>
        /// am_GenerateMsBuildDotbat
        /// </summary>
        /// <param name="solutionName"></param>
        /// <param name="outputPath"></param>
        /// <param name="rootPath"></param>
        public void am_GenerateMsBuildDotbat(string solutionName, string outputPath, string rootPath)
        {
            // The template is looked up in the process's current directory, not next to
            // outputPath. When it is missing, only a trace warning is written and no batch file is
            // produced.
            var templateFile = Path.Combine(Environment.CurrentDirectory, "msbuild.bat.txt");
            if (File.Exists(templateFile))
            {
                var contents = string.Empty;
                using (var reader = new StreamReader(templateFile))
                {
                    contents = reader.ReadToEnd();
                    reader.Close();
                }

                var vstudioVer = " ";
                var msBuildLoc = " ";
                // Registered Visual Studio versions are checked newest first: 14.0, then 12.0,
                // then 11.0. When none is found, both values stay a single space.
                if (Registry.GetValue(@"HKEY_CLASSES_ROOT\VisualStudio.DTE.14.0", "", null) != null)
                {
                    vstudioVer = "14.0";
                    msBuildLoc = @"C:\Program Files (x86)\MSBuild\14.0\Bin\msbuild";
                }
                else if (Registry.GetValue(@"HKEY_CLASSES_ROOT\VisualStudio.DTE.12.0", "", null) != null)
                {
                    vstudioVer = "12.0";
                    msBuildLoc = @"C:\Windows\Microsoft.NET\Framework\v4.0.30319\msbuild";
                }
                else if (Registry.GetValue(@"HKEY_CLASSES_ROOT\VisualStudio.DTE.11.0", "", null) != null)
                {
                    vstudioVer = "11.0";
                    msBuildLoc = @"C:\Windows\Microsoft.NET\Framework\v4.0.30319\msbuild";
                }

                // string.Format fills placeholders {0} to {4} with the root path, solution name,
                // output path, Visual Studio version and msbuild location. Literal braces in the
                // template must therefore be doubled, or Format throws. Trailing backslashes are
                // trimmed from both paths, so C:\src\ becomes C:\src.
                var payload = string.Format(contents,
                                            rootPath.TrimEnd(new[] { '\\' }),
                                            solutionName,
                                            outputPath.TrimEnd(new[] { '\\' }),
                                            vstudioVer,
                                            msBuildLoc);

                using (StreamWriter fs = new StreamWriter(File.Create(outputPath + solutionName + "_msbuild.bat")))
                {
                    fs.Write(payload);
                    fs.Close();
                }
            }
            else
            {
                Trace.TraceWarning("File " + templateFile + " referenced but not found.");
            }
        }


        /// <summary>
        /// am_GeneratesFoldersIgnore
        /// </summary>
        /// <param name="solutionName"></param>
        /// <param name="outputPath"></param>
        /// <param name="rootPath"></param>
        public void am_GenerateFoldersIgnore(string solutionName, string outputPath, string rootPath)
        {
            // An existing Folders.ignore in outputPath is never overwritten. Otherwise the
            // template from the current directory is copied unchanged.
            if (File.Exists(outputPath + "Folders.ignore"))
            {
                // leave the file alone
                return;
            }

            var templateFile = Path.Combine(Environment.CurrentDirectory, "Folders.ignore.txt");
            if (File.Exists(templateFile))
            {
                var contents = string.Empty;
                using (var reader = new StreamReader(templateFile))
                {
                    contents = reader.ReadToEnd();
                    reader.Close();
                }

                using (var fs = new StreamWriter(File.Create(outputPath + "Folders.ignore")))
                {
                    fs.Write(contents);
                    fs.Close();
                }
            }
            else
            {
                Trace.TraceWarning("File " + templateFile + " referenced but not found.");
            }

        }

        /// <summary>
        /// am_InjectDependenciesIntoSolutions
        /// </summary>
        public void am_InjectDependenciesIntoSolutions()
        {
            // Solutions are processed in parallel, and each file is rewritten in place with its
            // ProjectDependencies sections rebuilt from the project models. Lines are grouped into
            // project blocks, from a line starting with Project to its EndProject line. Lines
            // outside any block are copied straight through.
            Parallel.ForEach(AB_SolutionModel.ap_GlobalSolutionList.Values, (solution) =>
            {
                // clear the stringbuilder
                var transformedSln = new StringBuilder();

                // go through each solution file and update it.
                using (StreamReader sr = File.OpenText(solution.ap_FilePath))
                {
                    // this will contain the current project
                    List<string> currentProject = new List<string>();

                    // the solution file does not have anything special.
                    string s;
                    // Nested section lines in a .sln file are indented, so only top-level Project
                    // and EndProject lines open or close a block.
                    while ((s = sr.ReadLine()) != null)
                    {
                        if (s.Equals("EndProject"))
                        {
                            // This project info so we need to inject the dependencies to it.
                            // This file ends with this identifier
                            // 'EndProject'
                            // This identifier also means we blast our collected content to the
                            // solution being written.
                            if (currentProject.Count > 0)
                            {
                                _AddCurrentProjectToSln(transformedSln, currentProject, solution.ap_FilePath);
                            }
                            currentProject = new List<string>();
                        }
                        else if (s.StartsWith("Project"))
                        {
                            // This is a new project identifier, and we have to write out what
                            // we have collected first, and then store this new assembly information
                            if (currentProject.Count > 0)
                            {
                                // A Project line that arrives while a block is still open flushes
                                // that block first; the flush also writes the EndProject line.
                                _AddCurrentProjectToSln(transformedSln, currentProject, solution.ap_FilePath);
                            }
                            currentProject = new List<string>();
                            currentProject.Add(s);
                        }
                        else
                        {
                            //  We have project information to start accruing but we are not quite in
                            // the project section in the item file yet, this is just straight
                            // content for the project.
                            if (currentProject.Count > 0)
                            {
                                currentProject.Add(s);
                            }
                            else
                            {
                                // We need to write the info out as it comes in.
                                transformedSln.AppendLine(s);
                            }
                        }
                    }

                    sr.Close();
                }

                // Save solution
                File.WriteAllLines(solution.ap_FilePath, new[] { transformedSln.ToString() });
            });
        }

        /// <summary>
        /// Writes one project block in this order: the Project line, the body with any existing
        /// ProjectDependencies section dropped, a freshly built section, then EndProject.
        /// includeLine switches off at that section's header and back on at the EndProjectSection
        /// that closes it. Neither of those lines nor anything between them is copied, while other
        /// sections keep their own EndProjectSection.
        /// </summary>
        private void _AddCurrentProjectToSln(StringBuilder newSln, List<string> currentProject, string solutionPath)
        {
            // save the identifier
            newSln.AppendLine(currentProject[0]);

            var includeLine = true;

            // save the project up to but not including the line with "EndProject"
            for (var i = 1; i < currentProject.Count; i++)
            {
                // Do not add the ProjectSection(ProjectDependencies)= content
                // as we will reconstruct it based on the GUID of the current solution
                if (currentProject[i].Contains("EndProjectSection") && !includeLine)
                {
                    includeLine = true;
                }
                else if (currentProject[i].Contains("ProjectSection(ProjectDependencies) = postProject"))
                {
                    includeLine = false;
                }
                else
                {
                    if (includeLine)
                    {
                        newSln.AppendLine(currentProject[i]);
                    }
                }
            }

            // Takes the second quoted value of the Project line and uses it as the assembly name
            // to look up. For example, Project("{X}") = "App.Core", "App.Core\App.Core.csproj",
            // "{Y}" gives App.Core.
            var projectAssembly = Regex.Match(currentProject[0], "^Project\\(\".+?\"\\) = \"(.+?)\"").Groups[1].Value;
            newSln.Append(_GenerateProjectDependencySection(projectAssembly, solutionPath));
            newSln.AppendLine("EndProject");
        }

        /// <summary>
        /// Looks up projects whose assembly name equals projectAssembly, ignoring case. If several
        /// match, the last one's dependency list wins; if none match, the list stays empty. Only
        /// dependencies that belong to a solution with the same path, compared upper-cased, are
        /// listed, so references to projects outside this solution are not written. An empty result
        /// returns an empty string, and the block gets no dependency section.
        /// </summary>
        private string _GenerateProjectDependencySection(string projectAssembly, string solutionPath)
        {
            var allDependencies = new List<AB_ProjectModel>();

            //Get all the dependencies for the project
            foreach (var proj in AB_ProjectModel.ap_GlobalProjectModelList.Values.Where(proj => string.Equals(proj.ap_AssemblyName, projectAssembly, StringComparison.CurrentCultureIgnoreCase)))
            {
                allDependencies = proj.ap_DependsOnProjects;
            }

            //filter the ones by this solution
            var filteredDependencies = new List<AB_ProjectModel>();
            if (!string.IsNullOrWhiteSpace(solutionPath))
            {
                filteredDependencies.AddRange(allDependencies.SelectMany(dep => dep.ap_Solutions, (dep, sol) => new { dep, sol })
                                                           .Where(e => e.sol.ap_FilePath.ToUpper() == solutionPath.ToUpper())
                                                           .Select(e => e.dep));
            }

            // build the project dependency section
            var projectDep = new StringBuilder();
            if (filteredDependencies.Any())
            {
                projectDep.AppendLine("\tProjectSection(ProjectDependencies) = postProject");

                foreach (var dep in filteredDependencies)
                {
                    // Each entry maps a GUID to itself, with braces added here, which is the form
                    // ProjectDependencies sections use.
                    projectDep.AppendLine("\t\t{" + dep.ap_ProjectGuid + "} = {" + dep.ap_ProjectGuid + "}");
                }

                projectDep.AppendLine("\tEndProjectSection");
            }

            return projectDep.ToString();
        }


        /// <summary>
        /// Writes the module-style dependency graph with edges and no layer clusters, covering
        /// every layer from 0 to the highest.
        /// </summary>
        public void am_GenerateDigraphDependency(string solutionName, string outputPath, string buildConfig, int maxDepth = int.MaxValue)
        {
            _GenerateDigraph(solutionName, outputPath, buildConfig, false, true, null, null, maxDepth);
        }

        /// <summary>
        /// Writes the layer graph, with each layer as a cluster and no dependency edges.
        /// </summary>
        public void am_GenerateDigraphBuild(string solutionName, string outputPath, string buildConfig, int maxDepth = int.MaxValue)
        {
            _GenerateDigraph(solutionName, outputPath, buildConfig, true, false, null, null, maxDepth);
        }


        /// <summary>
        /// am_GenerateDigraph
        /// </summary>
        /// <param name="solutionName"></param>
        /// <param name="outputPath"></param>
        private void _GenerateDigraph(string solutionName, string outputPath, string buildConfig, bool includeLayers, bool includeDependencies, int? startLayer = null, int? stopLayer = null, int maxDepth = int.MaxValue)
        {
            // Example: outputPath C:\out\, solution Sln and config Debug give
            // C:\out\Sln_Debug_DependencyGraph.txt in dependency mode. With no config in build
            // mode, the result is C:\out\Sln_BuildLayerGraph.txt.
            var filepath = outputPath + solutionName + (string.IsNullOrWhiteSpace(buildConfig) ? "" : "_" + buildConfig) + (includeDependencies ? "_DependencyGraph.txt" : "_BuildLayerGraph.txt");

            // create a file to write to
            using (var fs = new StreamWriter(File.Create(filepath)))
            {
                // (1) Write the code to the file.
                fs.WriteLine("strict digraph Solution {\n" +
                             "    compound=true;\n" +
                             "    graph [ splines = true ]\n" +
                             "    node [ style=\"filled\" fontcolor=\"black\" shape=\"box\" ]\n");

                // Max needs at least one layered project. Both callers pass null start and stop
                // layers, which default below to 0 and this value.
                var maxLayer = ap_BuildLayers.Values.Max();

                if (!includeDependencies)
                {
                    // the layers help fill in the left side with the layer number.
                    for (var i = 1; i <= maxLayer; i++)
                    {
                        // These clusterN nodes, each pinned inside its own cluster by the
                        // rank=same line below, give the layer boxes a fixed order.
                        fs.WriteLine("    cluster" + (i - 1) + " -> cluster" + i);
                    }
                }

                if (!startLayer.HasValue)
                {
                    startLayer = 0;
                }

                if (!stopLayer.HasValue)
                {
                    stopLayer = maxLayer;
                }

                // we want to start off with the layers, and then map the project dependency.
                for (var layerNum = startLayer; layerNum <= stopLayer; layerNum++)
                {
                    if (includeLayers)
                    {
                        fs.WriteLine("    subgraph cluster" + layerNum + " {");
                    }

                    if (!includeDependencies)
                    {
                        fs.WriteLine("        rank=same; cluster" + layerNum);
                    }

                    var projectsInLayer = ap_BuildLayers
                                            .Where(item => item.Value == layerNum)
                                            .Select(item => item.Key)
                                            .ToList();

                    if (includeLayers)
                    {
                        // This inner subgraph's name does not start with cluster, so Graphviz
                        // draws no extra box for it.
                        fs.WriteLine("      subgraph \"" + buildConfig + "_" + layerNum + "\" {");
                    }

                    // go through each project and write it.
                    foreach (var project in projectsInLayer)
                    {
                        var projAssemblyName = project.ap_AssemblyName;

                        // In dependency mode, each NORSAVAN module is drawn as one record node
                        // whose fields act as ports, created when its DataEntity project is met.
                        // For example, NORSAVAN.Sales.DataEntity gives the module name
                        // NORSAVAN.Sales. and the node NORSAVAN_Sales_.
                        if (includeDependencies && Regex.IsMatch(projAssemblyName, "^NORSAVAN\\..*DataEntity$"))
                        {
                            var projModuleName = projAssemblyName.Substring(0, projAssemblyName.IndexOf("DataEntity"));
                            var projModuleNameNoDot = projModuleName.Replace('.', '_');
                            fs.WriteLine("        /* Module:  " + projModuleName + " */");
                            fs.WriteLine("        " + projModuleNameNoDot + " [shape=\"record\" fillcolor=\"#ff9999\" label=\"<module> " + projModuleName + "|{<ViewModel> ViewModel|<BusinessProcess> BusinessProcess|<DataAccessLayer> DataAccessLayer|<DataMaps> DataMaps|<DataEntity> DataEntity}\"]");
                        }
                        else if (!includeDependencies || !Regex.IsMatch(projAssemblyName, "^NORSAVAN\\..*(DataMaps|DataAccessLayer|BusinessProcess|ViewModel)$"))
                        {
                            // Reached for every project in build mode. In dependency mode it is
                            // reached only for projects outside the NORSAVAN module suffixes, so
                            // module projects other than DataEntity get no node of their own.
                            var nodeThemeProperties = _ProjectNodeProperties(projAssemblyName);

                            // Write the project details
                            fs.WriteLine("        /* Project:  " + project.ap_FileName + " */");
                            fs.WriteLine("        /* GUID:     " + project.ap_ProjectGuid + " */");
                            project.ap_Solutions.ForEach(solution => fs.WriteLine("        /* Solution: " + solution.ap_FileName + " */"));
                            fs.WriteLine("        /* Layer:    " + layerNum + " */");
                            fs.WriteLine("        /* Config:   " + buildConfig + " */");
                            fs.WriteLine("        \"" + projAssemblyName + "\" [ " + nodeThemeProperties + " ]");
                        }

                        // Write the dependency line to the next section.
                        if (includeDependencies)
                        {
                            // Each project gets one edge per dependency, and edges are written
                            // only in dependency mode.
                            foreach (var dependency in project.ap_DependsOnProjects)
                            {
                                var fromAssembly = project.ap_AssemblyName;
                                var toAssembly = dependency.ap_AssemblyName;

                                // Module projects become node:port references. For example,
                                // NORSAVAN.Sales.DataMaps becomes NORSAVAN_Sales_:DataMaps, which
                                // points at the DataMaps field of the module record. The colon is
                                // what the checks below use to tell port references from plain
                                // names.
                                var matchproj = Regex.Match(fromAssembly, "^(NORSAVAN\\..*)(DataEntity|DataMaps|DataAccessLayer|BusinessProcess|ViewModel)$");
                                if (includeDependencies &&
                                    matchproj.Success)
                                {
                                    fromAssembly = matchproj.Groups[1].Value.Replace('.', '_') + ":" + matchproj.Groups[2].Value;
                                }
                                matchproj = Regex.Match(toAssembly, "^(NORSAVAN\\..*)(DataEntity|DataMaps|DataAccessLayer|BusinessProcess|ViewModel)$");
                                if (includeDependencies &&
                                    matchproj.Success)
                                {
                                    toAssembly = matchproj.Groups[1].Value.Replace('.', '_') + ":" + matchproj.Groups[2].Value;
                                }
                                // Plain names are quoted because they contain dots. Port
                                // references stay unquoted so Graphviz reads the colon as a port
                                // separator.
                                if (fromAssembly.IndexOf(':') == -1)
                                {
                                    fromAssembly = "\"" + fromAssembly + "\"";
                                }
                                if (toAssembly.IndexOf(':') == -1)
                                {
                                    toAssembly = "\"" + toAssembly + "\"";
                                }

                                var showLine = "";
                                // Edges that end at a module port are drawn grey with an
                                // open-circle head, which sets them apart from plain project
                                // edges.
                                if (toAssembly.IndexOf(':') != -1)
                                {
                                    showLine = " [ arrowhead=\"odot\" color=\"#cccccc\" ]";
                                }
                                fs.WriteLine("            " + fromAssembly + " -> " + toAssembly + showLine);
                            }
                        }

                        // A blank line follows each project to keep its comment header and edges
                        // together.
                        fs.WriteLine();
                    }

                    if (includeLayers)
                    {
                        fs.WriteLine("      }");
                    }

                    if (includeLayers)
                    {
                        fs.WriteLine("    }");
                    }
                }

                // Closes the outer digraph opened at the top of the file.
                fs.Write("}");

                // (3) Save the file.
                fs.Close();
            }
        }
    }
}
