using System;
using System.ServiceModel;
using System.Threading;

namespace CodingService
{
    /// <summary>
    /// Self-hosted start: the coding service and the client access policy, as the config file
    /// describes them, until Enter is pressed
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            ServiceHost service = new ServiceHost(typeof(PostCodingService));
            ServiceHost policy = new ServiceHost(typeof(CrossDomainService));
            service.Open();
            policy.Open();
            foreach (System.ServiceModel.Description.ServiceEndpoint endpoint in service.Description.Endpoints)
                Console.WriteLine("Listening on {0}", endpoint.Address);
            Console.WriteLine("Client access policy at {0}clientaccesspolicy.xml", policy.BaseAddresses[0]);
            Console.WriteLine("Press Enter to stop.");

            // Without console input (started in the background) it runs until it is killed.
            if (Console.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite);

            policy.Close();
            service.Close();
            Console.WriteLine("Stopped.");
        }
    }
}
