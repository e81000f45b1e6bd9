/*
 * Assembly, AssemblyName, Gac, GAC and CoreFromIDE all equal StrongDLL (2), while TwoPartName and
 * File equal DLL (0).
 */
namespace OBMERA.CF.PureTextCodeGenerator
{
    public enum AB_ReferenceKind
    {
        DLL,
        ExtensionDLL,
        StrongDLL,
        COM,
        Project,
        // Names the generators use
        Assembly = StrongDLL,
        AssemblyName = StrongDLL,
        Gac = StrongDLL,
        GAC = StrongDLL,
        CoreFromIDE = StrongDLL,
        TwoPartName = DLL,
        File = DLL
    }
}
