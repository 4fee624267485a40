/*
 * Runs xUnit tests against the shared static Ec.Values, using a fresh SDK instance per test: they
 * check initialization gating, set/get round trips, temperature conversion, stderr logging and LED
 * argument checks. Values written in one test stay in Ec.Values for later tests in the same
 * process.
 */
using System;
using Xunit;

namespace Briteza.I110ThirdGenWin11Accessories
{
    public class I110ThirdGenWin11Tests
    {
        private readonly I110ThirdGenWin11 sdk = new();

        [Fact]
        public void SettingsRoundTrip()
        {
            // Reading before Initialize must throw.
            Assert.Throws<NotInitializedException>(() => sdk.IsVolumeButtonEnabled());
            Assert.True(sdk.Initialize());
            sdk.SetVolumeButtonEnabled(false);
            sdk.SetBatteryCriticalLevel(9);
            sdk.SetAudioDeviceEnabled(I110ThirdGenWin11AudioDevice.Headphone, false);
            sdk.SetSwitchPowerControlEnabled(I110ThirdGenWin11Switch.Switch2, true);
            sdk.SetForceRestartEnabled(true, 30);
            Assert.False(sdk.IsVolumeButtonEnabled());
            Assert.Equal(9, sdk.GetBatteryCriticalLevel());
            Assert.False(sdk.IsAudioDeviceEnabled(I110ThirdGenWin11AudioDevice.Headphone));
            Assert.True(sdk.IsSwitchPowerControlEnabled(I110ThirdGenWin11Switch.Switch2));
            Assert.True(sdk.IsForceRestartEnabled(out var delay));
            Assert.Equal(30, delay);
            // After Uninitialize, reads throw again even though the stored values remain.
            sdk.Uninitialize();
            Assert.Throws<NotInitializedException>(() => sdk.IsVolumeButtonEnabled());
        }

        [Fact]
        public void ReadingsComeFromTheController()
        {
            // The values are set before Initialize, which does not reset them, so the getters
            // return 7 and 100.
            Ec.Values["CycleCount"] = 7u;
            Ec.Values["CpuTemperature"] = 100f;
            sdk.Initialize();
            Assert.Equal(7u, sdk.GetBatteryInfo().CycleCount);
            Assert.Equal("1.0.0.0", sdk.GetHardwareInfo().SdkVersion);
            // 100 °C traced through GetCpuTemperature gives 212 °F and 373.15 K.
            Assert.Equal(212f, sdk.GetCpuTemperature(I110ThirdGenWin11TemperatureUnit.Fahrenheit));
            Assert.Equal(373.15f, sdk.GetCpuTemperature(I110ThirdGenWin11TemperatureUnit.Kelvin));
        }

        [Fact]
        public void LoggingOnlyWhenEnabled()
        {
            var log = new System.IO.StringWriter();
            // Standard error is redirected so the test can capture what Write logs.
            Console.SetError(log);
            sdk.Initialize();
            sdk.FlashLed(I110ThirdGenWin11Led.Green, 2);
            // Logging is off by default, so the LED write prints nothing.
            Assert.Empty(log.ToString());
            sdk.EnableLogging(true);
            sdk.SetBatteryMode(I110ThirdGenWin11BatteryMode.AfterShutdown);
            // WriteLine appends Environment.NewLine after "name = value".
            Assert.Equal("BatteryMode = AfterShutdown" + Environment.NewLine, log.ToString());
        }

        [Fact]
        public void RefusesBadLedCalls()
        {
            sdk.Initialize();
            Assert.Throws<ArgumentOutOfRangeException>(() => sdk.FlashLed(I110ThirdGenWin11Led.Red, 0));
            // The test expects the name of LED value 3 to match no controller value, so Write's
            // inner Read throws SdkException with FunctionNotSupported.
            Assert.Equal(I110ThirdGenWin11Error.FunctionNotSupported,
                Assert.Throws<SdkException>(() => sdk.FlashLed((I110ThirdGenWin11Led)3, 1)).ErrorCode);
        }
    }
}
