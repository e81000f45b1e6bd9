/*
 * Appends the failed results of a build run to a text log named after the built folder, and
 * deletes that log. The name is "Buildlog " plus the last path segment plus .txt, relative to the
 * current directory. For example, C:\src\MyRepo gives Buildlog MyRepo.txt, and a path with no
 * backslash uses the whole string.
 */
using System;
using System.IO;
using System.Linq;

namespace OBMERA.CF.BuildTool
{
    class LogManager
    {
        public void CreateLogOfResults(OperationResults results, string folder)
        {
            FileStream swErrLog = new FileStream("Buildlog " +  folder.Substring(folder.LastIndexOf('\\') + 1) + ".txt", FileMode.Append, FileAccess.Write);

            TextWriter tw = new StreamWriter(swErrLog);

            try
            {
            // A date line is appended on every call, even when no result failed.
            tw.WriteLine(System.DateTime.Now.ToShortDateString());
            
            //flush the file to save writeline

            bool flushed = false;

            foreach (OperationResult result in results)
            {
                if (result.Status == ResultStatus.CompletedWithErrors)
                {
                    flushed = true;

                    tw.WriteLine(result.FileNameforReport);
                    tw.WriteLine(result.Error);
                    
                }
            }

            if (flushed)
            {
                tw.Flush();
                tw.Close();
            }
            }
            finally
            {
                tw.Close();
            }

            
        }

        public void ClearLog(string folder)
        {
            File.Delete("Buildlog " + folder.Substring(folder.LastIndexOf('\\') + 1) + ".txt");
        }
    }
}
