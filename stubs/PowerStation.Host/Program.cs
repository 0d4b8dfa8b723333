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
        public static void Main()
        {
            var duplexHost = new ServiceHost(typeof(DuplexController));
            duplexHost.AddServiceEndpoint(typeof(IDuplexController), new BasicHttpBinding(), "http://localhost:62115/Duplex/DuplexController.svc");
            var notificationHost = new ServiceHost(typeof(DBNotificationService));
            notificationHost.AddServiceEndpoint(typeof(IDBNotificationService), new NetTcpBinding(SecurityMode.None), "net.tcp://localhost:4502/BrowserController/DBNotificationService.svc");
            duplexHost.Open();
            notificationHost.Open();

            Console.WriteLine("DuplexController listens at http://localhost:62115/Duplex/DuplexController.svc");
            Console.WriteLine("DBNotificationService listens at net.tcp://localhost:4502/BrowserController/DBNotificationService.svc");
            Console.WriteLine("Press Enter to stop.");
            Console.ReadLine();

            notificationHost.Abort();
            duplexHost.Close();
        }
    }
}
