/*
 * Turns Android discovery broadcasts into plugin events. A found device is wrapped in an
 * AndroidBluetoothDevice and raised as DeviceFound, and the end of discovery is raised as
 * DeviceDiscoverEnded. Bond-state changes are only written to the console. The Android
 * BluetoothImplementation registers and later unregisters this receiver, and forwards its events
 * into its own event handler.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Bluetooth;
using Android;
using Plugin.Bluetooth.Abstractions;
using Plugin.Bluetooth;
using Bluetooth.Plugin.Android;
using Plugin.Bluetooth.Abstractions.Args;

namespace Bluetooth.Plugin.Android
{
    public class BluetoothBroadcastReceiver : BroadcastReceiver
    {

        public event EventHandler<BluetoothEventArgs> BluetoothEventTriggered;

        public override void OnReceive(Context context, Intent intent)
        {
            var action = intent.Action;

            // The start of discovery raises no event, since FindDevices has already set the status
            // to SearchingDevice before starting.
            if (BluetoothAdapter.ActionDiscoveryStarted.Equals(action))
            {
                //do nothing
            }
            else if (BluetoothAdapter.ActionDiscoveryFinished.Equals(action))
            {
                DoOnBluetoothEventTriggered(BluetoothEvent.DeviceDiscoverEnded, null);
            }
            else if (BluetoothDevice.ActionFound.Equals(action))
            {
                //Device found
                // Get the BluetoothDevice object from the Intent
                BluetoothDevice device = (BluetoothDevice)intent.GetParcelableExtra(BluetoothDevice.ExtraDevice);
                // A broadcast that carries no device extra is dropped rather than raised.
                if (device != null)
                {

                    var btDevice = new AndroidBluetoothDevice(device);
                    DoOnBluetoothEventTriggered(BluetoothEvent.DeviceFound, btDevice);
                }
            }
            else if (BluetoothDevice.ActionBondStateChanged.Equals(action))
            {
                BluetoothDevice device = (BluetoothDevice)intent.GetParcelableExtra(BluetoothDevice.ExtraDevice);
                System.Console.WriteLine("BTM : Bonded state change : " + device.BondState.ToString());
            }
        }

        public void DoOnBluetoothEventTriggered(BluetoothEvent btevent, IBluetoothDevice device)
        {
            // Message is never set here, so subscribers get a null message for every receiver
            // event.
            BluetoothEventTriggered?.Invoke(this, new BluetoothEventArgs() { BTEvent = btevent, Device = device });
        }
    }
}
