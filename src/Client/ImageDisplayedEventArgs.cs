using System;
using System.Drawing;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Arguments for the ImageDisplayedEvent.
    /// </summary>
	public class ImageDisplayedEventArgs : EventArgs
    {
        /// <summary>
        /// Time stamp on the current image being displayed.
        /// </summary>
        public DateTime ImageTime { get; set; }

        /// <summary>
        /// Time stamp on the previous image being displayed.
        /// </summary>
        public DateTime PreviousImageTime { get; set; }

        /// <summary>
        /// Time stamp on the next image being displayed.
        /// </summary>
        public DateTime NextImageTime { get; set; }

        /// <summary>
        /// Will the current image that will be shown be flipped horizontally before being displayed.
        /// </summary>
        public bool IsFlippedHorizontally { get; set; }

        /// <summary>
        /// Will the current image that will be shown be flipped vertically before being displayed.
        /// </summary>
        public bool IsFlippedVertically { get; set; }

        /// <summary>
        /// The size in pixels of the original image that will be displayed.
        /// </summary>
        public Size OriginalImageSize { get; set; }

        /// <summary>
        /// The size in pixels of the window/viewport in SmartClient where the image will be displayed.
        /// </summary>
        public Size WindowSize { get; set; }

        /// <summary>
        /// Initializes a new instance of the ImageDisplayedEventArgs class.
        /// </summary>
        public ImageDisplayedEventArgs()
        {
        }
    }
}
