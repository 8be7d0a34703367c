using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VideoOS.Platform.Client
{
    using System;

    /// <summary>
    /// Control for displaying video within a plugin.
    /// </summary>
    /// <remarks>
    /// <para>This is a replacement for ExtendedVideoDisplayControl
    /// which provides certain simplifications to the programmer (no need for
    /// subscription to anything, this is automatically done in this control
    /// based on selected cameras.</para>
    /// <para>It should be used together with CameraSelectionControl which provides
    /// easy access to set cameras to be viewed.</para>
    /// </remarks>
    public abstract class VideoControl : System.Windows.Controls.UserControl
    {
        public abstract event EventHandler SelectedCameraChanged;

        public abstract bool AutoSelectFirstCamera { get; set; }
        public abstract bool Live { get; set; }
        public abstract DateTime PlaybackTime { get; set; }

        public abstract FQID SelectedCamera { get; set; }
        public abstract List<FQID> Cameras { get; set; }
        public virtual event EventHandler PlaybackTimeChanged;
        
        public abstract void Close();

        /// <summary>
        /// Size.Empty by default signals that no paint size is available for that camera index.
        /// </summary>
        public virtual Size GetPaintSize(int cameraIndex)
        {
            return Size.Empty;
        }

        public virtual void SetOverlay(int cameraIndex, Bitmap bitmap, int id, bool keepAspectRatio, bool scaleWithDigitalZoom, bool scaleOverlay, double scaleFactor, DockStyle verticalDock, DockStyle horizontalDock, double absolutePosX, double absolutePosY)
        {
        }

        public virtual void ClearOverlay(int cameraIndex, int id)
        {
            // The id is cast to short, so an id outside the short range wraps to a different value
            // before it reaches SetOverlay.
            SetOverlay(cameraIndex, null, (short) id, true, true, true, 0, DockStyle.None, DockStyle.None, 0, 0);
        }

        /// <summary>
        /// Add a collection of shapes to overlay layer for the video control at the specified index.
        /// </summary>
        /// <param name="cameraIndex"></param>
        /// <param name="overlayShapes"></param>
        /// <param name="renderParameters"></param>
        /// <returns></returns>
        public virtual Guid ShapesOverlayAdd(int cameraIndex, List<System.Windows.Shapes.Shape> overlayShapes, ShapesOverlayRenderParameters renderParameters)
        {
            return Guid.Empty; // Not implemented
        }

        /// <summary>
        /// Remove a collection of shapes in a overlay layer for the figures at the specified index.
        /// </summary>
        /// <param name="cameraIndex"></param>
        /// <param name="id"></param>
        public virtual void ShapesOverlayRemove(int cameraIndex, Guid id)
        {
        }


        /// <summary>
        /// Update a collection of shapes in a overlay layer for the figures at the specified index.
        /// </summary>
        /// <param name="cameraIndex"></param>
        /// <param name="id"></param>
        /// <param name="overlayShapes"></param>
        /// <param name="renderParameters"></param>
        /// <returns></returns>
        public virtual bool ShapesOverlayUpdate(int cameraIndex, Guid id, List<System.Windows.Shapes.Shape> overlayShapes, ShapesOverlayRenderParameters renderParameters)
        {
            return false;   // Not implemented
        }

        /// <summary>
        /// Call to trigger the event. Also used internally.
        /// </summary>
        protected virtual void OnPlaybackTimeChanged()
        {
            // Copies the handler into a local first so an unsubscribe on another thread between
            // the null check and the call cannot cause a null reference.
            EventHandler e = PlaybackTimeChanged;
            if (null != e)
                try
                {
                    e(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    // Exceptions thrown by a subscriber go to the shared exception handler and do
                    // not reach the code raising the event.
                    VideoOS.Platform.EnvironmentManager.Instance.ExceptionHandler("VideoControl::OnPlaybackTimeChanged", ex);
                }
        }
    }
}
