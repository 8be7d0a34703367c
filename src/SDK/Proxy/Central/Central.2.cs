/*
 * Wraps a list of central devices in a read-only collection, and runs a raw TCP session that
 * exchanges XML documents with a central server. CentralSession must be connected before Receive
 * or Send is called. Receive polls the socket, guesses the text encoding from the first chunk it
 * reads, keeps partial text between calls, and returns one complete document at a time. Send
 * encodes with the encoding that the first receive detected, or UTF-16 if nothing has been
 * received yet. Until the first document's root element names the server, the session expects the
 * calbevia tags.
 */
using System;
namespace VideoOS.Platform.SDK.Proxy.Central
{
	public partial class Central
	{
	/// <summary>
	/// CentralDeviceCollection consist of CentralDevices.
	/// When a CentralDevice is requested from a Central system a CentralDeviceCollection is returned containing all available CentralDevices of that type.
	/// </summary>
	public class CentralDeviceCollection : System.Collections.ObjectModel.ReadOnlyCollection<CentralDevice>
	{
		/// <summary>
		/// The given list is wrapped, not copied, so later changes to it show through this
		/// read-only view.
		/// </summary>
		internal CentralDeviceCollection(System.Collections.Generic.IList<CentralDevice> list) : base(list)
		{
		}

		/// <summary>
		/// Provides a simple, read-only iteration over a collection.
		/// </summary>
		/// <returns>An System.Collections.Generic.IEnumerator&lt;T&gt; for the System.Collections.ObjectModel.ReadOnlyCollection&lt;T&gt;.</returns>
		public new System.Collections.Generic.IEnumerator<CentralDevice> GetEnumerator() { return base.GetEnumerator(); }
	}

	internal class CentralSession
	{
		/// <summary>
		/// Upper bound on the bytes read from the socket by a single Receive call; any surplus
		/// stays queued for the next call.
		/// </summary>
		const int _byteBufSize = 10000;

		/// <summary>
		/// Set once either start tag is seen, after which server identification is skipped.
		/// </summary>
		private bool _serverIdentified = false;
		private System.Net.Sockets.Socket _socket;
		string _endStringOnSSI = "</onssiSurveillance>";
		string _endStringCalbevia = "</calbeviaSurveillance>";
		string _startStringOnSSI = "<onssiSurveillance";
		string _startStringCalbevia = "<calbeviaSurveillance";

		/// <summary>
		/// Defaults to the calbeviaSurveillance tags until the first received text identifies the
		/// server.
		/// </summary>
		private string _endString = "</calbeviaSurveillance>";
		private string _startString = "<calbeviaSurveillance";

		private string _nodeNameSpace = "calbeviaSurveillance";

		private string _receiveBuffer = "";
		/// <summary>
		/// Little-endian UTF-16 without a byte-order mark, matching the FF FE marker that Send
		/// writes itself.
		/// </summary>
		readonly static System.Text.UnicodeEncoding _encoder = new System.Text.UnicodeEncoding(false, false);
		readonly static System.Text.UTF8Encoding _utf8encoder = new System.Text.UTF8Encoding();

		/// <summary>
		/// Encoding detection happens only on the first Receive that actually reads bytes, and that
		/// result also decides how Send encodes.
		/// </summary>
		private bool _firstTime = true;
		private bool _isUnicode = true;

		byte[] _byteBuf = new byte[_byteBufSize];

		public CentralSession()
		{
			_firstTime = true;
		}
		public event System.EventHandler NodeNameSpaceChangedEvent;

		public string NodeNameSpace { get { return _nodeNameSpace; } }


		/// <summary>
		/// The blocking Socket.Connect is followed by up to 100 checks at 100 ms, about 10 seconds.
		/// The method returns false, with the socket cleared, if the socket never reports
		/// connected, and also returns false if any exception is written to Trace.
		/// </summary>
		public bool Connect(Uri serverAddress)
		{
			try
			{
				_socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
				_socket.Connect(serverAddress.Host, serverAddress.Port);
				int tries = 100;
				while ((!_socket.Connected && tries > 0))
				{
					System.Threading.Thread.Sleep(100);
					tries -= 1;
				}
				if (!_socket.Connected)
				{
					_socket = null;
					return false;
				}
				return true;
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e.GetType() + ": " + e.Message + "\n" + e.StackTrace);
			}

			return false;
		}

		public void Disconnect()
		{
			if (_socket != null)
				_socket.Close();
			_socket = null;
		}

		public bool IsUnicode { get { return _isUnicode; } }

		/// <summary>
		/// Non-blocking: bytes are read only when the socket has some available. The method returns
		/// null until a full document from start tag through end tag is buffered.
		/// </summary>
		public string Receive()
		{
			if (_socket.Available > 0)
			{
				// recCnt may be smaller than the buffer, so only the bytes actually received are
				// decoded below.
				int recCnt = _socket.Receive(_byteBuf, 0, _byteBufSize, System.Net.Sockets.SocketFlags.None);
				int ofs = 0;
				if (_firstTime)
				{
					if (_byteBuf[0] == 0xFF || _byteBuf[1] == 0)           // Check for UNICODE
						_isUnicode = true;
					else
						_isUnicode = false;
					_firstTime = false;
				}


				if (_isUnicode)
				{
					char[] bufchar = _encoder.GetChars(_byteBuf, ofs, recCnt);
					_receiveBuffer = _receiveBuffer + new string(bufchar);
				}
				else
				{
					char[] bufchar = _utf8encoder.GetChars(_byteBuf, ofs, recCnt);
					_receiveBuffer = _receiveBuffer + new string(bufchar);
				}
			}
			// Buffered text is scanned even when nothing new arrived, so a second document already
			// in the buffer is returned on the next call.
			if (_receiveBuffer.Length > 0)
			{
				if (!_serverIdentified)
				{
					if (_receiveBuffer.IndexOf(_startStringCalbevia) > -1)
					{
						_startString = _startStringCalbevia;
						_endString = _endStringCalbevia;
						_nodeNameSpace = "calbeviaSurveillance";
						_serverIdentified = true;
						if (NodeNameSpaceChangedEvent != null)
							NodeNameSpaceChangedEvent(this, new EventArgs());
					}
					// This check runs after the calbevia check, so if both start tags are present
					// the onssi tags win and the event fires twice.
					if (_receiveBuffer.IndexOf(_startStringOnSSI) > -1)
					{
						_startString = _startStringOnSSI;
						_endString = _endStringOnSSI;
						_nodeNameSpace = "onssiSurveillance";
						_serverIdentified = true;
						if (NodeNameSpaceChangedEvent != null)
							NodeNameSpaceChangedEvent(this, new EventArgs());
					}
				}

				// With a buffer of "<calbeviaSurveillance a>x</calbeviaSurveillance>rest", the
				// text through the end tag is returned and "rest" is kept for later.
				int endpos = _receiveBuffer.IndexOf(_endString);

				if (endpos != -1)
				{
					// Any text before the start tag, such as a decoded U+FEFF mark, falls outside
					// the substring and is dropped.
					int _startpos = _receiveBuffer.IndexOf(_startString);

					string xmlData = _receiveBuffer.Substring(_startpos, endpos - _startpos + _endString.Length);

					_receiveBuffer = _receiveBuffer.Substring(endpos + _endString.Length);
					return xmlData;
				}
				else
					return null;
			}
			else
				return null;
		}

		/// <summary>
		/// Unicode frames are FF FE, then the UTF-16LE data, then two zero bytes, for four bytes
		/// beyond the data. UTF-8 frames carry the data alone.
		/// </summary>
		public void Send(string data)
		{
			int ofs = 0;
			int dataLen = 0;
			byte[] bytebuf;

			if (IsUnicode)
			{
				bytebuf = new byte[_encoder.GetByteCount(data) + 4];
				bytebuf[0] = 0xFF;
				bytebuf[1] = 0xFE;
				ofs = 2;
				dataLen = _encoder.GetBytes(data, 0, data.Length, bytebuf, ofs);
			}
			else
			{
				bytebuf = new byte[_utf8encoder.GetByteCount(data)];
				dataLen = _utf8encoder.GetBytes(data, 0, data.Length, bytebuf, ofs);
			}
			// Writes the two trailing zero bytes at the end of the array. dataLen then grows by 4
			// so that the marker and terminator are sent too.
			if (IsUnicode)
			{
				bytebuf[dataLen + ofs] = 0;
				bytebuf[dataLen + ofs + 1] = 0;
				dataLen += 4;
			}

			// Socket.Send may accept fewer bytes than requested, so the loop resends from the
			// sendCnt offset until the whole frame has gone.
			int sendCnt = _socket.Send(bytebuf, 0, dataLen, System.Net.Sockets.SocketFlags.None);
			if (sendCnt != dataLen)
				for (int retryCnt = dataLen - sendCnt; retryCnt > 0; retryCnt = dataLen - sendCnt)
					sendCnt += _socket.Send(bytebuf, sendCnt, retryCnt, System.Net.Sockets.SocketFlags.None);
		}


	}
	}
}
