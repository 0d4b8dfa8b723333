using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Messaging;
using System.Windows.Browser;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Text;
using PowerStationClient.BrowserReference;
using PowerStationClient.Model;
using PowerStationServer.Model;


namespace PowerStationClient
{
    public partial class MainPage : UserControl
    {
        #region Declarations

        // WCF Service Reference Proxy
        DBNotificationClient client;

        //Used as a constan in checking a kind of action requested on the page
        const string GaugeAction = "gauge";
        const string NotificationAction = "notification";
        const string PowerAction = "startstop";
        
        #endregion

        #region Constructor

        public MainPage()
        {
            InitializeComponent();
            InitialisePageFunctionality();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Instantiates the WCF client proxy and sets up wiring to core services
        /// </summary>
        private void InitialisePageFunctionality()
        {
            lblStationName.Content = string.Empty; 
            // The indexer throws when the page URL has no name parameter, so the page cannot start
            // without it.
            lblStationName.Content = "Station Name: " + HtmlPage.Document.QueryString["name"].ToString(); 

            //Instantiate the proxy for the service client
            client = new DBNotificationClient(new PollingDuplexHttpBinding(), new EndpointAddress("http://localhost:62115/BrowserController/DBNotificationService.svc"));
            
            //Setup hander for updates from service
            client.SendNotificationToClientsReceived += (sender, e) => { if (e.data != null) NotificationReceived(e.data); };

            // The name sent here becomes the server's client key. A second page opened with the
            // same name is not registered and receives nothing targeted at that name.
            Subscribe();
            // The server also removes the entry when the channel closes or faults, so cleanup does
            // not depend only on this call.
            Application.Current.Exit += (sender, e) => Unsubscribe();
        }
        
        /// <summary>
        /// This method is responsible for handling service interactions
        /// </summary>
        private void NotificationReceived(string data)
        {
            //Instantiate a client browser info object
            ClientBrowserInfo response = DeserializeObject(data);

            // Null means the JSON could not be read. Such messages are dropped without a log
            // entry.
            if (response == null)
                return;
           
            //We need to handle diffirent actions that need to happen on the page as the notification arives - we check the opertion type and act accoringly
            switch (response.Operation)
            {
                // Operation types not listed here are ignored and not logged.
                case OperationType.Gauge:
                    UpdateProcessLog(response, GaugeAction);
                    UpdateGauge(response);
                    break;

                case OperationType.Notification:
                    UpdateProcessLog(response, NotificationAction);
                    UpdateNotification(response);
                    break;

                case OperationType.PowerSupply:
                    UpdateProcessLog(response, PowerAction);
                    UpdatePowerImage(response);
                    break;

            }
        }

        /// <summary>
        /// Update the process audit with a log entry
        /// </summary>
        /// <param name="updatePost">Object containing state information</param>
        /// <param name="processAction">The notification</param>
        private void UpdateProcessLog(ClientBrowserInfo updatePost, string processAction)
        {
            // The newline comes before each entry, so the log always starts with an empty line.
            txtActions.Text += Environment.NewLine;

            switch (processAction)
            {
                case GaugeAction:
                    txtActions.Text = txtActions.Text + "Gauge was updated to " + updatePost.GaugeValue.ToString() + " Mhz. - " + DateTime.Now.ToString();
                    break;
                case NotificationAction:
                    txtActions.Text = txtActions.Text + "A notification was recieved - message was " + updatePost.NotificationMessage + " - " + DateTime.Now.ToString();
                    break;
                case PowerAction:
                    txtActions.Text = txtActions.Text + "Power status changed to '" + updatePost.CurrentStatus.ToString() + "' - " + DateTime.Now.ToString();
                    break;
            }

            // Putting the caret after the last entry keeps the newest entry at the cursor.
            txtActions.SelectionStart = txtActions.Text.Length;
        }

        /// <summary>
        /// Updcate the notication according to the type required to be displayed
        /// </summary>
        /// <param name="updatePost">Object containing state information</param>
        private void UpdateNotification(ClientBrowserInfo updatePost)
        {
            // Popup types other than these two still get a log entry but show nothing.
            if (updatePost.PopupType == PopupStatus.AlertPopup)
            {
                MessageBox.Show(updatePost.NotificationMessage);
            }
            else if (updatePost.PopupType == PopupStatus.DesktopPopup)
            {
                var notificationWindow = new NotificationWindow
                {
                    Height = 74,
                    Width = 329
                }; 
                var notificationData = new MyNotification();

                notificationData.Set("Server Message", updatePost.NotificationMessage.ToString());
                notificationData.Width = notificationWindow.Width;
                notificationData.Height = notificationWindow.Height;
                notificationWindow.Content = notificationData;
                // The window closes itself after 2000 ms. The content was sized to 329 x 74 so
                // that it fills the window.
                notificationWindow.Show(2000);        
            }
        }
        
        /// <summary>
        /// Updates the power supply image according to the command in the post object
        /// </summary>
        /// <param name="updatePost">Object containing state information</param>
        private void UpdatePowerImage(ClientBrowserInfo updatePost)
        {
            ImageSource bimg = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"../Images/molumen_multicolor_power_buttons_5.png", UriKind.Relative));

            //Using the state of the switch uupdated from the server change the image on the page accrodingly
            ImageSource offbimg = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"../Images/molumen_multicolor_power_buttons_4.png", UriKind.Relative));

            // Every status other than Off shows the "on" image.
            if (updatePost.CurrentStatus == CurrentStatus.Off)
                imgStatus.Source = offbimg;
            else
                imgStatus.Source = bimg;
        }

        /// <summary>
        /// Uddate the gauge with the command passed in the notification
        /// </summary>
        /// <param name="updatePost">Object containing state information</param>
        private void UpdateGauge(ClientBrowserInfo updatePost)
        {
            radialBar.Value = updatePost.GaugeValue;
        }
        
        /// <summary>
        /// Set the browser subscription keyed to the station name
        /// </summary>
        private void Subscribe()
        {
            // The empty handler means subscribe errors are ignored. Each call to Subscribe adds
            // another handler.
            client.SubscribeToNotificationsCompleted += (sender, e) => { };
            client.SubscribeToNotificationsAsync(HtmlPage.Document.QueryString["name"].ToString());
        }

        /// <summary>
        /// Remove the browser subscription
        /// </summary>
        private void Unsubscribe()
        {
            client.UnsubscribeToNotificationsCompleted += (sender, e) => { };
            client.UnsubscribeToNotificationsAsync();
        }

        /// <summary>
        /// Deserialises the JSON message into a ClientBrowserInfo object, or returns null if it cannot be read
        /// </summary>
        private ClientBrowserInfo DeserializeObject(object data)
        {
            try
            {
                // The caller already filters out null, so ToString works on the raw JSON text,
                // which is encoded as UTF-8.
                MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(data.ToString()));

                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(ClientBrowserInfo));

                // "as" gives null for an object of another type, and any read error is caught
                // below, so callers only need to check for null.
                return ser.ReadObject(stream) as ClientBrowserInfo;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion
    }
}
