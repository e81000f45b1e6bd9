/*
 * Parses command-line switches, runs a dependency analysis on a BackgroundWorker and blocks until
 * that worker completes. Main prints usage and stops when there are no arguments or a "help"
 * argument. Otherwise generateMSBuildScript reads each key=value switch into an AnalysysWorkerArgs
 * and starts the worker with AB_AnalysysWorker.DoWork. Progress and completion come back through
 * two handlers that share the stopwatch and verbosity fields with Main. The completion handler
 * sets readyToExit, which the polling loop waits on.
 */
using OBMERA.CF.DependencyExtractor;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;

namespace OBMERA.CF.DependencyTool
{
    class Program
    {
        private enum VerbosityLevels
        {
            Quiet,
            Verbose
        }

        /// <summary>
        /// Set only by Main. Quiet hides progress lines and the Cancelled/Done messages, but errors
        /// are still printed.
        /// </summary>
        static VerbosityLevels verbosity = VerbosityLevels.Quiet;
        static System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// The completion handler writes this on a thread-pool thread and the main thread's loop
        /// reads it. Without a synchronization context, volatile keeps the loop from reusing a
        /// stale false.
        /// </summary>
        static volatile bool readyToExit = false;

        static void Main(string[] args)
        {
            // Only the exact argument "verbose" matches, not a prefix or a key=value form.
            if (args.Contains("verbose")) verbosity = VerbosityLevels.Verbose;

            stopwatch.Reset();stopwatch.Start();

            if(args.Count()==0 || args.Contains("help"))
            {
                Console.WriteLine("OBMERA.CF.DependencyTool [verbose] rp=[root path] op=[output path] pr=[prefix] [gd=[Y|N]] [us=[Y|N]] [md=#]");
                Console.WriteLine(" - [root path] is searched for all sln and csproj files");
                Console.WriteLine(" - [output path] will contain generated files");

                Console.WriteLine(" - generated files will start with [prefix]");
                Console.WriteLine(" - If gd=Y, Build Layer and Dependency diagrams will be generated");
                Console.WriteLine(" - if us=Y, the sln files will be updated with dependency info");

                Console.WriteLine(" - if md=# is provided, circular references more than # layers deep will be ignored");
                Console.WriteLine(" - if bat=Y is provided, an msbuild.bat file will be generated");
                return;
            }
            generateMSBuildScript(args);
        }

        static void generateMSBuildScript(string[] args)
        {
            var worker = new BackgroundWorker();
            worker.DoWork += AB_AnalysysWorker.DoWork;
            worker.RunWorkerCompleted += DependencyAnalysysWorker_RunWorkerCompleted;
            worker.ProgressChanged += DependencyAnalysysWorker_ProgressChanged;
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = false;

            // Each switch takes the first argument that starts with its key and keeps everything
            // after the first '=', so "pr=a=b" gives "a=b". A missing switch gives null. The
            // output path comes from op= and the source path from rp=.
            string rootPath = args.Where(a => a.StartsWith("op=")).Select(a => a.Substring(a.IndexOf('=') + 1)).FirstOrDefault();
            string sourcePath = args.Where(a => a.StartsWith("rp=")).Select(a => a.Substring(a.IndexOf('=') + 1)).FirstOrDefault();
            string prefix = args.Where(a => a.StartsWith("pr=")).Select(a => a.Substring(a.IndexOf('=') + 1)).FirstOrDefault();
            string gd = args.Where(a => a.StartsWith("gd=")).Select(a => a.Substring(a.IndexOf('=') + 1)).FirstOrDefault();
            // Only "Y" or "y" turns a flag on. Any other value, or a missing switch, leaves it
            // off.
            bool generateDependencyPlant = gd != null && gd.ToUpper().Equals("Y");
            string us = args.Where(a => a.StartsWith("us=")).Select(a => a.Substring(a.IndexOf('=') + 1)).FirstOrDefault();
            bool updateSlnFiles = us != null && us.ToUpper().Equals("Y");
            // Without md= the limit is int.MaxValue, so no circular reference is skipped for
            // depth. A non-numeric value such as "md=x" makes int.Parse throw.
            int maxDepth = args.Where(a => a.StartsWith("md=")).Select(a=>int.Parse( a.Substring(a.IndexOf('=') + 1))).DefaultIfEmpty(int.MaxValue).First();
            string _bat = args.Where(a => a.StartsWith("bat=")).Select(a => a.Substring(a.IndexOf('=') + 1)).FirstOrDefault();
            bool generateBat = _bat != null && _bat.ToUpper().Equals("Y");

            // op= is needed here, because Path.Combine throws on a null rootPath before the worker
            // ever starts.
            var workerArgs =
                new AnalysysWorkerArgs(rootPath,
                    sourcePath,
                    prefix,
                    generateDependencyPlant,
                    updateSlnFiles,
                    null,
                    maxDepth,
                    generateBat,
                    Path.Combine(rootPath, "Folders.ignore")
                    );

            worker.RunWorkerAsync(workerArgs);

            // Without this wait, Main would return while the worker's background thread is still
            // running, and the process would end early.
            while (!readyToExit)
            {
                Thread.Sleep(2);
                if (readyToExit) return;

            }
        }

        static private void DependencyAnalysysWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Elapsed time is shown in seconds with three decimals, so 1234 ms prints as
            // "001.234".
            if(verbosity == VerbosityLevels.Verbose)
                Console.WriteLine(string.Format("{0:000.000} {1}", stopwatch.ElapsedMilliseconds/1000.0, (string)e.UserState));
        }

        static private void DependencyAnalysysWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            stopwatch.Stop();
            // readyToExit is set on every outcome (error, cancel or success), so the wait loop
            // always ends.
            if (e.Error != null)
            {
                Console.WriteLine(e.Error.ToString());
            }
            else if (e.Cancelled && verbosity == VerbosityLevels.Verbose)
            {
                Console.WriteLine("Cancelled.");
            }
            else if (verbosity == VerbosityLevels.Verbose)
            {
                Console.WriteLine("Done.");
            }
            readyToExit = true;
        }
    }
}
