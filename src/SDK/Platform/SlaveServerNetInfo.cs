/*
 * Carries what is needed to connect to one slave server: its address, id, user name and password,
 * basic-user flag, user context and master system info, plus a ManualResetEvent for signalling
 * completion. All properties have private setters, so outside code only reads the values the
 * constructor stored.
 */
using System;
using System.Threading;
using VideoOS.Platform.SDK.Config;

namespace VideoOS.Platform.SDK.Platform
{
    internal class SlaveServerNetInfo
    {
        /// <summary>
        /// The event is supplied by the caller; this class only stores it and never sets or resets
        /// it.
        /// </summary>
        public ManualResetEvent DoneEvent { get; private set; }
        public ISystemInfo MasterInfo { get; private set; }
        public Uri ServerUri { get; private set; }
        public Guid ServerId { get; private set; }
        public string UserName { get; private set; }
        public string Password { get; private set; }
        public bool IsBasicUser { get; private set; }
        public System.Net.NetworkCredential ServerCredential { get; private set; }
        public UserContext UserContext { get; private set; }

        public SlaveServerNetInfo(Uri uri, Guid serverId, string userName, string password, bool isBasicUser, 
                                  ManualResetEvent doneEvent, UserContext userContext, ISystemInfo masterInfo)
        {
            ServerUri = uri;
            ServerId = serverId;
            UserName = userName;
            Password = password;
            IsBasicUser = isBasicUser;
            DoneEvent = doneEvent;
            UserContext = userContext;
            MasterInfo = masterInfo;
        }
    }
}
