namespace VideoOS.Platform.Messaging
{
    /// <summary>
    /// Called with a message that matches the filter it was registered with.
    /// </summary>
    /// <param name="message">The message</param>
    /// <param name="destination">The destination of the message, or null</param>
    /// <param name="sender">The sender of the message, or null</param>
    /// <returns>An answer for the sender, or null</returns>
    public delegate object MessageReceiver(Message message, FQID destination, FQID sender);

    /// <summary>
    /// Handler of MessageCommunicationManager.ConnectionStateChangedEvent.
    /// </summary>
    public delegate void ConnectionStateChangedEventHandler(object sender, ConnectionStateChangedEventArgs e);
}
