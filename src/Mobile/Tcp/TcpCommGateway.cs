/*
 * Implements the gateway over a raw TCP socket, where connecting and probing both mean opening a
 * TcpClient to the URI's host and port; the path extension is not used. Server and port are stored
 * after a successful open, so ReConnect can open a fresh client to the same place. SendAndReceive
 * is not supported on this transport and always throws.
 */
using System;
using System.Net.Sockets;

namespace VideoOS.Platform.Mobile.Tcp
{
    class TcpCommGateway:ICommGateway
    {
        private TcpClient _client;
        private NetworkStream _stream;
        private string _server;
        private int _port;

        /// <summary>
        /// Are we connected to the recording server?
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            // Connected reflects the socket's state as of its last operation and is not a live
            // probe.
            return _client != null && _client.Client.Connected;
        }

        /// <summary>
        /// Is data available on the connection?
        /// </summary>
        /// <returns></returns>
        public bool DataAvailable()
        {
            if (IsConnected())
                return _stream.DataAvailable;
            return false;
        }

        /// <summary>
        /// Connect to the RecordingServer
        /// </summary>
        public bool Connect(Uri uri, string extension = "")
        {
            if (IsConnected())
            {
                EnvironmentManager.Instance.Log(false, GetType().Name, "Already connected. Disconnect from previous connection first.");
                return false;
            }
            bool ret=CheckServerUp(uri.DnsSafeHost, uri.Port);
            return ret;
        } 

        private bool CheckServerUp(string location, int port)
        {
            try
            {
                // The constructor resolves the host and connects synchronously, throwing on
                // failure, and the catch turns that into a null client.
                _client = new TcpClient(location, port);
                _stream = _client.GetStream();
                if (_client.Connected)
                {
                    _server = location;
                    _port = port;
                }
            }
            catch (Exception ex)
            {
                _client = null;
                _stream = null;
                EnvironmentManager.Instance.ExceptionHandler(GetType().Name, "Connect",ex);
            }
            return _client != null && _client.Connected;
        }

        public void Disconnect(MetaChannel.CommunicationEntry ignored)
        {
            if (_client != null)
            {
                // Both fields are reset to null, so IsConnected reports false afterwards, while
                // the stored server and port stay for ReConnect.
                _client.Close();
                _client = null;
            }

            if (_stream != null)
            {
                _stream.Close();
                _stream = null;
            }

            EnvironmentManager.Instance.Log(false, GetType().Name, "Disconnected from " + _server + ":" + _port);
        }

        public bool ReConnect()
        {
            // Before any successful Connect, _server is null, so the TcpClient constructor throws
            // and the catch logs it and returns false.
            bool ret = CheckServerUp(_server, _port);
            return ret;
        }

        public MetaChannel.CommunicationEntry SendAndReceive(MetaChannel.CommunicationEntry commEntry, bool withRetry)
        {
            throw new NotSupportedException("SendAndReceive");
        }
    }
}
