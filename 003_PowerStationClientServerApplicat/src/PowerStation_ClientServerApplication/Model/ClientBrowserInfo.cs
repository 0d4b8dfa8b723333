using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Windows.Messaging;
using System.Net.NetworkInformation;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Controls.DataVisualization;
using System.Windows.Controls.DataVisualization.Charting.Primitives;
using System.Windows.Resources;
using System.ServiceModel.Syndication;
using System.ServiceModel.Channels;
using System.ServiceModel;
using PowerStationClient.DuplexReference;
using System.Runtime.Serialization.Json;
using PowerStationClient.BrowserReference;
using System.Runtime.Serialization;
using PowerStationServer.Model;

namespace PowerStationClient.Model
{
	/// <summary>
	/// This is the object model that will pass messages between the clients an server (service host)
	/// </summary>
    [DataContract]
    public class ClientBrowserInfo
    {
        /// <summary>
        /// The BrowserKey associate a group with a client
        /// </summary>
        [DataMember]
        public string BrowserKey { get; set; }
        /// <summary>
        /// The guage value to communicate where the power dial needs to be posistioned
        /// </summary>
        [DataMember]
        public int GaugeValue { get; set; }
        /// <summary>
        /// The persisted message that needs to be displayed on the page
        /// </summary>
        [DataMember]
        public string NotificationMessage { get; set; }
        /// <summary>
        /// The type of popup that should be displayed on the page
        /// </summary>
        [DataMember]
        public PopupStatus PopupType { get; set; }
        /// <summary>
        /// The current status on the power button
        /// </summary>
        [DataMember]
        public CurrentStatus CurrentStatus { get; set; }
        /// <summary>
        /// Which operation is to be done.
        /// </summary>
        [DataMember]
        public OperationType Operation { get; set; }
    }
}
