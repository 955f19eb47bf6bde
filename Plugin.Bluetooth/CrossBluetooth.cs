namespace Plugin.Bluetooth
{
	using System;
	using Plugin.Bluetooth.Abstractions;

	/// <summary>
	/// Cross platform Bluetooth implrementations
	/// </summary>
	public class CrossBluetooth
	{
		static Lazy<IBluetooth> implementation = new Lazy<IBluetooth>(() => CreateBluetooth(), System.Threading.LazyThreadSafetyMode.PublicationOnly);

		/// <summary>
		/// Gets if the plugin is supported on the current platform.
		/// </summary>
		public static bool IsSupported => implementation.Value == null ? false : true;

		/// <summary>
		/// Current plugin implementation to use
		/// </summary>
		public static IBluetooth Current
		{
			get
			{
				var ret = implementation.Value;
				if (ret == null)
				{
					throw NotImplementedInReferenceAssembly();
				}
				else
				{
					return ret;
				}
			}
		}

        static IBluetooth CreateBluetooth()
        {
#if NETSTANDARD1_0 || NETSTANDARD2_0
            return null;
#else
            return new BluetoothImplementation();
#endif
        }

        internal static Exception NotImplementedInReferenceAssembly() =>
         new NotImplementedException("This functionality is not implemented in the portable version of this assembly.  You should reference the NuGet package from your main application project in order to reference the platform-specific implementation.");
    }
}
