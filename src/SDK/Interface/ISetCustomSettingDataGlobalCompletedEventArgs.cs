/*
 * Completion arguments carrying the SetCustomSettingDataGlobal outcome as its Result.
 */
namespace VideoOS.Platform.SDK.Interface
{
    public interface ISetCustomSettingDataGlobalCompletedEventArgs : IAsyncCompletedEventArgs
    {
        SetCustomSettingResultType Result { get; }
    }
}
