/*
 * Builds assembly-qualified type names from a shared name part plus fixed suffixes for the maps,
 * view model, data access and business process layers.
 */
namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    internal static class AsmResolveHelper
    {
        internal const string DataMapsAsmAppend = "DataMaps";
        internal const string DataMapsClassAppend = "Maps";
        internal const string VmAsmAndClassAppend = "ViewModel";
        internal const string DalClassAppend = "DALForSQL";
        internal const string DalAsmAppend = "DataAccessLayer";
        internal const string BpClassAppend = "BP";
        internal const string BpAsmAppend = "BusinessProcess";
        internal const string AsmNamePrepend = "NORSAVAN.";
        internal const string AsmNameAppend = ", Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";

        internal static string GetAsmName(string AsmAndTypeUniquePart, string AsmAppend, string ClassAppend)
        {
            return (AsmNamePrepend + AsmAndTypeUniquePart + AsmAppend + "." + AsmAndTypeUniquePart + ClassAppend + ", NORSAVAN." + AsmAndTypeUniquePart + AsmAppend + AsmNameAppend);
        }
    }
}
