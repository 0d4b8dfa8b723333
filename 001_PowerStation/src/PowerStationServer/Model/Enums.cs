namespace PowerStationServer.Model
{
    /// <summary>
    /// Popup Type: which popup the station page shows for a notification
    /// </summary>
    public enum PopupStatus
    {
        NoPopup,
        AlertPopup,
        DesktopPopup
    }

    /// <summary>
    /// Current Status of the power supply
    /// </summary>
    public enum CurrentStatus
    {
        On,
        Off
    }

    /// <summary>
    /// Operation Type: what the station page updates
    /// </summary>
    public enum OperationType
    {
        Gauge,
        Notification,
        PowerSupply
    }
}
