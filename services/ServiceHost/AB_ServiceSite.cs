// Does IIS's part for the services site where Mono cannot activate a .svc: one System.ServiceModel.ServiceHost per .svc
// file of the site, at <address><Name>.svc, with the binding that the client settings (Services.config) give.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text.RegularExpressions;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace AcceleratorServices
{
    public static class AB_ServiceSite
    {
        public static List<ServiceHost> am_Open(string siteFolder, string address)
        {
            var hosts = new List<ServiceHost>();
            foreach (string svc in Directory.GetFiles(siteFolder, "*.svc"))
            {
                Type service = _FindType(Regex.Match(File.ReadAllText(svc), @"Service\s*=\s*""([^""]+)""").Groups[1].Value);
                var host = new ServiceHost(service, new Uri(address + Path.GetFileName(svc)));
                var contracts = service.GetInterfaces().Where(i => i.IsDefined(typeof(ServiceContractAttribute), false)).ToList();
                foreach (Type contract in contracts.Where(c => !contracts.Any(o => o != c && c.IsAssignableFrom(o))))
                {
                    bool isDal = contract.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(AB_IBusinessObjectDALBaseServiceContract<>));
                    host.AddServiceEndpoint(contract, isDal ? AB_DataPropertyController.am_GetDALBindingByKey("A4DNDAL") : AB_DataPropertyController.am_GetBPBindingByKey("A4DNBP"), "");
                }
                host.Open();
                hosts.Add(host);
            }
            return hosts;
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
