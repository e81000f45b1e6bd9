/*
 * Two naming schemes; the three later members are aliases of those two values.
 */
namespace OBMERA.CF.SchemaReaderBusinessProcess
{
    public enum AB_MSSQLNamingScheme
    {
        UseDescriptions,
        UseNames,

        ByDescriptions = UseDescriptions,
        ByObjectNames = UseNames,
        LongComment = UseDescriptions
    }
}
