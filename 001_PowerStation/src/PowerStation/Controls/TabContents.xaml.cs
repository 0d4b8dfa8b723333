using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using PowerStationClient.DuplexReference;
using PowerStationServer.Model;
using System.Runtime.Serialization.Json;
using System.IO;

namespace PowerStation.Controls
{
    public partial class TabContents : UserControl
    {
        #region Constructor

        public TabContents()
        {
            InitializeComponent();
        }

        #endregion

        #region Events
        /// <summary>
        /// On Click Event for Power ON OFF Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bthStatus_Click(object sender, RoutedEventArgs e)
        {
            //Get Parent Tab Item Name
            TabItem item = (TabItem)this.Parent;
            // The tab header is the station name and becomes BrowserKey. This control must sit
            // directly in a TabItem, or the cast above throws.
            string item_Name = item.Header.ToString();
            DuplexControllerClient serviceProxy = new DuplexControllerClient();
            ClientBrowserInfo objBrowserInfo = new ClientBrowserInfo();
            //On Image Url
            ImageSource OnSource = new BitmapImage(new Uri("../Images/molumen_multicolor_power_buttons_5.png", UriKind.Relative));
            //Off Image Url
            ImageSource OffSource = new BitmapImage(new Uri("../Images/molumen_multicolor_power_buttons_4.png", UriKind.Relative));
            //Toggle the Power button
            if (imgStatus.Tag == null)
            {
                // A null Tag means power was never switched, so the first press always turns it
                // on.
                imgStatus.Source = OnSource;
                imgStatus.Tag = "on";
                objBrowserInfo.CurrentStatus = CurrentStatus.On;
            }
            else if (imgStatus.Tag.Equals("on"))
            {
                // Only an "on" tag switches off; any other tag switches back on.
                imgStatus.Source = OffSource;
                imgStatus.Tag = "off";
                objBrowserInfo.CurrentStatus = CurrentStatus.Off;
            }
            else
            {
                imgStatus.Source = OnSource;
                imgStatus.Tag = "on";
                objBrowserInfo.CurrentStatus = CurrentStatus.On;
            }
            //Update ClientbrowserInfo Object
            objBrowserInfo.BrowserKey = item_Name;
            // Power messages carry no text or popup, and GaugeValue keeps its default of 0.
            objBrowserInfo.NotificationMessage = "";
            objBrowserInfo.PopupType = PopupStatus.NoPopup;
            objBrowserInfo.Operation = OperationType.PowerSupply;
            //Send to Server Based on to boardcast or to particular browser
            if (chkAllbrowsers.IsChecked.Value == false)
                serviceProxy.SendTriggerAuditDataAsync(SerializeObject(objBrowserInfo), objBrowserInfo.BrowserKey);
            else
                serviceProxy.SendTriggerAuditDataAsync(SerializeObject(objBrowserInfo), "");

        }

        /// <summary>
        /// Processes OnClick Event and Sends Data to Server. 
        /// Data could be sent to all the browser connected or a particular browser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendMessage_Click(object sender, RoutedEventArgs e)
        {
            //Get Parent Tab Item Name
            TabItem item = (TabItem)this.Parent;
            string item_Name = item.Header.ToString();
            //Get Client for Server Service
            DuplexControllerClient serviceProxy = new DuplexControllerClient();
            ClientBrowserInfo objBrowserInfo = new ClientBrowserInfo();
            //Update the Object
            objBrowserInfo.BrowserKey = item_Name;
            objBrowserInfo.GaugeValue = 0;
            // The text is trimmed, and blank text is still sent as an empty notification.
            objBrowserInfo.NotificationMessage = txtMessage.Text.Trim();
            //Popup Type of Alert
            if (rdoDesktop.IsChecked.Value)
                objBrowserInfo.PopupType = PopupStatus.DesktopPopup;
            else if (rdoAlert.IsChecked.Value)
                objBrowserInfo.PopupType = PopupStatus.AlertPopup;
            else
                objBrowserInfo.PopupType = PopupStatus.NoPopup;
            //Operation Notification
            objBrowserInfo.Operation = OperationType.Notification;
            //Send to Server Based on to boardcast or to particular browser
            if (chkAllbrowsers.IsChecked.Value == false)
                serviceProxy.SendTriggerAuditDataAsync(SerializeObject(objBrowserInfo), objBrowserInfo.BrowserKey);
            else
                serviceProxy.SendTriggerAuditDataAsync(SerializeObject(objBrowserInfo), "");
        }

        /// <summary>
        /// Event handler for ValuChanged Event for Silder change.Updates the display tag.
        /// And also sends data to Server. 
        /// Data could be sent to all the browser connected or a particular browser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sliderWattage_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            //Get Parent Tab Item Name
            TabItem item = (TabItem)this.Parent;
            string item_Name = item.Header.ToString();
            //Update the Value Selector Display
            lblSliderValueSelected.Content = Convert.ToInt32(e.NewValue * 100).ToString();

            //Disable/Enable the On/Off Button based on the Current State
            if (imgStatus.Tag == null && e.NewValue == 0)
                bthStatus.IsEnabled = false;
            else if (imgStatus.Tag == null && e.NewValue > 0)
                bthStatus.IsEnabled = true;
            else
            {
                // With the branches above, the button is disabled only when the slider is at 0 and
                // power is off or was never switched. At 0 with power on it stays enabled so power
                // can still be turned off.
                if (imgStatus.Tag.ToString() == "off" && e.NewValue == 0)
                    bthStatus.IsEnabled = false;
                else
                    bthStatus.IsEnabled = true;
            }

            //Get Client for Server Service
            DuplexControllerClient serviceProxy = new DuplexControllerClient();
            //Close the Client once the Data is sent, as every Slider change gets a Client of its own
            serviceProxy.SendTriggerAuditDataCompleted += (proxy, args) => serviceProxy.CloseAsync();
            // Every ValueChanged, including each step of a drag, sends its own message.
            ClientBrowserInfo objBrowserInfo = new ClientBrowserInfo();

            //Update the object
            objBrowserInfo.BrowserKey = item_Name;
            // The gauge value is read back from the label, which shows NewValue times 100 rounded
            // to an int, e.g. 0.456 shows and sends 46.
            objBrowserInfo.GaugeValue = Int32.Parse((lblSliderValueSelected.Content).ToString());
            objBrowserInfo.NotificationMessage = "";
            objBrowserInfo.PopupType = PopupStatus.NoPopup;
            objBrowserInfo.Operation = OperationType.Gauge;
            //Send to Server Based on to boardcast or to particular browser
            if (chkAllbrowsers.IsChecked.Value == false)
                serviceProxy.SendTriggerAuditDataAsync(SerializeObject(objBrowserInfo), objBrowserInfo.BrowserKey);
            else
                serviceProxy.SendTriggerAuditDataAsync(SerializeObject(objBrowserInfo), "");
        }

        /// <summary>
        /// Serializes the Object
        /// </summary>
        /// <param name="objBrowserInfo"></param>
        /// <returns></returns>
        public string SerializeObject(Object objBrowserInfo)
        {
            // Always serializes with the ClientBrowserInfo contract whatever the declared
            // parameter type; any failure, such as passing another type, returns null.
            try
            {
                MemoryStream stream = new MemoryStream();
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(ClientBrowserInfo));
                ser.WriteObject(stream, objBrowserInfo);
                // Rewinds to the start of the JSON just written; without this ReadToEnd returns an
                // empty string.
                stream.Position = 0;
                // The default UTF-8 decoding matches the serializer's UTF-8 output.
                StreamReader sr = new StreamReader(stream);
                return sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        #endregion
    }
}
