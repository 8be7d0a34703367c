namespace VideoOS.Platform.Mobile.Utilities
{
    /// <summary>
    /// Network helpers of the mobile video channel; the parameter classes name it in their usings only.
    /// </summary>
    public static class NetworkUtilities
    {
    }
}
