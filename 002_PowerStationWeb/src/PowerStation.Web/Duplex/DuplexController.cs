namespace PowerStation.Web.Duplex
{
    using System;
    using System.Linq;
    using PowerStation.Web.Model;
    using PowerStation.Web.BrowserController;

    /// <summary>
    /// DuplexController svc-file Konsumerar DBMes2 
    /// DuplexController förmedlar DBMes2 events från server till klient. 
    /// En duplex kanal m.a.o. för trigger events som alarm, och alarmstötar 
    /// 
    /// DuplexController FORWARDING http har högre frekvens
    /// DuplexController -> klient webbläsare (GetValue/SendTriggerAuditData<sessionId>)
    /// -> DBMes2.SendTriggerAuditData() -> DuplexController -> browser
    /// 
    /// </summary>
    public class DuplexController : IDuplexController
    {
        /// <summary>
        /// Observera locken som behöver vara trådsäker och var för sig, vid accessande
        /// av interna resurser i server. Alla anrop är http-transaktioner 
        /// mellan browser och server. M.a.o. 
        ///  - request pga av that url to PowerStation.Web.Duplex.DuplexController.GetValue
        ///  som ska returnera BrowserHelper.BrowserValue.
        ///  - respons från server som innehåller BrowserHelper.BrowserValue i http-resonsens body/content
        /// </summary>
        object syncRoot = new object();

        /// <summary>
        /// Hämtar aktuellt browserValue från PowerStation.Web.Model.BrowserHelper som är 
        /// static satt i PowerStation.Web.BrowserController.DBNotificationService.SubscribeToNotifications. 
        /// Används i JavaScript homepage funktionen: "hasServerAuditData()" som är ett get-request 
        /// till en webbläsares rot-Url i PowerStation.Web.Duplex.DuplexController.GetValue()
        /// </summary>
        /// <returns>Retunerar browserValue som motsvarar PowerStationName</returns>
        public string GetValue()
        {
            return BrowserHelper.BrowserValue;
        }

        /// <summary>
        /// Skickar triggers som alarm, alarmstötar, etc. 
        /// </summary>
        /// <param name="data"></param>
        /// <param name="sessionId"></param>
        public void SendTriggerAuditData(string data, string sessionId)
        {
            // Every error is swallowed here, so the caller never learns that a message was not
            // delivered.
            try
            {
                // With no registered channels nothing is sent. Count() walks the whole dictionary.
                if (BrowserHelper.GetCallbackChannels().Count() > 0)
                {
                    lock (syncRoot)
                    {
                        // An empty sessionId means broadcast to every channel. A null sessionId
                        // throws here, the outer catch swallows it, and nothing is sent. ToList
                        // takes a snapshot, so channels added or removed during the loop don't
                        // disturb it.
                        if (sessionId.Equals(string.Empty))
                            BrowserHelper.GetCallbackChannels().ToList().ForEach(c =>
                            {
                                //En stängd kanal får inte stoppa sändningen till de andra webbläsarna
                                try
                                {
                                    c.SendNotificationToClients(data);
                                }
                                catch (Exception)
                                {
                                }
                            });
                        else
                        {
                            // The value is looked up as a clients key, and those keys are the
                            // station names from SubscribeToNotifications. If the key is absent,
                            // Single throws, the outer catch swallows it, and the message is
                            // dropped.
                            var callback = BrowserHelper.GetCallbackChannel(sessionId);
                            callback.SendNotificationToClients(data);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
