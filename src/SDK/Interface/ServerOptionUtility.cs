/*
 * Extension method for checking that a server option has usable data.
 */
namespace VideoOS.Platform.SDK.Interface
{
    public static class ServerOptionUtility
    {
        /// <summary>
        /// Returns false for a null option or for a null Key or Value; empty strings still count as
        /// valid.
        /// </summary>
        public static bool IsValid(this IServerOption @this)
        {
            return @this != null && @this.Key != null && @this.Value != null;
        }
    }
}
