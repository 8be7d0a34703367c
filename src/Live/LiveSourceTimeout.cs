namespace VideoOS.Platform.Live 
{
    /// <summary>
    /// Indication of a timed out request for media content.
    /// </summary>
    public class LiveSourceTimeout 
    {
    }
}
