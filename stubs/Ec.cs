// Stand-in for the embedded controller only the device has: keeps its values in memory by name.
using System.Collections.Generic;

namespace Briteza.I110ThirdGenWin11Accessories
{
    internal static class Ec
    {
        internal static readonly Dictionary<string, object> Values = new()
        {
            ["ProductName"] = "I110", ["BiosVersion"] = "1", ["EcVersion"] = "1", ["SerialNumber"] = "1",
            ["CycleCount"] = 0u, ["DesignCapacity"] = 5000u, ["FullChargeCapacity"] = 5000u,
            ["RemainingPercentage"] = 100u, ["BatteryMode"] = null, ["CriticalLevel"] = (ushort)5,
            ["Speaker"] = true, ["Headphone"] = true, ["VolumeButton"] = true, ["Switch1"] = false, ["Switch2"] = false,
            ["ForceRestart"] = false, ["RestartDelay"] = (ushort)0, ["Red"] = 0, ["Green"] = 0, ["Blue"] = 0,
            ["CpuTemperature"] = 40f
        };

        internal static bool Open() => true;
    }
}
