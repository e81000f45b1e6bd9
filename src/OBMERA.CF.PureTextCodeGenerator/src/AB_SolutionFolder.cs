/*
 * Holds a solution folder's name and brace-less GUID parsed from a .sln.
 */
namespace OBMERA.CF.PureTextCodeGenerator
{
    public class AB_SolutionFolder
    {
        public string FolderName { get; set; }
        public string FolderGUID { get; set; }
    }
}
