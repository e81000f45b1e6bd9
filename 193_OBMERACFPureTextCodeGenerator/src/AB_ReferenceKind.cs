namespace OBMERA.CF.PureTextCodeGenerator
{
    public enum AB_ReferenceKind
    {
        DLL,
        ExtensionDLL,
        StrongDLL,
        COM,
        Project
    }
}
