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

        // The names the plugin (Plugin.Bluetooth) and the app (EvlaNo.AppMobile.Core) use for the same events.
        Stop = None,
        PowerTurnedOff = BTPoweredOff,
        DeviceDiscovered = DeviceFound,
        DeviceScanEnded = DeviceDiscoverEnded,
        GattConnected = DeviceConnected,
        ConnectServiceFound = GattServiceDiscoverEnded,
        DescriptorWriteSuccess = GattDescriptorWriteSuccess,
        Disconnected = DeviceDisconnected,
        DataReceivedEvent = ValueReceived,
        CharacteristicReadMessageReceived = ValueReceived,
        GenericErrorMessage = ErrorOccured,
        Error = ErrorOccured,

        // Events the app listens for and the plugin never raises.
        BTStatusChanged = 100,
        ScanModeChanged,
        ValueUpdated,
    }
}
