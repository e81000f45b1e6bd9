namespace OBMERA.ImportExportUtility.BP
{
    public enum AB_VersionComparisonResult
    {
        Match,
        NoMatch,
        NoVersionDataAtDestinationNoMatch,
        NoVersionDataAtSourceAndDestinationMatch,
        NoVersionDataAtSourceNoMatch
    }
}
