using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using PowerStationClient.DuplexReference;
using System.Windows.Browser;
using PowerStationServer.Model;
using System.Runtime.Serialization.Json;
using System.IO;
using PowerStation.Controls;

namespace PowerStation
{
    public partial class MainPage : UserControl
    {
        #region Variable Declaration

        //service Client Object
        DuplexControllerClient client = new DuplexControllerClient();

        #endregion

        #region Constructor

        public MainPage()
        {
            InitializeComponent();
            // Registering under "MainPage" lets page script call [ScriptableMember] methods such
            // as SetTextbox on this instance.
            HtmlPage.RegisterScriptableObject("MainPage", this);
        }

        #endregion

        #region EventHandlers

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            client.GetValueCompleted += new EventHandler<GetValueCompletedEventArgs>(client_GetValueCompleted);
            client.GetValueAsync();
        }

        private void client_GetValueCompleted( object sender, GetValueCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Serializes the Object
        /// </summary>
        /// <param name="objBrowserInfo"></param>
        /// <returns></returns>
        public string SerializeObject(Object objBrowserInfo)
        {
            try
            {
                MemoryStream stream = new MemoryStream();
                // Produces the same JSON shape as TabContents.SerializeObject; keep both in step
                // so the server sees one format.
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(ClientBrowserInfo));
                ser.WriteObject(stream, objBrowserInfo);
                stream.Position = 0;
                StreamReader sr = new StreamReader(stream);
                return sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Sets the values from the parent html page
        /// </summary>
        /// <param name="value"></param>
        [ScriptableMember]
        public void SetTextbox(string value)
        {
            txtNewStation.Text = value;
        }

        /// <summary>
        /// Event Handler for Submit new Station
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmitNewPowerStation_Click(object sender, RoutedEventArgs e)
        {
            //Make the Tab control Visible
            tabStations.Visibility = Visibility.Visible;

            //Create new Control
            TabContents control = new TabContents();

            //Create TabItem
            TabItem item = new TabItem();

            //Update the Header of Tab to the new Text
            item.Header = txtNewStation.Text;
            // The header text is the station name that TabContents sends as BrowserKey, and the
            // popup below gets the same text as its name query value, so tab and popup share one
            // key. Two tabs with the same name share that key.
            item.Content = control;

            //Add Tab Item to Tab Control
            tabStations.Items.Add(item);

            //Make the current Tab Active
            item.IsSelected = true;

            //Create new HTML Popup for the Station, setting the popup options
            HtmlPopupWindowOptions myOptions = new HtmlPopupWindowOptions();
            // The popup opens without browser chrome at a fixed 500 by 500 pixels.
            myOptions.Menubar = false;
            myOptions.Resizeable = false;
            myOptions.Status = false;
            myOptions.Toolbar = false;
            myOptions.Directories = false;
            myOptions.Scrollbars = false;
            myOptions.Location = false;
            myOptions.Height = 500;
            myOptions.Width = 500;
            //Create popup
            HtmlPage.PopupWindow(new Uri("http://localhost:62115/PowerStationClient.html?name=" + (txtNewStation.Text), UriKind.Absolute), "_blank", myOptions);
        }

        #endregion

    }
}
