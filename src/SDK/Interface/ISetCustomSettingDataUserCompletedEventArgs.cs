/*
 * Completion arguments carrying the SetCustomSettingDataUser outcome as its Result.
 */
namespace VideoOS.Platform.SDK.Interface
{
    public interface ISetCustomSettingDataUserCompletedEventArgs : IAsyncCompletedEventArgs
    {
        SetCustomSettingResultType Result { get; }
    }
}
