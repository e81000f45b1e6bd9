/*
 * Runs a service agent as a console-hosted WCF service over a named pipe. Connection parameters
 * are loaded from the command-line arguments first, and args[0] supplies the base address. One
 * instance of the agent type is created and serves every request until Enter is pressed, then the
 * host closes. Failures inside the try blocks are logged rather than rethrown.
 */
using System;
using System.Linq;
using System.ServiceModel;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Base
{
    public class AB_ServiceAgentHostBase
    {
        /// <summary>
        /// Shared by every static method here, so all log entries go through one logger.
        /// </summary>
        private static readonly AB_ILogger logger = AB_LoggerFactory.am_GetLogger(); 

        public static void am_HostServiceAgent(string[] args, System.Type ServiceAgentType, Type ServiceAgentContractType)
        {
            // This runs outside any try block, so an empty args array throws here and the
            // exception reaches the caller.
            string ConnStr = args[0];
            logger.am_WriteLog("Unknown Module", AB_LogLevel.Info, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentHostBase.am_HostServiceAgent()", string.Format("Arguments passed to method: {0}", string.Join(" ", args)));
            try
            {
                // If loading fails, only a log entry is written and hosting continues with
                // whatever parameters are already set.
                AB_DataPropertyController.am_LoadConnectionParams(args);
            }
            catch (Exception e)
            {
                logger.am_WriteLog("Unknown Module", AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentHostBase.am_HostServiceAgent()", string.Format("Exception occurred in try/catch attempting to execute AB_DataPropertyController.am_LoadConnectionParams(args). The exception was {0}", e));
            }

            //http://msdn.microsoft.com/en-us/library/ms789045.aspx

            try
            {
                // ServiceAgentType must have a public parameterless constructor. Because a single
                // instance is passed to ServiceHost, WCF also requires that type to allow
                // single-instance mode, or setup fails and the catch below logs it.
                object obj = Activator.CreateInstance(ServiceAgentType);
                logger.am_WriteLog("Unknown Module", AB_LogLevel.Info, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentHostBase.am_HostServiceAgent()", string.Format("Activator.CreateInstance {0}", ServiceAgentType.ToString()));
                using (ServiceHost host = new ServiceHost(obj, new Uri(ConnStr)))
                {

                    // An empty relative address places the endpoint at the args[0] base URI
                    // itself, which therefore has to be a net.pipe address.
                    host.AddServiceEndpoint(ServiceAgentContractType, new NetNamedPipeBinding(), "");
                    host.Open();
                    logger.am_WriteLog("Unknown Module", AB_LogLevel.Info, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentHostBase.am_HostServiceAgent()", string.Format("Open"));
                    Console.WriteLine(ServiceAgentType.FullName + " Service is available. Press <ENTER> to exit.");
                    // Blocks the calling thread while WCF serves requests on other threads; the
                    // host stays open only until this returns.
                    System.Console.ReadLine();

                    // Close the ServiceHost.
                    host.Close();
                }
            }
            catch (Exception e)
            {
                // Logs the message and stack trace, then returns normally, so a caller cannot tell
                // from the method's result that hosting failed.
                logger.am_WriteLog("Unknown Module", AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentHostBase.am_HostServiceAgent()", string.Format("Exception occurred in try/catch attempting to connect to service host. The exception was {0} {1}", e.Message, e.StackTrace));
            }
        }

        static void host_Faulted(object sender, EventArgs e)
        {
            logger.am_WriteLog("Unknown Module", AB_LogLevel.Error, "OBMERA.Core.NORSAVAN.Base.AB_ServiceAgentHostBase.host_Faulted()", string.Format("Faulted"));
        }

    }
}
