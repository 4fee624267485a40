namespace Briteza.CommonAccessories
{
    /// <summary>
    /// Common accessories contract for devices with an audio jack.
    /// </summary>
    public interface IAudioJackProvider
    {
    }
}
