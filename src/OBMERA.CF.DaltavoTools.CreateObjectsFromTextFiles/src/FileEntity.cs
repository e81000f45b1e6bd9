// MainWindow lists FileEntity items (bound to a check box) from this namespace.
namespace OBMERA.CF.DaltavoTools.CreateComponentsAfterGeneration
{
    /// <summary>
    /// One text file in the list of files to create in Daltavo
    /// </summary>
    public class FileEntity
    {
        public string FileName { get; set; }
        public bool IsFileSelected { get; set; }
    }
}
