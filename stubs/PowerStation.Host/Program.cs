// Stand-in for IIS, which these machines do not have: hosts the web site's two real WCF services.
// DBNotificationService runs on net.tcp in place of the Silverlight SDK's polling duplex binding.
namespace PowerStation.Host
{
    using System;
    using System.ServiceModel;
    using PowerStation.Web.BrowserController;
    using PowerStation.Web.Duplex;

    /// <summary>
    /// Opens DuplexController and DBNotificationService, and runs until Enter
    /// </summary>
    public static class Program
    {
        const string DuplexAddress = "http://localhost:62115/Duplex/DuplexController.svc";
        const string NotificationAddress = "net.tcp://localhost:4502/BrowserController/DBNotificationService.svc";

        public static void Main()
        {
            var duplexHost = new ServiceHost(typeof(DuplexController));
            duplexHost.AddServiceEndpoint(typeof(IDuplexController), new BasicHttpBinding(), DuplexAddress);
            var notificationHost = new ServiceHost(typeof(DBNotificationService));
            notificationHost.AddServiceEndpoint(typeof(IDBNotificationService), new NetTcpBinding(SecurityMode.None), NotificationAddress);
            duplexHost.Open();
            notificationHost.Open();

            Console.WriteLine("DuplexController listens at " + DuplexAddress);
            Console.WriteLine("DBNotificationService listens at " + NotificationAddress);
            Console.WriteLine("Press Enter to stop.");
            Console.ReadLine();

            // Closing a host with open duplex sessions can hang under Mono
            notificationHost.Abort();
            duplexHost.Close();
        }
    }
}
