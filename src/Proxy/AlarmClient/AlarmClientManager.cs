/*
 * Connects to an event server's alarm service and keeps one client per server.
 * AlarmClientManager.GetAlarmClient maps the given server id to the server that holds the
 * registered event service, reads that service's first URI and its version, and asks
 * AlarmClientFactory for either a token client or an AlarmClientCredentials.
 * AlarmClientCredentials chooses a binding and endpoint once, in its constructor, from the event
 * server version, and rebuilds its WCF client from them whenever a call fails. Each forwarding
 * method makes up to three attempts before the exception reaches the caller. The manager caches
 * clients under one lock, replaces a cached client that is closed, closing or faulted, and opens a
 * client still in the Created state before returning it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Xml;

using VideoOS.Platform.Util;
using VideoOS.Platform.Login;
using VideoOS.Platform.Proxy.AlarmClient;

namespace VideoOS.Platform.Proxy.AlarmClient
{
	/// <summary>
	/// Forwards each IAlarmClient call to an AlarmCommandClient that authenticates with the cached
	/// Windows network credential; _binding and _endPointAddress are fixed at construction, so
	/// every rebuilt client talks to the same address in the same way.
	/// </summary>
	internal class AlarmClientCredentials: IAlarmClient, IDisposable
	{
        /// <summary>
        /// Used for the binding buffer size and all reader quotas (500,000,000), so large alarm
        /// lists and snapshots are not rejected by default limits.
        /// </summary>
        private const Int32 MESSAGE_BUFFER_SIZE = 500000000;
        /// <summary>
        /// Applied as MaxItemsInObjectGraph on every operation in CreateClient.
        /// </summary>
        private const Int32 MAX_ITEMS = 1000000;
        
        private AlarmCommandClient _client;
		/// <summary>
		/// CreateClient dereferences this on every rebuild, so LoginSettingsCache must return
		/// non-null settings for this server id.
		/// </summary>
		private LoginSettings _loginSettings;	// Cache for avoiding setting password every time

		private Version _eventServerVersion;

		private System.ServiceModel.Channels.Binding _binding;
		private System.ServiceModel.EndpointAddress _endPointAddress;
		/// <summary>
		/// Servers from this version on are reached through AlarmService2 with WSHttpBinding; older
		/// ones, or an unknown (null) version, use AlarmService with BasicHttpBinding.
		/// </summary>
		private Version _secureAlarmServiceVersion = new Version(10,2);

        internal AlarmClientCredentials(ServerId serverId, string eventServerAddr, Version eventServerVersion)
        {
			_eventServerVersion = eventServerVersion;
            _loginSettings = LoginSettingsCache.GetLoginSettings(serverId);
			if ((eventServerVersion == null) || (eventServerVersion < _secureAlarmServiceVersion))
			{
				//Create AlarmCommand client
				Uri alarmServiceAddress = new Uri(new Uri(eventServerAddr), "Central/AlarmService");

				_binding = CreateBasicHttpBindingCredentials();
				_endPointAddress = GetEndPointAddress(alarmServiceAddress);
			}
			else
			{
				//Create AlarmCommand client
				Uri alarmServiceAddress = new Uri(new Uri(eventServerAddr), "Central/AlarmService2");

				_binding = CreateWSHttpBindingCredentials();
				_endPointAddress = GetEndPointAddress(alarmServiceAddress);
			}
			// The binding and endpoint must be set before this call, because CreateClient builds
			// the client from those two fields.
			CreateClient();
		}

		public void Add(Data.Alarm alarm)
		{
			// Retry pattern shared by every forwarding method: the test sees 3, 2 and 1, giving
			// three attempts; after the third failure the counter is 0 and the original exception
			// is rethrown.
			int numberOfTries = 3;
			while (numberOfTries-- > 0)
			{
				try
				{
					_client.Add(alarm);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					// A failed call replaces the client with a new one built from the stored
					// binding and endpoint before the next attempt; the failed instance is not
					// closed here.
					CreateClient();
					continue;
				}
				break;
			}
		}

		public void AddAsEvent(Data.Alarm alarm)
		{
			int numberOfTries = 3;
			while (numberOfTries-- > 0)
			{
				try
				{
					_client.AddAsEvent(alarm);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				break;
			}
		}

		public void AddEvent(Data.BaseEvent baseEvent)
		{
			// A null version means the server did not report one; the event is then converted to
			// an alarm and sent through AddAsEvent, which has its own three-attempt retry.
			if (_eventServerVersion != null)
			{
				int numberOfTries = 3;
				while (numberOfTries-- > 0)
				{
					try
					{
						_client.AddEvent(baseEvent);
					}
					catch (Exception)
					{
						if (numberOfTries == 0)
							throw;
						CreateClient();
						continue;
					}
					break;
				}
			}
			else
			{
				AddAsEvent(AlarmBuilder.CreateAlarmFromEvent(baseEvent));
			}
		}

		public Data.Alarm Get(Guid id)
		{
			int numberOfTries = 3;
			Data.Alarm retVal;
			while (numberOfTries-- > 0)
			{
				try
				{
					retVal = _client.Get(id);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				return retVal;
			}
			return null;
		}

		public Data.BaseEvent GetEvent(Guid id)
		{
			int numberOfTries = 3;
			Data.BaseEvent retVal;
			while (numberOfTries-- > 0)
			{
				try
				{
					retVal = _client.GetEvent(id);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				return retVal;
			}
			return null;
		}

		public Data.EventHeader GetHeader(Guid id)
		{
			int numberOfTries = 3;
			Data.EventHeader retVal;
			while (numberOfTries-- > 0)
			{
				try
				{
					retVal = _client.GetHeader(id);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				return retVal;
			}
			return null;
		}

		public Data.SnapshotList GetSnapshots(Guid id)
		{
			int numberOfTries = 3;
			Data.SnapshotList retVal;
			while (numberOfTries-- > 0)
			{
				try
				{
					retVal = _client.GetSnapshots(id);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				return retVal;
			}
			return null;
		}

		public void AttachSnapshot(Guid id, Data.Snapshot snapshot)
		{
			int numberOfTries = 3;
			while (numberOfTries-- > 0)
			{
				try
				{
					_client.AttachSnapshot(id, snapshot);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				break;
			}
		}

		public void UpdateAlarm(Guid id, string text, int state, int priority, DateTime time, string assignedTo)
		{
			int numberOfTries = 3;
			while (numberOfTries-- > 0)
			{
				try
				{
					_client.UpdateAlarm(id, text, state, priority, time, assignedTo);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				break;
			}
		}

		public void UpdateMultipleAlarms(Guid objectId, int oldState, int newState, DateTime time, string assignedTo)
		{
			int numberOfTries = 3;
			while (numberOfTries-- > 0)
			{
				try
				{
					_client.UpdateMultipleAlarms(objectId, oldState, newState, time, assignedTo);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				break;
			}
		}

		public void Acknowledge(Guid id)
		{
			int numberOfTries = 3;
			while (numberOfTries-- > 0)
			{
				try
				{
					_client.Acknowledge(id);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				break;
			}
		}

		public void AcknowledgeMultipleAlarms(Guid objectId)
		{
			int numberOfTries = 3;
			while (numberOfTries-- > 0)
			{
				try
				{
					_client.AcknowledgeMultipleAlarms(objectId);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				break;
			}
		}

		public Alarm.AlarmLine[] GetAlarmLines(int from, int maxCount, Alarm.AlarmFilter filter)
		{
			int numberOfTries = 3;
			Alarm.AlarmLine[] retVal;
			while (numberOfTries-- > 0)
			{
				try
				{
					retVal = _client.GetAlarmLines(@from, maxCount, filter);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				return retVal;
			}
			return null;
		}

		public Alarm.EventLine[] GetEventLines(int from, int maxCount, Alarm.EventFilter filter)
		{
			int numberOfTries = 3;
			Alarm.EventLine[] retVal;
			while (numberOfTries-- > 0)
			{
				try
				{
					retVal = _client.GetEventLines(@from, maxCount, filter);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				return retVal;
			}
			return null;
		}

		public Alarm.Statistic[] GetStatistics()
		{
			int numberOfTries = 3;
			Alarm.Statistic[] retVal;
			while (numberOfTries-- > 0)
			{
				try
				{
					retVal = _client.GetStatistics();
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				return retVal;
			}
			return null;
		}

		public Alarm.AlarmHistory[] GetAlarmHistory(Guid id)
		{
			int numberOfTries = 3;
			Alarm.AlarmHistory[] retVal;
			while (numberOfTries-- > 0)
			{
				try
				{
					retVal = _client.GetAlarmHistory(id);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				return retVal;
			}
			return null;
		}

        public String[] GetAlarmMessages()
        {
			int numberOfTries = 3;
			String[] retVal;
			while (numberOfTries-- > 0)
			{
				try
				{
					retVal = _client.GetAlarmMessages();
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				return retVal;
			}
			return null;
        }

		/// <summary>
		/// Opens the current client and waits briefly for it to leave the Opening state; failures
		/// other than thread aborts propagate to the caller.
		/// </summary>
		public void OpenClient()
		{
			try
			{
				_client.Open();
				DateTime n = DateTime.Now;
				// 1,000,000 ticks of 100 ns each is 100 ms, so the loop below polls every 5 ms for
				// at most about 100 ms.
				long end = n.Ticks + 1000000;

				while (DateTime.Now.Ticks < end)
				{
					if (_client.State != System.ServiceModel.CommunicationState.Opening)
						break;
					Thread.Sleep(5);
				}

				if (_client.State == System.ServiceModel.CommunicationState.Opening && _client.State == System.ServiceModel.CommunicationState.Opened)
					EnvironmentManager.Instance.Log(true, this.GetType().Name, string.Format(CultureInfo.InvariantCulture, "AlarmClientCredential was not opened correctly. State: {0}", _client.State.ToString()));
			}
			catch (ThreadAbortException)
			{
				//Faulty external application catch exception and abort call to this method. Should not close/hide exception in this state.						
			}
			catch (Exception)
			{
				throw;
			}
		}

		public void CloseClient()
		{
			_client.Close();
		}

        /// <summary>
        /// Returns the state of the communication
        /// </summary>
        public System.ServiceModel.CommunicationState State 
        { 
            get 
            {
                // Dispose sets _client to null, so reading State afterwards builds a fresh client
                // in the Created state instead of throwing.
                if(_client == null)
                    CreateClient();

                return _client.State; 
            }
        }

        public Alarm.AlarmUpdate[] GetAlarmUpdateHistory(Guid id)
        {
			int numberOfTries = 3;
			Alarm.AlarmUpdate[] retVal;
			while (numberOfTries-- > 0)
			{
				try
				{
					retVal = _client.GetAlarmUpdateHistory(id);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				return retVal;
			}
			return null;
        }

		public Alarm.AlarmUpdateData GetSessionAlarmLines(int maxCount, Guid sessionId)
		{
			int numberOfTries = 3;
			Alarm.AlarmUpdateData retVal;
			while (numberOfTries-- > 0)
			{
				try
				{
					retVal = _client.GetSessionAlarmLines(maxCount, sessionId);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				return retVal;
			}
			return null;
		}

		public Alarm.EventUpdateData GetSessionEventLines(int maxCount, Guid sessionId)
		{
			int numberOfTries = 3;
			Alarm.EventUpdateData retVal;
			while (numberOfTries-- > 0)
			{
				try
				{
					retVal = _client.GetSessionEventLines(maxCount, sessionId);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				return retVal;
			}
			return null;
		}

		public Guid StartAlarmLineSession(Alarm.AlarmFilter filter)
		{
			int numberOfTries = 3;
			Guid retVal;
			while (numberOfTries-- > 0)
			{
				try
				{
					retVal = _client.StartAlarmLineSession(filter);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				return retVal;
			}
			return new Guid();
		}

		public void StopAlarmLineSession(Guid sessionId)
		{
			int numberOfTries = 3;
			while (numberOfTries-- > 0)
			{
				try
				{
					_client.StopAlarmLineSession(sessionId);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				break;
			}
		}

		public Guid StartEventLineSession(Alarm.EventFilter filter)
		{
			int numberOfTries = 3;
			Guid retVal;
			while (numberOfTries-- > 0)
			{
				try
				{
					retVal = _client.StartEventLineSession(filter);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				return retVal;
			}
			return new Guid();
		}

		public void StopEventLineSession(Guid sessionId)
		{
			int numberOfTries = 3;
			while (numberOfTries-- > 0)
			{
				try
				{
					_client.StopEventLineSession(sessionId);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				break;
			}
		}

		public void UpdateAlarmValues(Guid id, KeyValuePair<string, string>[] updates)
		{
			int numberOfTries = 3;
			while (numberOfTries-- > 0)
			{
				try
				{
					_client.UpdateAlarmValues(id, updates);
				}
				catch (Exception)
				{
					if (numberOfTries == 0)
						throw;
					CreateClient();
					continue;
				}
				break;
			}
		}

		/// <summary>
		/// Gets HTTP binding with NTLM transport credentials
		/// </summary>
		/// <returns> HTTP Binding</returns>
		private static System.ServiceModel.BasicHttpBinding CreateBasicHttpBindingCredentials()
		{
			// Shares the size limits of the plain binding and adds only the security settings.
			System.ServiceModel.BasicHttpBinding binding = CreateBasicHttpBindingPlain();

			// Enabling Security
			binding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.TransportCredentialOnly;
            // TransportCredentialOnly sends NTLM credentials over plain HTTP without TLS; the
            // endpoint address must therefore be an http URI.
            binding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.Ntlm;

			return binding;
		}

		/// <summary>
		/// Gets plain HTTP binding
		/// </summary>
		/// <returns> HTTP Binding</returns>
		private static System.ServiceModel.BasicHttpBinding CreateBasicHttpBindingPlain()
		{
			System.ServiceModel.BasicHttpBinding binding = new System.ServiceModel.BasicHttpBinding();

			binding.MaxReceivedMessageSize = 500000000;
            // In buffered transfer mode WCF requires MaxBufferSize to equal
            // MaxReceivedMessageSize, which is why both are 500,000,000.
            binding.MaxBufferSize = MESSAGE_BUFFER_SIZE;

            binding.MaxBufferPoolSize = 500000000;
            binding.ReaderQuotas.MaxArrayLength = MESSAGE_BUFFER_SIZE;
            binding.ReaderQuotas.MaxBytesPerRead = MESSAGE_BUFFER_SIZE;
            binding.ReaderQuotas.MaxNameTableCharCount = MESSAGE_BUFFER_SIZE;
            binding.ReaderQuotas.MaxDepth = MESSAGE_BUFFER_SIZE;    
            binding.ReaderQuotas.MaxStringContentLength = MESSAGE_BUFFER_SIZE;

			return binding;
		}

		/// <summary>
		/// Gets HTTP binding
		/// </summary>
		/// <returns> HTTP Binding</returns>
		private static System.ServiceModel.WSHttpBinding CreateWSHttpBindingCredentials()
		{
			// Created with SecurityMode.None and then switched to message security, so the size
			// limits are shared with the plain variant.
			System.ServiceModel.WSHttpBinding binding = CreateWSHttpBindingPlain();

			// Enabling Security
			binding.Security.Mode = System.ServiceModel.SecurityMode.Message;
			binding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.Windows;
			binding.Security.Transport.ProxyCredentialType = System.ServiceModel.HttpProxyCredentialType.None;
			binding.Security.Message.ClientCredentialType = System.ServiceModel.MessageCredentialType.Windows;
			// With no security context session, each message is secured on its own, so a rebuilt
			// client needs no session handshake to be restored.
			binding.Security.Message.EstablishSecurityContext = false;
			// Lets the client obtain the service credential by negotiation instead of needing it
			// configured in advance.
			binding.Security.Message.NegotiateServiceCredential = true;

			return binding;
		}

		/// <summary>
		/// Gets plain HTTP binding
		/// </summary>
		/// <returns> HTTP Binding</returns>
		private static System.ServiceModel.WSHttpBinding CreateWSHttpBindingPlain()
		{
			System.ServiceModel.WSHttpBinding binding = new System.ServiceModel.WSHttpBinding(System.ServiceModel.SecurityMode.None);
			binding.MaxReceivedMessageSize = 500000000;
			binding.MaxBufferPoolSize = 500000000;
			binding.ReaderQuotas.MaxArrayLength = MESSAGE_BUFFER_SIZE;
			binding.ReaderQuotas.MaxBytesPerRead = MESSAGE_BUFFER_SIZE;
			binding.ReaderQuotas.MaxNameTableCharCount = MESSAGE_BUFFER_SIZE;
			binding.ReaderQuotas.MaxDepth = MESSAGE_BUFFER_SIZE;
			binding.ReaderQuotas.MaxStringContentLength = MESSAGE_BUFFER_SIZE;

			return binding;
		}

		/// <summary>
		/// Gets an endpoint address
		/// </summary>
		/// <param name="address"> Endpoint </param>
		/// <returns>  Endpoint Address </returns>
		private static System.ServiceModel.EndpointAddress GetEndPointAddress(Uri address)
		{
			// The endpoint carries an SPN identity, against which Windows authentication checks
			// the service it connects to.
			var spn = SpnFactory.GetSpn(address);
			return new System.ServiceModel.EndpointAddress(address, System.ServiceModel.EndpointIdentity.CreateSpnIdentity(spn));
		}

		private void CreateClient()
		{
			// Builds a new client each time; called from the constructor and after every failed
			// attempt, so all settings below must be reapplied here.
			_client = new AlarmCommandClient(_binding, _endPointAddress);

			// increase the allowed number of objects in response messages
			foreach (System.ServiceModel.Description.OperationDescription op in _client.Endpoint.Contract.Operations)
			{
                // Operations without a DataContractSerializerOperationBehavior are left unchanged.
                System.ServiceModel.Description.DataContractSerializerOperationBehavior dataContractBehavior =
					op.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>() as
					System.ServiceModel.Description.DataContractSerializerOperationBehavior;
				if (dataContractBehavior != null)
					dataContractBehavior.MaxItemsInObjectGraph = MAX_ITEMS;
			}


			// Assigned on every rebuild because each new AlarmCommandClient starts with empty
			// client credentials.
			_client.ClientCredentials.Windows.ClientCredential = _loginSettings.NetworkCredential;
		}

        /// <summary>
        /// Dispose, remembers to close client
        /// </summary>
        public void Dispose()
        {
            if (_client != null)
            {
                try
                {
                    // Close is skipped on a faulted channel because WCF throws when closing one;
                    // the finally block aborts it instead.
                    if (_client.State != System.ServiceModel.CommunicationState.Faulted)
                        _client.Close();
                }
                finally
                {
                    // Aborts whenever Close was skipped or did not reach Closed, including when
                    // Close threw; an exception from Close still propagates after the abort.
                    if(_client.State != System.ServiceModel.CommunicationState.Closed)
						_client.Abort();
                }
                _client = null;
            }
        }
    }

	internal class AlarmClientFactory
	{
		internal AlarmClientFactory()
		{
		}

		/// <summary>
		/// Picks the client type: XPE servers and basic users get AlarmClientToken, every other
		/// case gets the Windows-credential client.
		/// </summary>
		internal static IAlarmClient Create(ServerId serverId, string eventServerURI, Version eventServerVersion, bool basicUser)
		{
			if (serverId.ServerType == "XPE")
			{
				// always token
				return new AlarmClientToken(serverId, eventServerURI, eventServerVersion);
			}

			if (basicUser)
				return new AlarmClientToken(serverId, eventServerURI, eventServerVersion);
			return new AlarmClientCredentials(serverId, eventServerURI, eventServerVersion);
		}
	}

}

namespace VideoOS.Platform.Proxy.AlarmClient
{
	/// <summary>
	/// When working with Alarm Proxy, this method gets the current AlarmClent
	/// Notice that AlarmServer/EventServer can be fail over server.
	/// </summary>
	public class AlarmClientManager
	{

		/// <summary>
		/// Keyed by the resolved event server id, not the id passed in, so several recorders under
		/// one parent share one client.
		/// </summary>
		private Dictionary<ServerId, IAlarmClient> _clients = new Dictionary<ServerId, IAlarmClient>();
		/// <summary>
		/// Records the registered service entry used for each server when its client is created.
		/// </summary>
		private Dictionary<ServerId, Configuration.ServiceURIInfo> _serviceUris = new Dictionary<ServerId, Configuration.ServiceURIInfo>();
		private readonly object _lockObject = new object();

		/// <summary>
		/// Constructor
		/// </summary>
		public AlarmClientManager()
		{
		}

		/// <summary>
		/// Gets the IAlarmClient based on Cached/Registered Information.
		/// NB: ServerId of EventServer to be registered in the Directory Manager (XProtect Central at least version 1.2)
		/// </summary>
		public IAlarmClient GetAlarmClient(ServerId serverId)
		{
			// The lock covers lookup, creation, replacement and opening, so concurrent callers for
			// one server never create two clients.
			lock (_lockObject)
			{
				if (serverId == null)
					throw new MIPException("AlarmClient not created: ServerId cannot be null");

				ServerId internalServerId = serverId;	// This will be changed to EventServer
				// A recorder has no event service of its own; its parent must exist, otherwise the
				// call throws.
				if (serverId.ServerType == "XPCORS")	// If Recorder Server where we still use the PMS/Central information 
				{
					internalServerId = GetParentServerId(internalServerId);
					if (internalServerId == null)
						throw new MIPException("AlarmClient not created: ServerId from a Recorder has no Parent?");
				}
				else
				{
					// For XPE the parent is preferred, and the id itself is used when there is no
					// parent.
					if (serverId.ServerType == "XPE")
					{
						internalServerId = GetParentServerId(internalServerId);
						if (internalServerId == null)
							internalServerId = serverId;
					}
				}

				IAlarmClient response;
				if (!_clients.ContainsKey(internalServerId))
				{
					response = CreateAlarmCommandClient(internalServerId);
                    // If creation for an XPE id fails, its parent is tried once more, falling back
                    // to the original id when there is no parent.
                    if (response == null && internalServerId.ServerType == "XPE")
                    {
                        internalServerId = GetParentServerId(internalServerId);
                        if (internalServerId == null)
                            internalServerId = serverId;
                        response = CreateAlarmCommandClient(internalServerId);
                    }
					// CreateAlarmCommandClient returns null instead of throwing, so every creation
					// failure becomes this single MIPException.
					if (response == null)
						throw new MIPException("Alarm Client not created: Unable to find EventServer via Registered Services (" + internalServerId.ServerHostname + ":" + internalServerId.Serverport + ")");

					_clients.Add(internalServerId, response);
				}
				else
				{
					response = _clients[internalServerId];
					// A client that is closed, closing or faulted cannot be reused, so it is
					// replaced in the cache; the old instance is dropped without being closed
					// here.
					if (response.State == System.ServiceModel.CommunicationState.Closed ||
						response.State == System.ServiceModel.CommunicationState.Closing ||
						response.State == System.ServiceModel.CommunicationState.Faulted)
					{
						_clients.Remove(internalServerId);	// Create a new

						IAlarmClient ret = CreateAlarmCommandClient(internalServerId);
						if (ret == null)
							throw new MIPException("Alarm Client not created: EventServer or ImageServer might not be unavailable");
						
						_clients.Add(internalServerId, ret);
					}
				}
				response = _clients[internalServerId];
				// Only a client still in Created is opened, so a cached client that is already
				// open is returned as is.
				if (response.State == System.ServiceModel.CommunicationState.Created)
					response.OpenClient();

				return response;
			}
		}

		/// <summary>
		/// Closes every cached client and empties the cache; an exception from any CloseClient is
		/// swallowed, and it skips the remaining clients and the Clear call.
		/// </summary>
		internal void Close()
		{
			try
			{
				foreach (var client in _clients.Values)
				{
					client.CloseClient();
				}
				_clients.Clear();
			}
			catch
			{
			}
		}

		private static ServerId GetParentServerId(ServerId serverId)
		{
			Item selfServerItem;

			// Items are looked up in the user context's configuration when one is attached,
			// otherwise in the global configuration.
			if (serverId.UserContext != null)
				selfServerItem = serverId.UserContext.Configuration.GetItem(serverId.Id, Kind.Server);
			else
				selfServerItem = Configuration.Instance.GetItem(serverId.Id, Kind.Server);

			if (selfServerItem != null)
			{
				Item parentServerItem = selfServerItem.GetParent();

				if (parentServerItem != null)
					return parentServerItem.FQID.ServerId;
			}
			// Null means either the server item or its parent was not found.
			return null;
		}


		/// <summary>
		/// Returns null on any failure (no registered service, version parse error, constructor
		/// error) after logging it, so callers only need a null check.
		/// </summary>
		private IAlarmClient CreateAlarmCommandClient(ServerId serverId)
		{
			try
			{
				Configuration config;
				if (serverId.UserContext != null)
					config = serverId.UserContext.Configuration;
				else
					config = Configuration.Instance;

				List<Configuration.ServiceURIInfo> eventServerUri = config.GetRegisteredServiceUriInfo(Configuration.MAPServiceId, serverId);
				// Only the first registered entry and its first URI are used; an empty list throws
				// and ends in the catch below.
				if (eventServerUri.Count == 0 || eventServerUri[0].UriArray.Count == 0)
					throw new VideoOS.Platform.MIPException("Event server not found in registered services");

				// Get users login credentials
				LoginSettings loginSettings = LoginSettingsCache.GetLoginSettings(serverId);
				// Missing login settings count as a Windows user, which leads to the credential
				// client.
				bool isBasicUser = (loginSettings != null) ? loginSettings.IsBasicUser : false;

				_serviceUris[serverId] = eventServerUri[0];

				return AlarmClientFactory.Create(serverId, eventServerUri[0].UriArray[0], GetEventServerVersion(eventServerUri[0]), isBasicUser);
			}
			catch (ThreadAbortException)
			{
				//Faulty external application catch exception and abort call to this method. Should not close/hide exception in this state.						

				return null;
			}
			catch (Exception e)
			{
				EnvironmentManager.Instance.Log(true, "AlarmClientManager", string.Format("Failed to create alarm client. Exception: {0} ", e.Message), null);
				return null;
			}
		}

		/// <summary>
		/// Reads the version from the service data XML at EventServer/Version; returns null when
		/// the data, node or text is missing or the text does not match the pattern.
		/// </summary>
		private static Version GetEventServerVersion(Configuration.ServiceURIInfo eventServerURIInfo)
		{
			if (!string.IsNullOrEmpty(eventServerURIInfo.ServiceData))
			{
				XmlDocument doc = new XmlDocument();
				// Malformed XML throws XmlException here; CreateAlarmCommandClient catches it and
				// returns null.
				doc.LoadXml(eventServerURIInfo.ServiceData);
				XmlNode versionNode = doc.SelectSingleNode("EventServer/Version");
				if (versionNode != null && versionNode.HasChildNodes && !string.IsNullOrEmpty(versionNode.InnerText))
				{
					//Format is Major.Minor[Service char] no patch so must convert manually
					string eventServerVersion = versionNode.InnerText;
					// Accepts one or more digits, a dot, one or more digits and an optional
					// lower-case letter, such as "10.1" or "10.1b"; anything else, such as
					// "10.1.2", fails to match.
					System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(eventServerVersion, "^(?<major>\\d+)\\.(?<minor>\\d+)(?<revision>[a-z]?)$");
					if (match.Success)
					{
                        int minor = 0;
                        int revision = 0;

                        try
                        { 
                            // A minor value too large for Int32 is caught and leaves minor at 0.
                            minor = Int32.Parse(match.Groups["minor"].Value);
                        }
                        catch(Exception)
                        {
                        }

						try
						{
							// When there is no letter, Value[0] throws IndexOutOfRangeException,
							// which is caught and leaves revision at 0; "b" gives 98 - 97 = 1.
							revision = Math.Max(match.Groups["revision"].Value[0] - 97,0);	// a=>0, b=>1 +
						}
						catch (Exception)
						{
						}

						// The build is always 0 and the letter becomes the revision; a major value
						// too large for Int32 throws here, and the caller turns that into a null
						// client.
						return new Version(Int32.Parse(match.Groups["major"].Value), minor, 0,revision);
					}
				}
			}
			return null;
		}
	}
}
