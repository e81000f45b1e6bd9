/*
 * Lists outcomes of comparing version data between source and destination, with five distinct
 * underlying values.
 */
namespace OBMERA.ImportExportUtility.BP
{
    public enum AB_VersionComparisonResult
    {
        Match,
        NoMatch,
        NoVersionDataAtDestinationNoMatch,
        NoVersionDataAtSourceAndDestinationMatch,
        NoVersionDataAtSourceNoMatch,
        /// <summary>
        /// The remaining names are aliases that reuse earlier values, so VersionMismatch compares
        /// equal to NoMatch.
        /// </summary>
        VersionMismatch = NoMatch,
        NoVersionColAtDestination = NoVersionDataAtDestinationNoMatch,
        NoVersionColtSource = NoVersionDataAtSourceNoMatch,
        MasterDBAsSource = NoVersionDataAtSourceAndDestinationMatch
    }
}
