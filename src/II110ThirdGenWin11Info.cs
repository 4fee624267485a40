/*
 * Read-only product name and BIOS, SDK and EC version strings returned by GetHardwareInfo.
 */
namespace Briteza.I110ThirdGenWin11Accessories
{
    public interface II110ThirdGenWin11Info
    {
        string ProductName { get; }
        string BiosVersion { get; }
        string SdkVersion { get; }
        string EcVersion { get; }
    }
}
