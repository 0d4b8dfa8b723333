using System.Windows.Controls;

namespace PowerStationClient
{
    /// <summary>
    /// The content of the desktop popup (NotificationWindow)
    /// </summary>
    public partial class MyNotification : UserControl
    {
        #region Constructor

        public MyNotification()
        {
            InitializeComponent();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Shows the title and the message of the notification
        /// </summary>
        /// <param name="title">The popup's title</param>
        /// <param name="message">The notification message</param>
        public void Set(string title, string message)
        {
            txtTitle.Text = title;
            txtMessage.Text = message;
        }

        #endregion
    }
}
