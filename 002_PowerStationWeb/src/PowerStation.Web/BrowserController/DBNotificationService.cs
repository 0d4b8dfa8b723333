namespace PowerStation.Web.BrowserController
{
    using System;
    using System.Collections.Generic;
    using PowerStation.Web.Model;
    using System.ServiceModel;

    /// <summary>
    /// DBNotificationServices svc-file
    /// Den förmedlar notifikationer som kommer från updateringar i DBMes4
    /// till de klienthemsidor som collectar DBMes4 notifikationerna
    /// 
    /// ServicContract och ServiceBehavior kör med InstanceContextMode.Single för att kolla att webbläsarsessionen är unik
    /// Webbläsare som redan är uppkopplade blir avvisade med feedback som presenteras på underliggande hemsida 
    /// 
    /// 
    /// FORWARDING:DBMes4 -> DBNotificationServices -> klient webläsare (OperationContext.Current.GetCallbackChannel<IDBNotificationCallbackContract>())
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DBNotificationService : IDBNotificationService
    {
        /// <summary>
        /// All calls share this one instance and can run at the same time, so every access to
        /// sessionStations, a plain Dictionary, must hold this lock.
        /// </summary>
        object syncRoot = new object();

        /// <summary>
        /// SessionId som nyckel och powerStationName som värde, för de prenumerationer som accepterats
        /// </summary>
        Dictionary<string, string> sessionStations = new Dictionary<string, string>();

        /// <summary>
        /// Webbläsarklienten skickar in logoName (powerStationName) för att 
        /// spara den webbläsarsessions-unika browserValue i lokal variabel 
        /// 
        /// Webbläsare som redan är uppkopplade blir avvisade med feedback som presenteras på underliggande hemsida
        /// 
        /// </summary>
        /// <param name="powerStationName"></param>
        public void SubscribeToNotifications(string powerStationName)
        {
            IDBNotificationCallbackContract callbackChannel = OperationContext.Current.GetCallbackChannel<IDBNotificationCallbackContract>();
            //Trådsäker access till instance data
            lock (syncRoot)
            {
                // This is set before the connected check, so a subscriber that is turned away
                // still overwrites the shared value that GetValue returns.
                BrowserHelper.BrowserValue = powerStationName;

                // The station name is the client key. If it already has a channel, the call
                // returns without storing the session or hooking events, so closing this session
                // never removes the existing entry.
                if (!BrowserHelper.IsClientConnected(powerStationName))
                {
                    BrowserHelper.AddCallbackChannel(powerStationName, callbackChannel);
                    // The Closing and Faulted handlers only get a session id, and this map is how
                    // they find the station to remove.
                    sessionStations[OperationContext.Current.Channel.SessionId] = powerStationName;

                    //Registrerar metoder som köras när webbläsaren lämnas eller kraschar 
                    OperationContext.Current.Channel.Closing += new EventHandler(Channel_Closing);
                    // Closing and Faulted can both fire for one channel. ClientDisconnect is
                    // written so that the second call does nothing.
                    OperationContext.Current.Channel.Faulted += new EventHandler(Channel_Faulted);
                }
            }
        }

        /// <summary>
        /// Kalla metoden varje gång en webbläsare kopplas ner (på klientsidan)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Channel_Closing(object sender, EventArgs e)
        {
            var contextChannel = (IContextChannel)sender;
            ClientDisconnect(contextChannel.SessionId);
        }

        /// <summary>
        /// Kalla metoden varje gång en webbläsare kraschar 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Channel_Faulted(object sender, EventArgs e)
        {
            var contextChannel = (IContextChannel)sender;
            ClientDisconnect(contextChannel.SessionId);
        }

        /// <summary>
        /// Tar bort clienten i session dictionary.
        /// Metoden kallas id krasch eller disconnect
        /// </summary>
        /// <param name="sessionId"></param>
        void ClientDisconnect(string sessionId)
        {
            //Trådsäker access till instance data
            lock (syncRoot)
            {
                string powerStationName;
                // An unknown or already removed session is ignored. This covers an explicit
                // unsubscribe followed by the channel closing, and a session that was never
                // accepted.
                if (sessionStations.TryGetValue(sessionId, out powerStationName))
                {
                    sessionStations.Remove(sessionId);
                    BrowserHelper.DeleteClient(powerStationName);
                }
            }
        }

        /// <summary>
        /// Kalla metoden explicit från klientsidan
        /// </summary>
        public void UnsubscribeToNotifications()
        {
            ClientDisconnect(OperationContext.Current.Channel.SessionId);
        }
    }

}
