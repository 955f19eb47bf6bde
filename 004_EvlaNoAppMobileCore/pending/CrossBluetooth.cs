// Placeholder for Plugin.Bluetooth's CrossBluetooth (003_Plugin) while 003 has no project: the
// csproj compiles this file only until ../003_Plugin/Plugin.Bluetooth.csproj exists. Delete it then.
using System;
using Plugin.Bluetooth.Abstractions;

namespace Plugin.Bluetooth
{
    public static class CrossBluetooth
    {
        public static IBluetooth Current => throw new NotImplementedException("Plugin.Bluetooth (003_Plugin) is not built yet.");
    }
}
