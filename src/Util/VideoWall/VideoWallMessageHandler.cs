using System.Collections.Generic;
using VideoOS.Platform.Messaging;

namespace VideoOS.Platform.Util.VideoWall
{
    /// <summary>
    /// Hands the video wall control commands sent in this environment on to the server's message
    /// communication, where the video walls receive them. Created by VideoWallHelperPlugin.Init and
    /// released by Close.
    /// </summary>
    internal class VideoWallMessageHandler
    {
        private static readonly string[] CommandIds =
        {
            MessageId.Control.VideoWallPresetActivateCommand,
            MessageId.Control.VideoWallShowTextCommand,
            MessageId.Control.VideoWallSetLayoutCommand,
            MessageId.Control.VideoWallSetLayoutAndCamerasCommand,
            MessageId.Control.VideoWallSetCamerasCommand,
            MessageId.Control.VideoWallRemoveCamerasCommand,
            MessageId.Control.VideoWallApplyXmlCommand
        };

        private readonly List<object> _receivers = new List<object>();

        internal VideoWallMessageHandler()
        {
            foreach (string messageId in CommandIds)
                _receivers.Add(EnvironmentManager.Instance.RegisterReceiver(CommandHandler, new MessageIdFilter(messageId)));
        }

        /// <summary>
        /// Sends a command to the master site's server; without a message communication to it the command is dropped.
        /// </summary>
        private object CommandHandler(Message message, FQID destination, FQID sender)
        {
            MessageCommunication communication = MessageCommunicationManager.Get(EnvironmentManager.Instance.MasterSite.ServerId);
            if (communication != null)
                communication.TransmitMessage(message, null, destination, sender);
            return null;
        }

        /// <summary>
        /// Unregisters the receivers.
        /// </summary>
        internal void Close()
        {
            foreach (object receiver in _receivers)
                EnvironmentManager.Instance.UnRegisterReceiver(receiver);
            _receivers.Clear();
        }
    }
}
