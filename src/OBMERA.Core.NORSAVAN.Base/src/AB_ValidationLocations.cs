/*
 * Where validation runs; Undefined aliases ClientAndServer, so the default value 0 reads as both
 * names.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_ValidationLocations
    {
        ClientAndServer,
        Client,
        Server,
        Undefined = ClientAndServer
    }
}
