/*
 * Generates WCF client proxies with svcutil or slsvcutil and manages the local web server that
 * hosts the services. am_CreateServiceRererence builds the service URL from the generation
 * standards and checks that the service answers with its default page. It then runs the proxy tool
 * into the target project's Service References\ServiceProxy folder and adds Reference.svcmap and
 * Reference.cs to the destination project through AB_PureTextCodeGenerator. Expected failures are
 * logged and returned as message strings, with an empty string meaning success. The host methods
 * use IIS Express when its executable exists under Program Files (x86), and otherwise the
 * WebDev.WebServer40 development server, so starting, checking and stopping all act on the same
 * kind of process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.Generator.Core;
using Microsoft.Practices.RecipeFramework.VisualStudio.Library.Templates;
using Microsoft.Win32;

namespace OBMERA.CF.PureTextCodeGenerator
{
    public class AB_ServiceReferenceHandler
    {
        /// <summary>
        /// Used only to render and register the .svcmap item once the proxy exists.
        /// </summary>
        private AB_PureTextCodeGenerator _generator = new AB_PureTextCodeGenerator();

        /// <summary>
        /// Checks the fixed path IIS Express\iisexpress.exe under the 32-bit Program Files folder,
        /// and is evaluated again on every read.
        /// </summary>
        public bool IsIISExpressInstalled
        {
            get { return File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\IIS Express\\iisexpress.exe"); }
        }

        /// <summary>
        /// Generate a service reference
        /// </summary>
        /// <param name="serviceHost">Asset referenced wsdl for reference generation</param>
        /// <param name="destinationProject">Project to add service reference</param>
        /// <param name="serviceDistinationProjectClassName">Class name of destination client project</param>
        /// <param name="generationDataEntity"> </param>
        /// <param name="bpProxy">Is this a BP proxy (True) or a DP proxy (false)</param>
        /// <param name="slProxy">Is this a silverlight service reference (True) or not (False)</param>
        /// <param name="pathToModuleDir"></param>
        /// <returns>Error message to display, empty string if success.</returns>
        public string am_CreateServiceRererence(AB_Project serviceHost, AB_Project destinationProject, string serviceDistinationProjectClassName, AB_GenerationDataEntity generationDataEntity,
            bool bpProxy = false, bool slProxy = false, string pathToModuleDir = null)
        {
            // DP proxies pick the data-access port by DefaultDALType: the SQL port when the value
            // is exactly "SQL", otherwise the DALTAVO port. BP proxies use the BP port.
            string port;
            if (!bpProxy)
            {
                port = AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DefaultDALType == "SQL"
                           ? AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DALWebServicePortForSQL
                           : AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.DALWebServicePortForDALTAVO;
            }
            else
            {
                port = AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.BPWebServicePort;
            }
            var serviceURI = string.Format("{0}{1}/{2}", AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.WebServiceURI, port, serviceDistinationProjectClassName);
            
            var isSucess = false;
            // The service counts as up only if the response body contains the default service-page
            // text. Any exception from the request, including one raised by WebRequest for an HTTP
            // error status, aborts with the exception text.
            try
            {
                // Check to ensure we get a success response
                using (var response = WebRequest.Create(serviceURI).GetResponse())
                using (var stream = response.GetResponseStream())
                {
                    if (stream != null)
                        using (var reader = new StreamReader(stream))
                            isSucess = reader.ReadToEnd().Contains("You have created a service.");
                }
            }
            catch (Exception ex)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Err, MethodBase.GetCurrentMethod().Name, string.Format("Error Accessing {0} - {1}", serviceURI, ex.ToString()));
                return string.Format("Problem accessing service at this location {0} proxy generation aborted. Exteption - {1}{2}{3}",
                    serviceURI, ex.Message, Environment.NewLine, ex.StackTrace);
            }

            if (!isSucess)
            {
                var ret = string.Format("Problem accessing service at this location {0} proxy generation aborted. {1}", serviceURI, Environment.NewLine);
                AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Err, MethodBase.GetCurrentMethod().Name, ret);
                return ret;
            }

            // A missing entity DLL only produces a warning: the proxy is still generated, just
            // without that /r: reference.
            var dllRef = string.Empty;
            if (File.Exists(generationDataEntity.EntityProject_DLLFullName))
            {
                dllRef = "/r:\"" + generationDataEntity.EntityProject_DLLFullName + "\"";
            }
            else
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Warn, MethodBase.GetCurrentMethod().Name, string.Format("Could not find dll path {0}", generationDataEntity.EntityProject_DLLFullName));
                dllRef = string.Empty;
            }
            // The three framework assemblies are always referenced from
            // AcceleratorNORSAVANSolutionPath; whether they exist is not checked here.
            var btosBaseRef = "/r:\"" + AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.AcceleratorNORSAVANSolutionPath + @"\OBMERA.Core.NORSAVAN.Base.dll" + "\"";
            var btosFECompRef = "/r:\"" + AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.AcceleratorNORSAVANSolutionPath + @"\OBMERA.Core.NORSAVAN.FrameworkEntity.dll" + "\"";
            var btosDataControllerRef = "/r:\"" + AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.AcceleratorNORSAVANSolutionPath + @"\OBMERA.Core.NORSAVAN.DataController.dll" + "\"";

            var outArg = @"/out:Reference.cs";
            var dArg = string.Empty;

            var directoryPath = string.Empty;
            var projectName = string.Empty;
            // The output folder and namespace come from the project that will hold the proxy: the
            // view-model project, or its Silverlight variant, for BP proxies, and the BP project
            // for DP proxies. pathToModuleDir overrides the modules root only for non-Silverlight
            // BP proxies.
            if (bpProxy)
            {
                if (!slProxy)
                {
                    projectName = generationDataEntity.ViewModelProjectName;
                    if (pathToModuleDir != null)
                    {
                        directoryPath = Path.Combine(pathToModuleDir, generationDataEntity.ViewModelProjectName);
                    }
                    else
                    {
                        directoryPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.ModulesProjectPath, generationDataEntity.ModuleAssembliesSolutionFolderName, generationDataEntity.ViewModelProjectName);
                    }
                }
                else
                {
                    projectName = generationDataEntity.SLViewModelProjectName;
                    directoryPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.ModulesProjectPath, generationDataEntity.ModuleAssembliesSolutionFolderName, generationDataEntity.SLViewModelProjectName);
                }
            }
            else
            {
                projectName = generationDataEntity.BPProjectName;
                directoryPath = Path.Combine(AB_GenerationDataHolder.ap_GenerationData.ModulesProjectPath, generationDataEntity.ModuleAssembliesSolutionFolderName, generationDataEntity.BPProjectName);
            }

            // Appended as plain text, not with Path.Combine. The same folder is checked for
            // Reference.cs after the tool runs.
            directoryPath += @"\Service References\ServiceProxy";
            dArg = "/d:\"" + directoryPath  + "\"";


            var lArg = @"/l:C# /noconfig /ser:Auto /edb";
            // Maps every target namespace (*) to the project name plus .ServiceProxy, for example
            // Orders.BP.ServiceProxy. The trailing space separates it from the service URL, which
            // is the last argument.
            var vArg = "/n:" + "*," + string.Format("{0}.ServiceProxy ", projectName) + serviceURI;
            var arguments = lArg + " " + dllRef + " " + btosBaseRef + " " + btosFECompRef + " " + btosDataControllerRef + " " + outArg + " " + dArg + " " + vArg;

            ProcessStartInfo p;
            // Only the non-Silverlight branch logs the full command line.
            if (slProxy)
            {
                p = new ProcessStartInfo(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.slsvcutilPath, arguments);
            }
            else
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Info, MethodBase.GetCurrentMethod().Name, string.Format("Execute svcutil: {0} {1}", AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.svcutilPath, arguments));
                p = new ProcessStartInfo(AB_GenerationDataHolder.ap_GenerationData.GenerationStandards.svcutilPath, arguments);
            }

            // Redirecting output with the shell turned off lets the tool's console text be
            // captured for the error message returned below.
            p.RedirectStandardOutput = true;
            p.UseShellExecute = false;
            p.CreateNoWindow = true;

            // We need to make sure the svcutil exists before running it
            if (!File.Exists(p.FileName))
            {
                var ret = string.Format("Error creating service proxy for {0}. Missing {1} {2}",
                    generationDataEntity.AssemblyName, p.FileName, Environment.NewLine);
                AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Err, MethodBase.GetCurrentMethod().Name, ret);
                return ret;
            }

            // Output lines arrive on another thread, so the builder is locked both when appending
            // and when reading it afterwards.
            var process = new Process {StartInfo = p};
            var outputBuilder = new StringBuilder();
            process.OutputDataReceived += (sender, e) =>
            {
                if (e.Data != null)
                    lock (outputBuilder)
                        outputBuilder.AppendLine(e.Data);
            };
            process.Start();
            process.BeginOutputReadLine();

            // The tool gets 30 seconds. On success, the untimed WaitForExit also waits for the
            // redirected output to finish arriving. On timeout the process is killed, and the
            // exception raised if it has already exited is ignored.
            if (process.WaitForExit((int)new TimeSpan(0, 0, 30).TotalMilliseconds))
            {
                process.WaitForExit();
            }
            else
            {
                try
                {
                    process.Kill();
                }
                catch (InvalidOperationException)
                {
                }
            }

            string output;
            lock (outputBuilder)
                output = outputBuilder.ToString();

            // Ensure the reference was created.
            if (!File.Exists(directoryPath + "\\Reference.cs"))
            {
                // The exit code is not read; the presence of Reference.cs is the success test, and
                // the tool's captured output is returned when the file is missing.
                AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Err, MethodBase.GetCurrentMethod().Name,
                    string.Format("Error creating service proxy for {0} '{1}' does not exist", generationDataEntity.AssemblyName, directoryPath + "\\Reference.cs"));
                return "Error creating service proxy for " + generationDataEntity.AssemblyName + Environment.NewLine + output + Environment.NewLine;
            }

            // Add the new service reference item to the destination project
            var arguments2 = new Dictionary<string, PropertyData> { { "ServiceURL", new PropertyData(serviceURI, typeof(string)) } };
            // The .svcmap is rendered with the service URL. Reference.cs, already written by the
            // tool, is then registered with a null full path and made dependent on
            // Reference.svcmap.
            _generator.am_CreateProjectItem(destinationProject, "Reference.svcmap", "VS.ServiceReference.svcmap.t4", arguments2, "Service References\\ServiceProxy", AB_BuildAction.SVCMap);
            destinationProject.am_AddProjectItem("Reference.cs", null, "Service References\\ServiceProxy", AB_BuildAction.ServiceProxy, "Reference.svcmap");

            return string.Empty;
        }

        /// <summary>
        /// Start the service host to serve the service locally
        /// </summary>
        /// <param name="serviceHostProject">Asset that is the service host to start</param>
        /// <param name="port">Port to start the service host on</param>
        /// <param name="stopOtherServiceHosts">Stop other service hosts that are running</param>
        public void am_StartServiceHost(AB_Project serviceHostProject, string port, bool stopOtherServiceHosts = true)
        {
            // Need to build the service in order to start it
            serviceHostProject.am_Build();

            // Builds the host project and optionally stops running hosts. It then serves the
            // project folder on the port with IIS Express, or else with the newest
            // WebDev.WebServer40 found for a registered Visual Studio version. If no server is
            // found, nothing starts and no error is reported.
            if (stopOtherServiceHosts)
                am_StopAllServiceHosts();

            if (IsIISExpressInstalled)
            {
                StartIISExpressFromPath(serviceHostProject.ap_FileInfo.DirectoryName, port);
            }
            else
            {
                var process = new Process();
                // Registry subkeys under Software\Microsoft\VisualStudio that end in a number such
                // as 10.0 are parsed as decimals and sorted newest first. A missing key gives an
                // empty list, and the method then returns.
                var versionList =
                (Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\VisualStudio")?.GetSubKeyNames() ?? new string[0])
                        .Where(key => Regex.IsMatch(key, @"\d+\.\d+$"))
                        .Select(decimal.Parse)
                        .OrderByDescending(num => num)
                        .ToList();

                if (!versionList.Any())
                    return;

                // Only the first version whose development-server exe exists is started. For
                // example, keys 11.0 and 10.0 check the 11.0 folder first.
                foreach (var version in versionList)
                {
                    // The drive is fixed to C:, and the Program Files folder name is chosen by
                    // operating-system bitness.
                    var path = string.Format(@"C:\{0}\Common Files\Microsoft Shared\DevServer\{1}\WebDev.WebServer40.exe",
                                     Environment.Is64BitOperatingSystem ? "Program Files (x86)" : "Program Files", version);

                    if (File.Exists(path))
                    {
                        var startInfo = new ProcessStartInfo(path);
                        startInfo.Arguments = string.Format("/port:{0} /path:\"{1}\" /vpath:\"/\"", port,
                                                            serviceHostProject.ap_FileInfo.DirectoryName);
                        process.StartInfo = startInfo;
                        process.Start();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Starts iisexpress.exe for the folder at path on the given port. For example, C:\Sol\Host
        /// and port 8080 give the arguments  /path:"C:\Sol\Host" /Port:8080 with a leading space.
        /// Output is read asynchronously with no handler attached, so it is drained and dropped.
        /// The result is null if Process.Start returns null.
        /// </summary>
        public static Process StartIISExpressFromPath(string path, string port)
        {
            var arguments = new StringBuilder();
            arguments.Append(string.Format("{0}\"{1}\"", @" /path:", path));
            arguments.Append(@" /Port:" + port);

            // Use ProcessStartInfo class
            var start = new ProcessStartInfo
            {
                FileName = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\IIS Express\\iisexpress.exe",
                Arguments = arguments.ToString(),
                RedirectStandardOutput = true,
                UseShellExecute = false,
                CreateNoWindow = true,
            };

            var process = Process.Start(start);
            if (process != null)
                process.BeginOutputReadLine();
            return process;
        }

        /// <summary>
        /// Counts any process with the host name for the current mode, including ones this class
        /// did not start.
        /// </summary>
        public bool am_AreAnyServiceHostsRunning()
        {
            if (IsIISExpressInstalled)
            {
                return Process.GetProcessesByName("iisexpress").Any();
            }
            else
            {
                return Process.GetProcessesByName("WebDev.WebServer40").Any();
            }
        }

        /// <summary>
        /// Kills every process with the host name for the current mode, not only those started
        /// here. A failure to kill one is ignored, and the loop moves on to the next.
        /// </summary>
        public void am_StopAllServiceHosts()
        {
            if (IsIISExpressInstalled)
            {
                var iisExpresses = Process.GetProcessesByName("iisexpress");
                foreach (var iisExpress in iisExpresses)
                {
                    try
                    {
                        iisExpress.Kill();
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                var webServers = Process.GetProcessesByName("WebDev.WebServer40");
                foreach (var webServer in webServers)
                {
                    try
                    {
                        webServer.Kill();
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
