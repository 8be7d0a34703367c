namespace VideoOS.Platform.Util.Security
{
    /// <summary>
    /// Values of SecurityNamespaceInfo.Structure, the layout of a security namespace's actions.
    /// </summary>
    internal static class SecurityNamespaceStructure
    {
        /// <summary>The actions form a flat list.</summary>
        internal const int flatAction = 0;
    }
}
