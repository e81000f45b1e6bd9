/*
 * Runs one scheduled build pass. It loads the config text and splits it into one path per
 * non-empty line. It then updates each path's folder from source control, builds every path, and
 * emails the pass/fail results. Each step finishes before the next, so builds see updated sources
 * and the report covers every build.
 */
using System;

using System.Collections.Generic;

namespace OBMERA.CF.BuildToolScheduler
{
    class BuildToolSchedulerBP
    {
        private string config;
        private SourceControlManager sourceControlManager = new SourceControlManager();
        private BuildToolManager buildToolManager = new BuildToolManager();
        private ReportManager reportManager = new ReportManager();
        public void RunAppLogic()
        {
            try
            {
                config = new IOManager().LoadConfig();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            var directoriesToAndFileToBuild = parseConfig();
            // Passing false for testMode makes the source control updates actually run.
            sourceControlManager.UpdateSource(directoriesToAndFileToBuild, false);
           
            var results = new Dictionary<string, bool>();
            buildToolManager.StartBuildTool(directoriesToAndFileToBuild, results);
            reportManager.SendReport(results);
        }

        private string[] parseConfig()
        {
            return config.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

                  
    }
}
