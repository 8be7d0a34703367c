namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// Defines commands against a recorder server.
    /// </summary>
    public partial interface IRecorder
    {
    }
}
