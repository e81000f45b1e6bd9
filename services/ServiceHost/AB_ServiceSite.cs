// Does IIS's part for the services site where Mono cannot activate a .svc: one System.ServiceModel.ServiceHost per .svc
// file of the site, at <address><Name>.svc, with the binding that the client settings (Services.config) give.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text.RegularExpressions;
using System.Threading;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace AcceleratorServices
{
    public static class AB_ServiceSite
    {
        public static List<ServiceHost> am_Open(string siteFolder, string address)
        {
            var hosts = new List<ServiceHost>();
            string[] svcFiles = Directory.GetFiles(siteFolder, "*.svc");
            // Mono's listeners keep pool threads waiting for each ServiceHost's requests, and its HttpListener reads requests on
            // pool threads too: with the pool's default limits (and its slow growth past the minimum) no request is read.
            ThreadPool.SetMaxThreads(16 * svcFiles.Length + 800, 16 * svcFiles.Length + 200);
            ThreadPool.SetMinThreads(8 * svcFiles.Length, 8 * svcFiles.Length);
            // A BP's call of its DAL .svc (and the framework's) comes back to this host; outside ASP.NET (which raises it) two
            // connections per address are the limit, and a third nested call waits for ever on the two it sits inside.
            ServicePointManager.DefaultConnectionLimit = int.MaxValue;
            foreach (string svc in svcFiles)
            {
                Type service = _FindType(Regex.Match(File.ReadAllText(svc), @"Service\s*=\s*""([^""]+)""").Groups[1].Value);
                var host = new ServiceHost(service, new Uri(address + Path.GetFileName(svc)));
                var contracts = service.GetInterfaces().Where(i => i.IsDefined(typeof(ServiceContractAttribute), false)).ToList();
                foreach (Type contract in contracts.Where(c => !contracts.Any(o => o != c && c.IsAssignableFrom(o))))
                {
                    bool isDal = contract.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(AB_IBusinessObjectDALBaseServiceContract<>));
                    var endpoint = host.AddServiceEndpoint(contract, isDal ? AB_DataPropertyController.am_GetDALBindingByKey("A4DNDAL") : AB_DataPropertyController.am_GetBPBindingByKey("A4DNBP"), "");
                    endpoint.Behaviors.Add(new AB_OperationByName());
                }
                host.Description.Behaviors.Add(new ServiceThrottlingBehavior { MaxConcurrentSessions = 1 });
                host.Open();
                hosts.Add(host);
            }
            return hosts;
        }

        // .NET names the operations of a generic contract X<T> after "XOf_T" (the program's generated proxies send those
        // Actions); Mono names them after "X`1". Operation names are unique in a contract: dispatch by the name alone.
        private class AB_OperationByName : IEndpointBehavior, IDispatchOperationSelector
        {
            private DispatchRuntime _Runtime;

            public string SelectOperation(ref Message message)
            {
                string name = message.Headers.Action.Substring(message.Headers.Action.LastIndexOf('/') + 1);
                message.Headers.Action = _Runtime.Operations[name].Action;
                return name;
            }

            public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
            {
                endpointDispatcher.ContractFilter = new MatchAllMessageFilter();
                _Runtime = endpointDispatcher.DispatchRuntime;
                _Runtime.OperationSelector = this;
            }

            public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
            public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { }
            public void Validate(ServiceEndpoint endpoint) { }
        }

        // The .svc names the class only: IIS finds it in the site's bin folder.
        private static Type _FindType(string typeName)
        {
            foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                try
                {
                    Type type = Assembly.LoadFrom(dll).GetType(typeName, false);
                    if (type != null) return type;
                }
                catch (BadImageFormatException)
                {
                }
            }
            throw new TypeLoadException("No class " + typeName + " in " + AppDomain.CurrentDomain.BaseDirectory);
        }
    }
}
