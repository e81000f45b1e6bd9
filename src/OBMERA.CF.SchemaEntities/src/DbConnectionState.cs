/*
 * Connection states, numbered from Broken at 0 to Open at 5.
 */
namespace OBMERA.CF.SchemaEntities {
    public enum DbConnectionState : int {
        Broken = 0,
        Closed = 1,
        Connecting = 2,
        Executing = 3,
        Fetching = 4,
        Open = 5
    }
}
