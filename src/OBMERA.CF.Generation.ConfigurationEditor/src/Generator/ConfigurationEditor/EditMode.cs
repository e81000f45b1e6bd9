/*
 * Selects which settings level the configuration editor loads and saves.
 */
namespace OBMERA.CF.Generator.ConfigurationEditor
{
    /// <summary>
    /// List of possible edit modes.
    /// </summary>
    public enum EditMode
    {
        Standards, System,
        // The generation tool opens the editor on a system's standards with the company standards beside them
        Company = System
    }
}
