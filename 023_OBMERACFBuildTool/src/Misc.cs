/*
 * Holds the option and status values that the windows, the build manager and the reference
 * rewriting all share.
 */
namespace OBMERA.CF.BuildTool {
    #region Enums
    public enum BuildConfiguration { Debug, Release };
    public enum BuildType { Build, Rebuild }
    public enum BuildBy { Solution, Project }
    public enum ResultStatus { Incomplete, InProgress, Completed, CompletedWithErrors }
    #endregion
}
