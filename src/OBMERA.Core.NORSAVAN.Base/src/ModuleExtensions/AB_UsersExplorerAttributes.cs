/*
 * Adds no fields; gives the users explorer its own deserialization type.
 */
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base.ModuleExtensions
{
    [DataContract]
    public class AB_UsersExplorerAttributes : AB_ModuleExplorerBaseAttribues
    {
    }
}
