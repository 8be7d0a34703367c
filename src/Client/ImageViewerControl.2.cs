using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Shapes;

namespace VideoOS.Platform.Client
{
	/// <summary>
	/// The ImageViewerControl containing Recorded and Live Display.
	/// </summary>
	public abstract class ImageViewerControl : UserControl
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ImageViewerControl()
		{
			// This creates the components container that Dispose releases.
			InitializeComponent();
		}

		/// <summary>
		/// Set whether to enable Browse Mode (used for tooltips) or not
		/// Must be called before Initialize()
		/// </summary>
		public abstract bool EnableBrowseMode {set;}

		/// <summary>
		/// Set whether to enable Setup Mode (used for alerts) or not
		/// Must be called before Initialize()
		/// </summary>
		public abstract bool EnableSetupMode {set;}

		/// <summary>
		/// Whether to only update streams when at least motion is detected or not
		/// Must be called before Initialize()
		/// </summary>		
		public abstract bool SuppressUpdateOnMotionOnly {set;}

		public virtual bool EnableLiveStreamInformation { set { } }

		/// <summary>
		/// Whether to enable the RecordedFrameDisplayedEvent or not.
		/// This event if enabled will fire after every live or recorded frame displayed.
		/// Must be called before Initialize()
		/// </summary>		
		public abstract bool EnableRecordedImageDisplayedEvent {set;}

		/// <summary>
		/// Whether to enable the SmartSearch feature to be correctly handled. It is required if
		/// It is the intention to create generic calls to the ImageViewer.SetSmartSearchMode
		/// and ImageViewer.SmartSearchMotion methods.
		/// </summary>
		public abstract bool EnableSmartSearch { set;}

		/// <summary>
		/// Whether to fire the ImageReceived event or not.  This event causes load if not needed.
		/// </summary>
		public virtual bool EnableNextImageReceivedEvent {set { }}

		/// <summary>
		/// Whether to enable control of camera Digital Zoom using the mouse.
		/// </summary>
		public virtual bool EnableMousePtzEmbeddedHandler { get { return true; } set { } }

		/// <summary>
		/// Whether to enable control of camera Digital Zoom using the mouse.
		/// </summary>
		public abstract bool EnableMouseControlledPtz {set;}

		/// <summary>
		/// Whether to enable use of Digital Zoom or not.
		/// </summary>
		public virtual bool EnableDigitalZoom { get; set; }

		/// <summary>
		/// Whether to enable use of maintaining the image aspect ratio or not.
		/// </summary>
		public virtual bool MaintainImageAspectRatio { get; set; }

		/// <summary>
		/// Whether to enable use of scroll wheel to zoom image or not.
		/// </summary>
		public abstract bool EnableScrollWheel { set; }

		/// <summary>
		/// Whether to enable use of middle button clicks to maximize/minimize ImageViewer.
		/// </summary>
		public abstract bool EnableMiddleButtonClick { set; }

		/// <summary>
		/// Property set when the ImageViewerControl is selected by the XProtect Client.
		/// </summary>
		public abstract bool Selected { get; set; }

		/// <summary>
		/// Property set when the ImageViewerControl is hidden by the XProtect Client.
		/// </summary>
		public abstract bool Hidden { get; set; }

		/// <summary>
		/// Property set when the ImageViewerControl is maximized by the XProtect Client.
		/// </summary>
		public abstract bool Maximized { get; set; }

		/// <summary>
		/// Property set to contain the current area in the Image in pixels.
		/// </summary>
		public System.Drawing.Size ImageSize { get; set; }

		/// <summary>
		/// Property set to contain the available pixel size the image is displayed in.
		/// </summary>
		public System.Drawing.Size PaintSize { get; set; }

		/// <summary>
		/// Property set to contain the position in the window the image is displayed at.
		/// </summary>
		public System.Drawing.Point PaintLocation { get; set; }

		/// <summary>
		/// Handler called when image or paint information has changed.
		/// </summary>
		public EventHandler ImageOrPaintInfoChanged;

		/// <summary>
		/// Notify that image or paint information has changed.
		/// </summary>
		public void FireImageOrMaintInfoChanged()
		{
			// The field is tested and then read again, so a subscriber removed on another thread
			// in between can make this throw. Subscriber exceptions are not caught here and reach
			// the caller.
			if (ImageOrPaintInfoChanged != null)
				ImageOrPaintInfoChanged(this, new EventArgs());
		}

		/// <summary>
		/// FQID to identify a SmartWall or other device
		/// </summary>
		public virtual FQID PlaybackControllerFQID { get { return (null); } set { } }

		/// <summary>
		/// Whether the component should use multicast live feeds
		/// </summary>
		public virtual bool UsingMulticast { get { return (false); } set { } }


		/// <summary>
		/// Set/Get the CameraFQID
		/// </summary>
		public abstract FQID CameraFQID { get; set; }

		/// <summary>
		/// StreamId of the configured server stream (default 0 for live servers and the stream that has a checkmark for recorded servers)
		/// </summary>
		public virtual System.Guid StreamId { get; set; }

		/// <summary>
		/// Get/Set to show or hide whole ImageViewer. Typically used to reduce load for things such as a SmartWall sequence.
		/// </summary>
		public abstract bool ShowImageViewer {get; set;}

		/// <summary>
		/// Update text shown in a CaptionBar positioned at the bottom of the Display area.
		/// </summary>
		public abstract string InfoText {set;}

		/// <summary>
		/// Whether to display the Header info or not
		/// </summary>
		public virtual bool EnableVisibleHeader { get { return (true); } set { } }

		/// <summary>
		/// Whether to display the Camera Name in the Header or not
		/// </summary>
		public virtual bool EnableVisibleCameraName { get { return (true); } set { } }

		/// <summary>
		/// Whether to display the Live indicator in the Header or not
		/// </summary>
		public virtual bool EnableVisibleLiveIndicator { get { return (true); } set { } }

		/// <summary>
		/// Whether to display the Time Stamp in the Header or not
		/// </summary>
		public virtual bool EnableVisibleTimeStamp { get { return (true); } set { } }

		/// <summary>
		/// Configure time for waiting before and during image fading when recorded image is shown.
		/// </summary>
		/// <param name="msBeforeFading">Time in ms before fading starts</param>
		/// <returns>0 exists, non zero means value could not be set by internal use (see log for more information)</returns>
		public virtual short SetPlaybackFadeImageTime(int msBeforeFading) { return(0); }
		/// <summary>
		/// Set rendering options for all shown pictures
		/// </summary>
		/// <param name="xmlParameters"></param>
		/// <returns>true if set ok</returns>
		public virtual bool SetRenderingOptions(string xmlParameters) { return (false); }

		/// <summary>
		/// Specify quality for live anti aliasing and playback smoothness
		/// </summary>
		/// <param name="smoothBufferSize">Range in MS from 0 to 3000 which is typically 100 MS</param>
		/// <param name="CPUsToUtilize">Utilization percent for CPUs for decoding displaying and filtering.</param>
		/// <remarks>Using value 0 means auto, which will typically also assume 100ms</remarks>
		public virtual void SetVideoQuality(int smoothBufferSize, int CPUsToUtilize) { }

		/// <summary>
		/// Set Active Video Resolution of Image from Live stream and fps to use when stream is displayed in component.
		/// </summary>
		/// <param name="resolution">Maximum resolution when enabled</param>
		/// <param name="FPS">Maximum FPS when enabled</param>
		public virtual void SetVideoResolutionAndFPS(System.Drawing.Size resolution, int FPS) {}

		/// <summary>
		/// Set Active Video Resolution of Image from Live stream and relative fps to use when stream is displayed in component.
		/// </summary>
		/// <param name="resolution">Maximum resolution</param>
		/// <param name="fpsRate">Maximum FPS relative to currently active camera based on value set in Management Application.</param>
		public virtual void SetVideoResolutionAndFPS(System.Drawing.Size resolution, FPSRate fpsRate) { }

		/// <summary>
		/// Configure handling of overlay text for specific <param name="textId"></param>
		/// </summary>
		/// <param name="textId"></param>
		/// <param name="enable">If set to false, the text is not shown and no blank image either</param>
		/// <param name="blank">False means allow text to show, true means display a blank image</param>
		/// <returns></returns>
		public virtual bool ConfigureOverlayTextAndImage(OverlayTextId textId, bool enable, bool blank) { return (false); }
		/// <summary>
		/// Configure handling of overlay text for all <see cref="OverlayTextId"/> available
		/// </summary>
		/// <param name="enable">If set to false, the text is not shown and no blank image either</param>
		/// <param name="blank">False means allow text to show, true means display a blank image</param>
		/// <returns></returns>
		public virtual bool ConfigureOverlayTextAndImage(bool enable, bool blank) { return (false); }
		/// <summary>
		/// Configure handling of overlay text for specific <param name="textId"></param>
		/// </summary>
		/// <param name="textId"></param>
		/// <param name="enable">If set to false, the text will not be rendered</param>
		/// <returns></returns>
		public virtual bool ConfigureOverlayText(OverlayTextId textId, bool enable) { return (false); }
		/// <summary>
		/// Configure handling of overlay text for all <see cref="OverlayTextId"/> available
		/// </summary>
		/// <param name="enable">If set to false, the text will not be rendered</param>
		/// <returns></returns>
		public virtual bool ConfigureOverlayText(bool enable) { return (false); }
		/// <summary>
		/// Set percentage of quality to use when image is rendered (both playback and live)
		/// </summary>
		/// <param name="percent">Percentage of Original quality</param>
		/// <remarks>Any negative or larger than 100 value will be ignored and default quality used instead.</remarks>
		public virtual void SetImageQuality(int percent)
		{
			// SetImageQuality and SetVideoQuality each forward to the other so that a subclass
			// overriding only one of them still receives calls made through the other. The flag
			// stops the forwarding after one hop. Without it, a control overriding neither would
			// recurse until the stack overflows.
			if (!InQualityMethod)
			{
				// The flag is set before the redirect, so the nested SetVideoQuality call sees it
				// and returns at once. With neither method overridden, a call therefore does
				// nothing.
				InQualityMethod = true;
				// redirect in case other control is used that does not implement this method
				SetVideoQuality(percent);
				// The flag is cleared after the redirect returns, so the next call can forward
				// again. If the overridden method throws, the flag stays set and later calls
				// through either base method do nothing. The flag is not synchronized, so
				// concurrent calls from different threads can skip the redirect.
				InQualityMethod = false;
			}
		}
		// Used to avoid redirected function calls to loop between the two methods
		private bool InQualityMethod;

		/// <summary>
		/// Set percentage of quality to use when image is rendered (both playback and live)
		/// </summary>
		/// <param name="percent">Percentage of Original quality</param>
		/// <remarks>Any negative or larger than 100 value will be ignored and default quality used instead.</remarks>
		public virtual void SetVideoQuality(int percent)
		{
			// This mirrors SetImageQuality. The flag shared between the two methods is what ends
			// the mutual forwarding after one hop.
			if (!InQualityMethod)
			{
				// The flag must be set before forwarding, or the base SetImageQuality would call
				// straight back here.
				InQualityMethod = true;
				// redirect in case other control is used that does not implement this method
				SetImageQuality(percent);
				// Clearing the flag restores forwarding for later calls. An exception in the
				// forwarded call skips this line and leaves both base methods inert.
				InQualityMethod = false;
			}
		}

		/// <summary>
		/// Set an overlay image that is rendered above the video and user generated rendering.
		/// </summary>
		/// <param name="bitmap">Image containing alpha transparency that will be rendered, use null to remove overlay indentified by id</param>
		/// <param name="id">Any unique id identifying the overlay being set, use 0 to always remove all overlays</param>
		/// <param name="keepAspectRatio">If true the image is rendered in overlay with the same aspect ratio as the image.</param>
		/// <param name="scaleWithDigitalZoom">If true the image is also scaled uniformh wit Digital Zoom.</param>
		/// <param name="scaleOverlay">if false the size in pixels of the overlay is unchanged.</param>
		/// <param name="scaleFactor">Scale overlay with this amount</param>
		/// <param name="verticalDock">Set dock position to enable overlay to move with image scaling based on Digital Zoom</param>
		/// <param name="horizontalDock">Set dock position to enable overlay to move with image scaling based on Digital Zoom</param>
		/// <param name="absolutePosX">Only used if both verticalDock and horizontalDock are set to None otherwise ignored</param>
		/// <param name="absolutePosY">Only used if both verticalDock and horizontalDock are set to None otherwise ignored</param>
		/// <returns>No check or safety incorporated for size and contents of the bitmap.</returns>
		/// <remarks>Only one overlay bitmap will be made, where rules of id (0 only) and keepAspectRation will be handled to ensure the render is correct.</remarks>
		public abstract void SetOverlay(System.Drawing.Bitmap bitmap, int id, bool keepAspectRatio, bool scaleWithDigitalZoom, bool scaleOverlay, double scaleFactor, DockStyle verticalDock, DockStyle horizontalDock, double absolutePosX, double absolutePosY);

		/// <summary>
		/// Remove an overlay that was set with the SetOverlay by id call.
		/// </summary>
		/// <param name="id">Send the id that is identifying the overlay that you are trying to remove, send 0 to remove all overlays.</param>
		public abstract void ClearOverlay(int id);

		/// <summary>
		/// Frame rates relative to the frame rate of the currently active camera.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "The build server incorrectly gives an error")]
		public enum FPSRate
		{
			/// <summary>
			/// Max FPS
			/// </summary>
			High = 1,
			/// <summary>
			/// 1/2
			/// </summary>
			Medium = 2,
			/// <summary>
			/// 1/4
			/// </summary>
			Low = 3
		}


		/// <summary>
		/// This method resets the control to its initial state.
		/// </summary>
		public abstract void Initialize();

		/// <summary>
		/// This method opens the connection from the control to live and recorded video servers.
		/// </summary>
		public abstract void Connect();

		/// <summary>
		/// This method Disconnects the connection from the Control to the live and recorded video servers.
		/// </summary>
		public abstract void Disconnect();

		/// <summary>
		/// This method should terminate/free up all resources and threads.
		/// </summary>
		public abstract void Close();

		/// <summary>
		/// This method activates live video from live server
		/// </summary>
		public abstract void StartLive();

		/// <summary>
		/// This method activates browse from recorded server
		/// </summary>
		public abstract void StartBrowse();

		/// <summary>
		/// This method activates setup on the live server
		/// </summary>
		public abstract void StartSetup();

		/// <summary>
		/// This method forces an update of all states to take place.
		/// This includes connect/disconnect of servers.
		/// Calling this method may result in callback to Lock/Unlock.
		/// </summary>
		public abstract void UpdateStates();

		/// <summary>
		/// Middle Click Event
		/// </summary>
		public virtual event MouseEventHandler MiddleClickEvent;

		/// <summary>
		/// KeyUpEvent
		/// </summary>
		public virtual event KeyEventHandler KeyUpEvent;

		/// <summary>
		/// Click event - is fired after a single mouse click
		/// </summary>
		public abstract event EventHandler ClickEvent;

		/// <summary>
		/// Double-click event
		/// </summary>
		public abstract event EventHandler DoubleClickEvent;

		/// <summary>
		/// Right-click event
		/// </summary>
		public abstract event EventHandler RightClickEvent;

		/// <summary>
		/// Mouse leave event - mouse has left the display control
		/// </summary>
		public virtual event EventHandler MouseLeaveEvent;

		/// <summary>
		/// Mouse hover event - mouse is hovering using more than system default wait time over the display control
		/// </summary>
		public virtual event EventHandler MouseHoverEvent;

		/// <summary>
		/// Mouse move event - mouse has moved above the display control
		/// </summary>
		public virtual event MouseEventHandler MouseMoveEvent;

		/// <summary>
		/// Mouse scroll event
		/// </summary>
		public virtual event MouseEventHandler MouseScrollWheelEvent;

		/// <summary>
		/// ImageDisplayedEvent - with time and index - note not always 100% in sync
		/// </summary>
		public event ImageDisplayedHandler ImageDisplayedEvent;
		/// <summary>
		/// expose call to event to underlying environment
		/// </summary>
		/// <param name="e"></param>
		/// When an exception is occurring inside XProtect Client or XProtect Smart Client due to receiving this event
		/// it is up to the receiver of the event to determine, decide or report this.
		public void FireImageDisplayed(ImageDisplayedEventArgs e)
		{
			// Unlike the other Fire and On methods, this one neither copies the handler to a local
			// nor catches subscriber exceptions. A throwing subscriber propagates to the caller.
			if (ImageDisplayedEvent != null)
				ImageDisplayedEvent(this, e);
		}

		/// <summary>
		/// Recorded ImageReceivedEvent - will fire whenever a recorded image is displayed
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1009")]
		public virtual event RecordedImageReceivedHandler RecordedImageReceivedEvent;
		/// <summary>
		/// expose call to event to underlying environment
		/// </summary>
		/// <param name="e"></param>
		public void FireRecordedImageReceivedEvent(RecordedImageReceivedEventArgs e)
		{
			// The handler is copied to a local first, so a subscriber removed on another thread
			// between the null test and the call cannot cause a NullReferenceException.
			RecordedImageReceivedHandler h = RecordedImageReceivedEvent;
			if (h != null)
			{
				// An exception from any subscriber is caught and passed to the environment's
				// exception handler instead of propagating back into the code that raised the
				// event. A throwing subscriber also stops later subscribers in the same invocation
				// list from running.
				try
				{
					h.Invoke(this, e);
				}
				catch (Exception ex)
				{
					EnvironmentManager.Instance.ExceptionHandler("ImageViewerControl::RecordedImageDisplayed", ex);
				}
			}
		}

		/// <summary>
		/// Live stream information received event
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1009")]
		public virtual event LiveStreamInformationHandler LiveStreamInformationEvent;
		/// <summary>
		/// expose call to event to underlying environment
		/// </summary>
		/// <param name="e"></param>
		public void FireLiveStreamInformationEvent(LiveStreamInformationEventArgs e)
		{
			// This uses the same local copy as the recorded-image event, so the null test and the
			// invoke see the same delegate.
			LiveStreamInformationHandler h = LiveStreamInformationEvent;
			if (h != null)
			{
				// Subscriber exceptions are caught and reported under this method's tag. They
				// never reach the caller.
				try
				{
					h.Invoke(this, e);
				}
				catch (Exception ex)
				{
					EnvironmentManager.Instance.ExceptionHandler("ImageViewerControl::LiveStreamInformationEvent", ex);
				}
			}
		}

		/// <summary>
		/// Image received event
		/// </summary>
		public abstract event EventHandler ImageReceivedEvent;

		/// <summary>
		/// Connection Response event
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1009")]
		public abstract event ConnectResponseEventHandler ConnectResponseEvent;

		/// <summary>
		/// expose call to event to underlying environment
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnKeyUpEvent(KeyEventArgs e)
		{
			// The key-up handler is read into a local once, then null-tested and invoked. This
			// avoids a race with unsubscription on another thread.
			KeyEventHandler h = KeyUpEvent;
			if (h != null)
			{
				// Subscriber exceptions are caught and reported here, so key handling in the
				// derived control keeps going.
				try
				{
					h.Invoke(this, e);
				}
				catch (Exception ex)
				{
					EnvironmentManager.Instance.ExceptionHandler("ImageViewerControl::KeyUpEvent", ex);
				}
			}
		}

		/// <summary>
		/// expose call to event to underlying environment
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnMiddleClickEvent(MouseEventArgs e)
		{
			// The middle-click handler is read once into a local before the null test and invoke.
			MouseEventHandler h = MiddleClickEvent;
			if (h != null)
			{
				// An exception in a middle-click subscriber is logged through the exception
				// handler and not rethrown.
				try
				{
					h.Invoke(this, e);
				}
				catch (Exception ex)
				{
					EnvironmentManager.Instance.ExceptionHandler("ImageViewerControl::MiddleClickEvent", ex);
				}
			}
		}

		/// <summary>
		/// expose call to event to underlying environment
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnMouseMoveEvent(MouseEventArgs e)
		{
			// Mouse moves can fire often, so a local copy keeps the invoke consistent with the
			// null test even if handlers change concurrently.
			MouseEventHandler h = MouseMoveEvent;
			if (h != null)
			{
				// A failing mouse-move subscriber is reported on every move rather than breaking
				// the derived control's input handling.
				try
				{
					h.Invoke(this, e);
				}
				catch (Exception ex)
				{
					EnvironmentManager.Instance.ExceptionHandler("ImageViewerControl::MouseMoveEvent", ex);
				}
			}
		}

		/// <summary>
		/// expose call to event to underlying environment
		/// </summary>
		protected virtual void OnMouseHoverEvent()
		{
			// The hover handler is copied to a local, and EventArgs.Empty is passed because the
			// event carries no data.
			EventHandler h = MouseHoverEvent;
			if (h != null)
			{
				// Subscriber exceptions are caught and routed to the exception handler.
				try
				{
					h.Invoke(this, EventArgs.Empty);
				}
				catch (Exception ex)
				{
					EnvironmentManager.Instance.ExceptionHandler("ImageViewerControl::MouseHoverEvent", ex);
				}
			}
		}

		/// <summary>
		/// expose call to event to underlying environment
		/// </summary>
		protected virtual void OnMouseLeaveEvent()
		{
			// The mouse-leave handler is copied to a local before testing and invoking.
			EventHandler h = MouseLeaveEvent;
			if (h != null)
			{
				// Subscriber exceptions are caught and routed to the exception handler.
				try
				{
					h.Invoke(this, EventArgs.Empty);
				}
				catch (Exception ex)
				{
					EnvironmentManager.Instance.ExceptionHandler("ImageViewerControl::MouseLeaveEvent", ex);
				}
			}
		}

		/// <summary>
		/// expose call to event to underlying environment
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnMouseScrollWheel(MouseEventArgs e)
		{
			// The scroll handler is copied to a local before testing and invoking.
			MouseEventHandler h = MouseScrollWheelEvent;
			if (h != null)
			{
				// Subscriber exceptions are caught and routed to the exception handler.
				try
				{
					h.Invoke(this, e);
				}
				catch (Exception ex)
				{
					EnvironmentManager.Instance.ExceptionHandler("ImageViewerControl::MouseScrollWheel", ex);
				}
			}
		}

		/// <summary>
		/// Return a Bitmap of what is currently displayed
		/// In Live mode this is the image that is currently displayed.
		/// In Playback mode this is the recorded image around the current browse time.
		/// In Setup mode this is the image that use for camera settings.
		/// </summary>
		/// <returns>Image shown in display</returns>
		public virtual Bitmap GetCurrentDisplayedImageAsBitmap() { return null; }
		/// <summary>
		/// Return a Bitmap of what is currently displayed
		/// In Live mode this is the image that is currently displayed.
		/// In Playback mode this is the recorded image around the current browse time.
		/// In Setup mode this is the image that use for camera settings.
		/// </summary>
		/// <returns>Image shown in display</returns>
		/// <param name="digitalZoomOnly">Option to only return image based on current Digital Zoom settings zooming area.</param>
		public virtual Bitmap GetCurrentDisplayedImageAsBitmap(bool digitalZoomOnly) { return null; }

		/// <summary>
		/// Set Digital Zoom settings on a PTZ camera that is controlled externally by another PTZ controller type.
		/// </summary>
		public virtual void PtzCenter(int refWidth, int refHeight, int centerX, int centerY, int zoom)
		{
		}

		/// <summary>
		/// Add an overlay of Shapes to be shown above the live or playback feed that can follow Digital Zoom settings.
		/// </summary>
		/// <param name="overlayShapes">List of shapes to render, typically in pixels or sizes related to width and height</param>
		/// <param name="renderParameters">Configuration settings to define how the overlay should be configured for rendering</param>
		/// <returns>Guid to identify the shapes that have been sent in for future use and in SetOverlay Async calls</returns>
		/// <remarks>The List of shapes to render should always typically start from 0, 0 - but can be offset to any location following Digital Zoom settings</remarks>
		public virtual Guid ShapesOverlayAdd(List<Shape> overlayShapes, ShapesOverlayRenderParameters renderParameters) { return Guid.Empty; }

		/// <summary>
		/// Update an existing shapes overlay showing above the live or playback feed that can follow Digital Zoom settings.
		/// </summary>
		/// <param name="id">Guid returned in SetOverlayAdd</param>
		/// <param name="overlayShapes">List of shapes to render</param>
		/// <returns>true if OK, false if unknown Guid specified</returns>
		public virtual bool ShapesOverlayUpdate(Guid id, List<Shape> overlayShapes) { return (false); }

		/// <summary>
		/// Update an existing shapes overlay showing above the live or playback feed that can follow Digital Zoom settings.
		/// </summary>
		/// <param name="id">Guid returned in SetOverlayAdd</param>
		/// <param name="renderParameters">Parameters to control how shapes are rendered</param>
		/// <returns>true if OK, false if unknown Guid specified</returns>
		public virtual bool ShapesOverlayUpdate(Guid id, ShapesOverlayRenderParameters renderParameters) { return (false); }

		/// <summary>
		/// Update an existing shapes overlay showing above the live or playback feed that can follow Digital Zoom settings.
		/// </summary>
		/// <param name="id">Guid returned in SetOverlayAdd</param>
		/// <param name="overlayShapes">List of shapes to render</param>
		/// <param name="renderParameters">Parameters to control how shapes are to be rendered.</param>
		/// <returns>true if OK, false if unknown Guid specified</returns>
		public virtual bool ShapesOverlayUpdate(Guid id, List<Shape> overlayShapes, ShapesOverlayRenderParameters renderParameters) { return (false); }
		/// <summary>
		/// Remove an existing shapes overlay from the image
		/// </summary>
		/// <param name="id">Guid returned by SetOverlayAdd</param>
		/// <remarks>Call is ignored properly if Guid is unknown</remarks>
		public virtual void ShapesOverlayRemove(Guid id) { }

		/// <summary>
		/// This is created in InitializeComponent and disposed in Dispose(true).
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Standard Dispose method
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are disposed, and only on an explicit Dispose. A finalizer
			// call with disposing false touches no other managed objects.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base class must always be disposed, whatever disposing is, so the window handle
			// and UserControl resources are released.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Standard designer generated method
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
	}

	/// <summary>
	/// Contains the configuration for shapes overlay.
	/// </summary>
	public sealed class ShapesOverlayRenderParameters
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ShapesOverlayRenderParameters()
		{
			// By default a shapes overlay moves and scales with Digital Zoom. Set this to false to
			// pin it over the image.
			FollowDigitalZoom = true;
			// ZOrder 0 is the default layer. Higher values draw above overlays with lower ones.
			ZOrder = 0;
		}
		/// <summary>
		/// Option to override for the Shape overlay to follow Digital Zoom settings or just be overlayed on top of the image.
		/// </summary>
		public bool FollowDigitalZoom
		{
			get;
			set;
		}
		/// <summary>
		/// Option to set the overall Z-order in how the overlay will be rendered on top or below other overlays.
		/// </summary>
		/// <remarks>Higher value indicates it should be shown on top of other overlays with lower ZOrder values.</remarks>
		public int ZOrder
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Contains the configuration for active elements overlay.
	/// </summary>
	public sealed class ActiveElementsOverlayRenderParameters
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ActiveElementsOverlayRenderParameters()
		{
			// The defaults match ShapesOverlayRenderParameters, plus ShowAlways false so active
			// elements appear only on mouse-over.
			FollowDigitalZoom = true;
			ZOrder = 0;
			ShowAlways = false;
		}
		/// <summary>
		/// Option to override for the Shape overlay to follow Digital Zoom settings or just be overlayed on top of the image.
		/// </summary>
		public bool FollowDigitalZoom
		{
			get;
			set;
		}
		/// <summary>
		/// Option to set the overall Z-order in how the overlay will be rendered on top or below other overlays.
		/// </summary>
		/// <remarks>Higher value indicates it should be shown on top of other overlays with lower ZOrder values.</remarks>
		public int ZOrder
		{
			get;
			set;
		}
		/// <summary>
		/// Option to determine whether the active elements in the overlay should always be displayed of if it should show on mouse overs only (hiding/showing)
		/// </summary>
		public bool ShowAlways
		{
			get;
			set;
		}
	}

    /// <summary>
    /// LiveStreamInformationEvent arguments
    /// </summary>
    public class LiveStreamInformationEventArgs
	{
		/// <summary>
		/// Live stream Information text
		/// </summary>
		public string Information { get; set; }

		/// <summary>
		/// Constructor
        /// </summary>
		public LiveStreamInformationEventArgs(string information) { Information = information; }
	}

    /// <summary>
    /// ConnectResponseEvent arguments
    /// </summary>
    public class ConnectResponseEventEventArgs
    {
        /// <summary>
        /// 0 means ok, other return codes need to be checked.
        /// </summary>
        public short ConnectionGranted { get; set; }

        /// <summary>
		/// Constructor
        /// </summary>
        public ConnectResponseEventEventArgs(short connected) { ConnectionGranted = connected; }
    }

    /// <summary>
	/// ViewLayoutItem extends the ViewLayout with the ability to save off ViewItems specification.
	/// </summary>
	public abstract class ViewAndLayoutItem : ConfigItem
	{
		/// <summary>
		/// A guid used to define what ViewLayoutItem should be used for empty space in ViewLayout.
		/// This is the builtin EmptyViewLayoutItem
		/// </summary>
		public static Guid EmptyBuiltinId = new Guid("57ABE978-8861-4577-8A09-5FA6E43C4109");

		/// <summary>
		/// A guid used to define what ViewLayoutItem should be used for a Camera as ViewLayout item.
		/// This is the builtin CameraViewLayoutItem.
		/// </summary>
		public static Guid CameraBuiltinId = new Guid("CE8EB517-C0CB-45e9-80B3-5ADAB41EB9A5");

		/// <summary>
		/// A guid used to define what ViewLayoutItem should be used for a Hotspot as ViewLayout item.
		/// Becomes available in release 5.3c. Older releases will use this id as EmptyViewLayoutItem.
		/// </summary>
		public static Guid HotspotBuiltinId = new Guid("090419A2-009D-4390-BB8A-14C02623A09C");

		/// <summary>
		/// A guid used to define what ViewLayoutItem should be used for a Carrousel as ViewLayout item.
		/// Becomes available in release 5.3c. Older releases will use this id as EmptyViewLayoutItem.
		/// </summary>
		public static Guid CarrouselBuiltinId = new Guid("AF5929D4-0986-4de7-928E-C0353CE9F03F");

		/// <summary>
		/// A guid used to define what ViewLayoutItem should be used for a Matrix as ViewLayout item.
		/// Becomes available in release 5.5a. Older releases will use this id as EmptyViewLayoutItem.
		/// </summary>
		public static Guid MatrixBuiltinId = new Guid("7EE8D465-62C6-4839-ABD8-42A67EB53489");

		/// <summary>
		/// A guid used to define what ViewLayoutItem should be used for HTML as ViewLayout item.
		/// Becomes available in release 6.1. Older releases will use this id as EmptyViewLayoutItem.
		/// </summary>
		public static Guid HTMLBuiltinId = new Guid("05332BA1-9F08-4fa8-A11B-7AD8AA6186BC");

		/// <summary>
		/// A guid used to define what ViewLayoutItem should be used for Map as ViewLayout item.
		/// Becomes available in release 6.3. Older releases will use this id as EmptyViewLayoutItem.
		/// </summary>
		public static Guid MapBuiltinId = new Guid("C27C4F2F-F852-4A91-8516-14CBE6AE302B");

		/// <summary>
		/// A guid used to define what ViewLayoutItem should be used for GisMap as ViewLayout item.
		/// Becomes available in release 6.9. Older releases will use this id as EmptyViewLayoutItem.
		/// </summary>
		public static Guid GisMapBuiltinId = new Guid("D1B3FF07-B45C-485A-944B-9BD2814636BA");

		/// <summary>
		/// A guid used to define what ViewLayoutItem should be used for System Monitor as ViewLayout item.
		/// Becomes available in release 6.9. Older releases will use this id as EmptyViewLayoutItem.
		/// </summary>
		public static Guid SystemMonitorBuiltinId = new Guid("D6504881-C6CF-4BC2-9FEA-F56F6A881EC3");

		/// <summary>
		/// A guid used to define what ViewLayoutItem should be used for Image as ViewLayout item.
		/// Becomes available in release 6.9. Older releases will use this id as EmptyViewLayoutItem.
		/// </summary>
		public static Guid ImageBuiltInId = new Guid("3A8A7345-1D80-43eb-B556-8982BD3FC64E");

		/// <summary>
		/// A guid used to define what ViewLayoutItem should be used for text as ViewLayout item.
		/// Becomes available in release 6.9. Older releases will use this id as EmptyViewLayoutItem.
		/// </summary>
		public static Guid TextBuiltInId = new Guid("769457D3-1F67-4C61-8529-5A428689A7CF");

		/// <summary>
		/// Create a new ViewLayoutItem to be saved to the ConfigService using its ClassConstructor
		/// Supply the wanted collection of layout parameters.
		/// </summary>
		/// <param name="name">Name of the CameraViewLayoutItem, usually your own plugin class name to be set by you</param>
		/// <param name="layoutArray">The array contains one entry per cell in the layout</param>
		public ViewAndLayoutItem(string name, System.Drawing.Rectangle[] layoutArray) { }

		/// <summary>
		/// Contains the rectangle specification/collection of the cell layout available in a ViewLayoutItem.
		/// </summary>
		public abstract System.Drawing.Rectangle[] Layout { get; set; }

		/// <summary>
		/// Construct a ViewLayoutItem with layoutName as name.
		/// Typically you just need to save it off 
		/// </summary>
		/// <param name="layoutName">Name of layout item</param>
		public ViewAndLayoutItem(string layoutName) { }

		/// <summary>
		/// Blank constructor, only to be used when the object will be filled in using the ConfigService
		/// </summary>
		public ViewAndLayoutItem() {}

		/// <summary>
		/// Insert a specific Built-In ViewItemPlugin with the provided properties.
		/// </summary>
		/// <param name="index">Zero based possition to insert this plugin at</param>
		/// <param name="builtinId">Any ViewAndLayoutItem guid that is a builtin type</param>
		/// <param name="properties">The properties collection will determine the behavior and content fetched, such as FQID</param>
		/// <remarks>
		/// To create an EmptyBuiltinId ViewItem use insert using the constructor overload that only accepts ViewItemPlugin and properties as
		/// argument
		/// </remarks>
		public abstract  void InsertBuiltinViewItem(int index, Guid builtinId, Dictionary<string, string> properties);

		/// <summary>
		/// Insert a specific ViewItemPlugin with the provided properties.
		/// </summary>
		/// <param name="index">Zero based possition to insert this plugin at</param>
		/// <param name="viewItemPlugin">Any ViewItemPlugin, that can be found with ClassId using the EnvironmentManager.Instance.CreateInstance method</param>
		/// <param name="properties">The properties collection will determine the behavior and content fetched, such as FQID.
		/// Use this constructor overload to create an EmptyViewItem when you do not want to add any properties</param>
		/// <remarks>
		/// To create an EmptyBuiltinId ViewItem use insert using the constructor overload that does not accept the properties as
		/// argument
		/// </remarks>
		public abstract void InsertViewItemPlugin(int index, ViewItemPlugin viewItemPlugin, Dictionary<string, string> properties);

		/// <summary>
		/// Insert a specific ViewItemPlugin with the provided configurationString.
		/// </summary>
		/// <param name="index">Zero based possition to insert this plugin at</param>
		/// <param name="configurationString">A configurationString that has been saved for this ViewLayout. Usually from custom use of ItemManager's ConfigurationString in the custom ViewItemPlugin/ViewLayoutPlugin running in XProtect Smart Client</param>
        public virtual void InsertViewItem(int index, string configurationString) { }

		/// <summary>
		/// Commit the instance to the ConfigService instance
		/// </summary>
		public abstract void Save();

		/// <summary>
		/// Get the View ClassId from a specific cell in the layout
		/// </summary>
		/// <param name="index">Cell index in layout matching the Layout array, starting with 0 at the top left corner</param>
		/// <returns>Defined ClassId for the specific View item</returns>
		/// <remarks>
		/// The ClassId is available otherwise in instances by viewInstance.ViewItemPlugin.PluginId
		/// </remarks>
		public virtual Guid ViewItemId(int index) { return ViewAndLayoutItem.EmptyBuiltinId; }

		/// <summary>
		/// Get the configurationString  that is matching the ViewItemPlugin from a specific cell in the layout
		/// </summary>
		/// <param name="index">Cell index in layout matching the Layout array, starting with 0 at the top left corner</param>
		/// <returns>Configuration string that matches the custom construction of the ViewItemPlugin or a ViewItemInfoConfiguration xml structure</returns>
		public virtual string ViewItemConfigurationString(int index) { return (string.Empty); }
	}
}
