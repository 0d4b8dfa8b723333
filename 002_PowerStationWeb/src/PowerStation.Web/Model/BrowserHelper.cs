namespace PowerStation.Web.Model
{
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using PowerStation.Web.BrowserController;

    /// <summary>
    /// BrowserHelper static class används för:
    /// 
    /// * clients dtionary som trackar browserobjects på serversidan
    /// 
    /// </summary>
    public static class BrowserHelper
    {
        /// <summary>
        /// The dictionary exists before any member is used, so no method needs a null check.
        /// </summary>
        static BrowserHelper()
        {
            clients = new ConcurrentDictionary<string, IDBNotificationCallbackContract>();
        }

        /// <summary>
        /// This is one static value shared by all sessions and service instances. It holds whatever
        /// the most recent subscribe call wrote.
        /// </summary>
        static string browserValue;

        /// <summary>
        /// Static getter och setter för object som hålls
        /// under webbläsarsessionen, t.ex. logoName
        /// </summary>
        public static string BrowserValue
        {
            get { return BrowserHelper.browserValue; }
            set { BrowserHelper.browserValue = value; }
        }

        /// <summary>
        /// Static clients dictionary som håller
        ///         clientId som nyckel och
        ///         IDBNotificationCallbackContract (browserCallbackChannel) som värde
        /// </summary>
        static ConcurrentDictionary<string, IDBNotificationCallbackContract> clients;

        /// <summary>
        /// Builder för clients dictionaryt, används i DBNotificationService som BrowserController
        /// med nyckeln clientId och value callbackChannel, för att kalla tillbaks till browsern
        /// med notifikationer som kommer från DBMes4
        /// </summary>
        /// <param name="clientId"></param>
        /// <param name="callbackChannel"></param>
        public static void AddCallbackChannel(string clientId, IDBNotificationCallbackContract callbackChannel) 
        {
            // If the key already exists, the first channel is kept and the new one is discarded.
            // TryAdd also never overwrites, so a concurrent add keeps the first as well. A null
            // clientId makes TryAdd throw ArgumentNullException.
            if (clients.Where(c => c.Key == clientId).Count() == 0)
                clients.TryAdd(clientId, callbackChannel);
        }

        /// <summary>
        ///  Kolla om klienten finns i dictionaryt, med clientId som nyckel
        /// </summary>
        /// <param name="clientId"></param>
        /// <returns></returns>
        public static bool IsClientConnected(string clientId)
        {
            // This only tells whether a channel is registered under the key, not whether the
            // browser is still reachable.
            return clients.Where(c => c.Key == clientId).Count() > 0;
        }

        /// <summary>
        /// Används av DuplexController när SendTriggerAuditData anropas
        /// Plockar ut alla connected clients, se SendTriggerAuditData
        /// </summary>
        /// <returns>Value: IDBNotificationCallbackContract i clients</returns>
        public static IEnumerable<IDBNotificationCallbackContract> GetCallbackChannels()
        {
            // This is a lazy view over the live dictionary, so each enumeration sees the contents
            // at that moment. Two passes, such as Count and then ToList, can see different
            // entries.
            return clients.Select(c => c.Value);
        }

        /// <summary>
        /// Hämtar value ur dictionaryt med key som skickas in i paramatern
        /// </summary>
        /// <param name="clientId"></param>
        /// <returns>Retunerar callbackchannel för den specifika browsersessionen</returns>
        public static IDBNotificationCallbackContract GetCallbackChannel(string clientId)
        {
            // Throws InvalidOperationException when no entry has this key.
            return clients.Where(c => c.Key == clientId).Single().Value;
        }

        /// <summary>
        /// Används av DBNotificationService som lokal Subscription controller for webbsidorna som 
        /// prenumererar i en websocketsession, mot http requests/respons
        /// </summary>
        /// <param name="clientId"></param>
        /// <returns>True om klienten togs bort, annars false</returns>
        public static bool DeleteClient(string clientId)
        {
            IDBNotificationCallbackContract callbackChannel;
            // Returns false when the key is missing. TryRemove also returns false if another
            // thread removed it first.
            if (clients.Where(c => c.Key == clientId).Count() > 0)
                return clients.TryRemove(clientId, out callbackChannel);
            return false;
        }
    }
}
