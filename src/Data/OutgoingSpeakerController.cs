/*
 * Streams microphone audio from an IAudioRecorder to image servers instead of accepting
 * caller-supplied bytes. Init installs the recorder, and ConnectClients depends on it because it
 * reads the recorder's wave format. Recorded chunks pass through AudioRecorder_AudioDataReadyEvent
 * to HandleAudioDataReady, which sends them and raises a meter event. Starting or stopping
 * transmission also starts or stops capture. When UIHandle is set, recorder and client-state
 * callbacks are moved onto that control's thread with BeginInvoke.
 */
using System;
using System.Windows.Forms;
using VideoOS.Platform.Data.Speaker;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// The OutgoingSpeakerController...
    /// </summary>
    public class OutgoingSpeakerController : DirectSpeakerController
    {
        /// <summary>
        /// Raised by the server side and cleared again in SetOutgoingSpeaker, so a newly set
        /// speaker always starts unlocked.
        /// </summary>
        private bool _outgoingAudioTransmitLock;
        /// <summary>
        /// Only Init sets this, and only to true after the recorder reports a successful
        /// Initialize.
        /// </summary>
        private bool _outgoingAudioSupported;
        private IAudioRecorder _audioRecorder;
        public Control UIHandle = null;

        public bool OutgoingAudioSupported
        {
            get => _outgoingAudioSupported;
            set
            {
                // Unlike the lock and meter properties, a change here raises no event.
                if (_outgoingAudioSupported != value)
                    _outgoingAudioSupported = value;
            }
        }

        public bool OutgoingAudioTransmitLock
        {
            get => _outgoingAudioTransmitLock;
            set
            {
                // Listeners hear only real changes, so setting the same value twice fires a single
                // event.
                if (_outgoingAudioTransmitLock != value)
                {
                    _outgoingAudioTransmitLock = value;
                    FireOutgoingAudioTransmitLockEvent(_outgoingAudioTransmitLock);
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public OutgoingSpeakerController()
        {
        }

        /// <summary>
        /// Throws while Busy, so a recorder is never swapped in the middle of a session. If
        /// Initialize returns false, no handler is attached and OutgoingAudioSupported keeps its
        /// previous value.
        /// </summary>
        public void Init(IAudioRecorder audiorecorder)
        {
            if(Busy)
                throw new InvalidOperationException("The controller is busy. Disconnect and/or try again later" );

            // Frees the previous recorder before replacing it, so two recorders are never both
            // held.
            _audioRecorder?.Free();

            _audioRecorder = audiorecorder;
            // Wires the data handler only after a successful Initialize, so a failed recorder
            // never feeds audio.
            if ( _audioRecorder.Initialize())
            {
                _audioRecorder.AudioDataReadyEvent += AudioRecorder_AudioDataReadyEvent;
                OutgoingAudioSupported = true;
            }
        }


        public override void Close(int timeoutMSec = 100)
        {
            // Stops recording first, so no further chunks reach clients that base.Close is tearing
            // down.
            StopCapturing();
            base.Close(timeoutMSec);
        }

        /// <summary>
        /// SendData is not supported by this subclass.
        /// Data is send only from the audio recorded by the recorder.
        /// </summary>
        /// <param name="audioData"></param>
        public override void SendData(byte[] audioData)
        {
            throw new NotSupportedException("Data is sent using audio recorder. To send data directly, use DirectSpeakerController");
        }

        /// <summary>
        /// Data from the recorder that had been recorded 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void AudioRecorder_AudioDataReadyEvent(object sender, VideoOS.Platform.Data.IAudioRecorder.AudioDataEventArgs e)
        {
            // Errors from BeginInvoke or from handling are swallowed, so a failing chunk never
            // propagates back into the recorder's callback.
            try
            {
                // With a UIHandle, the send and the meter event run later on the control's thread.
                // Without one, they run synchronously on the recorder's thread.
                if (UIHandle != null)
                    UIHandle.BeginInvoke(new HandleAudioDataReadyEventDelegate(HandleAudioDataReady), e.AudioData);
                else
                    HandleAudioDataReady(e.AudioData);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// BeginInvoke needs a concrete delegate type, so HandleAudioDataReady is wrapped in this
        /// one.
        /// </summary>
        private delegate void HandleAudioDataReadyEventDelegate(byte[] audioData);

        #region OutgoingAudioTransmitLockEvent - args for it's daughter class

        /// <summary>
        /// Represents the method that will handle the OutgoingAudioTransmitLockEventEventArgs
        /// </summary>
        public delegate void OutgoingAudioTransmitLockEventHandler(object sender, OutgoingAudioTransmitLockEventArgs e);

        /// <summary>
        /// Occurs when the transmit hardware is locked (e.g.the Walkie-Talkie button on the server).
        /// </summary>
        public event OutgoingAudioTransmitLockEventHandler OutgoingAudioTransmitLockEvent;

        /// <summary>
        /// Fires the outgoing audio transmit lock event.
        /// </summary>
        /// <param name="locked">if set to <c>true</c> [locked].</param>
        protected virtual void FireOutgoingAudioTransmitLockEvent(bool locked)
        {
            OutgoingAudioTransmitLockEvent?.Invoke(this, new OutgoingAudioTransmitLockEventArgs(locked));
        }

        #endregion

        #region OutgoingAudioMeterEventArgs

        /// <summary>
        /// The class OutgoingAudioMeterEventArgs.
        /// </summary>
        public class OutgoingAudioMeterEventArgs : EventArgs
        {
            /// <summary>
            /// The output audio meter
            /// </summary>
            protected int _outgoingAudioMeter;

            /// <summary>
            /// Initializes a new instance of the <see cref="OutgoingAudioMeterEventArgs"/> class.
            /// </summary>
            /// <param name="outgoingAudioMeter">The outgoing audio meter.</param>
            public OutgoingAudioMeterEventArgs(int outgoingAudioMeter)
            {
                _outgoingAudioMeter = outgoingAudioMeter;
            }

            /// <summary>
            /// Gets or sets the output audio meter.
            /// </summary>
            /// <value>The output audio meter.</value>
            public virtual int OutgoingAudioMeter
            {
                get => _outgoingAudioMeter;
                set => _outgoingAudioMeter = value;
            }
        }

        #endregion

        /// <summary>
        /// Represents the method that will handle the OutputAudioMeterEvent
        /// </summary>
        public delegate void OutgoingAudioMeterEventHandler(object sender, OutgoingAudioMeterEventArgs e);

        /// <summary>
        /// Occurs when the audio meter value for the audio going out, has changed.
        /// </summary>
        public event OutgoingAudioMeterEventHandler OutgoingAudioMeterEvent;

        /// <summary>
        /// Fires the outgoing audio meter event.
        /// </summary>
        /// <param name="outgoingAudioMeter">The outgoing audio meter.</param>
        protected virtual void FireOutgoingAudioMeterEvent(int outgoingAudioMeter)
        {
            OutgoingAudioMeterEvent?.Invoke(this, new OutgoingAudioMeterEventArgs(outgoingAudioMeter));
        }

        /// <summary>
        /// The outgoing audio meter value.
        /// </summary>
        int _outgoingAudioMeter;

        /// <summary>
        /// Gets or sets the outgoing audio meter.
        /// </summary>
        /// <value>The outgoing audio meter.</value>
        public int OutgoingAudioMeter
        {
            get => _outgoingAudioMeter;
            set
            {
                // This setter raises the event only on change. HandleAudioDataReady and
                // StopCapturing call FireOutgoingAudioMeterEvent directly, so they neither update
                // this field nor suppress repeated values.
                if (_outgoingAudioMeter != value)
                {
                    _outgoingAudioMeter = value;
                    FireOutgoingAudioMeterEvent(_outgoingAudioMeter);
                }
            }
        }

        private void HandleAudioDataReady(byte[] audioData)
        {

            // Null chunks are dropped entirely: nothing is sent and no meter event fires.
            if (audioData != null)
            {
                // The chunk is sent before the meter is computed over its full length. For
                // example, a 3200-byte chunk is sent, then CalcMeterValue(data, 3200) feeds the
                // event.
                SendDataToImageServers(audioData, true);

                var meter = _audioRecorder.CalcMeterValue(audioData, audioData.Length);
                FireOutgoingAudioMeterEvent(meter);
            }
        }

        #region Handle Client StateEvents

        /// <summary>
        /// Follows the same marshal-or-call-directly pattern as the audio handler. The sender must
        /// be an ImageServerClient, because its RecorderName is read.
        /// </summary>
        internal override sealed void ISClient_ClientStateEvent(object sender, ImageServerClient.ClientStateEventArgs e)
        {
            try
            {
                if (UIHandle != null)
                    UIHandle.BeginInvoke(new HandleClientStateEventDelegate(HandleClientState), ((ImageServerClient)sender).RecorderName, e.ClientState, e.ErrorMessage, e.FailedDevices);
                else
                    HandleClientState(((ImageServerClient)sender).RecorderName, e.ClientState, e.ErrorMessage, e.FailedDevices);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Connect/Disconnect

        protected override sealed void SetOutgoingSpeaker()
        {
            base.SetOutgoingSpeaker();
            // Writing through the property raises the lock event with false, but only if the lock
            // was actually set.
            if (OutgoingAudioTransmitLock)
                OutgoingAudioTransmitLock = false;
        }

        protected override sealed bool ConnectClients(int timeoutMsec = 10000)
        {
            // The client is built from the recorder's channels, bits per sample and sample rate,
            // so servers are told the same format the recorder produces.
            var isClient = new ImageServerClient(_audioRecorder.OutgoingWaveFormatChannels, _audioRecorder.OutgoingWaveFormatBitsPerSample, _audioRecorder.OutgoingAudioWaveFormatSamplesPerSecond);

            return ConnectClient(isClient, timeoutMsec);
        }

        protected override bool DisconnectClients(int timeoutMsec = 10000)
        {
            // Capture is stopped only when clients exist. With none, recording is left as it is
            // and base disconnection runs directly.
            if (HasAnyISClients)
                StopCapturing();

            return base.DisconnectClients(timeoutMsec);
        }

        protected override sealed bool StartTransmission(out bool starting)
        {
            // Capture starts only after the base call and only when clients exist. A capture
            // failure forces the result to false, but the out value from the base is kept.
            var res = base.StartTransmission(out starting);

            if (HasAnyISClients && !StartCapturing())
                res = false;

            return res;
        }

        /// <summary>
        /// Starts recording only if the recorder is not already recording, so repeated calls are
        /// harmless. With no recorder, it returns true without doing anything.
        /// </summary>
        protected bool StartCapturing()
        {
            var ok = true;

            try
            {
                if (_audioRecorder != null)
                {
                    if (!_audioRecorder.IsRecording())
                        _audioRecorder.StartRecording();
                }
            }
            catch (Exception e)
            {
                // Failures are logged and shown to the user, then reported through the return
                // value rather than thrown.
                EnvironmentManager.Instance.Log(false, "OutgoingAudioPlugin", "Start Capturing error: " + e.Message);
                ShowErrorUsingLocalPCMicrophoneMessage("During recording start");
                ok = false;
            }
            return ok;
        }

        protected override sealed bool StopTransmission(out bool stopping)
        {
            // Capture is stopped before the base transmission. Both steps always run, and the
            // result is true only if both succeed.
            var capResult = StopCapturing();
            var res = base.StopTransmission(out stopping);
            return capResult && res;
        }

        protected bool StopCapturing()
        {
            var ok = true;
            try
            {
                _audioRecorder?.StopRecording();
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.Log(false, "OutgoingAudioPlugin", "Stop Capturing error: " + e.Message);
                ShowErrorUsingLocalPCMicrophoneMessage("During recording stop");
                ok = false;
            }
            finally
            {
                // Runs even when StopRecording throws, so the meter always drops to zero once
                // capture ends.
                FireOutgoingAudioMeterEvent(0);
            }
            return ok;
        }
        #endregion
    }
}
