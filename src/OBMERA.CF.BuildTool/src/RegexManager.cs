/*
 * Reads whole text files and runs regular expressions over them, either to test for a pattern or
 * to list the .csproj and .vbproj paths a solution file mentions. Both readers throw when the file
 * is empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace OBMERA.CF.BuildTool
{
    static class RegexManager
    {
        public static bool IsWordPresent(string fullFileName, string word)
        {
            string fileContents = getFileContents(fullFileName);
            // word is used as a regex pattern, case-insensitive and with pattern whitespace
            // ignored, so spaces inside word are not matched.
            return Regex.IsMatch(fileContents, word, RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
        }

        public static List<string> GetListOfProjects(string fullFileName)
        {
            // Matches a run of characters without quotes or line breaks that contains a backslash
            // and ends in the extension. In "src\App\App.csproj" the match is src\App\App.csproj;
            // a path with no backslash is not found. C# matches are listed before VB ones.
            String csharpRegexPattern = @"[^""\r\n]*\\[^""\r\n]*\.csproj";
            String vbnetRegexPattern = @"[^""\r\n]*\\[^""\r\n]*\.vbproj";

            string fileContents = getFileContents(fullFileName);

            var allMatches = new List<string>();

            var matches = Regex.Matches(fileContents, csharpRegexPattern);

            foreach (Match match in matches)
            {
                allMatches.Add(match.Value);
            }

            matches = Regex.Matches(fileContents, vbnetRegexPattern);


            foreach (Match match in matches)
            {
                allMatches.Add(match.Value);
            }

            return allMatches;
        }

        public static Boolean AreFilesTheSame(string fullPath, string regexResult)
        {
            // Plain, case-sensitive substring test of the regex result within the full path.
            return fullPath.Contains(regexResult);
        }

        private static string getFileContents(string fullFileName)
        {

            using (FileStream fs = new FileStream(fullFileName, FileMode.Open, FileAccess.Read))
            {
                if(fs.Length == 0)
                {
                    throw new Exception("File is Empty");
                }

                using (StreamReader sr = new StreamReader(fs))
                {
                    string str = sr.ReadToEnd();

                    return str;
                }
            }
        }
    }
}
