/*
 * Self-hosts Service1 with WCF, outside IIS. It listens at the address given as the first
 * argument, or at a local default on port 8080. IServiceForensic is exposed over basic HTTP, and
 * the WSDL is served by HTTP GET.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace CloudForensicServicce
{
    // Hosts Service1 in place of IIS, which isn't here.
    public class Program
    {
        static void Main(string[] args)
        {
            var address = args.Length > 0 ? args[0] : "http://localhost:8080/Service1.svc";
            using (Host(address))
            {
                Console.WriteLine("Service1 is listening at " + address);
                // This wait never ends, so the host stays open until the process is killed.
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }

        public static ServiceHost Host(string address)
        {
            var host = new ServiceHost(typeof(Service1), new Uri(address));
            host.AddServiceEndpoint(typeof(IServiceForensic), new BasicHttpBinding(), "");
            host.Description.Behaviors.Add(new ServiceMetadataBehavior { HttpGetEnabled = true });
            // Host returns a host that is already open, so the caller owns it and must close or
            // dispose it; HostFixture does this in Dispose.
            host.Open();
            return host;
        }
    }
}
