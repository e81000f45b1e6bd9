namespace OBMERA.ImportExportUtility.BP
{
    /// <summary>
    /// The role that the current system database is in.
    /// </summary>
    public enum AB_DatabaseRole
    {
        Export,
        Import,
        ExportSource = Export,
        Source = Export,
        Target = Import
    }
}
