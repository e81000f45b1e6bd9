using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base.ModuleExtensions
{
    [DataContract]
    public class AB_MediaLibraryExplorerAttributes : AB_ModuleExplorerBaseAttribues
    {
        // empty class for serialization purpose only
    }
}
