/*
 * Declares what a platform Bluetooth implementation offers: timed device scanning, connecting to a
 * device over GATT by service, receive, transmit and descriptor UUIDs, sending text commands and
 * disconnecting. Progress is reported through BluetoothEventTriggered, and Status gives the
 * current state.
 */
using System;
using System.Threading.Tasks;
using Plugin.Bluetooth.Abstractions.Args;

namespace Plugin.Bluetooth.Abstractions
{
    /// <summary>
    /// Interface for Bluetooth
    /// </summary>
    public interface IBluetooth
    {
        bool IsSupportedByDevice { get; }
        bool IsTurnedOn { get; }
        BluetoothStatus Status { get; }

        event EventHandler<BluetoothEventArgs> BluetoothEventTriggered;

        void DoOnBluetoothEventTriggered(BluetoothEvent btevent, IBluetoothDevice device, string message);

        /// <summary>
        /// Starts the scanning by duration
        /// </summary>
        void FindDevices(int scanDuration);

        Task ConnectByGattAsync(IBluetoothDevice device,
                                                   string serviceUUID,
                                                   string rxCharasteristicUUID,
                                                   string txCharasteristicUUID,
                                                   string clientCharacteristicConfigDescriptorUUID);

        /// <summary>
        /// Takes no device, so it works on the connection set up by ConnectByGattAsync.
        /// </summary>
        void SendCommandByGatt(string command);

        void DisconnectionGatt();



    }
}
