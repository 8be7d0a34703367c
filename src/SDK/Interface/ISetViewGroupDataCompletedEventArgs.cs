/*
 * Completion arguments exposing the SetViewGroupData outcome as a read-only Result.
 */
namespace VideoOS.Platform.SDK.Interface
{
    public interface ISetViewGroupDataCompletedEventArgs : IAsyncCompletedEventArgs
    {
        SetViewGroupDataResultType Result { get; }
    }
}
