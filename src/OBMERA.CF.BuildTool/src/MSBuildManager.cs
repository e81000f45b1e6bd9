/*
 * Runs msbuild.exe on one solution or project file through a single shared instance from
 * GetInstance. Callers set FileNameAndDir, and optionally Configuration and ToolsVersion, then
 * call Build, Rebuild, Clean or CleanAndBuild. Each starts the process hidden, reads its standard
 * output into Error, waits for exit and reports success as exit code zero. Because the instance is
 * shared, these settings carry over from one call to the next.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace OBMERA.CF.BuildTool
{
    #region Class Definition
    public class MSBuildManager
    {
        static MSBuildManager currentInstance;

        string fileNameAndDir;

        #region Private Methods
        /// <summary>
        /// Folder of the target file plus \bin; e.g. C:\src\App.sln gives C:\src\bin.
        /// </summary>
        string getDirectoryOnly()
        {
            return Path.GetDirectoryName(FileNameAndDir) + @"\bin";
        }
        private String getConfigString()
        {

            // Only Release maps to Release; Debug, DEBUG and Default all produce Debug.
            if (Configuration == BuildConfiguration.Release)
                return " /p:Configuration=Release";
            else
                return " /p:Configuration=Debug";
        } 
        #endregion

        #region Public Properties

        public BuildConfiguration Configuration { get; set; }

        public string Error { get; set; }

        public string xml
        {
            get
            {
                return xmlFile.FullName;
            }
        }

        /// <summary>
        /// Relative path, resolved against the current directory when the instance is created.
        /// </summary>
        FileInfo xmlFile = new FileInfo("data.xml");

        /// <summary>
        /// When blank, no VisualStudioVersion property is passed; "14.0" also selects a different
        /// msbuild.exe in _GetBuildExePath.
        /// </summary>
        public string ToolsVersion { get; set; }

        #endregion

        MSBuildManager()
        {
        }

        public static MSBuildManager GetInstance()
        {
            if (currentInstance == null)
            {
                currentInstance = new MSBuildManager();
                // Release is the default configuration, set once when the instance is first made.
                currentInstance.Configuration = BuildConfiguration.Release;

            }

            return currentInstance;
        }

        #region Public Methods

        public bool Build()
        {
            
            string processStringArgs = "";

            // Example: ToolsVersion 14.0, file C:\src\App.sln and Release give: /m /t:build
            // /p:VisualStudioVersion=14.0 "C:\src\App.sln" /p:Configuration=Release.
            if (String.IsNullOrWhiteSpace(this.ToolsVersion))
                processStringArgs = "/m /t:build \"" + fileNameAndDir + "\"" + this.getConfigString();
            else
                processStringArgs = "/m /t:build /p:VisualStudioVersion="+this.ToolsVersion+" \"" + fileNameAndDir + "\"" + this.getConfigString();

            var p = Process.Start(new ProcessStartInfo(this._GetBuildExePath(),
                processStringArgs)
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            
            // Output is read to the end before WaitForExit, so the build cannot stall on a full
            // output pipe. Error receives the whole log, not only its error lines, and keeps its
            // old value when the output is empty.
            var output = p.StandardOutput;

            if (!output.EndOfStream)
                this.Error = output.ReadToEnd();


            p.WaitForExit();
            var exitCode = p.ExitCode;
            p.Dispose();
            if (exitCode == (int)0)
                return true;
            else
                return false;
        }

        public bool Rebuild()
        {

            

            string processString = "";

            if (String.IsNullOrWhiteSpace(this.ToolsVersion))
                processString = "/m /t:rebuild \"" + fileNameAndDir + "\"" + this.getConfigString();
            else
                processString = "/m /t:rebuild /p:VisualStudioVersion=" + this.ToolsVersion + " \"" + fileNameAndDir + "\"" + this.getConfigString();

            var p = Process.Start(new ProcessStartInfo(this._GetBuildExePath(),
                processString)
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });


            var output = p.StandardOutput;

            if (!output.EndOfStream)

                this.Error = output.ReadToEnd();


            p.WaitForExit();
            var exitCode = p.ExitCode;
            p.Dispose();
            if (exitCode == (int)0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Unlike Build and Rebuild, this passes neither /m nor VisualStudioVersion.
        /// </summary>
        public bool Clean()
        {
            var p = Process.Start(new ProcessStartInfo( this._GetBuildExePath(),
                "/t:clean \"" + fileNameAndDir + "\"" + this.getConfigString())
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });

            var output = p.StandardOutput;

            if (!output.EndOfStream)
                this.Error = output.ReadToEnd();


            p.WaitForExit();
            var exitCode = p.ExitCode;
            p.Dispose();
            if (exitCode == (int)0)
                return true;
            else
                return false;
            

        }

        public bool CleanAndBuild()
        {
            // Both steps run before the && is evaluated, so the build runs even when the clean
            // fails; Error is overwritten by the build's output if the build produced any.
            var clean = this.Clean();
            var build = this.Build();

            return clean && build;
        }
        #endregion

        #region MSBuild.exe Info Input
        public string FileNameAndDir
        {
            get
            {
                return fileNameAndDir;
            }
            set
            {
                fileNameAndDir = value;
            }
        }


        /// <summary>
        /// A non-empty MSBuildPath application setting wins. Otherwise ToolsVersion 14.0 picks the
        /// MSBuild 14.0 folder, and any other value picks the .NET Framework 4 copy.
        /// </summary>
        private string _GetBuildExePath()
        {
            var buildExePath = @" ";

            if (!String.IsNullOrEmpty(Properties.Settings.Default.MSBuildPath))
                return Properties.Settings.Default.MSBuildPath;

            if (this.ToolsVersion == "14.0")
            {
                buildExePath = @"C:\Program Files (x86)\MSBuild\14.0\Bin\msbuild.exe";
            }
            else
            {
                buildExePath = @"C:\Windows\Microsoft.NET\Framework\v4.0.30319\MSBuild.exe";
            }

            return buildExePath;
        }
        #endregion
    }

    #endregion

    #region Emumeration used for look up options
    public enum BuildConfiguration
    {
        Debug = 0,
        /// <summary>
        /// Has the same value as Debug, so the two names compare equal.
        /// </summary>
        DEBUG = 0,
        Release = 1,
        Default = 2

    }
    #endregion
}
