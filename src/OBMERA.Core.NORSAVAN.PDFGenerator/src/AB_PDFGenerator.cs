/*
 * Turns a Razor template and its model into a PDF. The template is rendered to an HTML file, and
 * the stylesheets, scripts and images it references are copied next to that file, following quoted
 * url(...) references inside copied CSS. An external wkhtmltopdf process then converts the HTML.
 * The _options dictionary, seeded with page size and orientation and editable through the indexer,
 * becomes that process's command-line switches. Unless keepHtml is set, the temporary HTML, the
 * copied files and their folder are removed afterwards. The stream variant wraps the file variant.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using OBMERA.Core.NORSAVAN.Base;
using System.Reflection;
using System.Text;

using RazorEngine;

namespace OBMERA.Core.NORSAVAN.PDFGenerator
{
    public class AB_PDFGenerator<T>
    {
		/// <summary>
		/// Reads or writes one wkhtmltopdf switch. Setting a key adds or replaces it, while reading
		/// a key never set throws KeyNotFoundException.
		/// </summary>
		public String this[string option]
        {
            get { return _options[option]; }
            set { _options[option] = value; }
        }

		/// <summary>
		/// Each key is a switch name with its leading dashes and each value is its argument. Every
		/// pair is placed on the converter's command line.
		/// </summary>
		Dictionary<string, string> _options = new Dictionary<string, string>();

        public AB_PDFGenerator()
        {
			_options["--page-size"]="Letter";
            _options["--orientation"] = "Portrait";
			
			//Accessing RuntimeBinderException to force the resgistration of Microsoft.CSharp.RuntimeBinder namespace
			bool x = (typeof(Microsoft.CSharp.RuntimeBinder.RuntimeBinderException).Assembly != null);
        }

        /// <summary>
        /// With keepHtml the HTML goes beside the output with ".pdf" replaced by ".html"
        /// (report.pdf gives report.html). Otherwise it goes to index.html in a new GUID-named
        /// folder under the temp path.
        /// </summary>
        public void am_GenerateToFile(T model, string templatePath, string outputPath, bool keepHtml = false)
        {
            string htmlFile;
            if (keepHtml) {
                htmlFile = outputPath.Replace(".pdf",".html");
            } else {
                htmlFile = Path.Combine(am_GetBaseTempFileName(), "index.html");
                Directory.CreateDirectory(Path.GetDirectoryName(htmlFile));
            }

            if (!File.Exists(templatePath)) throw new ArgumentException("Can't find template at " + templatePath, "templatePath");
            string template = File.ReadAllText(templatePath);
            List<string> copiedFiles = new List<string>();
            try
            {
                am_CreateHTMLFile(template, htmlFile, model);
                if (!File.Exists(htmlFile))
                {
                    throw new ApplicationException("HTML file wasn't created at " + htmlFile);
                }
                // References are resolved against the template's own folder, so relative paths in
                // the template find files stored beside it.
                string htmlDirectory = Path.GetDirectoryName(templatePath);
                copiedFiles.AddRange(am_CopyReferencedExternalFilesToFolder(htmlFile, htmlDirectory, null));
                am_CreatePDFFile(htmlFile, outputPath);
            }
            finally
            {
                // Runs on failure as well. Entries starting with "http:" are rewritten
                // protocol-relative URLs, not files, so they are not deleted.
                if (!keepHtml)
                {
                    File.Delete(htmlFile);
                    foreach (string file in copiedFiles) if (!file.StartsWith("http:")) File.Delete(file);
                    // The recursive delete also removes the subfolders created for copied
                    // resources.
                    Directory.Delete(Path.GetDirectoryName(htmlFile), true);
                }
            }
        }

        /// <summary>
        /// Collects references from stylesheet links, script src and img src in .html files, or
        /// from quoted url(...) in .css files. It copies each local target from
        /// rootDeploymentFolder into the same relative spot under htmlFile's folder and rewrites
        /// the text to point there. The returned list holds the copy paths plus any rewritten http
        /// URLs.
        /// </summary>
        public List<string> am_CopyReferencedExternalFilesToFolder(string htmlFile, string rootDeploymentFolder, string rootDeploymentUrl = null)
        {
            string htmlDirectory = Path.GetDirectoryName(htmlFile);
            List<String> copiedFiles = new List<string>();

            string htmlCode = File.ReadAllText(htmlFile);

            List<string> sourcePaths = new List<string>();

            if (htmlFile.EndsWith(".html"))
            {
                // A tag needs a space after its name, and since "." skips newlines, its attributes
                // must fit on one line up to the first ">".
                MatchCollection links = Regex.Matches(htmlCode, @"<link (.+?)>");
                foreach (Match m in links)
                {
                    string text = m.Groups[1].Value;
                    // The dots match any character, so either quote style around stylesheet is
                    // accepted.
                    if (Regex.IsMatch(text, "rel=.stylesheet."))
                    {
                        var mb = Regex.Match(text, "href=['\"]([^'\"]+)['\"]");
                        if (mb.Success)
                        {
                            sourcePaths.Add(mb.Groups[1].Value);
                        }
                    }
                }

                MatchCollection scripts = Regex.Matches(htmlCode, @"<script (.+?)>");
                foreach (Match m in scripts)
                {
                    string text = m.Groups[1].Value;
                    var mb = Regex.Match(text, "src=['\"]([^'\"]+)['\"]");
                    if (mb.Success)
                    {
                        sourcePaths.Add(mb.Groups[1].Value);
                    }
                }

                MatchCollection imgs = Regex.Matches(htmlCode, @"<img (.+?)>");
                foreach (Match m in imgs)
                {
                    string text = m.Groups[1].Value;
                    var mb = Regex.Match(text, "src=['\"]([^'\"]+)['\"]");
                    if (mb.Success)
                    {
                        sourcePaths.Add(mb.Groups[1].Value);
                    }
                }
            }
            else if (htmlFile.EndsWith(".css"))
            {
                // Only quoted url(...) values match, so url(a.png) without quotes is ignored.
                MatchCollection urls = Regex.Matches(htmlCode, "url\\(['\"]([^'\"]+)['\"]\\)");
                foreach (Match m in urls)
                {
                    sourcePaths.Add(m.Groups[1].Value);
                }
            }

            var logger = OBMERA.Core.NORSAVAN.Base.AB_LoggerFactory.am_GetLogger();

            // Distinct handles each reference once; the Replace calls below already change every
            // occurrence of it.
            foreach (string sourcePath in sourcePaths.Distinct())
            {
                string sourcePathPath = sourcePath;
                if (sourcePathPath.StartsWith("//"))
                {
                    // Protocol-relative resource is turned into an http request
                    sourcePathPath = "http:" + sourcePathPath;
                    htmlCode = htmlCode.Replace(sourcePath, sourcePathPath);
                    copiedFiles.Add(sourcePathPath);
                    continue;
                }
                // Absolute http and https references are left in place and are neither copied nor
                // returned.
                if (sourcePathPath.StartsWith("http"))
                {
                    // External resource
                    continue;
                }

                // Once the root URL is stripped, relative references such as "css/a.css" also gain
                // a leading slash and become "/css/a.css".
                if (!String.IsNullOrWhiteSpace(rootDeploymentUrl) && rootDeploymentUrl != "/" )
                {
                    // Substract url root first (http://localhost:3063/AB_web_ADD/css/style.css => /css/style.css)
                    sourcePathPath = Regex.Replace(sourcePathPath, "^" + rootDeploymentUrl, "");
                    // Add leading slash
                    sourcePathPath = "/" + sourcePathPath;
                }

                // Root-relative references are made relative to the HTML folder, where the copies
                // land, so "/css/a.css" becomes "./css/a.css".
                if (sourcePathPath.StartsWith("/")) htmlCode = htmlCode.Replace(sourcePath, "."+ sourcePathPath);

                Stream sourceStream = null;
                // For "/AB_Content/img/logo.png" the id becomes "img.logo.png". It is matched
                // case-insensitively as a suffix of a manifest resource name in a loaded assembly
                // whose name contains "OBMERA.Core.MVC.Base". If that lookup fails, the code falls
                // back to the disk file.
                if (sourcePathPath.StartsWith("/AB_Content/"))
                {
                    try
                    {
                        var id = sourcePathPath.Replace("/AB_Content/", "").Replace("/", ".");
                        var contentBaseAssembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.FullName.Contains("OBMERA.Core.MVC.Base"));
                        if (contentBaseAssembly != null)
                        {
                            var resourceName = contentBaseAssembly.GetManifestResourceNames().ToList().FirstOrDefault(f => f.EndsWith("." + id, StringComparison.InvariantCultureIgnoreCase));
                            if (!String.IsNullOrWhiteSpace(resourceName))
                                sourceStream = contentBaseAssembly.GetManifestResourceStream(resourceName);
                        }
                    }
                    catch (Exception)
                    {
                        sourceStream = null;
                    }
                }

                string destinationPath = sourcePathPath;
                // Strips a query or fragment, so "img/a.png?v=2" becomes "img/a.png".
                destinationPath = Regex.Replace(destinationPath, @"[?#].*$", ""); // Remove possible path parameters at the end of path                
                if (destinationPath.StartsWith("/")) destinationPath = destinationPath.Substring(1);
                destinationPath = destinationPath.Replace("/", "\\");
                string source = Path.Combine(rootDeploymentFolder, destinationPath);
                string destination = Path.Combine(htmlDirectory, destinationPath);

                // For HTML only, a reference whose source leaves the deployment folder, or whose
                // copy would leave the HTML folder (for example through ".."), is logged and
                // skipped. Any open embedded stream is closed first.
                if (htmlFile.EndsWith(".html") && (!_isInsideFolder(rootDeploymentFolder, source) || !_isInsideFolder(htmlDirectory, destination)))
                {
                    if (sourceStream != null) sourceStream.Close();
                    logger.am_WriteLog("AB_PDFGenerator", AB_LogLevel.Warning, "am_CopyReferencedExternalFilesToFolder", "Skipping " + sourcePath + " because it is outside of " + rootDeploymentFolder);
                    continue;
                }

                // The reference text was already rewritten above, so the HTML points at a path
                // that gets no file.
                if (!File.Exists(source) && sourceStream == null)
                {
                    logger.am_WriteLog("AB_PDFGenerator", AB_LogLevel.Warning, "am_CopyReferencedExternalFilesToFolder", "Can't find " + source + " and sourceStream is null");
                    continue;
                }

                string desitnationDirectory = Path.GetDirectoryName(destination);

                if (!Directory.Exists(desitnationDirectory))
                {
                    DirectoryInfo di = Directory.CreateDirectory(desitnationDirectory);
                    if (!di.Exists) throw new ApplicationException("Can't create " + desitnationDirectory);
                }
                // The existing file is removed because File.Copy with two arguments throws when
                // the destination exists.
                if (File.Exists(destination)) File.Delete(destination);

                // An embedded resource takes precedence over a disk file at the same path.
                if (sourceStream != null)
                {
                    using (var fileStream = new FileStream(destination, FileMode.Create))
                    {
                        sourceStream.CopyTo(fileStream);
                    }
                    sourceStream.Close();
                }
                else
                {
                    File.Copy(source, destination);
                }

                copiedFiles.Add(destination);

                // A CSS file copied from disk is scanned again, using its own source folder as the
                // root, so its url(...) targets are copied relative to it. Embedded CSS is not
                // scanned.
                if (destination.EndsWith(".css") && sourceStream == null)
                {
                    copiedFiles.AddRange(
                        am_CopyReferencedExternalFilesToFolder(
                                destination,
                                Path.GetDirectoryName(source),
                                rootDeploymentUrl
                        )
                    );
                }
            }

            // In a nested CSS call this overwrites the copied stylesheet with its rewritten text.
            if (copiedFiles.Count > 0) File.WriteAllText(htmlFile, htmlCode);
            return copiedFiles;
        }

        /// <summary>
        /// Compares full paths case-insensitively after appending a separator to the base, so
        /// "C:\site" does not contain "C:\site2\x". A null or empty argument means the current
        /// directory, and any path-resolution exception counts as outside.
        /// </summary>
        private static bool _isInsideFolder(string folder, string path)
        {
            try
            {
                string basePath = Path.GetFullPath(String.IsNullOrEmpty(folder) ? "." : folder);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString())) basePath += Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(String.IsNullOrEmpty(path) ? "." : path);
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

		
        /// <summary>
        /// The PDF goes to a temp file that is read into memory and deleted even on failure. With
        /// keepHtml the HTML stays in the temp folder beside it, under the same GUID name with a
        /// .html extension.
        /// </summary>
        public Stream am_GenerateToStream(T model, string templatePath, bool keepHtml = false)
        {
            string outputPath = am_GetBaseTempFileName() + ".pdf";
            MemoryStream ms = null;
            try
            {
                am_GenerateToFile(model, templatePath, outputPath, keepHtml);
                byte[] buffer = File.ReadAllBytes(outputPath);
                ms = new MemoryStream(buffer);
            }
            finally
            {
                File.Delete(outputPath);
            }
            return ms;
        }

        /// <summary>
        /// Returns the temp path joined with a new GUID and no extension. Callers either append
        /// ".pdf" or use it as a folder name.
        /// </summary>
        protected virtual string am_GetBaseTempFileName()
        {
            var tmpDirectory = Path.GetTempPath();
            var guid = Guid.NewGuid();
            return Path.Combine(tmpDirectory, guid.ToString());
        }

        void am_CreateHTMLFile(string template, string htmlPath, T model) {
            // RazorEngine compiles the template against the model, and the HTML is saved as UTF-8.
            string result = Razor.Parse(template, model);
            File.WriteAllText(htmlPath, result, System.Text.Encoding.UTF8);            
        }

        /// <summary>
        /// Copies resources only when a deployment folder is given. am_GenerateToFile has already
        /// copied them, so it calls this without one.
        /// </summary>
        public void am_CreatePDFFile(string htmlPath, string pdfPath, string rootDeploymentFolder = null, string rootDeploymentUrl = null)
        {
            if (!String.IsNullOrWhiteSpace(rootDeploymentFolder)) am_CopyReferencedExternalFilesToFolder(htmlPath, rootDeploymentFolder, rootDeploymentUrl);
            _runWkHtmlToPDF(htmlPath, pdfPath);
        }

        void _runWkHtmlToPDF(string input, string output)
        {
			// After GetDirectoryName turns the CodeBase URI into a folder, the leftover "file:\"
			// prefix is removed to leave a plain path.
			var assemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Replace(@"file:\", string.Empty);
            // The "PDFGenerator.WkHtmlToPdfPath" app setting, when present, replaces the default
            // lib\wkhtmltopdf.exe beside this assembly.
            var startInfo = new ProcessStartInfo
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                WindowStyle = ProcessWindowStyle.Hidden,
                FileName = System.Configuration.ConfigurationManager.AppSettings["PDFGenerator.WkHtmlToPdfPath"] ?? assemblyPath + "\\lib\\wkhtmltopdf.exe"
            };
			
			if (!File.Exists (startInfo.FileName))
				throw new ApplicationException ("Can't find " + startInfo.FileName);

            // Escaped quotes keep each path a single quoted argument.
            string quotedInput = (input ?? string.Empty).Replace("\"", "\\\"");
            string quotedOutput = (output ?? string.Empty).Replace("\"", "\\\"");
            // Each option becomes " key value", and the pieces are joined by spaces in the
            // dictionary's enumeration order. The defaults give " --page-size Letter
            // --orientation Portrait" followed by the quoted input and output.
            startInfo.Arguments = String.Join(" ", _options.Select(kv => " " + kv.Key + " " + kv.Value)) + " \"" + quotedInput + "\" \"" + quotedOutput + "\"";

            try
            {
                // Waits with no timeout. Only exceptions from starting or waiting are wrapped,
                // together with the full argument string.
                using (Process converter = Process.Start(startInfo))
                {
                    converter.WaitForExit();
                }

            } catch (Exception e) {
                throw new ApplicationException("Can't convert " + input + " to a pdf in " + output + " using " + startInfo.Arguments, e);
            }

        }

        /// <summary>
        /// wkhtmltopdf receives the URL directly as its input, so no resources are copied.
        /// </summary>
        public void am_CaptureUrlToPDF(string url, string pdfPath)
        {
            _runWkHtmlToPDF(url, pdfPath);
        }
	
    }

	/// <summary>
	/// AB_PDFCreator maps these values to MigraDoc page orientation.
	/// </summary>
	public enum AB_PDFOrientation
	{
		Landscape,
		Portrait
	}

}
