/*
 * Builds an assembly-qualified type name string from the entity's namespace, assembly, version,
 * culture and token fields.
 */
namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    public partial class AB_AssemblyExtensionEntity
    {
        public string GetFullTypeName()
        {
            return Namespace + ", " + AssemblyName + ", Version=" + AssemblyVersion + ", Culture=" + Culture + ", PublicKeyToken=" + PublicKeyToken;
        }
    }
}
