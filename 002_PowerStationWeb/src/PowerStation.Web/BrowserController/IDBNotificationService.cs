namespace PowerStation.Web.BrowserController
{
    using System.ServiceModel;

    /// <summary>
    /// Kontrakt för DBNotificationService
    /// Den förmedlar notifikationer som kommer från updateringar i DBMes4
    /// till de klienthemsidor som collectar DBMes4 notifikationerna
    /// </summary>
    [ServiceContract(Name = "DBNotification", CallbackContract = typeof(IDBNotificationCallbackContract))]
    public interface IDBNotificationService
    {
        /// <summary>
        /// One-way: the caller gets no reply or fault, so a failed subscription goes unreported.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SubscribeToNotifications(string browserName);

        /// <summary>
        /// Also one-way and takes no arguments.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void UnsubscribeToNotifications();
    }
}
