namespace Plugin.Bluetooth.Abstractions
{
    /// <summary>
    /// Current state of the adapter and connection, exposed through IBluetooth.Status.
    /// </summary>
    public enum BluetoothStatus
    {
        None,
        BTPowerOff,
        SearchingDevice,
        DeviceDiscoverEnded,
        ConnectingDevice,
        DeviceConnected,
        GattServiceDiscovering,
        GattServiceDiscoverEnded,
        GattDescriptorWriteSuccess,
        DeviceDisconnected,

        // The names the plugin (Plugin.Bluetooth) uses, in the order of its connection flow.
        UNKNOW = None,
        DEVICE_SCAN_ONPROGRESS = SearchingDevice,
        DEVICE_SCAN_ENDED = DeviceDiscoverEnded,
        CONNECTION_GATT_ONPROGRESS = ConnectingDevice,
        CONNECTED = DeviceConnected,
        CONNECTION_GATT_ENDED = GattServiceDiscovering,
        READY_TO_COMMUNICATE = GattServiceDiscoverEnded,
        LISTENING_GATT_ONPROGRESS = GattDescriptorWriteSuccess,
        DISCONNECTED = DeviceDisconnected,

        // The app's names: it is connected once the plugin listens for the appliance's replies.
        On = GattDescriptorWriteSuccess,
        Connected = GattDescriptorWriteSuccess,
        Disconnected = DeviceDisconnected,
    }
}
