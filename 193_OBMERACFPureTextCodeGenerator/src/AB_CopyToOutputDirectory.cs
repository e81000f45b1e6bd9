namespace OBMERA.CF.PureTextCodeGenerator
{
    public enum AB_CopyToOutputDirectory
    {
        DoNotCopy,
        CopyIfNewer,
        CopyAlways
    }
}
