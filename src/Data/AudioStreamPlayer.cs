using System;
using System.IO;
using System.Threading;
using VideoOS.Platform.Data;

namespace VideoOS.Platform.Data
{
	/// <summary>
	/// Player for waveform audio data in a stream
	/// </summary>
	public class AudioStreamPlayer : IAudioRecorder
	{
		/// <summary>
		/// Default network packet size in bytes.
		/// </summary>
		const int _outgoingAudioPacketSize = 512; // Number of bytes to send to XProtect.  This is default packet size.
		/// <summary>
		/// Counted in samples, not bytes; bytes per cycle are this times BlockAlign.
		/// </summary>
		private int _forwardSampleBlockSize = 128; // Number of samples to read from file per loop cycle (input in stream)

		// VU meter normalizes to 100, but typically does not send more
		//  than 40 unless yelled into the microphone.  The following constant 
		//  is a coarse and imperfect way to make the amplitude appear
		//  more closely match how people typically speak into a microphone
		//  for normal setup.
		const double _outgoingAudioMeterAmplifyingFactor = 1.333;
		/// <summary>
		/// Number of blocks sent immediately before paced sending starts, so listeners begin with a
		/// small lead.
		/// </summary>
		private int _bufferFactor = 2; // Leading packets to send out at start of stream.  Assumes _captureThread is sleeping at same rate as physical playback

		bool _readFormatFromStream; // Internal setting that it read format from audio file.  This is not exposed publically as we don't expect user to set params.
		int _bytesRead;
		System.Threading.Thread _captureThread;
		bool _capturing;

		short _blockAlign = 0;
		Stream _audioStream;
		BinaryReader _reader;

		/// <summary>
		/// Construct object using Stream as input.
		/// </summary>
		/// <param name="audioStream">Input stream containing audio file.</param>
		/// <param name="readFormatFromStream">True to read the audio header, and adjust player settings appropriately.</param>
		public AudioStreamPlayer(Stream audioStream, bool readFormatFromStream = true)
		{
			_audioStream = audioStream;
			_readFormatFromStream = readFormatFromStream;

			// These are just default values
			DataSize = 0; // Read length from header (which is also 0 so the user must set explicitly if not reading from stream)
			OutgoingAudioWaveFormatSamplesPerSecond = 8000;
			OutgoingWaveFormatBitsPerSample = 16;
			OutgoingWaveFormatChannels = 1;
		}

		#region AudioRecorder properties
		/// <summary>
		/// Gets the block align.  This is a modulus that indicates when to send out a packet to the connected viewers.  Since we don't allow the user to set
		/// the outgoing packet size, this is derived from number of channels * bits per sample / 8.
		/// </summary>
		public virtual short BlockAlign
		{
			get { return _blockAlign; }
			set
			{
				// Changing the frame layout mid-stream would desynchronise block sizes, so it is
				// refused while capturing.
				if (_capturing)
					throw new InvalidOperationException();
				_blockAlign = value;
			}
		}

		/// <summary>
		/// Gets or sets the size of the data.  Number of bytes to transmit.  This is used internally to detect the end of file.
		/// </summary>
		/// <value>The size of the data.</value>
		public virtual int DataSize { get; set; }

		public event EventHandler ProgressCompleteEvent;
		#endregion

		#region public properties
		/// <summary>
		/// Property for progress bar.  Bytes read/Total bytes to read.
		/// </summary>
		public double Progress
		{
			get
			{
				// -1 signals an unknown total, for example a live stream with no size in its
				// header.
				if (DataSize > 0)
					return (double)_bytesRead / (double)DataSize;
				return -1;
			}
		}

		/// <summary>
		/// Gets or sets the size of the forward sample block.  This is the amount of time (as a number of samples)
		/// that the system will wait between sending out a buffer of audio (after the initial burst of packetized buffers).
		/// </summary>
		/// <value>The size of the forward sample block.</value>
		public virtual int ForwardSampleBlockSize
		{
			get { return _forwardSampleBlockSize; }
			set
			{
				if (_capturing)
					throw new InvalidOperationException();
				_forwardSampleBlockSize = value;
			}
		}
		#endregion

		public void ReadFormatFromStream()
		{
			if (_capturing)
				throw new InvalidOperationException();
			if (_audioStream == null)
				throw new InvalidParameterMIPException("Missing input stream!");
			// Shares one reader with Initialize so the header and the audio are read from the same
			// position.
			if (_reader == null)
				_reader = new BinaryReader(_audioStream);

			// Read the first chunk - RIFF
			byte[] chunkId = _reader.ReadBytes(4);

			// Discard file size
			_reader.ReadInt32();

			// Need to know if the file is WAVE
			byte[] fileType = _reader.ReadBytes(4);

			// Validate wave file
			if ((chunkId[0] != (byte)'R') || (chunkId[1] != (byte)'I') || (chunkId[2] != (byte)'F') || (chunkId[3] != (byte)'F'))
				throw new InvalidParameterMIPException("File not RIFF/WAVE formatted");

			// check that it's a WAVE file
			if ((fileType[0] != (byte)'W') || (fileType[1] != (byte)'A') || (fileType[2] != (byte)'V') || (fileType[3] != (byte)'E'))
				throw new InvalidParameterMIPException("File not RIFF/WAVE formatted");

			// Read the format chunk id + size using BinaryReader
			// Discard the id ("fmt")
			_reader.ReadInt32();

			// Size of the fmt chunk body; a value of 18 means a 2-byte extra-size field follows.
			int formatChunkSize = _reader.ReadInt32();

			// fmt chunk
			_reader.ReadInt16(); // Audio format (1= standard PCM)
			int channels = _reader.ReadInt16();
			int samplesPerSecond = _reader.ReadInt32(); // sample rate (typically 44.1 kHz)
			// ByteRate = SampleRate * NumChannels * Bits per sample / 8 = 176 400 for above
			_reader.ReadInt32();
			// block align = NumChannels * BitsPerSample/8 = 4 for above
			short blockAlign = _reader.ReadInt16(); // amount of bytes per sample (include all channels, eg mono - 1 channel, stereo - 2 channels)
			short bitsPerSample = _reader.ReadInt16();

			// Other fmt sizes are not skipped, so the next read assumes the "data" chunk follows
			// directly.
			if (formatChunkSize == 18)
			{
				// read any extra values
				int fmtExtraSize = _reader.ReadInt16();
				_reader.ReadBytes(fmtExtraSize);
			}

			// Discard "data"
			_reader.ReadInt32();

			// data chunk
			int dataSize = _reader.ReadInt32();

			// Set the properties related to sound format for Audio server.
			OutgoingWaveFormatChannels = channels;
			OutgoingWaveFormatBitsPerSample = bitsPerSample;
			OutgoingAudioWaveFormatSamplesPerSecond = samplesPerSecond;
			// Goes through the property, so this throws if called while capturing.
			BlockAlign = blockAlign;
			DataSize = dataSize;
			// Replaces the 128-sample default once a header has been read. At 8000 Hz this is 32
			// ms per block.
			ForwardSampleBlockSize = 256;
		}
		public override bool Initialize()
		{
			if (_audioStream == null)
				throw new InvalidParameterMIPException("Missing input stream!");
			if (_reader == null)
				_reader = new BinaryReader(_audioStream);

			// Try to read the format from the file.  If it fails, it's caller's fault because the user can't set params manually
			//   (at least not without us adding properties for public access).
			if (_readFormatFromStream)
				ReadFormatFromStream();

			return true;
		}

		public override void Free()
		{
			StopRecording();
		}

		public override void StartRecording()
		{
			EnvironmentManager.Instance.Log(false, "AudioStreamPlayer", "Start playing ");

			// A second start while a thread exists is ignored.
			if (_captureThread != null)
				return;

			_captureThread = new System.Threading.Thread(CaptureThread);
			_captureThread.Name = "AudioStreamPlayer CaptureThread";
			_captureThread.IsBackground = true;
			_captureThread.Start();
		}

		public override void StopRecording()
		{
			if (_captureThread != null)
			{
				// Asks the loop to stop, then polls until CaptureThread clears _captureThread just
				// before it cleans up.
				_capturing = false;
				while (_captureThread != null)
					System.Threading.Thread.Sleep(200);
			}
		}

		/// <summary>
		/// Determines if we are streaming a file.
		/// </summary>
		/// <returns>true if capturing a stream; otherwise, false.</returns>
		public override bool IsRecording()
		{
			if (_captureThread == null)
				return false;
			return _capturing;
		}

		#region Protected and private methods
		public override int CalcMeterValue(byte[] data, int dataLength)
		{
			// Determine audio levels in the data
			double val = 0;
			double sum = 0;
			double cnt = 0;
			for (int i = 0; i < (dataLength / OutgoingWaveFormatBitsPerSample); i += 5)
			{
				val = 0;
				for (int bts = 0; bts < (OutgoingWaveFormatBitsPerSample / 8); bts++)
					val += (data[i * OutgoingWaveFormatBitsPerSample + bts] << (bts * 8));

				if (val > (1 << (OutgoingWaveFormatBitsPerSample - 1)))
					val -= (1 << (OutgoingWaveFormatBitsPerSample));

				sum += val * val;
				cnt++;
			}

			double rms = Math.Sqrt(sum / cnt);

			// shoot for max=100, or 10 is often close to peak
			int iScale = (int)((rms / (1 << (OutgoingWaveFormatBitsPerSample - 1))) * (100.0) * _outgoingAudioMeterAmplifyingFactor);
			if (iScale < 0)
				iScale = 0;

			if (iScale > 100)
				iScale = 100;

			return iScale;

		}
		/// <summary>
		/// Reads the next sample block and sends it to viewers logged in to the server.
		/// </summary>
		private void SendSampleBlock()
		{
			try
			{
				// Force the network packet size to be consistent sampling: multiple of number of bytes in an 8,16,24,32 sample
				int bytesToSend = _forwardSampleBlockSize * BlockAlign; // Number of samples * bytes per sample
																		// Ignore the data size because it may not be known for streams, such as timed recordings
				if (DataSize > 0)
				{
					// Only whole blocks are sent. With DataSize 1000 and 512-byte blocks, 512
					// bytes go out, then the remaining 488 are not sent.
					if ((DataSize - _bytesRead) < (bytesToSend)) // The remaining data is smaller than a whole block
					{
						bytesToSend = 0;
						// Shrinking DataSize to the bytes sent makes Progress report exactly 1.0
						// at the end.
						DataSize = _bytesRead; // End of file
					}
				}
				if (bytesToSend <= 0)
				{
					_capturing = false;
					return;
				}

				// ReadBytes returns fewer bytes, or none, at the end of the stream.
				byte[] data = _reader.ReadBytes(bytesToSend);
				// Don't send empty audio packets.
				if (data.Length == 0)
				{
					_capturing = false;
					return;
				}

				FireAudioDataReadyEvent(data);
				_bytesRead += data.Length;
			}
			catch (Exception)
			{
				// Any read or listener failure ends playback rather than propagating off the
				// background thread.
				_capturing = false;
			}
		}

		/// <summary>
		/// Thread responsible for sending audio data to Audio Server.
		/// </summary>
		private void CaptureThread()
		{
			_bytesRead = 0;
			_capturing = true;

			// Start by sending enough  packets that the audio is ahead of the 
			//  playback rate.  
			int sent;
			// Sends the initial burst, stopping early if data runs out or Stop is requested.
			for (sent = 0; _capturing && ((DataSize <= 0 || _bytesRead < DataSize) && sent < _bufferFactor); sent++)
			{
				SendSampleBlock();
			}

			// The purpose of the following code is to try to synchronize the 
			// physical playback to the connected audio viewers.  The
			// number of audio samples matters.  If audio device is 48 kHz, 16-bit,
			// 2-channel, then it queues up 48,000 x 4 bytes per second.  Similarly,
			// the client however many samples per second or bytes.  If the client(s) 
			// aren't close to the same rate as the physical playback device or the
			// file, then we will eventually see a huge drift.
			DateTime startTime = System.DateTime.Now;
			long tNext = startTime.Ticks; // In 100 nanoseconds
			// One block's duration in 100 ns ticks: 256 samples at 8000 Hz is 320000 ticks, which
			// is 32 ms.
			long tSamplingInterval = Convert.ToInt64(10000000.0 * (_forwardSampleBlockSize) / OutgoingAudioWaveFormatSamplesPerSecond);

			while (_capturing)
			{

				// Sleep to maintain playback synchronization.
				DateTime time = System.DateTime.Now;
				long tNow = time.Ticks;
				if (tNow < tNext)
				{
					// Converts ticks to milliseconds (10000 ticks each).
					Thread.Sleep((int)((tNext - tNow) / 10000));
				}
				SendSampleBlock();
				// Advances from the schedule, not from the current time, so sleep overshoot does
				// not add up to drift.
				tNext = tNext + tSamplingInterval;
			}
			// Cleared before cleanup so a waiting StopRecording returns; the reader and stream are
			// closed after that.
			_captureThread = null;

			// Done.  Cleanup.
			_reader.Close();
            _reader.Dispose();
			_audioStream.Close();
            _audioStream.Dispose();

			// Done playing so send event to indicate completion
			EnvironmentManager.Instance.Log(false, "AudioStreamPlayer", "End playing ");

			// Raised on the capture thread, whether playback ended normally, by Stop or by an
			// error.
			if (ProgressCompleteEvent != null)
				ProgressCompleteEvent(this, new System.EventArgs());
		}
		#endregion

	}
}
