/*
 * A background plugin that starts CommunicationServiceManager and then MessageCommunicationManager
 * when the host calls Init. It closes them in the same order on Close, and TargetEnvironments
 * declares four host environments for it.
 */
using System;
using System.Collections.Generic;
using VideoOS.Platform.Background;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Messaging.Internal;

namespace VideoOS.Platform.Util
{
    internal class ServiceHelperBackground : BackgroundPlugin
    {
        /// <summary>
        /// The list is created once and returned by reference, so a caller that modifies it changes
        /// what later reads return.
        /// </summary>
        List<EnvironmentType> _envTypes = new List<EnvironmentType>() { EnvironmentType.SmartClient, EnvironmentType.Administration, EnvironmentType.Standalone, EnvironmentType.Service };
        /// <summary>
        /// Returned by Id. Changing this value gives the plugin a new identity.
        /// </summary>
        Guid _id = new Guid("CE400F76-4416-4574-8F48-4591EED5A35B");

        public override void Init()
        {
            CommunicationServiceManager.Init();
            MessageCommunicationManager.Init();
        }

        public override void Close()
        {
            CommunicationServiceManager.Close();
            MessageCommunicationManager.Close();
        }

        public override Guid Id
        {
            get
            {
                return _id;
            }
        }

        public override string Name
        {
            get
            {
                return "ServiceHelperBackground";
            }
        }

        public override List<EnvironmentType> TargetEnvironments
        {
            get
            {
                return _envTypes;
            }
        }
    }
}
