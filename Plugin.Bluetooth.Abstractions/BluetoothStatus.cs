/*
 * Lists the states a Bluetooth link moves through, from powered off and scanning to connecting,
 * GATT service discovery and disconnection.
 */
namespace Plugin.Bluetooth.Abstractions
{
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
    }
}
