// Stand-in for Mono.Android's Android.Bluetooth: one adapter and one simulated appliance named "EvlaNo"
// (Nordic UART profile). Broadcasts reach receivers on the main thread, GATT callbacks come on one
// background "binder" thread, in Android's order and never inside the call that caused them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidStandIn;
using Java.Util;

namespace Android.Bluetooth
{
    public enum Bond
    {
        None = 10,
        Bonding = 11,
        Bonded = 12
    }

    public enum GattStatus
    {
        Success = 0,
        ReadNotPermitted = 2,
        WriteNotPermitted = 3,
        RequestNotSupported = 6,
        Failure = 257
    }

    public enum ProfileState
    {
        Disconnected = 0,
        Connecting = 1,
        Connected = 2,
        Disconnecting = 3
    }

    [Flags]
    public enum GattProperty
    {
        Read = 2,
        WriteNoResponse = 4,
        Write = 8,
        Notify = 16
    }

    [Flags]
    public enum GattPermission
    {
        Read = 1,
        Write = 16
    }

    public enum GattWriteType
    {
        NoResponse = 1,
        Default = 2
    }

    public enum GattServiceType
    {
        Primary = 0,
        Secondary = 1
    }

    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        public const string ActionDiscoveryStarted = "android.bluetooth.adapter.action.DISCOVERY_STARTED";
        public const string ActionDiscoveryFinished = "android.bluetooth.adapter.action.DISCOVERY_FINISHED";

        private static readonly BluetoothAdapter Adapter = new BluetoothAdapter();
        private readonly object _lock = new object();
        private int _discovery;
        private bool _discovering;

        public static BluetoothAdapter DefaultAdapter => AndroidDevice.BluetoothSupported ? Adapter : null;

        public bool IsEnabled => AndroidDevice.BluetoothEnabled;

        public bool IsDiscovering
        {
            get
            {
                lock (_lock)
                {
                    return _discovering;
                }
            }
        }

        // STARTED now, FOUND for the appliance when in range, FINISHED when the inquiry ends.
        public bool StartDiscovery()
        {
            if (!IsEnabled)
            {
                return false;
            }
            int discovery;
            lock (_lock)
            {
                discovery = ++_discovery;
                _discovering = true;
            }
            Application.Context.SendBroadcast(new Intent(ActionDiscoveryStarted));
            Task.Delay(300).ContinueWith(_ =>
            {
                if (Running(discovery) && AndroidDevice.ApplianceInRange)
                {
                    Application.Context.SendBroadcast(new Intent(BluetoothDevice.ActionFound).PutExtra(BluetoothDevice.ExtraDevice, Appliance.Device));
                }
            });
            Task.Delay(1200).ContinueWith(_ => EndDiscovery(discovery));
            return true;
        }

        public bool CancelDiscovery()
        {
            int discovery;
            lock (_lock)
            {
                discovery = _discovery;
            }
            EndDiscovery(discovery);
            return IsEnabled;
        }

        private bool Running(int discovery)
        {
            lock (_lock)
            {
                return _discovering && _discovery == discovery;
            }
        }

        private void EndDiscovery(int discovery)
        {
            lock (_lock)
            {
                if (!_discovering || _discovery != discovery)
                {
                    return;
                }
                _discovering = false;
            }
            Application.Context.SendBroadcast(new Intent(ActionDiscoveryFinished));
        }
    }

    public sealed class BluetoothDevice : Java.Lang.Object, IParcelable
    {
        public const string ActionFound = "android.bluetooth.device.action.FOUND";
        public const string ActionBondStateChanged = "android.bluetooth.device.action.BOND_STATE_CHANGED";
        public const string ExtraDevice = "android.bluetooth.device.extra.DEVICE";

        internal BluetoothDevice(string name, string address)
        {
            Name = name;
            Address = address;
        }

        public string Name { get; }
        public string Address { get; }
        /// <summary>
        /// Always None in this stub, unlike Android, which reports the device's actual bond state.
        /// </summary>
        public Bond BondState => Bond.None;

        /// <summary>
        /// autoConnect is ignored. The stub either connects at once or fails, whereas Android with
        /// autoConnect true waits and connects when the device becomes available.
        /// </summary>
        public BluetoothGatt ConnectGatt(Context context, bool autoConnect, BluetoothGattCallback callback)
        {
            if (!AndroidDevice.BluetoothEnabled)
            {
                return null;
            }
            var gatt = new BluetoothGatt(this, callback);
            gatt.Connect();
            return gatt;
        }
    }

    public abstract class BluetoothGattCallback : Java.Lang.Object
    {
        public virtual void OnConnectionStateChange(BluetoothGatt gatt, [GeneratedEnum] GattStatus status, [GeneratedEnum] ProfileState newState)
        {
        }

        public virtual void OnServicesDiscovered(BluetoothGatt gatt, [GeneratedEnum] GattStatus status)
        {
        }

        public virtual void OnCharacteristicRead(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, [GeneratedEnum] GattStatus status)
        {
        }

        public virtual void OnCharacteristicWrite(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, [GeneratedEnum] GattStatus status)
        {
        }

        public virtual void OnCharacteristicChanged(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
        {
        }

        public virtual void OnDescriptorWrite(BluetoothGatt gatt, BluetoothGattDescriptor descriptor, [GeneratedEnum] GattStatus status)
        {
        }
    }

    // A GATT client: it holds one of the stack's 32 client slots (GATT_MAX_APPS) from ConnectGatt to Close, and
    // gets no callback once closed.
    public sealed class BluetoothGatt : Java.Lang.Object
    {
        private const int MaxClients = 32;
        private static readonly object ClientsLock = new object();
        private static int _clients;
        private BluetoothGattCallback _callback;
        private List<BluetoothGattService> _services = new List<BluetoothGattService>();
        private volatile bool _connected;
        private bool _registered;

        internal BluetoothGatt(BluetoothDevice device, BluetoothGattCallback callback)
        {
            Device = device;
            _callback = callback;
        }

        public BluetoothDevice Device { get; }

        public IList<BluetoothGattService> Services => _services;

        internal bool IsConnected => _connected;

        internal static int Clients
        {
            get
            {
                lock (ClientsLock)
                {
                    return _clients;
                }
            }
        }

        public bool DiscoverServices()
        {
            if (!_connected)
            {
                return false;
            }
            GattThread.Post(40, () =>
            {
                if (_connected)
                {
                    _services = Appliance.Profile();
                    _callback?.OnServicesDiscovered(this, GattStatus.Success);
                }
            });
            return true;
        }

        public BluetoothGattService GetService(UUID uuid) => _services.FirstOrDefault(s => s.Uuid.Equals(uuid));

        public bool SetCharacteristicNotification(BluetoothGattCharacteristic characteristic, bool enable)
        {
            if (characteristic == null)
            {
                return false;
            }
            // Only a flag on the characteristic is set here. The appliance's Notify also needs the
            // descriptor written with the enable value before it sends anything.
            characteristic.NotificationsEnabled = enable;
            return true;
        }

        public bool WriteDescriptor(BluetoothGattDescriptor descriptor)
        {
            if (!_connected || descriptor == null)
            {
                return false;
            }
            var value = descriptor.GetValue();
            GattThread.Post(30, () =>
            {
                descriptor.Written = value;
                _callback?.OnDescriptorWrite(this, descriptor, GattStatus.Success);
            });
            return true;
        }

        public bool ReadCharacteristic(BluetoothGattCharacteristic characteristic)
        {
            if (!_connected || characteristic == null || (characteristic.Properties & GattProperty.Read) == 0)
            {
                return false;
            }
            // The callback reports success without fetching anything, so the characteristic keeps
            // whatever value it already held, unlike Android, which fills it with the value read
            // from the device.
            GattThread.Post(30, () => _callback?.OnCharacteristicRead(this, characteristic, GattStatus.Success));
            return true;
        }

        public bool WriteCharacteristic(BluetoothGattCharacteristic characteristic)
        {
            if (!_connected || characteristic == null || (characteristic.Properties & (GattProperty.Write | GattProperty.WriteNoResponse)) == 0)
            {
                return false;
            }
            // A write without response is one ATT packet: the default MTU of 23 bytes less its 3-byte header.
            // Android cuts what is longer.
            var value = characteristic.GetValue();
            if (characteristic.WriteType == GattWriteType.NoResponse && value?.Length > 20)
            {
                value = value.Take(20).ToArray();
            }
            GattThread.Post(30, () =>
            {
                _callback?.OnCharacteristicWrite(this, characteristic, GattStatus.Success);
                Appliance.Receive(this, value);
            });
            return true;
        }

        public void Disconnect()
        {
            if (!_connected)
            {
                return;
            }
            _connected = false;
            GattThread.Post(30, () => _callback?.OnConnectionStateChange(this, GattStatus.Success, ProfileState.Disconnected));
        }

        public void Close()
        {
            _connected = false;
            _callback = null;
            lock (ClientsLock)
            {
                _clients -= _registered ? 1 : 0;
                _registered = false;
            }
        }

        // With no client slot left the registration fails, reported as a failed connection (GATT_FAILURE).
        // Android gives up on an unreachable device with status 133 (GATT_ERROR).
        internal void Connect()
        {
            lock (ClientsLock)
            {
                _registered = _clients < MaxClients;
                _clients += _registered ? 1 : 0;
            }
            if (!_registered)
            {
                GattThread.Post(0, () => _callback?.OnConnectionStateChange(this, GattStatus.Failure, ProfileState.Disconnected));
                return;
            }
            if (!AndroidDevice.ApplianceInRange)
            {
                GattThread.Post(2000, () => _callback?.OnConnectionStateChange(this, (GattStatus)133, ProfileState.Disconnected));
                return;
            }
            GattThread.Post(50, () =>
            {
                var callback = _callback;
                if (callback == null)
                {
                    return;
                }
                _connected = true;
                Appliance.Link = this;
                callback.OnConnectionStateChange(this, GattStatus.Success, ProfileState.Connected);
            });
        }

        // Link loss is reported with status 8 (GATT_CONN_TIMEOUT).
        internal void LinkLost()
        {
            if (_connected)
            {
                _connected = false;
                GattThread.Post(0, () => _callback?.OnConnectionStateChange(this, (GattStatus)8, ProfileState.Disconnected));
            }
        }

        internal void Notify(BluetoothGattCharacteristic characteristic)
        {
            _callback?.OnCharacteristicChanged(this, characteristic);
        }
    }

    public sealed class BluetoothGattService : Java.Lang.Object
    {
        private readonly List<BluetoothGattCharacteristic> _characteristics = new List<BluetoothGattCharacteristic>();

        /// <summary>
        /// The service type is ignored in this stub.
        /// </summary>
        public BluetoothGattService(UUID uuid, GattServiceType serviceType)
        {
            Uuid = uuid;
        }

        public UUID Uuid { get; }

        public IList<BluetoothGattCharacteristic> Characteristics => _characteristics;

        public bool AddCharacteristic(BluetoothGattCharacteristic characteristic)
        {
            _characteristics.Add(characteristic);
            return true;
        }

        public BluetoothGattCharacteristic GetCharacteristic(UUID uuid) => _characteristics.FirstOrDefault(c => c.Uuid.Equals(uuid));
    }

    public sealed class BluetoothGattCharacteristic : Java.Lang.Object
    {
        private readonly List<BluetoothGattDescriptor> _descriptors = new List<BluetoothGattDescriptor>();
        private byte[] _value;

        /// <summary>
        /// Permissions are ignored. The write type is NoResponse only when write without response
        /// is allowed and write with response is not. With both allowed, as on the RX
        /// characteristic, this stub picks Default, where Android picks NoResponse.
        /// </summary>
        public BluetoothGattCharacteristic(UUID uuid, GattProperty properties, GattPermission permissions)
        {
            Uuid = uuid;
            Properties = properties;
            WriteType = (properties & GattProperty.WriteNoResponse) != 0 && (properties & GattProperty.Write) == 0 ? GattWriteType.NoResponse : GattWriteType.Default;
        }

        public UUID Uuid { get; }
        public GattProperty Properties { get; }
        public GattWriteType WriteType { get; set; }
        public IList<BluetoothGattDescriptor> Descriptors => _descriptors;
        internal bool NotificationsEnabled { get; set; }

        public bool AddDescriptor(BluetoothGattDescriptor descriptor)
        {
            descriptor.Characteristic = this;
            _descriptors.Add(descriptor);
            return true;
        }

        public BluetoothGattDescriptor GetDescriptor(UUID uuid) => _descriptors.FirstOrDefault(d => d.Uuid.Equals(uuid));

        public byte[] GetValue() => _value;

        public bool SetValue(string value)
        {
            _value = Encoding.UTF8.GetBytes(value ?? "");
            return true;
        }

        public bool SetValue(byte[] value)
        {
            _value = value;
            return true;
        }
    }

    public sealed class BluetoothGattDescriptor : Java.Lang.Object
    {
        private byte[] _value;

        /// <summary>
        /// Permissions are ignored in this stub.
        /// </summary>
        public BluetoothGattDescriptor(UUID uuid, GattPermission permissions)
        {
            Uuid = uuid;
        }

        public static IList<byte> EnableNotificationValue => new byte[] { 0x01, 0x00 };
        public static IList<byte> DisableNotificationValue => new byte[] { 0x00, 0x00 };

        public UUID Uuid { get; }
        public BluetoothGattCharacteristic Characteristic { get; internal set; }

        // The value the appliance last received through WriteDescriptor.
        internal byte[] Written { get; set; }

        public byte[] GetValue() => _value;

        public bool SetValue(byte[] value)
        {
            _value = value;
            return true;
        }
    }

    // Android's binder thread for GATT callbacks: one serial queue whose delays never reorder it.
    internal static class GattThread
    {
        private static readonly BlockingCollection<(DateTime Due, Action Action)> Queue = new BlockingCollection<(DateTime, Action)>();
        private static DateTime _last;

        static GattThread()
        {
            new Thread(Loop) { IsBackground = true, Name = "binder" }.Start();
        }

        internal static void Post(int delayMilliseconds, Action action)
        {
            lock (Queue)
            {
                var due = DateTime.UtcNow.AddMilliseconds(delayMilliseconds);
                _last = due > _last ? due : _last;
                Queue.Add((_last, action));
            }
        }

        private static void Loop()
        {
            foreach (var item in Queue.GetConsumingEnumerable())
            {
                var wait = item.Due - DateTime.UtcNow;
                if (wait > TimeSpan.Zero)
                {
                    Thread.Sleep(wait);
                }
                try
                {
                    item.Action();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("[binder] " + e);
                }
            }
        }
    }

    // The "EvlaNo" appliance: a Nordic UART peripheral. Packets written back to back (each as soon as the one
    // before is written) make one command "K=V;K=V"; it answers each command on TX with "OK <command>" (or
    // "ERR <command>"), then "Step done" once its D= duration has passed.
    internal static class Appliance
    {
        internal static readonly BluetoothDevice Device = new BluetoothDevice("EvlaNo", "E4:5F:01:A7:3C:10");
        private static readonly UUID ServiceUuid = UUID.FromString("6E400001-B5A3-F393-E0A9-E50E24DCCA9E");
        private static readonly UUID RxUuid = UUID.FromString("6E400002-B5A3-F393-E0A9-E50E24DCCA9E");
        private static readonly UUID TxUuid = UUID.FromString("6E400003-B5A3-F393-E0A9-E50E24DCCA9E");
        private static readonly UUID CccdUuid = UUID.FromString("00002902-0000-1000-8000-00805f9b34fb");
        private static readonly List<string> Received = new List<string>();
        private static readonly List<byte> Incoming = new List<byte>();
        private static int _packets;

        internal static BluetoothGatt Link { get; set; }

        internal static IReadOnlyList<string> Commands
        {
            get
            {
                lock (Received)
                {
                    return Received.ToArray();
                }
            }
        }

        internal static List<BluetoothGattService> Profile()
        {
            var service = new BluetoothGattService(ServiceUuid, GattServiceType.Primary);
            var tx = new BluetoothGattCharacteristic(TxUuid, GattProperty.Notify, GattPermission.Read);
            tx.AddDescriptor(new BluetoothGattDescriptor(CccdUuid, GattPermission.Read | GattPermission.Write));
            service.AddCharacteristic(new BluetoothGattCharacteristic(RxUuid, GattProperty.Write | GattProperty.WriteNoResponse, GattPermission.Write));
            service.AddCharacteristic(tx);
            return new List<BluetoothGattService> { service };
        }

        internal static void DropLink()
        {
            Link?.LinkLost();
            Link = null;
        }

        // The command ends when no packet is queued behind its last one on the binder thread.
        internal static void Receive(BluetoothGatt gatt, byte[] value)
        {
            int packet;
            lock (Incoming)
            {
                Incoming.AddRange(value ?? new byte[0]);
                packet = ++_packets;
            }
            GattThread.Post(0, () => Execute(gatt, packet));
        }

        private static void Execute(BluetoothGatt gatt, int packet)
        {
            byte[] value;
            lock (Incoming)
            {
                if (packet != _packets)
                {
                    return;
                }
                value = Incoming.ToArray();
                Incoming.Clear();
            }
            var command = Encoding.UTF8.GetString(value).Trim('\0', '\r', '\n', ' ');
            lock (Received)
            {
                Received.Add(command);
            }
            var fields = command.Split(';', StringSplitOptions.RemoveEmptyEntries).Select(f => f.Split('=', 2).Select(p => p.Trim()).ToArray()).ToList();
            if (fields.Count == 0 || fields.Any(f => f.Length != 2 || f[0].Length == 0))
            {
                Notify(gatt, "ERR " + command);
                return;
            }
            Notify(gatt, "OK " + string.Join(";", fields.Select(f => f[0].ToUpperInvariant() + "=" + f[1])));
            var duration = fields.FirstOrDefault(f => f[0].ToUpperInvariant() == "D");
            var seconds = duration != null && int.TryParse(duration[1], out var d) && d > 0 ? d : 0;
            Task.Delay(seconds * AndroidDevice.ApplianceMillisecondsPerSecond).ContinueWith(_ => GattThread.Post(0, () => Notify(gatt, "Step done")));
        }

        // Sent only while linked and after the app enabled notifications (flag and CCCD = 01 00).
        private static void Notify(BluetoothGatt gatt, string text)
        {
            var tx = gatt.GetService(ServiceUuid)?.GetCharacteristic(TxUuid);
            var written = tx?.GetDescriptor(CccdUuid)?.Written;
            if (!gatt.IsConnected || tx == null || !tx.NotificationsEnabled || written == null || !written.SequenceEqual(BluetoothGattDescriptor.EnableNotificationValue))
            {
                return;
            }
            tx.SetValue(text);
            gatt.Notify(tx);
        }
    }
}
