/*
 * Wraps an Android BluetoothDevice as an IBluetoothDevice and copies its name and address once, at
 * construction. The discovery receiver uses the internal constructor, and GATT connection needs
 * the native device kept here.
 */
using Android.Bluetooth;
using Plugin.Bluetooth;
using Plugin.Bluetooth.Abstractions;

namespace Bluetooth.Plugin.Android
{
    public class AndroidBluetoothDevice : IBluetoothDevice
    {
        #region Implementation of IBluetoothDevice

        public string Name { get; set;}

        public string Address { get;  set; }

        public BluetoothDevice BluetoothDevice { get; set; }

        #endregion

        public AndroidBluetoothDevice() { }

        internal AndroidBluetoothDevice(BluetoothDevice device)
        {
            
            BluetoothDevice = device;
            Name = device.Name;
            Address = device.Address;
        }
    }
}
