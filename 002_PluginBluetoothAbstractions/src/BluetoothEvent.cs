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
    }
}
