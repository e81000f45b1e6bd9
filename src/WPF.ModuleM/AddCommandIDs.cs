/*
 * Enumerates three add-command identifiers, numbered 0 through 2.
 */
namespace WPF.ModuleM
{
    public enum AddCommandIDs
    {
        NewModule = 0,
        /// <summary>
        /// Implicitly 1; ExistingModule follows as 2.
        /// </summary>
        MoveModule,
        ExistingModule,
    }
}
