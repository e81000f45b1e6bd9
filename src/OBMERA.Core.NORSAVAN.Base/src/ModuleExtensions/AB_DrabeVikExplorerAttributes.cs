/*
 * Adds no fields; gives the DrabeVik aliases their own deserialization type.
 */
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.Base.ModuleExtensions
{
    [DataContract]
    public class AB_DrabeVikExplorerAttributes : AB_ModuleExplorerBaseAttribues
    {
    }
}
