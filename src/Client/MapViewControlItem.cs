using System;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// The class specifies a map
    /// </summary>
    public class MapViewControlItem : ViewControlItem
    {
        /// <summary>
        /// Constructor with a map view item
        /// </summary>
        /// <param name="indexInViewLayout"></param>
        /// <param name="mapId"></param>
        public MapViewControlItem(int indexInViewLayout, Guid mapId)
            : base(indexInViewLayout)
        {
            // The view item type id is fixed to the built-in map type, so every instance of this
            // class is treated as a map tile in the layout.
            ViewItemTypeId = ViewAndLayoutItem.MapBuiltinId;
            MapId = mapId;
            // These are the defaults a newly placed map tile starts with; callers override them
            // through the setters after construction.
            AlarmAutoChange = false;
            IsInitialized = false;
            IsAutoMaximize = true;
            // A plain number of seconds, starting at 30; nothing in this class checks its range.
            TimeoutSeconds = 30;
            // Starts at zero; this class gives no meaning to the value and stores whatever the
            // caller sets.
            IconSize = 0;
            ShowPreview = true;
            ShowStatus = true;
            ShowStatusDetails = true;
        }

        /// <summary>
        /// Map id
        /// </summary>
        public Guid MapId { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether [alarm auto change].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [alarm auto change]; otherwise, <c>false</c>.
        /// </value>
        public bool AlarmAutoChange { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is initialized.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is initialized; otherwise, <c>false</c>.
        /// </value>
        public bool IsInitialized { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is auto maximize.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is auto maximize; otherwise, <c>false</c>.
        /// </value>
        public bool IsAutoMaximize { get; set; }

        /// <summary>
        /// Gets or sets the timeout seconds.
        /// </summary>
        /// <value>The timeout seconds.</value>
        public int TimeoutSeconds { get; set; }

        /// <summary>
        /// Gets or sets the size of the icon.
        /// </summary>
        /// <value>
        /// The size of the icon.
        /// </value>
        public int IconSize { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is show preview.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is show preview; otherwise, <c>false</c>.
        /// </value>
        public bool ShowPreview { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance shows status.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance shows status; otherwise, <c>false</c>.
        /// </value>
        public bool ShowStatus { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance shows status details.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance shows status details; otherwise, <c>false</c>.
        /// </value>
        public bool ShowStatusDetails { get; set; }
    }
}
