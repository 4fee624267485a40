/*
 * Lists error codes with fixed numeric values, which SdkException carries as ErrorCode.
 */
namespace Briteza.I110ThirdGenWin11Accessories
{
    public enum I110ThirdGenWin11Error
    {
        Unknown = 0,
        Failed = 1,
        ProductNotSupported = 2,
        FunctionNotSupported = 3,
        Unavailable = 4
    }
}
