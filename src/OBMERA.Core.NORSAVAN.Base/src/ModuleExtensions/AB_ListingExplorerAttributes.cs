using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base.ModuleExtensions
{
    [DataContract]
    public class AB_ListingExplorerAttributes : AB_ModuleExplorerBaseAttribues
    {
        // empty class for serialization purpose only
    }
}
