using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Shapes;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// The base class for both the standard image viewer and the smart client hosting proxy.
    /// </summary>
    public abstract class ImageViewerAddOn
    {
        /// <summary>
        /// Handlers subscribed to ImageDisplayedEvent.
        /// </summary>
        private ImageDisplayedHandler imageDisplayedEvent;

        /// <summary>
        /// Handlers subscribed to MouseClickEvent.
        /// </summary>
        private System.Windows.Forms.MouseEventHandler mouseClickEvent;

        /// <summary>
        /// Handlers subscribed to MouseDoubleClickEvent.
        /// </summary>
        private System.Windows.Forms.MouseEventHandler mouseDoubleClickEvent;

        /// <summary>
        /// Handlers subscribed to MouseRightClickEvent.
        /// </summary>
        private System.Windows.Forms.MouseEventHandler mouseRightClickEvent;

        /// <summary>
        /// Handlers subscribed to MouseMoveEvent.
        /// </summary>
        private System.Windows.Forms.MouseEventHandler mouseMoveEvent;

        /// <summary>
        /// Get/Set the ID of the camera you want to show.
        /// </summary>
        public abstract FQID CameraFQID { get; set; }

        /// <summary>
        /// Get the absolute position of the control.
        /// </summary>
        public abstract Point Location { get; }

        /// <summary>
        /// Get the absolute size of the control.
        /// </summary>
        public abstract Size Size { get; }

        /// <summary>
        /// Event for listening to resize or repositioning of the usercontrol.
        /// </summary>
        public abstract event EventHandler UserControlSizeOrLocationChangedEvent;

        /// <summary>
        /// Get the name of the current camera.
        /// </summary>
        public abstract string CameraName { get; }

        /// <summary>
        /// Are we currently in live- or playback mode?
        /// </summary>
        public abstract bool InLiveMode { get; }

        /// <summary>
        /// Retrieve the time of the image currently shown. Only supports playback mode.
        /// </summary>
        /// <returns>The time of the image shown. In live mode, DateTime.MinValue is returned</returns>
        public abstract DateTime PlaybackImageDateTime { get; }

        /// <summary>
        /// Type of ImageViewer this Addon belongs to.
        /// </summary>
        public abstract ImageViewerType ImageViewerType { get; }

        /// <summary>
        /// Flag for selection state of an inheriter of this base class.
        /// </summary>
        public virtual bool IsSelected { get; set; }

        /// <summary>
        /// Property for Overlay plugins to control the display of Vendor Metadata overlays.
        /// </summary>
        public virtual bool ShowMetadataOverlay
        {
            // The base viewer always reports metadata overlays as shown; subclasses that honour
            // the flag must override both accessors.
            get
            {
                return true;
            }
            // Assignments are discarded here, so reading back after a set still returns true
            // unless overridden.
            set
            {
                //  Do nothing
            }
        }

        /// <summary>
        /// Set a bitmap overlay.
        /// </summary>
        /// <param name="bitmap">Bitmap to overlay - maximum size is 512x512 pixels.</param>
        /// <param name="id">An number to identify several overlays in the pipeline.</param>
        /// <param name="keepAspectRatio">Keep aspect ratio when anchoring the Bitmab.</param>
        /// <param name="scaleWithDigitalZoom">if true, the overlay will scale with digital zoom.</param>
        /// <param name="scaleOverlay">if true, the overlay will scale with image.</param>
        /// <param name="scaleFactor">scale the image.</param>
        /// <param name="verticalDock">Specifies what the vertical edge of the parent window should the overlay be docked to</param>
        /// <param name="horizontalDock">Specifies what the horizontal edge of the parent window should the overlay be docked to</param>
        /// <param name="absolutePosX">Absolute x position where the overlay should be placed.</param>
        /// <param name="absolutePosY">Absolute y position where the overlay should be placed.</param>
        public abstract void SetOverlay(Bitmap bitmap, int id, bool keepAspectRatio, bool scaleWithDigitalZoom, bool scaleOverlay, double scaleFactor, DockStyle verticalDock, DockStyle horizontalDock, double absolutePosX, double absolutePosY);

        /// <summary>
        /// Clear a bitmap overlay with the specific id.
        /// </summary>
        /// <param name="id">Identification for the overlay.</param>
        public virtual void ClearOverlay(int id)
        {
            // Clearing is a SetOverlay call with a null bitmap and the same id; the id is narrowed
            // to short, so values outside -32768..32767 wrap (70000 becomes 4464) before reaching
            // the implementation.
            SetOverlay(null, (short)id, true, true, true, 0, DockStyle.None, DockStyle.None, 0, 0);
        }

        /// <summary>
        /// Add an overlay as a sequence of System.Windows.Shapes.Shape. Only plugins running in MIP SDK 2020 R1 and higher support this.
        /// </summary>
        /// <param name="overlayShapes">List of System.Windows.Shapes.Shape. When rendering is done the Width/Height properties of the Shapes are probably updated.</param>
        /// <param name="renderParameters">Parameters regarding how to render the overlay Shapes.</param>
        /// <returns>A unique Guid identifying the overlay.</returns>
        public virtual Guid ShapesOverlayAdd(List<Shape> overlayShapes, ShapesOverlayRenderParameters renderParameters)
        {
            // Guid.Empty signals that this viewer has no shapes overlay support; callers should
            // not pass it to the update or remove methods.
            return Guid.Empty;
        }

        /// <summary>
        /// Update an existing overlay that have been added using ShapesOverlayAdd.
        /// </summary>
        /// <param name="id">The identifier returned by ShapesOverlayAdd.</param>
        /// <param name="overlayShapes">List of System.Windows.Shapes.Shape.</param>
        /// <returns>True if update was successful.</returns>
        public virtual bool ShapesOverlayUpdate(Guid id, List<Shape> overlayShapes)
        {
            // Every update overload reports failure by default, so callers can detect an
            // unsupported viewer from the return value.
            return false;
        }

        /// <summary>
        /// Update an existing overlay that have been added using ShapesOverlayAdd.
        /// </summary>
        /// <param name="id">The identifier returned by ShapesOverlayAdd.</param>
        /// <param name="renderParameters">New set of parameters to render ShapesOverlay with.</param>
        /// <returns>True if update was successful.</returns>
        public virtual bool ShapesOverlayUpdate(Guid id, ShapesOverlayRenderParameters renderParameters)
        {
            // Same default as the shapes-only overload: nothing is stored, so false is returned.
            return false;
        }

        /// <summary>
        /// Update an existing overlay that have been added using ShapesOverlayAdd.
        /// </summary>
        /// <param name="id">The identifier returned by ShapesOverlayAdd.</param>
        /// <param name="overlayShapes">List of System.Windows.Shapes.Shape.</param>
        /// <param name="renderParameters">New set of parameters to render ShapesOverlay with.</param>
        /// <returns>True if update was successful.</returns>
        public virtual bool ShapesOverlayUpdate(Guid id, List<Shape> overlayShapes, ShapesOverlayRenderParameters renderParameters)
        {
            // Same default as the other overloads: without an override no overlay exists to
            // update.
            return false;
        }

        /// <summary>
        /// Remove an already added overlay, added using ShapesOverlayAdd.
        /// </summary>
        /// <param name="id">The identifier returned by ShapesOverlayAdd.</param>
        public virtual void ShapesOverlayRemove(Guid id)
        {
        }

        /// <summary>
        /// Add a collection of WPF elements which can react on clicks.
        /// </summary>
        /// <param name="activeElements">Collection of FrameworkElements. Supports Buttons and MenuItems.</param>
        /// <param name="renderParameters">Parameters regarding how to render the overlay activeElements.</param>
        /// <returns>A unique Guid identifying the overlay, can be used for updating and removing the overlay.</returns>
        public virtual Guid ActiveElementsOverlayAdd(IEnumerable<FrameworkElement> activeElements, ActiveElementsOverlayRenderParameters renderParameters)
        {
            // Guid.Empty means no overlay was created; it is not a usable handle for later updates
            // or removal.
            return Guid.Empty;
        }

        /// <summary>
        /// Update an existing overlay that have been added using ActiveElementsOverlayAdd.
        /// </summary>
        /// <param name="id">The identifier returned by ActiveElementsOverlayAdd.</param>
        /// <param name="activeElements">Collection of FrameworkElements. Supports Buttons and MenuItems.</param>
        /// <param name="renderParameters">Parameters regarding how to render the overlay activeElements.</param>
        /// <returns>True if update was successful.</returns>
        public virtual bool ActiveElementsOverlayUpdate(Guid id, IEnumerable<FrameworkElement> activeElements, ActiveElementsOverlayRenderParameters renderParameters)
        {
            // Default has nothing to update, so it reports failure.
            return false;
        }

        /// <summary>
        /// Update an existing overlay that have been added using ActiveElementsOverlayAdd.
        /// </summary>
        /// <param name="id">The identifier returned by ActiveElementsOverlayAdd.</param>
        /// <param name="activeElements">Collection of FrameworkElements. Supports Buttons and MenuItems.</param>
        /// <returns>True if update was successful.</returns>
        public virtual bool ActiveElementsOverlayUpdate(Guid id, IEnumerable<FrameworkElement> activeElements)
        {
            // Default has nothing to update, so it reports failure.
            return false;
        }

        /// <summary>
        /// Update an existing overlay that have been added using ActiveElementsOverlayAdd.
        /// </summary>
        /// <param name="id">The identifier returned by ActiveElementsOverlayAdd.</param>
        /// <param name="renderParameters">Parameters regarding how to render the overlay activeElements.</param>
        /// <returns>True if update was successful.</returns>
        public virtual bool ActiveElementsOverlayUpdate(Guid id, ActiveElementsOverlayRenderParameters renderParameters)
        {
            // Default has nothing to update, so it reports failure.
            return false;
        }

        /// <summary>
        /// Remove an already added overlay.
        /// </summary>
        /// <param name="id">The identifier returned by ActiveElementsOverlayAdd.</param>
        public virtual void ActiveElementsOverlayRemove(Guid id)
        {
        }

        /// <summary>
        /// Retrieve the LiveStreamInformation relevant for this viewer.
        /// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009")]
        public abstract event LiveStreamInformationHandler LiveStreamInformationEvent;

        /// <summary>
        /// Retrieve the image displayed now as a bitmap.
        /// </summary>
        /// <remarks>ClientSDK must be rebiult for this implementation to work.</remarks>
        /// <returns>The current image in the view as a .net framework bitmap. null is returned if no image in the view can be retrived.</returns>
        public abstract System.Drawing.Bitmap GetCurrentDisplayedImageAsBitmap();

        /// <summary>
        /// Retrieve the image displayed now as a bitmap.
        /// </summary>
        /// <param name="digitalZoomOnly">True if only digital zoomed resolution should be used</param>
        /// <remarks>ClientSDK must be rebiult for this implementation to work.</remarks>
        /// <returns>The current image in the view as a .net framework bitmap. null is returned if no image in the view can be retrived.</returns>
        public virtual Bitmap GetCurrentDisplayedImageAsBitmap(bool digitalZoomOnly)
        {
            // Null matches the documented "no image available" result, so callers must already
            // handle it.
            return null;
        }

        /// <summary>
        /// Handles event to pass a video request to the central imageViewer where the addonIsAdded to another window
        /// </summary>
        public abstract event PassRequestEventHandler StartLiveEvent;

        /// <summary>
        /// Handles event to pass a video request to the central imageViewer where the addonIsAdded to another window
        /// </summary>
        public abstract event PassRequestEventHandler StopLiveEvent;

        /// <summary>
        /// Property changed event, for General ImageViewer plugins with Options.
        /// </summary>
        public abstract event EventHandler PropertyChangedEvent;

        /// <summary>
        /// Supports closing this group of ImageViewers.
        /// </summary>
        public abstract event EventHandler CloseEvent;

        /// <summary>
        /// Event for receiving on recorded image that gets shown.
        /// </summary>
        public abstract event RecordedImageReceivedHandler RecordedImageReceivedEvent;

        /// <summary>
        /// Raises <see cref="MouseClickEvent"/>.
        /// </summary>
        /// <param name="e">Mouse event data.</param>
        /// <remarks>If you do not call the base function, you will have to perform your own code, not calling it will cause the usercontrol to skip notifying interested parties of the click.</remarks>
        protected virtual void FireClickEvent(MouseEventArgs e)
        {
            // The null check keeps a click with no subscribers from throwing; the field is read
            // twice, so a handler removed on another thread between the check and the call could
            // still fault.
            if (this.mouseClickEvent != null)
                this.mouseClickEvent(this, e);
        }

        /// <summary>
        /// Raises <see cref="MouseDoubleClickEvent"/>.
        /// </summary>
        /// <param name="e">Mouse event data.</param>
        /// <remarks>If you do not call the base function, you will have to perform your own code, not calling it will cause the usercontrol to skip notifying interested parties of the click.</remarks>
        protected virtual void FireDoubleClickEvent(MouseEventArgs e)
        {
            // Same null guard as the single click: no subscribers means nothing is raised.
            if (this.mouseDoubleClickEvent != null)
                this.mouseDoubleClickEvent(this, e);
        }

        /// <summary>
        /// Platform raised version of the ClickEvent
        /// </summary>
        public event MouseEventHandler MouseClickEvent
        {
            // Explicit accessors store handlers in the private field so the protected Fire methods
            // can invoke them; Combine with a null field just yields the new handler.
            add { this.mouseClickEvent = (MouseEventHandler)System.Delegate.Combine(this.mouseClickEvent, value); }
            remove { this.mouseClickEvent = (MouseEventHandler)System.Delegate.Remove(this.mouseClickEvent, value); }
        }

        /// <summary>
        /// Platform raised version of the mousedoubleclick event.
        /// </summary>
        public event MouseEventHandler MouseDoubleClickEvent
        {
            // Remove of a handler that was never added leaves the list unchanged; removing the
            // last one sets the field back to null.
            add { this.mouseDoubleClickEvent = (MouseEventHandler)System.Delegate.Combine(this.mouseDoubleClickEvent, value); }
            remove { this.mouseDoubleClickEvent = (MouseEventHandler)System.Delegate.Remove(this.mouseDoubleClickEvent, value); }
        }

        /// <summary>
        /// Platform raised version of the MouseRightClick event.
        /// </summary>
        public event MouseEventHandler MouseRightClickEvent
        {
            // Kept separate from the left click list so right clicks reach only their own
            // subscribers.
            add { this.mouseRightClickEvent = (MouseEventHandler)System.Delegate.Combine(this.mouseRightClickEvent, value); }
            remove { this.mouseRightClickEvent = (MouseEventHandler)System.Delegate.Remove(this.mouseRightClickEvent, value); }
        }

        /// <summary>
        /// Raises <see cref="MouseRightClickEvent"/>.
        /// </summary>
        /// <param name="e">Mouse event data.</param>
        /// <remarks>If you do not call the base function, you will have to perform your own code, not calling it will cause the usercontrol to skip notifying interested parties of the click.</remarks>
        protected virtual void FireRightClickEvent(MouseEventArgs e)
        {
            // Same null guard pattern as the other mouse events.
            if (this.mouseRightClickEvent != null)
                this.mouseRightClickEvent(this, e);
        }

        /// <summary>
        /// Platform raised version of the MouseMove event.
        /// </summary>
        public event MouseEventHandler MouseMoveEvent
        {
            // Move handlers are stored like the click handlers and fire once per
            // FireMouseMoveEvent call.
            add { this.mouseMoveEvent = (MouseEventHandler)System.Delegate.Combine(this.mouseMoveEvent, value); }
            remove { this.mouseMoveEvent = (MouseEventHandler)System.Delegate.Remove(this.mouseMoveEvent, value); }
        }

        /// <summary>
        /// Raises <see cref="MouseMoveEvent"/>.
        /// </summary>
        /// <param name="e">Mouse event data.</param>
        /// <remarks>If you do not call the base function, you will have to perform your own code, not calling it will cause the usercontrol to skip notifying interested parties of the move.</remarks>
        protected virtual void FireMouseMoveEvent(MouseEventArgs e)
        {
            // Mouse moves can arrive often; with no subscribers this returns without any
            // allocation.
            if (this.mouseMoveEvent != null)
                this.mouseMoveEvent(this, e);
        }

        /// <summary>
        /// Add an event listener to receive image displayed events.
        /// This is sent when an new recording frame is received from the server and prepared for displaying as a bitmap.
        /// </summary>
        public event ImageDisplayedHandler ImageDisplayedEvent
        {
            // Stored in a private field so FireImageDisplayed can raise it from outside the class.
            add { this.imageDisplayedEvent = (ImageDisplayedHandler)System.Delegate.Combine(this.imageDisplayedEvent, value); }
            remove { this.imageDisplayedEvent = (ImageDisplayedHandler)System.Delegate.Remove(this.imageDisplayedEvent, value); }
        }

        /// <summary>
        /// Calls the <see cref="ImageDisplayedEvent"/> event with the specified data object.
        /// </summary>
        /// <param name="e">Event argument object containing additional information about the image displayed update.</param>
        public void FireImageDisplayed(ImageDisplayedEventArgs e)
        {
            // Public so the hosting viewer can raise it; with no subscribers the call does
            // nothing.
            if (this.imageDisplayedEvent != null)
                this.imageDisplayedEvent(this, e);
        }

        /// <summary>
        /// Size of the image displayed in pixels.
        /// </summary>
        public Size ImageSize { get; set; }

        /// <summary>
        /// Size of the viewport displaying the image in pixels.
        /// </summary>
        public Size PaintSize { get; set; }

        /// <summary>
        /// Position of the viewport inside the control.
        /// </summary>
        public Point PaintLocation { get; set; }

        /// <summary>
        /// Converts point the control into corrsponding point in the image.
        /// </summary>
        /// <param name="position">Position in control of which to convert into the image.</param>
        /// <returns>Point in the image.</returns>
        public Point ConvertUserControlToImagePoint(Point position)
        {
            // Only the viewport offset is removed; no scaling by ImageSize is applied, so the
            // result is in viewport pixels. With PaintLocation (10,20), control point (110,70)
            // becomes (100,50). Points left of or above the viewport give negative values.
            return new Point(position.X - PaintLocation.X, position.Y - PaintLocation.Y);
        }

        /// <summary>
        /// Converts point the control into corresponding relative position in the image.
        /// </summary>
        /// <param name="position">Position in control of which to convert into the image.</param>
        /// <returns>Tuple containing relative coordinates onto the image.</returns>
        public Tuple<double, double> ConvertUserControlToRelativeImagePosition(Point position)
        {
            // Same offset step as ConvertUserControlToImagePoint.
            var tempPoint = new Point(position.X - PaintLocation.X, position.Y - PaintLocation.Y);
            // Divides by the viewport size to get 0..1 inside the image: (100,50) in a 200x100
            // viewport gives (0.5,0.5). Points outside give values below 0 or above 1, and a zero
            // PaintSize yields infinity or NaN rather than an exception because the division is in
            // double.
            return new Tuple<double, double>(Convert.ToDouble(tempPoint.X) / PaintSize.Width, Convert.ToDouble(tempPoint.Y) / PaintSize.Height);
        }

        /// <summary>
        /// Get the window information available for this ImageViewerAddOn
        /// </summary>
        public virtual WindowInformation WindowInformation { get; set; }

        /// <summary>
        /// Register a TimelineSequenceSource on this ImageViewerAddOn.
        /// From now on the ImageViewerAddOn will be the TimelineSequenceSource playback controller.
        /// 
        /// Note, that when registering a TimelineSequenceSource on a ImageViewerAddOn currently on a central, fixed window (not on a dropout window), then you are assuming playback control of that central, fixed window.
        /// Subsequent dropouts elsewhere in the system will take playback control from you.
        /// </summary>
        /// <param name="timelineSequenceSource">By registering a TimelineSequenceSource the playback control of this ImageViewerAddOn will be overridden.</param>
        public virtual void RegisterTimelineSequenceSource(TimelineSequenceSource timelineSequenceSource)
        {

        }

        /// <summary>
        /// Unregister the currently active TimelineSequenceSource on this ImageViewerAddOn. On return the local playback controller of this ImagerViewerAddOn will be the default playback controller.
        /// 
        /// An unregistered TimelineSequenceSource will be disposed.
        /// </summary>
        /// <param name="timelineSequenceSource">The TimelineSequenceSource to unregister.</param>
        public virtual void UnregisterTimelineSequenceSource(TimelineSequenceSource timelineSequenceSource)
        {
        }
    }
}
