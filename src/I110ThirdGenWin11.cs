/*
 * Exposes the device's accessory settings and readings as named values held by the embedded
 * controller Ec: each getter reads one or more values by name and casts them to the expected type,
 * and each setter writes one. Initialize opens the controller and sets a flag that every Read and
 * Write checks, so calls made before Initialize or after Uninitialize throw
 * NotInitializedException. Write calls Read first, so a name the controller does not hold is
 * refused with FunctionNotSupported before anything is stored. When logging is on, Write also
 * echoes each assignment to standard error. Methods that take an enum use the enum member's name
 * as the value name.
 */
using System;
using SdkError = Briteza.I110ThirdGenWin11Accessories.I110ThirdGenWin11Error;

namespace Briteza.I110ThirdGenWin11Accessories
{
    /// <summary>
    /// Controls the device's accessories through its embedded controller.
    /// </summary>
    public class I110ThirdGenWin11 : II110ThirdGenWin11
    {
        /// <summary>
        /// Both flags start false: initialized gates every Read and Write, and logging decides
        /// whether Write echoes to standard error.
        /// </summary>
        private bool initialized, logging;

        /// <summary>
        /// Stores the result of Ec.Open, so a failed open leaves the instance uninitialized and
        /// every later call throws.
        /// </summary>
        public bool Initialize() => initialized = Ec.Open();
        /// <summary>
        /// Only clears the flag; values written earlier stay in Ec.Values.
        /// </summary>
        public void Uninitialize() => initialized = false;

        /// <summary>
        /// Only writes are echoed; reads are never logged.
        /// </summary>
        public void EnableLogging(bool enable) => logging = enable;

        /// <summary>
        /// SdkVersion comes from this class's assembly version through reflection, not from the
        /// controller; the other three fields are controller strings.
        /// </summary>
        public II110ThirdGenWin11Info GetHardwareInfo() => new I110ThirdGenWin11Info(
            (string)Read("ProductName"), (string)Read("BiosVersion"),
            typeof(I110ThirdGenWin11).Assembly.GetName().Version.ToString(), (string)Read("EcVersion"));

        /// <summary>
        /// Reads the five values in the record's parameter order, so a missing name throws
        /// SdkException before the record is built.
        /// </summary>
        public II110ThirdGenWin11BatteryInfo GetBatteryInfo() => new I110ThirdGenWin11BatteryInfo(
            (string)Read("SerialNumber"), (uint)Read("CycleCount"), (uint)Read("DesignCapacity"),
            (uint)Read("FullChargeCapacity"), (uint)Read("RemainingPercentage"));

        /// <summary>
        /// The enum value itself is stored, so the log shows its member name, e.g. "BatteryMode =
        /// AfterShutdown".
        /// </summary>
        public void SetBatteryMode(I110ThirdGenWin11BatteryMode mode) => Write("BatteryMode", mode);
        public void SetBatteryCriticalLevel(ushort level) => Write("CriticalLevel", level);
        public ushort GetBatteryCriticalLevel() => (ushort)Read("CriticalLevel");

        /// <summary>
        /// The value name is device.ToString(), e.g. "Headphone". An enum value with no member name
        /// gives its number as text, which is refused unless a value of that name exists.
        /// </summary>
        public void SetAudioDeviceEnabled(I110ThirdGenWin11AudioDevice device, bool enabled) =>
            Write(device.ToString(), enabled);
        public bool IsAudioDeviceEnabled(I110ThirdGenWin11AudioDevice device) => (bool)Read(device.ToString());

        public void SetVolumeButtonEnabled(bool enabled) => Write("VolumeButton", enabled);
        public bool IsVolumeButtonEnabled() => (bool)Read("VolumeButton");

        /// <summary>
        /// Uses the same naming as the audio devices: Switch2 reads and writes the value named
        /// "Switch2".
        /// </summary>
        public void SetSwitchPowerControlEnabled(I110ThirdGenWin11Switch sswitch, bool enabled) =>
            Write(sswitch.ToString(), enabled);
        public bool IsSwitchPowerControlEnabled(I110ThirdGenWin11Switch sswitch) => (bool)Read(sswitch.ToString());

        /// <summary>
        /// The delay is written before the flag, so if RestartDelay is not supported the call
        /// throws before ForceRestart changes.
        /// </summary>
        public void SetForceRestartEnabled(bool enabled, ushort delay)
        {
            Write("RestartDelay", delay);
            Write("ForceRestart", enabled);
        }

        /// <summary>
        /// Both values are read on every call, so delay is filled even when the feature is off.
        /// </summary>
        public bool IsForceRestartEnabled(out ushort delay)
        {
            delay = (ushort)Read("RestartDelay");
            return (bool)Read("ForceRestart");
        }

        public void FlashLed(I110ThirdGenWin11Led led, int count)
        {
            // The check runs before any controller access, so a count of 0 throws
            // ArgumentOutOfRangeException even on an uninitialized instance.
            if (count < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(count));
            }
            // The count itself is stored under the LED's name, e.g. 2 under "Green".
            Write(led.ToString(), count);
        }

        public float GetCpuTemperature(I110ThirdGenWin11TemperatureUnit unit)
        {
            var celsius = (float)Read("CpuTemperature");
            // For 100 °C this gives 100 * 9 / 5 + 32 = 212 °F or 373.15 K; any other unit returns
            // Celsius unchanged.
            return unit == I110ThirdGenWin11TemperatureUnit.Fahrenheit ? celsius * 9 / 5 + 32
                : unit == I110ThirdGenWin11TemperatureUnit.Kelvin ? celsius + 273.15f : celsius;
        }

        private object Read(string name)
        {
            // The initialized check comes first, so an uninitialized call reports
            // NotInitializedException even for a name the controller lacks.
            if (!initialized)
            {
                throw new NotInitializedException();
            }
            if (!Ec.Values.TryGetValue(name, out var value))
            {
                throw new SdkException(SdkError.FunctionNotSupported, name + " is not supported");
            }
            return value;
        }

        private void Write(string name, object value)
        {
            // The result is discarded; the call only enforces initialization and checks that the
            // name exists.
            Read(name);
            // Replaces the stored object without checking its type, so a getter's later cast
            // relies on setters writing the type that getter expects.
            Ec.Values[name] = value;
            if (logging)
            {
                Console.Error.WriteLine(name + " = " + value);
            }
        }
    }

    internal record I110ThirdGenWin11Info(string ProductName, string BiosVersion, string SdkVersion, string EcVersion)
        : II110ThirdGenWin11Info;

    internal record I110ThirdGenWin11BatteryInfo(string SerialNumber, uint CycleCount, uint DesignCapacity,
        uint FullChargeCapacity, uint RemainingPercentage) : II110ThirdGenWin11BatteryInfo;
}
