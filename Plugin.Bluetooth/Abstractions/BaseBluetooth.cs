namespace Plugin.Bluetooth.Abstractions
{
    using System;
    using Plugin.Bluetooth.Abstractions.Args;
    using System.Threading.Tasks;

    /// <summary>
    /// Base class for all IBluetooth implementations
    /// </summary>
    public abstract class BaseBluetooth : IBluetooth
    {

        /// <summary>
        /// Gets whether the device supports Bluetooth
        /// </summary>
        public abstract Boolean IsSupportedByDevice { get; }
        /// <summary>
        /// Gets whether Bluetooth is turned on
        /// </summary>
        public abstract Boolean IsTurnedOn { get; }

        /// <summary>
        /// Gets the current Bluetooth status
        /// </summary>
        public abstract BluetoothStatus Status { get; }

        /// <summary>
        /// Occurs when [BluetoothEventTriggered].
        /// </summary>
        public abstract event EventHandler<BluetoothEventArgs> BluetoothEventTriggered;



        /// <summary>
        /// The hub for all events; implementations update state and then raise
        /// BluetoothEventTriggered.
        /// </summary>
        public abstract void DoOnBluetoothEventTriggered(BluetoothEvent btevent, IBluetoothDevice device, string message);
        /// <summary>
        /// scanDuration is the scan length in milliseconds.
        /// </summary>
        public abstract void FindDevices(int scanDuration);
        
        /// <summary>
        /// UUIDs are strings that Java's UUID parser must accept; failures are reported through
        /// events, not exceptions.
        /// </summary>
        public abstract Task ConnectByGattAsync(IBluetoothDevice device, string serviceUUID, string rxCharasteristicUUID, string txCharasteristicUUID, string clientCharacteristicConfigDescriptorUUID);
        public abstract void SendCommandByGatt(string command);
        public abstract void DisconnectionGatt();
    }
}
