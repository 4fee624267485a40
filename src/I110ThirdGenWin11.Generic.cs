/*
 * Declares the control contract that callers program against: setup and teardown, logging,
 * hardware and battery queries, paired setters and getters for battery, audio, volume-button,
 * switch-power and forced-restart settings, and LED and CPU-temperature calls. The enums below
 * give the argument values those methods accept. It extends IAudioJackProvider, so any implementer
 * must also meet that interface.
 */
using Briteza.CommonAccessories;
using SdkError = Briteza.I110ThirdGenWin11Accessories.I110ThirdGenWin11Error;

namespace Briteza.I110ThirdGenWin11Accessories
{
    public interface II110ThirdGenWin11 : IAudioJackProvider
    {
        bool Initialize();
        void Uninitialize();

        void EnableLogging(bool enable);

        II110ThirdGenWin11Info GetHardwareInfo();
        II110ThirdGenWin11BatteryInfo GetBatteryInfo();

        void SetBatteryMode(I110ThirdGenWin11BatteryMode mode);
        void SetBatteryCriticalLevel(ushort level);
        ushort GetBatteryCriticalLevel();

        void SetAudioDeviceEnabled(I110ThirdGenWin11AudioDevice device, bool enabled);
        bool IsAudioDeviceEnabled(I110ThirdGenWin11AudioDevice device);
        
        void SetVolumeButtonEnabled(bool enabled);
        bool IsVolumeButtonEnabled();

        void SetSwitchPowerControlEnabled(I110ThirdGenWin11Switch sswitch, bool enabled);
        bool IsSwitchPowerControlEnabled(I110ThirdGenWin11Switch sswitch);

        /// <summary>
        /// The delay is set together with the enabled flag and read back through the out parameter
        /// of IsForceRestartEnabled, so both always travel as a pair.
        /// </summary>
        void SetForceRestartEnabled(bool enabled, ushort delay);
        bool IsForceRestartEnabled(out ushort delay);

        void FlashLed(I110ThirdGenWin11Led led, int count);
        float GetCpuTemperature(I110ThirdGenWin11TemperatureUnit unit);
    }

    public enum I110ThirdGenWin11BatteryMode
    {
        Disabled,
        Immediately,
        AfterShutdown
    }

    public enum I110ThirdGenWin11AudioDevice
    {
        Speaker,
        Headphone
    }

    public enum I110ThirdGenWin11Led
    {
        Red,
        Green,
        Blue
    }

    public enum I110ThirdGenWin11Switch
    {
        Switch1,
        Switch2
    }

    public enum I110ThirdGenWin11TemperatureUnit
    {
        Celcius,
        Fahrenheit,
        Kelvin
    }
}
