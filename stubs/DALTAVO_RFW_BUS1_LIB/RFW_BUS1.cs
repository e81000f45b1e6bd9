// Stand-in for the DALTAVO framework business component RFW_BUS1 (DALTAVO_RFW_BUS1_LIB.I_RFW_BUS1 / RFW_BUS1Class).
// The service agent loads these types to learn the bus interface (AB_ServiceAgentBase.ap_BusType); the bus itself is made by
// a connected DALTAVO session (ISession.CreateComponent), which cannot be had here, so no member of it is ever called.
namespace DALTAVO_RFW_BUS1_LIB
{
    public interface I_RFW_BUS1
    {
    }

    public class RFW_BUS1Class : I_RFW_BUS1
    {
    }
}
