/*
 * Relays Android GATT callbacks as BluetoothEventTriggered events. The Android
 * BluetoothImplementation subscribes to them and uses them to step through connection, service
 * discovery, notification setup and packetized writes. The client of the latest connection is kept
 * so the implementation can pick it up when DeviceConnected arrives. Events raised here never
 * carry a device.
 */
using System;
using System.Text;

using Bluetooth.Plugin.Android;
using Android.Bluetooth;
using Android.Runtime;
using Plugin.Bluetooth.Abstractions.Args;
using Plugin.Bluetooth.Abstractions;

namespace Plugin.Bluetooth
{
    public class CustomBluetoothGattCallback : BluetoothGattCallback
    {

        public event EventHandler<BluetoothEventArgs> BluetoothEventTriggered;

        /// <summary>
        /// The client of the last connection made.
        /// </summary>
        public BluetoothGatt Gatt { get; private set; }

        public override void OnCharacteristicChanged(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
        {
            base.OnCharacteristicChanged(gatt, characteristic);
            byte[] value = characteristic.GetValue();
            // Each notification becomes its own ValueReceived message, decoded with
            // Encoding.Default, so a reply spread over several notifications reaches subscribers
            // in pieces.
            string text = Encoding.Default.GetString(value);
            this.DoOnBluetoothEventTriggered(BluetoothEvent.ValueReceived, null, text);

        }


        /// <summary>
        /// Callback invoked when the connection to the GATT status change. It handle mostly complete connection and disconnection.
        /// </summary>
        /// <param name="gatt"></param>
        /// <param name="status"></param>
        /// <param name="newState"></param>
        public override void OnConnectionStateChange(BluetoothGatt gatt, [GeneratedEnum] GattStatus status, [GeneratedEnum] ProfileState newState)
        {
            base.OnConnectionStateChange(gatt, status, newState);

            // Intermediate states such as connecting or disconnecting raise nothing.
            if (newState == ProfileState.Connected)
            {
                // Stored before the event is raised, because the DeviceConnected handler reads
                // this property right away.
                Gatt = gatt;
                DoOnBluetoothEventTriggered(BluetoothEvent.DeviceConnected, null, null);
            }
            else if (newState == ProfileState.Disconnected)
            {
                // The GATT status is passed as the message so subscribers can see why the link
                // dropped.
                DoOnBluetoothEventTriggered(BluetoothEvent.DeviceDisconnected, null, "Gatt Status : " + status.ToString());
            }
        }



        /// <summary>
        /// Callback invoked when the Android new list of GATT services. 
        /// </summary>
        /// <param name="gatt"></param>
        /// <param name="status"></param>
        public override void OnServicesDiscovered(BluetoothGatt gatt, [GeneratedEnum] GattStatus status)
        {
            base.OnServicesDiscovered(gatt, status);
            // The status is not checked, so a failed discovery still goes on to the service
            // lookup, which reports an error if the service is absent.
            DoOnBluetoothEventTriggered(BluetoothEvent.GattServiceDiscoverEnded, null, null);
        }

        /// <summary>
        /// Each packet of a command written moves on to the next one.
        /// </summary>
        public override void OnCharacteristicWrite(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, [GeneratedEnum] GattStatus status)
        {
            base.OnCharacteristicWrite(gatt, characteristic, status);
            // A failed write raises nothing, so the remaining packets of that command are not
            // sent.
            if (status == GattStatus.Success)
            {
                DoOnBluetoothEventTriggered(BluetoothEvent.GattCharacteristicWriteSuccess, null, null);
            }
        }

        public override void OnDescriptorWrite(BluetoothGatt gatt, BluetoothGattDescriptor descriptor, [GeneratedEnum] GattStatus status)
        {
            base.OnDescriptorWrite(gatt, descriptor, status);
            if (status == GattStatus.Success)
            {
                DoOnBluetoothEventTriggered(BluetoothEvent.GattDescriptorWriteSuccess, null, null);
            }
            else
            {
                // A failed CCCD write stops the setup chain here, and no read of the TX
                // characteristic follows.
                DoOnBluetoothEventTriggered(BluetoothEvent.ErrorOccured, null, "OnDescriptorWrite : Error occured. GattStatus : " + status.ToString());
            }
        }

        /* ------------------ Custom methods ------------------- */
        public void DoOnBluetoothEventTriggered(BluetoothEvent btevent, IBluetoothDevice device, string message)
        {
            BluetoothEventTriggered?.Invoke(this, new BluetoothEventArgs() { BTEvent = btevent, Device = device, Message = message });
        }
    }
}
