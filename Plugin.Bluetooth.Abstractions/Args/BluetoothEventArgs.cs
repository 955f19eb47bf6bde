/*
 * Carries one Bluetooth event to subscribers: which event fired, the device it concerns and an
 * accompanying message.
 */
using System;

namespace Plugin.Bluetooth.Abstractions.Args
{
    public class BluetoothEventArgs : EventArgs
    {
        public BluetoothEvent BTEvent { get; set; }

        public IBluetoothDevice Device { get; set; }

        public string Message { get; set; }
    }

}
