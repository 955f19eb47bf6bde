/*
 * Finds and connects to a Bluetooth device named "EvlaNo" over GATT for a settings screen, and
 * lets the user send a text command and see the reply. The view binds to a set of boolean flags
 * that track searching, found, not found, connected and error states. Each time the view appears,
 * ConnectToDevice subscribes once to the plugin's event stream and acts on the current Bluetooth
 * status. It then arms a timeout timer. Events are routed through DoOnBluetoothStatusChanged to
 * one handler per event kind, and a disconnect resets the flags and calls ConnectToDevice again.
 * InitializeBeforeNavigationAsync sets _bluetooth, so it must run before any connection attempt,
 * and ViewDisappearing removes the subscription.
 */
using EvlaNo.AppMobile.Core.Resources;
using Plugin.Bluetooth;
using Plugin.Bluetooth.Abstractions;
using Plugin.Bluetooth.Abstractions.Args;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Timer = System.Timers.Timer;

namespace EvlaNo.AppMobile.Core.ViewModels
{
	public class SettingsEvlaNoConnectionViewModel : ViewModelBase<bool>
	{
#region Attributs

		private IBluetooth _bluetooth;
		/// <summary>
		/// Copied from the navigation Parameter; when true, a DeviceConnected event navigates back
		/// instead of showing the connected state.
		/// </summary>
		private bool _mustCloseOnConnected;
		/// <summary>
		/// ConnectToDevice runs on every appearance, every search command and every disconnect, so
		/// this flag stops the same handler from being added more than once.
		/// </summary>
		private bool _isBluetoothStatusChangedSubscribed;
		/// <summary>
		/// Keeps the latest timeout timer so the next ConnectToDevice call can dispose it.
		/// </summary>
		private Timer _connectingDeviceTimer;
		private bool _bluetoothState;
		private string _errorMessage;
		private bool _evlaNoFound;
		private bool _noEvlaNoFound;
		private bool _connectedToEvlaNo;
		private bool _searchingEvlaNo;
		private string _commandToSend;
		private bool _hasValueReceived;
		private string _valueReceived;
		private bool _displayError;
#endregion Attributs

#region Constructuor

		public SettingsEvlaNoConnectionViewModel(ILogProvider logProvider, INavigationService navigationService)
			: base(logProvider, navigationService)
		{
		}

		public override string Title => Labels.MySettingsTitle;

		public override bool IsBackVisible => true;

		public bool BluetoothState
		{
			get { return _bluetoothState; }
			set { SetProperty(ref _bluetoothState, value); }
		}

		public string ErrorMessage
		{
			get { return _errorMessage; }
			set { SetProperty(ref _errorMessage, value); }
		}


		public bool EvlaNoFound
		{
			get { return _evlaNoFound; }
			set { SetProperty(ref _evlaNoFound, value); }
		}

		public bool NoEvlaNoFound
		{
			get { return _noEvlaNoFound; }
			set { SetProperty(ref _noEvlaNoFound, value); }
		}

		public bool ConnectedToEvlaNo
		{
			get { return _connectedToEvlaNo; }
			set { SetProperty(ref _connectedToEvlaNo, value); }
		}

		public bool SearchingEvlaNo
		{
			get { return _searchingEvlaNo; }
			set { SetProperty(ref _searchingEvlaNo, value); }
		}

		public string CommandToSend
		{
			get { return _commandToSend; }
			set { SetProperty(ref _commandToSend, value); }
		}

		public bool HasValueReceived
		{
			get { return _hasValueReceived; }
			set { SetProperty(ref _hasValueReceived, value); }
		}

		public string ValueReceived
		{
			get { return _valueReceived; }
			set { SetProperty(ref _valueReceived, value); }
		}

		#region Actions (commandes)

		/// <summary>
		/// Both commands run the same connection routine; each read of these properties builds a
		/// new Command object.
		/// </summary>
		public ICommand CheckBluetoothStateCommand => new Xamarin.Forms.Command(async () => await ConnectToDevice());
		public ICommand SearchEvlaNoCommand => new Xamarin.Forms.Command(async () => await ConnectToDevice());
		public ICommand SendCommandToBMCommand => new Xamarin.Forms.Command(async () => await SendCommandToBM());

		#endregion Actions (commandes)

		public bool DisplayError
		{
			get
			{
				return _displayError;
			}
			set
			{
				SetProperty(ref _displayError, value);
			}
		}

#endregion Constructuor

#region Méthodes

		public override async void ViewAppearing()
		{
			base.ViewAppearing();
			await ConnectToDevice();
		}
		public override async Task InitializeBeforeNavigationAsync()
		{
			// Parameter is the bool this view model is typed with.
			_mustCloseOnConnected = Parameter;
			ErrorMessage = "";
			DisplayError = false;
			SearchingEvlaNo = false;
			EvlaNoFound = false;
			NoEvlaNoFound = false;
			ConnectedToEvlaNo = false;
			HasValueReceived = false;
			ValueReceived = "";
			CommandToSend = "M=100;P=200;D=2";
			// ConnectToDevice reads _bluetooth.IsSupportedByDevice before anything else, so this
			// assignment must come first.
			_bluetooth = CrossBluetooth.Current;
		}

		public override async Task InitializeAfterNavigationAsync()
		{
			await Task.FromResult(0);
		}

		public override void ViewDisappearing()
		{
			// Resets the flag as well, so a later ConnectToDevice subscribes again.
			if (_isBluetoothStatusChangedSubscribed)
            {
				_bluetooth.BluetoothEventTriggered -= DoOnBluetoothStatusChanged;
				_isBluetoothStatusChangedSubscribed = false;
			}
			
			base.ViewDisappearing();
		}

		private async Task ConnectToDevice()
		{
			if (_bluetooth.IsSupportedByDevice)
			{
				// When Bluetooth is off, nothing else happens: no scan, no timer and no error
				// message, only BluetoothState false for the view.
				BluetoothState = _bluetooth.IsTurnedOn;
				if (BluetoothState)
				{
					if (_bluetooth == null)
					{
						ErrorMessage = "Erreur : CrossBluetooth.Current est null";
						DisplayError = true;
					}
					else
					{
						if (!_isBluetoothStatusChangedSubscribed)
                        {
							_bluetooth.BluetoothEventTriggered += DoOnBluetoothStatusChanged;
							_isBluetoothStatusChangedSubscribed = true;
						} 
						// GattDescriptorWriteSuccess is treated as already connected.
						// DeviceDisconnected scans straight away. Any other status first drops the
						// existing GATT connection and then scans.
						switch (_bluetooth.Status)
						{
							case BluetoothStatus.GattDescriptorWriteSuccess:
								SearchingEvlaNo = false;
								ConnectedToEvlaNo = true;
								break;
							case BluetoothStatus.DeviceDisconnected:
								SearchingEvlaNo = true;
								NoEvlaNoFound = false;
								_bluetooth.FindDevices(Configuration.Consts.SCAN_DURATION);
								break;
							default:
								SearchingEvlaNo = true;
								NoEvlaNoFound = false;
								_bluetooth.DisconnectionGatt();
								_bluetooth.FindDevices(Configuration.Consts.SCAN_DURATION);
								break;
						}
						// A new timer is created on every call and the previous one disposed, so
						// each retry after a disconnect has only its own 15 second timeout check.
						_connectingDeviceTimer?.Dispose();
						Timer connectingDeviceTimer = _connectingDeviceTimer = new Timer();
						// AutoReset is left at its default, but the handler stops the timer on its
						// first tick, so it acts as a one-shot. The interval is in milliseconds.
						connectingDeviceTimer.Elapsed += DoOnConnectingDeviceTimerElapsed;
						connectingDeviceTimer.Interval = Configuration.Consts.CONNECTION_DEVICE_TIMEOUT;
						connectingDeviceTimer.Enabled = true;
					}
				}
			}
			else
			{
				ErrorMessage = Labels.BluetoothNotSupportedDeviceMessage;
				DisplayError = true;
			}
		}

		private void DoOnConnectingDeviceTimerElapsed(object source, System.Timers.ElapsedEventArgs a)
		{
			((Timer)source).Stop();
			// If the connection has not reached GattDescriptorWriteSuccess by the timeout, a
			// synthetic ErrorOccured event is built. This makes the timeout message append to
			// ErrorMessage in the same way as plugin errors. The view then shows the not-found
			// state.
			if (_bluetooth == null || _bluetooth.Status != BluetoothStatus.GattDescriptorWriteSuccess)
				{
					DoOnBluetoothStatusChanged(this, new Plugin.Bluetooth.Abstractions.Args.BluetoothEventArgs()
					{
						BTEvent = BluetoothEvent.ErrorOccured,
						Message = Labels.BluetoothConnexionTimedOutErrorMessage
					});
					NoEvlaNoFound = true;
				}
			
		}
		private void DoOnBluetoothStatusChanged(object sender, BluetoothEventArgs a)
		{
			// BTStatusChanged, ScanModeChanged, ValueUpdated and any event not listed here are
			// ignored.
			switch (a.BTEvent)
			{
				case BluetoothEvent.BTStatusChanged:
				case BluetoothEvent.ScanModeChanged:
				case BluetoothEvent.ValueUpdated:
					break;
				case BluetoothEvent.DeviceFound:
					DoOnDeviceDiscovered(a);
					break;
				case BluetoothEvent.DeviceDiscoverEnded:
					DoOnDeviceDiscoverEnded();
					break;
				case BluetoothEvent.DeviceConnected:
					DoOnDeviceConnected();
					break;
				case BluetoothEvent.ValueReceived:
					DoOnValueReceived(a);
					break;
				case BluetoothEvent.DeviceDisconnected:
					DoOnDeviceDisconnected(a);
					break;
				case BluetoothEvent.BTPoweredOff:
					DoOnBTPoweredOff();
					break;
				case BluetoothEvent.ErrorOccured:
					DoOnErrorOccured(a);
					break;
			}
		}

		private void DoOnDeviceDiscovered(BluetoothEventArgs a)
		{
			if (a != null)
			{
				var device = a.Device;
				if (device != null)
				 {
					System.Console.WriteLine("BTM : Device trouvé : " + device.Name + " - " + device.Address);
					// The name must match exactly and is case-sensitive; other devices are only
					// logged. ConnectByGattAsync is not awaited, and its outcome arrives later as
					// a DeviceConnected, ErrorOccured or DeviceDisconnected event.
					if ("EvlaNo".Equals(device.Name))
					{
						EvlaNoFound = true;
						NoEvlaNoFound = false;
						SearchingEvlaNo = false;
						_bluetooth.ConnectByGattAsync(device, Configuration.Consts.MY_UUID_INSECURE_STRING, Configuration.Consts.RX_CHARACTERISTIC_UUID_STRING, Configuration.Consts.TX_CHARACTERISTIC_UUID_STRING, Configuration.Consts.CLIENT_CHARACTERISTIC_CONFIG_DESCRIPTOR_UUID_STRING);
					}
				}
			}
		}

		private void DoOnDeviceDiscoverEnded()
		{
			// For example, if the device was found but its connection is still pending when the
			// scan ends, EvlaNoFound is true, so "not found" is not shown.
			if (!EvlaNoFound && !ConnectedToEvlaNo) NoEvlaNoFound = true;
			SearchingEvlaNo = false;
		}

		private void DoOnDeviceConnected()
		{
			if (_mustCloseOnConnected)
			{
				// GoBackAsync is not awaited, and the flags are left as they were.
				NavigationService.GoBackAsync(this);
			}
            else
			{
				ErrorMessage = "";
				EvlaNoFound = false;
				NoEvlaNoFound = false;
				SearchingEvlaNo = false;
				ConnectedToEvlaNo = true;
			}
		}

		private void DoOnValueReceived(BluetoothEventArgs a)
		{
			if (a != null)
			{
				HasValueReceived = true;
				ValueReceived = a.Message;
			}
		}

		private void DoOnBTPoweredOff()
		{
			ErrorMessage = "";
			DisplayError = false;
			SearchingEvlaNo = false;
			EvlaNoFound = false;
			NoEvlaNoFound = false;
			ConnectedToEvlaNo = false;
			HasValueReceived = false;
			ValueReceived = "";
			BluetoothState = false;
		}
		private void DoOnErrorOccured(BluetoothEventArgs a)
		{
			if (a != null)
			{
				// Messages accumulate one per line until ErrorMessage is reset. Initialization,
				// DeviceConnected, BTPoweredOff and DeviceDisconnected all reset it.
				ErrorMessage += a.Message + "\n";
				DisplayError = true;
			}
		}

		/// <summary>
		/// This is async void because it is called from the event dispatcher. Every disconnect
		/// clears the session state and starts a new connection attempt for as long as the view
		/// stays subscribed.
		/// </summary>
		private async void DoOnDeviceDisconnected(BluetoothEventArgs a)
		{
			ErrorMessage = "Device déconnecté. tentative de reconnexion";
			if (a != null && !string.IsNullOrEmpty(a.Message))
			{
				ErrorMessage += "\n" + a.Message;
			}
			DisplayError = true;
			SearchingEvlaNo = false;
			EvlaNoFound = false;
			NoEvlaNoFound = false;
			ConnectedToEvlaNo = false;
			HasValueReceived = false;
			ValueReceived = "";
			await ConnectToDevice();
		}

		private async Task SendCommandToBM()
		{
			// Empty or whitespace-only commands are ignored. The previous reply is cleared so the
			// view shows only the answer to this command when a ValueReceived event arrives.
			if (!string.IsNullOrWhiteSpace(CommandToSend))
			{
				HasValueReceived = false;
				ValueReceived = "";
				_bluetooth.SendCommandByGatt(CommandToSend);
			}
		}
#endregion Méthodes

	}
}
