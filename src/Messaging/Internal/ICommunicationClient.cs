/*
 * Abstract internal contract for a messaging transport: initialise, store receiver registrations
 * with their filters, transmit messages between endpoints and objects, remove entries by id,
 * close, and report connection state and URI.
 */
using System;

namespace VideoOS.Platform.Messaging.Internal
{
    /// <summary>
    /// ICommunicationClient defines the interface for communication driver classes
    /// </summary>
    abstract class ICommunicationClient
    {
        abstract internal void Init();

        abstract internal void StoreForRegistration(MessageReceiver messageReceiver, CommunicationFilter communicationFilter);

        abstract internal void Transmit(Message message, FQID destinationEndPoint, FQID destinationObject, FQID sourceObject);

        abstract internal void ToBeRemoved(Guid id);

        abstract internal void Close();

        abstract internal bool IsConnected { get; set; }

        abstract internal Uri Uri { get; }
    }
}
