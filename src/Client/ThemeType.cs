namespace VideoOS.Platform.Client
{
    /// <summary>
    /// The colour scheme of a Theme.
    /// </summary>
    public enum ThemeType
    {
        /// <summary>Light colours.</summary>
        Light,
        /// <summary>Dark colours.</summary>
        Dark
    }
}
