/*
 * One-way callback the server invokes to push notification text to subscribed browsers.
 */
namespace PowerStation.Web.BrowserController
{
    using System.ServiceModel;

    [ServiceContract()]
    public interface IDBNotificationCallbackContract
    {
        [OperationContract(IsOneWay = true)]
        void SendNotificationToClients(string data);
    }
}
