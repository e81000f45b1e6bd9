/*
 * Builds a deployment scripts folder inside a solution folder. It deletes any earlier copy of that
 * folder, copies in the static files from the working directory's DeploymentScripts folder, and
 * writes one application manifest for each environment ID from a template. It then fills a batch
 * file template with the system settings and up to five environment IDs. Both templates are read
 * from ScriptTemplates under Environment.CurrentDirectory, so the process must run with that
 * folder as its working directory.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace OBMERA.CF.Generator.Deployment
{
    public class AB_GenerationDeployment
    {
        public AB_GenerationDeployment()
        {
        }
        /// <summary>
        /// Returns null on success or the caught exception on failure, so callers must check the
        /// return value rather than catch. Files written before a failure stay on disk.
        /// </summary>
        public Exception am_GenerateDeploymentScripts(string systemName, string solutionFolder, string solutionSystemName, string deploymentFolder, string publisherProfile, string toolsVersion, string publisherName, String[] envIDsForDeploymentScripts, string systemIconName, string systemIconFullPath)
        {
            try
            {
                string deploymentScriptsFolder = "DeploymentScripts";
                string deploymentScriptsFolderName = Path.Combine(solutionFolder, deploymentScriptsFolder);

                ////-- delete folder if exists
                if (Directory.Exists(deploymentScriptsFolderName))
                {
                    // The recursive delete removes manifests for environments that are no longer
                    // listed. It is also needed because _CopyFiles calls File.Copy without
                    // overwrite, which throws if a target file already exists.
                    Directory.Delete(deploymentScriptsFolderName, true);
                }

                ////-- copy files
                this._CopyFiles(Path.Combine(Environment.CurrentDirectory, deploymentScriptsFolder), deploymentScriptsFolderName);

                //// ApplicationManifestTransform.{0}.xml
                foreach (String e in envIDsForDeploymentScripts)
                {
                    // Each ID gets its own manifest. A duplicate ID reuses the same file name, and
                    // File.Create truncates it, so the last write wins.
                    this._generateApplicationManifestFile(publisherName, e, systemName, deploymentScriptsFolderName);
                }


                // deployment file
                string deploymentFile = "{0}_Deployment.bat";
                string strDeploymentFile = null;
                // The template's file name contains a literal {0}. The same string is formatted
                // later with solutionSystemName to name the output, so "Sales" becomes
                // Sales_Deployment.bat.
                using (StreamReader sr = new StreamReader(Path.Combine(Path.Combine(Environment.CurrentDirectory, "ScriptTemplates"), deploymentFile)))
                {
                    strDeploymentFile = sr.ReadToEnd();
                    sr.Close();
                }


                // The five slots default to empty, so placeholders for unused environments format
                // as empty strings when fewer than five IDs are given.
                String envID1 = "";
                String envID1IconName = "";
                String envID2 = "";
                String envID2IconName = "";
                String envID3 = "";
                String envID3IconName = "";
                String envID4 = "";
                String envID4IconName = "";
                String envID5 = "";
                String envID5IconName = "";

                // Rewrites the icon path relative to the batch variable %SolutionFolder%. For
                // example, with solutionFolder C:\Sol, the path C:\Sol\img\a.ico becomes
                // %SolutionFolder%\img\a.ico.
                systemIconFullPath = systemIconFullPath.Replace(solutionFolder, "%SolutionFolder%");

                // Only the first five IDs fill slots. Any further IDs still got manifests above
                // but do not appear in the batch file. An icon path is set only for IDs that are
                // not blank.
                for (int i = 0; i < envIDsForDeploymentScripts.Length; i++)
                {
                    switch (i)
                    {
                        case 0:
                            envID1 = envIDsForDeploymentScripts[i].ToString();
                            if (!String.IsNullOrWhiteSpace(envID1))
                            {
                                envID1IconName = systemIconFullPath;
                            }
                            break;
                        case 1:
                            envID2 = envIDsForDeploymentScripts[i].ToString();
                            if (!String.IsNullOrWhiteSpace(envID2))
                            {
                                envID2IconName = systemIconFullPath;
                            }
                            break;
                        case 2:
                            envID3 = envIDsForDeploymentScripts[i].ToString();
                            if (!String.IsNullOrWhiteSpace(envID3))
                            {
                                envID3IconName = systemIconFullPath;
                            }
                            break;
                        case 3:
                            envID4 = envIDsForDeploymentScripts[i].ToString();
                            if (!String.IsNullOrWhiteSpace(envID4))
                            {
                                envID4IconName = systemIconFullPath;
                            }
                            break;
                        case 4:
                            envID5 = envIDsForDeploymentScripts[i].ToString();
                            if (!String.IsNullOrWhiteSpace(envID5))
                            {
                                envID5IconName = systemIconFullPath;
                            }
                            break;
                    }
                }



                // Placeholder indices run from 0 to 17: systemName is 0 through publisherName at
                // 6, the ID and icon pairs take 7 to 16, and systemIconName is 17. Literal braces
                // in the template must be doubled, or string.Format throws FormatException.
                string fileContents = string.Format(strDeploymentFile, systemName, solutionFolder, solutionSystemName, deploymentFolder, publisherProfile, toolsVersion, publisherName, envID1, envID1IconName, envID2, envID2IconName, envID3, envID3IconName, envID4, envID4IconName, envID5, envID5IconName, systemIconName);

                using (StreamWriter sw = new StreamWriter(File.Create(Path.Combine(deploymentScriptsFolderName, string.Format(deploymentFile, solutionSystemName)))))
                {
                    sw.Write(fileContents);
                    sw.Close();
                }



            }
            catch (Exception ex)
            {
                return ex;
            }
            return null;
        }

        /// <summary>
        /// Copies only top-level files, not subfolders. CreateDirectory does nothing if the target
        /// already exists.
        /// </summary>
        private void _CopyFiles(string sourceDir, string targetDir) 
        {
            Directory.CreateDirectory(targetDir);

            foreach (var file in Directory.GetFiles(sourceDir))
                File.Copy(file, Path.Combine(targetDir, Path.GetFileName(file)));
        }


        /// <summary>
        /// Exceptions are not caught here, so they propagate to am_GenerateDeploymentScripts, which
        /// returns them.
        /// </summary>
        public void _generateApplicationManifestFile(string publisherName, string envID, string solutionTitle, string deploymentScriptsFolderName)
        {
            
            // ApplicationManifestTransform.{0}.xml

            string appManifestFile = "ApplicationManifestTransform.{0}.xml";

            string strApplicationManifestFile = null;
            using (StreamReader sr = new StreamReader(Path.Combine(Path.Combine(Environment.CurrentDirectory, "ScriptTemplates"), appManifestFile)))
            {
                strApplicationManifestFile = sr.ReadToEnd();
                sr.Close();
            }


            // In the template, {0} is publisherName, {1} is envID and {2} is solutionTitle. The
            // output is named after envID, so "DEV" gives ApplicationManifestTransform.DEV.xml.
            string fileContents = string.Format(strApplicationManifestFile, publisherName, envID, solutionTitle);

            using (StreamWriter sw = new StreamWriter(File.Create(Path.Combine(deploymentScriptsFolderName, string.Format(appManifestFile, envID)))))
            {
                sw.Write(fileContents);
                sw.Close();
            }


        }

    }
}
