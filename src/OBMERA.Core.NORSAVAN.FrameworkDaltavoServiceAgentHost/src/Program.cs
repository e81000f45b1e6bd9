/*
 * Process entry point that hands all hosting work to a shared base routine.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DaltavoServiceAgents;

namespace OBMERA.Core.NORSAVAN.FrameworkDaltavoServiceAgentHost
{
    class Program
    {
        static void Main(string[] args)
        {
            // Passes the raw arguments unchanged, with the agent class and its interface as type
            // objects.
            AB_ServiceAgentHostBase.am_HostServiceAgent(args,typeof(AB_FrameWorkDaltavoServiceAgent),typeof(AB_IFrameWorkDaltavoServiceAgent));
        }
    }
}
