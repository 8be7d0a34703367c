/*
 * Carries one parsed request from Protocol.ProcessRequest to its caller: the command, the channel,
 * the session or PTZ data, and whether a response was already sent.
 */
using System.Collections.Generic;

namespace VideoOS.Platform.Data.MediaProviderInternal
{
    internal class RequestHeader
    {
        internal string Command = "";
        internal string Action;
        /// <summary>
        /// Stays 1 when the query has no DeviceNum.
        /// </summary>
        internal int Channel = 1;
        internal bool Error;
        internal bool ResponseSent;
        internal MediaProviderSession MediaProviderSession;
        internal List<string> ParameterIds = new List<string>();
        internal Dictionary<string,string> Parameters = new Dictionary<string,string>();
        internal Dictionary<string,string> SetParameters = new Dictionary<string,string>();
        internal string[] ParameterList;
        internal string CommandMessageId;
        internal object CommandData;
    }
}
