using System;

namespace VideoOS.Platform.Mobile
{
    /// <summary>
    /// A transport that carries the meta channel's communication entries to the mobile server.
    /// </summary>
    interface ICommGateway
    {
        /// <summary>Whether the gateway is connected.</summary>
        bool IsConnected();

        /// <summary>Whether received data is waiting.</summary>
        bool DataAvailable();

        /// <summary>Connects to the server at uri, with extension as the path of the service.</summary>
        bool Connect(Uri uri, string extension = "");

        /// <summary>Connects again to the last server.</summary>
        bool ReConnect();

        /// <summary>Disconnects, sending communicationEntry as the last message.</summary>
        void Disconnect(MetaChannel.CommunicationEntry communicationEntry);

        /// <summary>Sends an entry and returns the answer.</summary>
        MetaChannel.CommunicationEntry SendAndReceive(MetaChannel.CommunicationEntry commEntry, bool withRetry);
    }
}
