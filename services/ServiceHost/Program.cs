// The services site's host program: serves the .svc files of the site folder (default ../Site beside the sources, or the
// first argument) at the address of the accelerator.bp setting (or the second argument), until stopped.
using System;
using System.IO;
using System.Threading;
using OBMERA.Core.NORSAVAN.DataController;

namespace AcceleratorServices
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string site = args.Length > 0 ? args[0] : Path.Combine("services", "Site");
            string address = args.Length > 1 ? args[1].TrimEnd('/') + "/" : AB_DataPropertyController.ap_AcceleratorBPAddress;
            var hosts = AB_ServiceSite.am_Open(site, address);
            foreach (var host in hosts)
                Console.WriteLine(host.Description.ServiceType.FullName + " at " + host.BaseAddresses[0]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
