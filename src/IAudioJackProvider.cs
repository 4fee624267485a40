namespace Briteza.CommonAccessories
{
    /// <summary>
    /// Common contract of accessories with an audio jack.
    /// </summary>
    public interface IAudioJackProvider
    {
    }
}
