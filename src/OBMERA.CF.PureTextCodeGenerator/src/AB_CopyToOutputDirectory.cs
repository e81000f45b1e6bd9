/*
 * Copy-to-output settings whose alias names share the values 0, 1 and 2 of the first three
 * members.
 */
namespace OBMERA.CF.PureTextCodeGenerator
{
    public enum AB_CopyToOutputDirectory
    {
        DoNotCopy,
        CopyIfNewer,
        CopyAlways,
        // Names the generators use
        Never = DoNotCopy,
        Copy_Never = DoNotCopy,
        PreserveNewest = CopyIfNewer,
        Copy_Always = CopyAlways
    }
}
