/*
 * Keeps a live stream's current status flags and merges image-server status reports into them:
 * UpdateStatus maps each numeric key to a flag, applies "0" or "1" values, and returns only the
 * flags that changed, while SetLiveModeStart sets or clears the client-stopped flag directly.
 */
namespace VideoOS.Platform.Live
{
	internal class LiveStatus
	{
		private StatusFlags _currentStatusFlags;

		public StatusFlags CurrentStatus
		{
			get { return _currentStatusFlags; }
			set { _currentStatusFlags = value; }
		}

		public LiveStatus(StatusFlags startValue)
		{
			_currentStatusFlags = startValue;
		}

		public StatusFlags UpdateStatus(LiveSourceStatus lss, StatusFlags initialFlags)
		{
			StatusFlags currentFlags = _currentStatusFlags;
			StatusFlags changedFlags = StatusFlags.None;
			// Comparisons use the flags held before this call, so a key seen twice compares
			// against the same baseline; for example, holding Motion, the report {2:"0", 3:"1"}
			// leaves Recording held and returns Motion|Recording as changed.
			foreach (int key in lss.Keys)
			{
				string value = lss.Value(key);
				StatusFlags checkFlag = FromImageServerValue(key);
				if (value == "0" && (_currentStatusFlags & checkFlag) != StatusFlags.None)
				{
					changedFlags |= checkFlag;
					currentFlags &= ~checkFlag;
				}
				if (value == "1")
				{
					currentFlags |= checkFlag;
					if ((_currentStatusFlags & checkFlag) == StatusFlags.None)
						changedFlags |= checkFlag;
				}
			}
			// initialFlags are forced on and always reported as changed, even when they were
			// already set.
			_currentStatusFlags = currentFlags | initialFlags;
			changedFlags |= initialFlags;
			return changedFlags;
		}

		public void SetLiveModeStart(bool start)
		{
			if (start)
				_currentStatusFlags &= ~StatusFlags.ClientLiveStopped;
			else
				_currentStatusFlags |= StatusFlags.ClientLiveStopped;
		}

		private StatusFlags FromImageServerValue(int key)
		{
			switch (key)
			{
				case 1:
					return StatusFlags.LiveFeed;
				case 2:
					return StatusFlags.Motion;
				case 3:
					return StatusFlags.Recording;
				case 4:
					return StatusFlags.Notification;
				case 5:
					return StatusFlags.CameraConnectionLost;
				case 6:
					return StatusFlags.DatabaseFail;
				case 7:
					return StatusFlags.DiskFull;
				case 100:
					return StatusFlags.ClientLiveStopped;
			}
			return StatusFlags.None;
		}
	}
}
