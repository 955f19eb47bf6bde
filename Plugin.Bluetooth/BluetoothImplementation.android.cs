/*
 * Runs Android Bluetooth as an event-driven state machine. FindDevices registers a broadcast
 * receiver and a timer that ends the scan, and ConnectByGattAsync opens a GATT client whose
 * callbacks come back through DoOnBluetoothEventTriggered. That method updates _status, runs the
 * next step and then forwards the event to subscribers, so a connection moves through
 * DeviceConnected, service discovery, the CCCD write that turns on TX notifications, and a read of
 * the TX characteristic. Commands go to the RX characteristic in packets of at most 20 bytes, and
 * each later packet is sent when the previous write succeeds. These callbacks share the _gatt
 * client, the characteristics and the UUIDs.
 */
namespace Plugin.Bluetooth
{
    using Android.Bluetooth;
    using Android.Content;
    using global::Bluetooth.Plugin.Android;
    using Plugin.Bluetooth.Abstractions;
    using Plugin.Bluetooth.Abstractions.Args;
    using System;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using System.Timers;

    /// <summary>
    /// Implementation for Bluetooth
    /// </summary>
    public class BluetoothImplementation : BaseBluetooth
    {

        #region Properties

        /// <summary>
        /// Null when the device has no Bluetooth adapter; in that case FindDevices reports an error
        /// and IsTurnedOn throws.
        /// </summary>
        internal BluetoothAdapter btAdapter;

        //UUDI for UART communication over GATT, it's a 128 bits standard Service 
        //ref : https://docs.nordicsemi.com/bundle/sdk_s132_4.0.0/page/ble_sdk_app_nus_eval.html?cp=5_3_3_4_2_28_8
        internal BluetoothGattCharacteristic _rXCharacteristic;
        internal BluetoothGattCharacteristic _tXCharacteristic;
        internal BluetoothGatt _gatt;
        /// <summary>
        /// A single callback object lives for the whole instance and is reused by every connection,
        /// so its event is subscribed only once.
        /// </summary>
        internal CustomBluetoothGattCallback _bluetoothGattCallback = new CustomBluetoothGattCallback();
        /// <summary>
        /// These UUIDs are static, so all instances share them; each ConnectByGattAsync overwrites
        /// them, and the later lookups use the latest values.
        /// </summary>
        internal static Java.Util.UUID _serviceUUID;
        internal static Java.Util.UUID _rxCharasteristicUUID;

        internal static Java.Util.UUID _txCharasteristicUUID;

        // Client Characteristics Configuration is a standardized Descriptor : https://developer.bluetooth.org/gatt/descriptors/Pages/DescriptorViewer.aspx?u=org.bluetooth.descriptor.gatt.client_characteristic_configuration.xml
        internal static Java.Util.UUID _clientCharacteristicConfigDescriptorUUID;
        /// <summary>
        /// Updated by FindDevices, ConnectByGattAsync and the GATT event steps; DisconnectionGatt
        /// reads it to decide what to tear down.
        /// </summary>
        private BluetoothStatus _status = BluetoothStatus.None;


        /// <summary>
        /// Set when the current scan's receiver is subscribed and cleared when that receiver is
        /// unregistered, so each new scan subscribes its own receiver.
        /// </summary>
        private bool _isReceiverBluetoothEventSubscribed = false;

        private bool _isGattCallBackBluetoothEventTriggeredSubscribed = false;

        /// <summary>
        /// The largest number of bytes SendCommandByGatt puts in one write packet.
        /// </summary>
        private static int MAX_GATT_PACKET_SIZE = 20;

        // What is left to send of the command being written.
        private string _commandRest;

        #endregion



        #region Constructors
        public BluetoothImplementation()
        {
            // DefaultAdapter is null on hardware without Bluetooth; the null is kept here and
            // checked where the adapter is used.
            btAdapter = BluetoothAdapter.DefaultAdapter;
        }
        #endregion

        #region Implementation of IBluetooth

        public override Boolean IsSupportedByDevice
        {
            get
            {
                // Asks the package manager for the Bluetooth feature and does not look at the
                // adapter, so it says nothing about whether Bluetooth is on.
                return Android.App.Application.Context.PackageManager.HasSystemFeature(Android.Content.PM.PackageManager.FeatureBluetooth);
            }
        }

        public override Boolean IsTurnedOn
        {
            get
            {
                if (btAdapter == null)
                {
                    throw new Exception("Device does not support Bluetooth");
                }
                try
                {

                    // Reading IsEnabled can fail without the Bluetooth permission; such a failure
                    // is rethrown with the original as its inner exception.
                    return btAdapter.IsEnabled;
                }
                catch (Exception ex)
                {
                    throw new Exception("Error, are you missing permission for bluetooth in manifest ?", ex);
                }

            }

        }

        public override BluetoothStatus Status
        {
            get { return _status; }
        }

        #endregion

        #region Events
        public override event EventHandler<BluetoothEventArgs> BluetoothEventTriggered;
        #endregion

        #region Custom event overrides

        //manage Bluetooth device event triggered from CrossBluetooth.android
        public override void DoOnBluetoothEventTriggered(BluetoothEvent btevent, IBluetoothDevice device,string message)
        {
            // Each case runs its step before the event is forwarded at the end, so an error raised
            // inside a step reaches subscribers ahead of the event that caused it.
            switch (btevent)
            {
                case BluetoothEvent.None:
                    _status = BluetoothStatus.None;
                    break;
                case BluetoothEvent.DeviceFound:
                    break;
                case BluetoothEvent.DeviceDiscoverEnded:
                    _status = BluetoothStatus.DeviceDiscoverEnded;
                    break;
                case BluetoothEvent.ValueReceived:
                    break;
                case BluetoothEvent.DeviceConnected:
                    // The status becomes DeviceConnected only inside this step, after the client
                    // has been found.
                    DoOnDeviceGattConnected();
                    break;
                case BluetoothEvent.GattServiceDiscoverEnded:
                    _status = BluetoothStatus.GattServiceDiscoverEnded;
                    DoOnServicesDiscoverEnded();
                    break;
                case BluetoothEvent.GattDescriptorWriteSuccess:
                    //started
                    _status = BluetoothStatus.GattDescriptorWriteSuccess;
                    DoOnDescriptorWriteSuccess();
                    break;
                case BluetoothEvent.DeviceDisconnected:
                    _status = BluetoothStatus.DeviceDisconnected;
                    // Frees the client's slot in the Bluetooth stack; the next ConnectByGattAsync
                    // makes a new client.
                    _gatt?.Close();
                    break;
                case BluetoothEvent.GattCharacteristicWriteSuccess:
                    // A command longer than one packet goes on with its next packet.
                    if (!string.IsNullOrEmpty(_commandRest))
                    {
                        // Each successful write sends the next packet of what remains: a 45-byte
                        // ASCII command goes out as 20, then 20, then 5 bytes, and the third
                        // success finds an empty rest and sends nothing.
                        SendCommandByGatt(_commandRest);
                    }
                    break;
                default:
                    break;
            }
            // Every event, including those handled above, is forwarded to subscribers with its
            // original device and message.
            BluetoothEventTriggered?.Invoke(this, new BluetoothEventArgs() { BTEvent = btevent, Device = device, Message = message });
        }

        public override void FindDevices(int scanDuration)
        {
            if (btAdapter == null)
            {
                // Reported as an event rather than thrown, and the status stays unchanged.
                this.DoOnBluetoothEventTriggered(BluetoothEvent.ErrorOccured, null, "Device does not support Bluetooth");
                return;
            }
            _status = BluetoothStatus.SearchingDevice;

            // A new receiver is made for each scan and is unregistered when the timer fires.
            BluetoothBroadcastReceiver receiver = new BluetoothBroadcastReceiver();
            IntentFilter filter = new IntentFilter();

            filter.AddAction(BluetoothDevice.ActionFound);
            filter.AddAction(BluetoothAdapter.ActionDiscoveryStarted);
            filter.AddAction(BluetoothAdapter.ActionDiscoveryFinished);

            filter.AddAction(BluetoothDevice.ActionBondStateChanged);


            Android.App.Application.Context.RegisterReceiver(receiver, filter);

            if (!_isReceiverBluetoothEventSubscribed)
            {
                // The lambda forwards receiver events into this method, which is how DeviceFound
                // and DeviceDiscoverEnded reach subscribers.
                receiver.BluetoothEventTriggered += (o, t) => this.DoOnBluetoothEventTriggered(t.BTEvent, t.Device, t.Message);
                _isReceiverBluetoothEventSubscribed = true;
            }

            // scanDuration is in milliseconds and must be positive, since System.Timers.Timer
            // rejects a zero or negative Interval.
            Timer aTimer = new Timer();
            // The timer fires on a thread-pool thread and would fire again after every interval,
            // which is why the handler stops and disposes it first.
            aTimer.Elapsed += (source, e) => this.UnregisterCustomBroadcastReceiver(source, e, receiver);
            // Set the Interval to "scanDuration" milliseconds.
            aTimer.Interval = scanDuration;
            aTimer.Enabled = true;

            // Start the scan for devices
            btAdapter.StartDiscovery();
        }

        /// <summary>
        /// Invoked when the timer ellapsed (after scanDuration ms).
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void UnregisterCustomBroadcastReceiver(Object source, ElapsedEventArgs e, BluetoothBroadcastReceiver receiver)
        {
            ((Timer)source).Stop();
            ((Timer)source).Dispose();

            // Cancel the scan for devices if the BTAdapter is still looking for devices
            if (btAdapter.IsDiscovering)
            {
                // If discovery already ended on its own, the receiver has raised
                // DeviceDiscoverEnded; only a scan cut short here raises it from the timer.
                btAdapter.CancelDiscovery();
                this.DoOnBluetoothEventTriggered(BluetoothEvent.DeviceDiscoverEnded, null, null);
            }



            receiver.BluetoothEventTriggered -= (o, t) => this.DoOnBluetoothEventTriggered(t.BTEvent, t.Device, t.Message);

            // Unregistering happens on every timer expiry, whether or not discovery was still
            // running.
            Android.App.Application.Context.UnregisterReceiver(receiver);
            _isReceiverBluetoothEventSubscribed = false;
        }

        public async override Task ConnectByGattAsync(IBluetoothDevice device, string serviceUUID, string rxCharasteristicUUID, string txCharasteristicUUID, string clientCharacteristicConfigDescriptorUUID)
        {
            // Set before validation, so a rejected device or a null BluetoothDevice still leaves
            // the status at ConnectingDevice.
            _status = BluetoothStatus.ConnectingDevice;

            //try to cancel device search, just to be safe.
            if (btAdapter.IsDiscovering)
            {
                // A running scan is cancelled even when the device turns out to be invalid below.
                btAdapter.CancelDiscovery();
            }

            //check to the the connectionGatt is asked on the good device type and continue.
            if (!(device is AndroidBluetoothDevice))
            {
                // A null device also fails this check and is reported the same way.
                this.DoOnBluetoothEventTriggered(BluetoothEvent.ErrorOccured, null, "Device must be of type AndroidBluetoothDevice");
                return;
            }

            AndroidBluetoothDevice androidDevice = (AndroidBluetoothDevice)device;

            if (androidDevice?.BluetoothDevice != null)
            {
                try
                {
                    //subscribe to gatt callback
                    if (!_isGattCallBackBluetoothEventTriggeredSubscribed)
                    {
                        // The flag is never cleared, so this handler stays attached for the life
                        // of the instance.
                        _bluetoothGattCallback.BluetoothEventTriggered += (o, t) => this.DoOnBluetoothEventTriggered(t.BTEvent, t.Device, t.Message);
                        _isGattCallBackBluetoothEventTriggeredSubscribed = true;
                    }

                    try
                    {
                        //setup UUID objects for Gatt connection
                        _serviceUUID = Java.Util.UUID.FromString(serviceUUID);
                        _rxCharasteristicUUID = Java.Util.UUID.FromString(rxCharasteristicUUID);
                        _txCharasteristicUUID = Java.Util.UUID.FromString(txCharasteristicUUID);
                        _clientCharacteristicConfigDescriptorUUID = Java.Util.UUID.FromString(clientCharacteristicConfigDescriptorUUID);
                    }
                    catch (Exception e)
                    {
                        // A bad UUID string is reported, and no connection is attempted.
                        this.DoOnBluetoothEventTriggered(BluetoothEvent.ErrorOccured, null, $"Error creating UUID Object : {e}");
                        return;
                    }

                    //ask for the Gatt; the client it replaces is closed, freeing its slot
                    _gatt?.Close();
                    // With autoConnect false, Android tries a direct connection now rather than
                    // waiting for the device to appear. The call runs on a worker thread and _gatt
                    // is set when it returns, while the outcome arrives later through
                    // OnConnectionStateChange.
                    await Task.Run(() => _gatt = androidDevice.BluetoothDevice.ConnectGatt(Android.App.Application.Context, false, _bluetoothGattCallback));

                }
                catch (Exception e)
                {
                    // Only exceptions from subscribing or from ConnectGatt reach here; the
                    // callback reports a connection that fails after ConnectGatt has returned.
                    this.DoOnBluetoothEventTriggered(BluetoothEvent.ErrorOccured, null, $"Error during ConnectGatt: {e}");
                }

            }
        }

        public void DoOnDeviceGattConnected()
        {
            // The client that connected: the callback can come before ConnectGatt has returned it.
            _gatt = _bluetoothGattCallback.Gatt;
            if (_gatt == null)
            {
                // Reached when DeviceConnected arrives with no stored client; service discovery is
                // not started.
                this.DoOnBluetoothEventTriggered(BluetoothEvent.ErrorOccured, null, "gatt is null, error during ConnectGatt");
                return;
            }
            _status = BluetoothStatus.DeviceConnected;
            // The result comes back through OnServicesDiscovered as GattServiceDiscoverEnded.
            _gatt.DiscoverServices();
        }

        public void DoOnServicesDiscoverEnded()
        {
            if (_gatt == null)
            {
                this.DoOnBluetoothEventTriggered(BluetoothEvent.ErrorOccured, null, "DoOnServicesDiscoverEnded : gatt is null");
                return;
            }
            // GetService returns null when the peripheral lacks the configured service, which is
            // reported below as an error.
            BluetoothGattService btservice = _gatt.GetService(_serviceUUID);
            if (btservice != null)
            {
                // Either characteristic can be null here; TX is checked next, while a missing RX
                // shows up only when a command is sent.
                _rXCharacteristic = btservice.GetCharacteristic(_rxCharasteristicUUID);
                _tXCharacteristic = btservice.GetCharacteristic(_txCharasteristicUUID);
                SubscribeNotificationService();
            }
            else
            {
                this.DoOnBluetoothEventTriggered(BluetoothEvent.ErrorOccured, null, "DoOnServicesDiscoverEnded : service is null");
            }
        }

        private void SubscribeNotificationService()
        {
            // The TX characteristic must be in the service and support Notify.
            if (_tXCharacteristic == null)
            {
                this.DoOnBluetoothEventTriggered(BluetoothEvent.ErrorOccured, null, "TXCharacteristic not found");
                return;
            }
            // Properties is a bit mask, so a zero result after masking with Notify means the
            // peripheral cannot push values.
            if ((_tXCharacteristic.Properties & GattProperty.Notify) == 0)
            {
                this.DoOnBluetoothEventTriggered(BluetoothEvent.ErrorOccured, null, "TXCharacteristic does not accept NOTIFY");
                return;
            }
            // This only tells the local stack to deliver notifications; the peripheral starts
            // sending them after the CCCD write below.
            _gatt.SetCharacteristicNotification(_tXCharacteristic, true);
            // Write to the CCCD - without this step the `OnCharacteristicChanged` callback will not work
            var descriptor = _tXCharacteristic.GetDescriptor(_clientCharacteristicConfigDescriptorUUID);
            if (descriptor != null)
            {
                descriptor.SetValue(BluetoothGattDescriptor.EnableNotificationValue.ToArray());
                // A true result only means the write was started; success arrives later through
                // OnDescriptorWrite as GattDescriptorWriteSuccess.
                if (!this.internalWriteDescriptorWorkaround(descriptor))
                {
                    this.DoOnBluetoothEventTriggered(BluetoothEvent.ErrorOccured, null, "Error occurend during WriteDescriptor");
                }
            }
            else
            {
                this.DoOnBluetoothEventTriggered(BluetoothEvent.ErrorOccured, null, "Descriptor not found");
            }
        }

        //Writes the descriptor with the default write type, then restores the previous write type.
        private bool internalWriteDescriptorWorkaround(BluetoothGattDescriptor descriptor)
        {
            if (_gatt == null || descriptor == null)
                return false;

            var characteristic = descriptor.Characteristic;
            // The previous write type is saved so the characteristic keeps it for later writes,
            // such as the NoResponse type that SendCommandByGatt may set.
            var writeType = characteristic.WriteType;
            characteristic.WriteType = GattWriteType.Default;
            // Returns once the request is queued, so the restore on the next line does not wait
            // for the write to finish.
            var success = _gatt.WriteDescriptor(descriptor);
            characteristic.WriteType = writeType;

            return success;
        }

        public void DoOnDescriptorWriteSuccess()
        {
            if (_gatt == null || _tXCharacteristic == null)
            {
                this.DoOnBluetoothEventTriggered(BluetoothEvent.ErrorOccured, null, "DoOnDescriptorWriteSuccess gatt ou TXCharacteristic are null");
                return;
            }
            // CustomBluetoothGattCallback does not override OnCharacteristicRead, so this read
            // raises no plugin event.
            _gatt.ReadCharacteristic(_tXCharacteristic);

        }

        public override void SendCommandByGatt(string command)
        {
            // NoResponse is chosen only when the RX characteristic advertises WriteNoResponse;
            // otherwise its current write type is kept.
            if (_rXCharacteristic != null && (_rXCharacteristic.Properties & GattProperty.WriteNoResponse) > 0)
            {
                _rXCharacteristic.WriteType = GattWriteType.NoResponse;
            }

            if (_rXCharacteristic != null)
            {
                // A write carries MAX_GATT_PACKET_SIZE (20) bytes at the default MTU, so the command
                // goes in packets, cut where a character starts: this one now, the rest once it is
                // written (GattCharacteristicWriteSuccess).
                byte[] value = Encoding.UTF8.GetBytes(command);
                // An empty command gives size 0, a zero-byte packet and an empty rest, so no
                // follow-up write is made.
                int size = Math.Min(value.Length, MAX_GATT_PACKET_SIZE);
                // Example: 19 ASCII bytes followed by "é" (0xC3 0xA9) make 21 bytes. Size starts
                // at 20, and value[20] is 0xA9, a continuation byte, so size drops to 19. There
                // 0xC3 starts a character and the loop stops, so 19 bytes are sent and "é" becomes
                // the rest.
                while (size < value.Length && (value[size] & 0xC0) == 0x80)
                {
                    size--;
                }
                // The rest is stored before the write so the success callback can find it, and it
                // decodes cleanly because the cut falls on the start of a character.
                _commandRest = Encoding.UTF8.GetString(value, size, value.Length - size);
                if (_rXCharacteristic.SetValue(value.Take(size).ToArray()))
                {
                    // Returns false when the stack refuses to start the write, for example while
                    // another GATT operation is still pending.
                    if (!_gatt.WriteCharacteristic(_rXCharacteristic))
                    {
                        this.DoOnBluetoothEventTriggered(BluetoothEvent.ErrorOccured, null, "SendCommandByGatt : Error during WriteCharacteristic");
                    }
                }
                else
                {

                    this.DoOnBluetoothEventTriggered(BluetoothEvent.ErrorOccured, null, "SendCommandByGatt : Error setting value in RXCharacteristic");
                }
            }
            else
            {
                this.DoOnBluetoothEventTriggered(BluetoothEvent.ErrorOccured, null, "SendCommandByGatt : RXCharacteristic is null, can't send command");
            }
        }


        //new code for GATT
        public override void DisconnectionGatt()
        {
            try
            {
                // Only the GATT states call Disconnect; the resulting Disconnected callback sets
                // the status to DeviceDisconnected.
                switch (_status)
                {
                    // States with no GATT client are left alone, apart from stopping a running
                    // scan.
                    case BluetoothStatus.None:
                        break;
                    case BluetoothStatus.SearchingDevice:
                        if (btAdapter.IsDiscovering)
                        {
                            btAdapter.CancelDiscovery();
                        }
                        break;
                    case BluetoothStatus.DeviceDiscoverEnded:
                        break;
                    case BluetoothStatus.ConnectingDevice:
                    case BluetoothStatus.GattServiceDiscovering:
                    case BluetoothStatus.DeviceConnected:
                    case BluetoothStatus.GattServiceDiscoverEnded:
                    case BluetoothStatus.GattDescriptorWriteSuccess:
                        // Any exception here, such as one from a null client, is caught below and
                        // reported as an ErrorOccured event rather than thrown.
                        _gatt.Disconnect();
                        break;
                    case BluetoothStatus.DeviceDisconnected:
                        break;
                }
            }
            catch (Exception e)
            {
                this.DoOnBluetoothEventTriggered(BluetoothEvent.ErrorOccured, null, "DisconnectionGatt : Error : " + e);
            }

        }
        #endregion
    }
}
