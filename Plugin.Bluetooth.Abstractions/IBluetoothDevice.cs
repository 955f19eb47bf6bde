namespace Plugin.Bluetooth.Abstractions
{
    /// <summary>
    /// Interface to hold some device information
    /// </summary>
    public interface IBluetoothDevice
    {
        /// <summary>
        /// Both values are settable, so listeners may see them change.
        /// </summary>
        string Name { get; set; }
        string Address { get; set; }

    }
}
