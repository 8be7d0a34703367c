namespace VideoOS.Platform.Data
{
	/// <summary>
	/// Base for recorders and players: every member is virtual, and each default does nothing, so a
	/// subclass overrides only what it supports.
	/// </summary>
	public class IAudioRecorder
	{
		#region public events
		public class AudioDataEventArgs : System.EventArgs
		{
			protected byte[] _audioData;

			public AudioDataEventArgs(byte[] audioData)
			{
				this._audioData = audioData;
			}

			virtual public byte[] AudioData
			{
				get { return _audioData; }
				set { _audioData = value; }
			}
		}
		public delegate void AudioDataReadyEventHandler(object sender, AudioDataEventArgs e);
		/// <summary>
		/// Raised with each block of outgoing audio bytes; listeners receive the same array the
		/// recorder produced.
		/// </summary>
		public event AudioDataReadyEventHandler AudioDataReadyEvent;

		public virtual void FireAudioDataReadyEvent(byte[] audioData)
		{
			// With no subscribers, the block is dropped without error.
			if (AudioDataReadyEvent != null)
				AudioDataReadyEvent(this, new AudioDataEventArgs(audioData));
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Gets or sets the the number of channels (left/right or mono audio) to send on the network.
		/// </summary>
		/// <value>The outgoing wave format channels.</value>
		virtual public int OutgoingWaveFormatChannels { get; set; }

		/// <summary>
		/// Gets or sets the outgoing wave format bits per sample.
		/// </summary>
		/// <value>The outgoing wave format bits per sample.</value>
		virtual public int OutgoingWaveFormatBitsPerSample { get; set; }

		/// <summary>
		/// Number of samples for each channel per second.
		/// </summary>
		/// <value>The outgoing audio wave format samples per second.</value>
		virtual public int OutgoingAudioWaveFormatSamplesPerSecond { get; set; }
		#endregion

		#region Methods that can be overridden by subclasses for alternate recording implementations
		/// <summary>
		/// Initialize instance using settings specified in properties.  Capture starts in StartRecording.
		/// </summary>
		/// <returns></returns>
		virtual public bool Initialize()
		{
			// The default has nothing to prepare, so it always reports success.
			return true;
		}
		/// <summary>
		/// Release and destroy any resources prior to exit.
		/// </summary>
		virtual public void Free()
		{
		}

		/// <summary>
		/// Start capturing audio frames.
		/// </summary>
		virtual public void StartRecording()
		{
		}

		/// <summary>
		/// Stop capturing audio frames.
		/// </summary>
		virtual public void StopRecording()
		{
		}

		/// <summary>
		/// Determines whether we are recording audio.
		/// </summary>
		/// <returns>true if recording; otherwise, false.</returns>
		virtual public bool IsRecording()
		{
			return false;
		}

		/// <summary>
		/// The default reports a silent level; subclasses that analyse audio override it.
		/// </summary>
		virtual public int CalcMeterValue(byte[] data, int dataLength)
		{
			return 0;
		}
		#endregion
	}




}
