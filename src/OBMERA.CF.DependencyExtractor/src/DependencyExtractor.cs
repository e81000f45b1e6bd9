/*
 * Runs a project dependency analysis on a BackgroundWorker, from settings packed into an
 * AnalysysWorkerArgs object. DoWork first resets the static solution, project, dependency and
 * warning lists shared through AB_SolutionModel, AB_ProjectModel and AB_DependencyModel. It then
 * collects .sln and .csproj files under the root, minus excluded folders, and passes each one to a
 * single AB_DependencyExtractor. After that it runs that extractor's stages in a fixed order:
 * layers, circular references, optional solution injection, MSBuild output, optional diagrams and
 * optional batch files. It checks for cancellation between stages and finally writes the collected
 * warnings to a text file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;
using OBMERA.AcceleratorReference.BP;

namespace OBMERA.CF.DependencyExtractor
{
    /// <summary>Аргументы для <see cref="OBMERA.CF.DependencyExtractor.AB_AnalysysWorker.DoWork"/>.</summary>
    public class AnalysysWorkerArgs
    {

        /// <summary>Путь результатов анализа.</summary>
        public string OutputPath { get; private set; }

        /// <summary>Путь проекта.</summary>
        public string RootPath { get; private set; }

        /// <summary>Префикс результатов анализа.</summary>
        public string Prefix { get; private set; }

        /// <summary>Требуется ли генерация диаграмм.</summary>
        public bool GenerateDiagrams { get; private set; }

        /// <summary>Требуется ли обновление файлов решений (обновление графа зависимостей).</summary>
        public bool UpdateSolutions { get; private set; }

        /// <summary>Конфигурация сборки.</summary>
        public string Configuration { get; private set; }

        /// <summary>Максимальная глубина анализа графа зависимостей.</summary>
        public int MaxDepth { get; private set; }

        /// <summary>Требуется ли генерация скрипта сборки.</summary>
        public bool GenerateMsBuildDotBat { get; private set; }

        /// <summary>Путь эталонного файла для определения ignore-папок.</summary>
        public string IgnoreConfigFilePath { get; private set; }

        /// <summary>Конструктор <see cref="OBMERA.CF.DependencyExtractor.AnalysysWorkerArgs"/>.</summary>
        /// <param name="outputPath">Путь результатов анализа.</param>
        /// <param name="rootPath">Путь проекта.</param>
        /// <param name="prefix">Префикс результатов анализа.</param>
        /// <param name="generateDiagrams">Требуется ли генерация диаграмм.</param>
        /// <param name="updateSolutions">Требуется ли обновление файлов решений (обновление графа зависимостей).</param>
        /// <param name="configuration">Конфигурация сборки.</param>
        /// <param name="maxDepth">Максимальная глубина анализа графа зависимостей.</param>
        /// <param name="generateMsBuildDotBat">Требуется ли генерация скрипта сборки.</param>
        /// <param name="ignoreConfigFilePath">Путь эталонного файла для определения ignore-папок.</param>
        public AnalysysWorkerArgs(string outputPath, string rootPath, string prefix, bool generateDiagrams, bool updateSolutions, string configuration, int maxDepth, bool generateMsBuildDotBat, string ignoreConfigFilePath)
        {
            OutputPath = outputPath;
            RootPath = rootPath;
            Prefix = prefix;
            GenerateDiagrams = generateDiagrams;
            UpdateSolutions = updateSolutions;
            Configuration = configuration;
            MaxDepth = maxDepth;
            GenerateMsBuildDotBat = generateMsBuildDotBat;
            IgnoreConfigFilePath = ignoreConfigFilePath;

            if (!OutputPath.EndsWith(Path.DirectorySeparatorChar.ToString())) OutputPath += Path.DirectorySeparatorChar;
            if (!RootPath.EndsWith(Path.DirectorySeparatorChar.ToString())) RootPath += Path.DirectorySeparatorChar;
            // Tests the raw constructor argument rather than the normalized property;
            // CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(outputPath)) Directory.CreateDirectory(outputPath);
        }
    }

    /// <summary>Анализатор зависимостей проекта.</summary>
    public class AB_AnalysysWorker
    {

        /// <summary>Метод анализа зависимостей проекта.</summary>
        /// <param name="sender">Источник событий.</param>
        /// <param name="e">Аргументы события <see cref="OBMERA.CF.DependencyExtractor.AnalysysWorkerArgs"/>.</param>
        public static void DoWork(object sender, DoWorkEventArgs e)
        {
            // Precondition: the sender must be a BackgroundWorker and e.Argument an
            // AnalysysWorkerArgs, otherwise these casts give null and the first member access
            // throws NullReferenceException.
            BackgroundWorker worker = sender as BackgroundWorker;
            AnalysysWorkerArgs args = e.Argument as AnalysysWorkerArgs;

            // These lists are static, so they are emptied here to keep a second run in the same
            // process from mixing in solutions, projects and warnings from an earlier run.
            AB_SolutionModel.ap_GlobalSolutionList.Clear();
            AB_ProjectModel.ap_GlobalProjectModelList.Clear();
            AB_DependencyModel.ap_GlobalDependencyModelList.Clear();
            AB_DependencyModel.ap_WarningMessages.Clear();
            AB_DependencyModel.ap_AcceleratorVersionFolder = AB_RefenceFile.am_GetVersionFolder(args.RootPath);
            AB_DependencyModel.ap_RootPath = args.RootPath;
            List<string> ignoreFolders = new List<string>();

            // The exclusion file is optional. If reading fails, the error becomes a warning and
            // the run continues. File.ReadLines reads lazily, so any lines added before the
            // failure still apply.
            if (!string.IsNullOrWhiteSpace(args.IgnoreConfigFilePath))
            {
                try
                {
                    foreach (var line in File.ReadLines(args.IgnoreConfigFilePath))
                    {
                        // Only lines whose first character is "#" are skipped; "  # x" is kept.
                        // Each remaining line is combined with the root, for example
                        // "Tools\Legacy" under "C:\src\" gives "C:\src\Tools\Legacy". A rooted
                        // line replaces the root entirely.
                        if (line.StartsWith("#") || string.IsNullOrWhiteSpace(line)) continue;
                        var ignorePath = Path.Combine(args.RootPath, line);
                        ignoreFolders.Add(ignorePath);
                    }
                }
                catch (Exception ex)
                {
                    AB_DependencyModel.ap_WarningMessages.Add("Can't read " + args.IgnoreConfigFilePath + ": " + ex.Message);
                }
            }

            // Every progress report in this method passes 0 as the percentage; only the message
            // text changes.
            worker.ReportProgress(0, "Scanning " + args.RootPath);
            var fileList = new List<string>();
            // Searches recursively and drops paths that contain these backslash-led folder names,
            // matched case-insensitively through ToUpper. The match is by substring, so
            // "\BackupTools\a.sln" is dropped as well as "\Backup\a.sln". EndsWith keeps only
            // exact extensions. All solution files are listed before all project files.
            fileList.AddRange(Directory.EnumerateFiles(args.RootPath, "*.sln", SearchOption.AllDirectories).
                Where(f => f.ToUpper().IndexOf(@"\.GIT") < 0 &&
                                    f.ToUpper().IndexOf(@"\PACKAGES") < 0 &&
                                    f.ToUpper().IndexOf(@"\NUGETPACKAGES") < 0 &&
                                    f.ToUpper().IndexOf(@"\BACKUP") < 0 &&
                                    f.ToUpper().IndexOf(@"\.SVN") < 0 &&
                                    f.ToUpper().IndexOf(@"\_SVN") < 0 &&
                                    f.ToUpper().EndsWith(".SLN")));
            fileList.AddRange(Directory.EnumerateFiles(args.RootPath, "*.csproj", SearchOption.AllDirectories).
                Where(f => f.ToUpper().IndexOf(@"\.GIT") < 0 &&
                                    f.ToUpper().IndexOf(@"\PACKAGES") < 0 &&
                                    f.ToUpper().IndexOf(@"\NUGETPACKAGES") < 0 &&
                                    f.ToUpper().IndexOf(@"\BACKUP") < 0 &&
                                    f.ToUpper().IndexOf(@"\.SVN") < 0 &&
                                    f.ToUpper().IndexOf(@"\_SVN") < 0 &&
                                    f.ToUpper().EndsWith(".CSPROJ")));
            // Removes files under the configured folders using case-sensitive StartsWith.
            // "C:\Src\Tools" does not exclude "c:\src\tools\a.csproj", but it does exclude
            // "C:\Src\ToolsOld\a.csproj".
            fileList = fileList.
                Where(f => !ignoreFolders.Any(i => f.StartsWith(i)))
                .ToList();
            
            worker.ReportProgress(0, "Found " + fileList.Count + " files");

            // On cancellation the method returns at once, without writing the warnings file or the
            // final message.
            if (worker.CancellationPending) { e.Cancel = true; return; }

            var dependencyExtractor = new AB_DependencyExtractor();
            foreach (var fileName in fileList)
            {
                worker.ReportProgress(0, fileName);
                // The first failing file aborts the whole run. Only its message is kept in a new
                // ApplicationException, which BackgroundWorker reports as the completion error.
                // Cancellation is checked after each file.
                try
                {
                    dependencyExtractor.am_ProcessFile(fileName);
                    if (worker.CancellationPending) { e.Cancel = true; return; }
                }
                catch (Exception ex)
                {
                    throw new ApplicationException("Failure while processing files: " + ex.Message);
                }
            }

            // Reports the size of the shared static project list as it stands after every file has
            // been processed.
            worker.ReportProgress(
                0,
                string.Format(
                    "Analyzing project dependencies ({0} projects)",
                    AB_ProjectModel.ap_GlobalProjectModelList.Count
                )
            );
            dependencyExtractor.am_BreakoutLayers(worker);
            if (worker.CancellationPending) { e.Cancel = true; return; }

            worker.ReportProgress(0, "Checking circular references (maxDepth==" + args.MaxDepth + ")");
            dependencyExtractor.am_DetectCircularReferences(args.Prefix, args.OutputPath, args.MaxDepth, worker);
            if (worker.CancellationPending) { e.Cancel = true; return; }

            if (args.UpdateSolutions)
            {
                worker.ReportProgress(0, "Injecting project dependency sections into sln files");
                dependencyExtractor.am_InjectDependenciesIntoSolutions();
            }
            // Cancellation is checked here whether or not the solution files were updated.
            if (worker.CancellationPending) { e.Cancel = true; return; }

            worker.ReportProgress(0, "Generating MSBuild file");
            // The MSBuild output is always generated, unlike the diagrams and batch files.
            dependencyExtractor.am_GenerateMSBuild(args.Prefix, args.OutputPath, args.RootPath, args.Configuration);
            if (worker.CancellationPending) { e.Cancel = true; return; }

            if (args.GenerateDiagrams)
            {
                worker.ReportProgress(0, "Generating Dependency Graph file");
                dependencyExtractor.am_GenerateDigraphDependency(args.Prefix, args.OutputPath, args.Configuration, int.MaxValue);
                if (worker.CancellationPending) { e.Cancel = true; return; }
                worker.ReportProgress(0, "Generating Build Graph file");
                dependencyExtractor.am_GenerateDigraphBuild(args.Prefix, args.OutputPath, args.Configuration, int.MaxValue);
                if (worker.CancellationPending) { e.Cancel = true; return; }
            }

            if (args.GenerateMsBuildDotBat)
            {
                worker.ReportProgress(0, "Generating MSBuild.bat file");
                dependencyExtractor.am_GenerateMsBuildDotbat(args.Prefix, args.OutputPath, args.RootPath);
                // Both files depend on the same flag, and cancellation is checked only after both
                // have been written.
                dependencyExtractor.am_GenerateFoldersIgnore(args.Prefix, args.OutputPath, args.RootPath);
                if (worker.CancellationPending) { e.Cancel = true; return; }
            }

            var warningFileName = args.OutputPath + args.Prefix + "_WARNINGS.txt";
            try
            {
                // Deletes the previous run's warnings so no stale file is left when this run has
                // none. File.Delete does not throw for a missing file, and an IOException such as
                // a locked file is ignored. Other exceptions still propagate.
                File.Delete(warningFileName);
            }
            catch (IOException)
            {
            }


            if (AB_DependencyModel.ap_WarningMessages.Count > 0)
            {

                // File.Create overwrites any existing file. Warnings are numbered from 1, for
                // example "1: Can't read ...".
                using (var warningWriter = new StreamWriter(File.Create(warningFileName)))
                {
                    var n = 0;
                    foreach (var warning in AB_DependencyModel.ap_WarningMessages)
                    {
                        n++;
                        warningWriter.WriteLine(string.Format("{0}: {1}", n, warning));
                    }
                    warningWriter.Close();
                }
            }

            // Reached only when no cancellation occurred.
            worker.ReportProgress(0, "All Tasks Completed");
        }
    }
}
