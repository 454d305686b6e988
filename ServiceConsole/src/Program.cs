/*
 * Hosts MyService over WSHttpBinding at a local HTTP address and keeps it listening until a key is
 * pressed.
 */
using System; 
using System.ServiceModel;
using WcfServiceLibrary;

namespace ServiceConsole
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Service...");
            using (ServiceHost host = new ServiceHost(typeof(MyService)))  //  ServiceHost 宿主
            {
                WSHttpBinding binding = new WSHttpBinding(); // 通信方式
                string address = "http://localhost:8080/";
                // The endpoint must be added before Open.
                host.AddServiceEndpoint(typeof(MyService), binding, address);
                host.Open();
                // Blocks here; the using block then disposes the host.
                Console.ReadKey();
            }
        }
    }
}
