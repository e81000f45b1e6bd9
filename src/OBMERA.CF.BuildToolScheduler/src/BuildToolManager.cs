/*
 * Builds each configured project file in turn with the MSBuild manager from OBMERA.CF.BuildTool,
 * always in DEBUG configuration, and records in the caller's dictionary whether each build
 * succeeded, keyed by the config line.
 */
using System.Collections.Generic;

using OBMERA.CF.BuildTool;

namespace OBMERA.CF.BuildToolScheduler
{
    class BuildToolManager
    {
        public void StartBuildTool(string[] arguments, Dictionary<string,bool> results)
        {
            //loop through our configuration to determine which projects we should build
            foreach(var line in arguments)
            {
                var mSBuildManager = MSBuildManager.GetInstance();
                mSBuildManager.Configuration = BuildConfiguration.DEBUG;
                mSBuildManager.FileNameAndDir = line;
                var compileResult = mSBuildManager.Build();
                if (compileResult)
                {
                    // The indexer assignment means a duplicate line overwrites its earlier result
                    // instead of throwing.
                    results[line] = true;
                }
                else
                {
                    results[line] = false;
                }
            }
        }
    }
}
