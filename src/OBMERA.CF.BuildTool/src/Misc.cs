/*
 * Holds the option and status values that the windows, the build manager and the reference
 * rewriting all share.
 */
namespace OBMERA.CF.BuildTool {
    #region Enums
    // BuildConfiguration { Debug, Release } stands in MSBuildManager.cs, whose copy (with Default) is built.
    public enum BuildType { Build, Rebuild }
    public enum BuildBy { Solution, Project }
    public enum ResultStatus { Incomplete, InProgress, Completed, CompletedWithErrors, Cancelled }
    #endregion
}
