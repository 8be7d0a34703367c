namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// The category of an ItemNode or an item kind, used to group and filter items.
    /// </summary>
    public enum Category
    {
        /// <summary>Not known or not grouped.</summary>
        Unknown,
        /// <summary>A server.</summary>
        Server,
        /// <summary>A video source, such as a camera.</summary>
        VideoIn,
        /// <summary>An audio source, such as a microphone.</summary>
        AudioIn,
        /// <summary>An audio output, such as a speaker.</summary>
        AudioOut,
        /// <summary>An event or input that triggers something.</summary>
        TriggerIn,
        /// <summary>An output or action that can be triggered.</summary>
        TriggerOut,
        /// <summary>A text source, such as a transaction source.</summary>
        Text,
        /// <summary>A view, window or other layout.</summary>
        Layout,
        /// <summary>A user or a user group.</summary>
        User
    }
}
