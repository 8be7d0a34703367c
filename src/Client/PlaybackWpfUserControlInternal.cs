using System.Collections.Generic;
using System.Windows.Controls;
using SysDiag = System.Diagnostics;
using System;

namespace VideoOS.Platform.Client
{
	/// <summary>
	/// UserControl that can be placed on XAML windows and connected to the Environment
	/// </summary>
	public abstract class PlaybackWpfUserControlInternal : UserControl
	{
		/// <summary>
		/// Initializes the user control and set the FQID we are to connect to. We will receive event from this controller.
		/// </summary>
		/// <param name="playbackControllerFQID"><see cref="FQID"/> of a controller we are connecting to.<br/>
		///  Must be valid <see cref="VideoOS.Platform.ServerId"/> in the <see cref="VideoOS.Platform.FQID"/>.<br/>
		///  Related methods are: <see cref="VideoOS.Platform.SDK.Environment.Initialize()"/> or <see cref="VideoOS.Platform.SDK.Environment.Initialize(System.String)"/>, as well as <see cref="VideoOS.Platform.SDK.Environment.Login()"/>.</param>
		public virtual void Init(FQID playbackControllerFQID)
		{
		}

		/// <summary>
		/// Closes this user control. If initialized again, will not show last displayed image, but blank.
		/// </summary>
		public virtual void Close()
		{
		}

		/// <summary>
		/// Filter the information shown on the user control to the cameraFQIDs. 
		/// </summary>
		/// <param name="sources">A list of <see cref="FQID"/> of different cameras (Communcation path references). Used by the client to inform that the list of cameras will be updated.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
		public virtual void SetCameras(List<FQID> sources)
		{
		}

		/// <summary>
		/// Enable/disable user control, but with correct image still.
		/// </summary>
		/// <param name="enable">false to disable the control</param>
		public virtual void SetEnabled(bool enable)
		{
		}

		/// <summary>
		/// Two position layout, but taller. Default is MIP decide what is suitable. If false is wanted, this should be set before init.
		/// </summary>
		public virtual bool ShowTallUserControl { get { return false; } set { } }
		/// <summary>
		/// Is it ok to show speed control? Default is MIP decide what is suitable. If false is wanted, this should be set before init. 
		/// </summary>
		public virtual bool ShowSpeedControl { get { return false; } set { } }

		/// <summary>
		/// Show TimeSpan control during playback, default = false. TimeSpanMode should be 'fixed', set from server configuration UI
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "ShowTime")]
		public virtual bool ShowTimeSpanControl { get { return false; } set { } }
		/// <summary>
		/// Timeline selection Start time
		/// </summary>
		public virtual DateTime SelectionFromTime { get { return DateTime.UtcNow; } set { } }
		/// <summary>
		/// Timeline selection End time
		/// </summary>
		public virtual DateTime SelectionToTime { get { return DateTime.UtcNow; } set { } }
		/// <summary>
		/// Timeline selection Forces the sequence explorer to fit into the begin and end time supplied
		/// </summary>
		/// <param name="startTime">Start time</param>
		/// <param name="endTime">End time</param>
		public virtual void SetSequence (DateTime startTime, DateTime endTime)
		{}
		/// <summary>
		/// Gets or sets the time span for timeline
		/// </summary>
		/// <value>
		/// The Time span. Valid time spans are between 1 second and 24 hours
		/// </value>
		public virtual TimeSpan TimeSpan
		{
			// These base members are defaults for subclasses that do not override them. The flags
			// read false and the selection times read DateTime.UtcNow, so two reads in a row can
			// differ and a From time read earlier can be later than a To time read next.
			get
			{
				// The base class reports one hour by default and ignores any value set, so a
				// subclass has to override both accessors to keep a value that was set.
				return TimeSpan.FromHours(1);
			}

			// The empty setter discards the value, which means get can return something other than
			// what was just set.
			set
			{
			}
		}

		/// <summary>
		/// The constructor is protected because the class is abstract; instances come from
		/// subclasses the host client supplies, and the wrapper only ever sees them through this
		/// base type.
		/// </summary>
		protected PlaybackWpfUserControlInternal()
		{
		}
	}
}
