using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Controls;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// A plugin that gets added to run in the 'Current View = custom controls' tab list
    /// </summary>
    public abstract class ViewControl : UserControl
    {
        /// <summary>
        /// Used to set this Control into Live mode or not.
        /// Called from Environment
        /// </summary>
        public abstract bool Live { get; set; }

        /// <summary>
        /// Used to set this Control into Playback mode.
        /// Called from Environment
        /// </summary>
        public abstract DateTime PlaybackTime { get; set; }

        /// <summary>
        /// Called from Closing of the View (when window or core set view changed) - in case there is some internal cleanup needs
        /// </summary>
        public abstract void Close();

        /// <summary>
        /// Called from subscriber to reflect change of selected item in an AxImageViewer
        /// </summary>
        public abstract event EventHandler<ViewControlItemArgs> SelectedItemChanged;

        /// <summary>
        /// ViewControl constructor.
        /// </summary>
        /// <param name="items">Collection of ViewControlItems (info on items added to views i.e. what camera or custom plugin and also index into ViewLayout).</param>
        /// <param name="viewLayout">The rectangles of the view layout.</param>
        protected ViewControl(List<ViewControlItem> items, List<Rectangle> viewLayout)
        {
            // The lists are kept by reference, so later changes the caller makes to them show
            // through Items and ViewLayout.
            Items = items;
            ViewLayout = viewLayout;
        }

        /// <summary>
        /// ViewControl constructor.
        /// </summary>
        /// <param name="items">Collection of ViewControlItems (info on items added to views i.e. what camera or custom plugin and also index into ViewLayout).</param>
        /// <param name="viewLayout">The rectangles of the view layout.</param>
        /// <param name="windowInformation">Window information</param>
        protected ViewControl(List<ViewControlItem> items, List<Rectangle> viewLayout, WindowInformation windowInformation)
        {
            Items = items;
            ViewLayout = viewLayout;
            // Only this overload sets the window information; the other leaves
            // ParentWindowInformation null.
            ParentWindowInformation = windowInformation;
        }

        /// <summary>
        /// List of the rectangles that make up the view layout.
        /// </summary>
        public List<Rectangle> ViewLayout { get; private set; }

        /// <summary>
        /// List of ViewControlItem's.
        /// </summary>
        public List<ViewControlItem> Items { get; private set; }

        /// <summary>
        /// Window Information for the current window.
        /// </summary>
        public WindowInformation ParentWindowInformation { get; private set; }
    }

    /// <summary>
    /// Passed in event OnSelectedItemChanged when selecting a AxImageViewer
    /// </summary>
    public class ViewControlItemArgs : EventArgs
    {
        /// <summary>
        /// The VideoOS.Platform.Client.ViewItem that got selected.
        /// </summary>
        public ViewControlItem ViewControlItem;
    }

    /// <summary>
    /// Base for the entries of a view; IndexInViewLayout points into the ViewControl's ViewLayout
    /// list and is fixed on construction.
    /// </summary>
    public abstract class ViewControlItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="indexInViewLayout">The index into the view layout.</param>
        protected ViewControlItem(int indexInViewLayout)
        {
            // Not checked against ViewLayout; the caller must pass an index that lies within that
            // list.
            IndexInViewLayout = indexInViewLayout;
        }

        /// <summary>
        /// Guid to identify the element
        /// </summary>
        public Guid ViewItemTypeId{get;protected set;}

        /// <summary>
        /// The index into the view layout.
        /// </summary>
        public int IndexInViewLayout { get; private set; }
    }

    /// <summary>
    /// An entry that holds a plugin's own view item, identified by the type id given to it.
    /// </summary>
    public class CustomViewControlItem : ViewControlItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="viewItemTypeId">The view item type identifier.</param>
        /// <param name="indexInViewLayout">The index into the view layout.</param>
        public CustomViewControlItem(Guid viewItemTypeId, int indexInViewLayout)
            : base(indexInViewLayout)
        {
            ViewItemTypeId = viewItemTypeId;
        }

        /// <summary>
        /// Not set by the constructor, so it is null until assigned.
        /// </summary>
        public Dictionary<string, string> Properties { get; set; }
    }

    /// <summary>
    /// An entry showing a camera; its type id is always the built-in camera id.
    /// </summary>
    public class CameraViewControlItem : ViewControlItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="indexInViewLayout">The index into the view layout.</param>
        /// <param name="cameraId">The camera identifier.</param>
        public CameraViewControlItem(int indexInViewLayout, FQID cameraId)
            : base(indexInViewLayout)
        {
            ViewItemTypeId = ViewAndLayoutItem.CameraBuiltinId;
            CameraId = cameraId;
        }

        /// <summary>
        /// Gets the camera id.
        /// </summary>
        /// <value>The camera id.</value>
        public FQID CameraId { get; private set; }
    }
}
