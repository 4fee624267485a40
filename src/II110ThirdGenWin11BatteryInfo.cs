/*
 * Read-only battery details returned by GetBatteryInfo: serial number, charge-cycle count, design
 * and full-charge capacities, and remaining percentage.
 */
namespace Briteza.I110ThirdGenWin11Accessories
{
    public interface II110ThirdGenWin11BatteryInfo
    {
        string SerialNumber { get; }
        uint CycleCount { get; }
        uint DesignCapacity { get; }
        uint FullChargeCapacity { get; }
        uint RemainingPercentage { get; }
    }
}
