/*
 * Defines the message that each client tab serializes to JSON with DataContractJsonSerializer and
 * sends through SendTriggerAuditDataAsync. The senders set Operation to say which fields carry
 * data: Gauge fills GaugeValue, Notification fills NotificationMessage and PopupType, and
 * PowerSupply fills CurrentStatus.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace PowerStationServer.Model
{
    /// <summary>
    /// Members a sender leaves unset keep their defaults in the JSON.
    /// </summary>
    [DataContract]
    public class ClientBrowserInfo
    {
        /// <summary>
        /// Browser Key
        /// </summary>
        [DataMember]
        public string BrowserKey
        {
            get;
            set;
        }

        /// <summary>
        /// GaugeValue
        /// </summary>
        [DataMember]
        public int GaugeValue
        {
            // Holds the slider value times 100, rounded; for example, 0.37 becomes 37.
            get;
            set;
        }

        /// <summary>
        /// Notification Message
        /// </summary>
        [DataMember]
        public string NotificationMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Popup Type
        /// </summary>
        [DataMember]
        public PopupStatus  PopupType
        {
            get;
            set;
        }

        /// <summary>
        /// Current Status
        /// </summary>
        [DataMember]
        public CurrentStatus CurrentStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Operation Type
        /// </summary>
        [DataMember]
        public OperationType Operation
        {
            get;
            set;
        }
    }

}
