namespace Plugin.Bluetooth.Abstractions
{
    /// <summary>
    /// Kinds of notification raised through BluetoothEventTriggered; ErrorOccured reports failures.
    /// </summary>
    public enum BluetoothEvent
    {
        None,
        BTPoweredOff,
        DeviceFound,
        DeviceDiscoverEnded,
        DeviceConnected,
        GattServiceDiscoverEnded,
        GattDescriptorWriteSuccess,
        DeviceDisconnected,
        ValueReceived,
        ErrorOccured,
        GattCharacteristicWriteSuccess,

        // Events the app listens for and the plugin never raises.
        BTStatusChanged = 100,
        ScanModeChanged,
        ValueUpdated,
    }
}
