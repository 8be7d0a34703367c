/*
 * Keeps a mobile connection alive: the CycleTask base repeatedly runs TaskFunc, which, once 70% of
 * the server timeout has passed, sends a live message or reconnects if the connection is down.
 */
using System;
using VideoOS.Platform.Mobile.Utilities;

namespace VideoOS.Platform.Mobile
{
    internal class HeartbeatThread : CycleTask
    {
        private DateTime _lastCheckUtc;
        private int _interval;
        private MobileConnection _mobileConnection;
        public int TimeOut;

        public HeartbeatThread(MobileConnection mobileConnection, string timeOut)
        {
            _mobileConnection = mobileConnection;
            // A missing or non-numeric value falls back to 29 seconds.
            if (!int.TryParse(timeOut, out TimeOut))
                TimeOut = 29;
            TimeOut = TimeOut * 1000;
            _lastCheckUtc = DateTime.UtcNow;
            // The +0.5 rounds to the nearest integer; for example, 29000 ms gives 20300.5, so the
            // interval is 20300 ms.
            _interval = (int)(TimeOut * 0.7 + 0.5);

            StartTask(1000);
        }

        internal void SetHeartBeat(string timeout)
        {
            // Also resets _lastCheckUtc, so the next check waits a full new interval.
            if (!int.TryParse(timeout, out TimeOut))
                TimeOut = 29;
            TimeOut = TimeOut * 1000;
            _lastCheckUtc = DateTime.UtcNow;
            _interval = (int)(TimeOut * 0.7 + 0.5);
        }
        public override void TaskFunc()
        {
            if ((DateTime.UtcNow - _lastCheckUtc).TotalMilliseconds >= _interval)
            {
                if (_mobileConnection.IsConnected())
                {
                    if (!_mobileConnection.SendLiveMessage(_mobileConnection.Token))
                    {
                        try
                        {
                            _mobileConnection.Disconnect(true);
                            // After a failed send, the next check comes in 10 s and takes the
                            // ReConnect branch if disconnected; only SetHeartBeat restores the
                            // normal interval.
                            _interval = 10000;
                        }
                        catch { }
                    }
                }
                else
                    _mobileConnection.ReConnect();
                _lastCheckUtc = DateTime.UtcNow;
            }
        }
    }
}
