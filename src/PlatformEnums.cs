using System;
using System.Collections.Generic;

namespace VideoOS.Platform
{
    /// <summary>
    /// The environment this assembly is running in.
    /// </summary>
    public enum EnvironmentType
    {
        /// <summary>Running as a stand-alone application with the SDK.</summary>
        Standalone,
        /// <summary>Running inside the Smart Client.</summary>
        SmartClient,
        /// <summary>Running inside the Management Application.</summary>
        Administration,
        /// <summary>Running inside a service (Event Server).</summary>
        Service,
        /// <summary>Normal environment.</summary>
        Normal
    }

    /// <summary>
    /// The operating mode of the client.
    /// </summary>
    public enum Mode
    {
        /// <summary>Client, mode not given.</summary>
        Client,
        /// <summary>Client in live mode.</summary>
        ClientLive,
        /// <summary>Client in playback mode.</summary>
        ClientPlayback,
        /// <summary>Server setup (administration).</summary>
        ServerSetup
    }

    /// <summary>
    /// The kind of folder an item is.
    /// </summary>
    public enum FolderType
    {
        /// <summary>Not a folder.</summary>
        No,
        /// <summary>A folder defined by the system.</summary>
        SystemDefined,
        /// <summary>A folder defined by a user.</summary>
        UserDefined,
        /// <summary>A reference to another item.</summary>
        Reference
    }

    /// <summary>
    /// Which hierarchy of items to return.
    /// </summary>
    public enum ItemHierarchy
    {
        /// <summary>The system defined hierarchy.</summary>
        SystemDefined,
        /// <summary>The user defined hierarchy.</summary>
        UserDefined,
        /// <summary>Both hierarchies.</summary>
        Both
    }

    /// <summary>
    /// Whether an item has children.
    /// </summary>
    public enum HasChildren
    {
        /// <summary>No children.</summary>
        No,
        /// <summary>Has children.</summary>
        Yes,
        /// <summary>May have children.</summary>
        Maybe
    }

    /// <summary>
    /// Whether an item has related items.
    /// </summary>
    public enum HasRelated
    {
        /// <summary>Not known.</summary>
        Unknown,
        /// <summary>No related items.</summary>
        No,
        /// <summary>Has related items.</summary>
        Yes,
        /// <summary>May have related items.</summary>
        Maybe
    }

    /// <summary>
    /// The result of an item search.
    /// </summary>
    public enum SearchResult
    {
        /// <summary>The search completed.</summary>
        OK,
        /// <summary>More hits than asked for.</summary>
        CountExceeded,
        /// <summary>The time limit was reached.</summary>
        TimeExceeded,
        /// <summary>The search failed.</summary>
        Error
    }

    /// <summary>
    /// Relative PTZ moves.
    /// </summary>
    public enum PtzMoveRelativeTypes
    {
        /// <summary>Move up.</summary>
        Up,
        /// <summary>Move down.</summary>
        Down,
        /// <summary>Move left.</summary>
        Left,
        /// <summary>Move right.</summary>
        Right,
        /// <summary>Move up and left.</summary>
        UpLeft,
        /// <summary>Move up and right.</summary>
        UpRight,
        /// <summary>Move down and left.</summary>
        DownLeft,
        /// <summary>Move down and right.</summary>
        DownRight,
        /// <summary>Zoom in.</summary>
        ZoomIn,
        /// <summary>Zoom out.</summary>
        ZoomOut,
        /// <summary>Go to the home position.</summary>
        Home
    }

    /// <summary>
    /// State of a Smart Client workspace.
    /// </summary>
    public enum WorkSpaceState
    {
        /// <summary>Normal (not setup) state.</summary>
        Normal
    }

    /// <summary>
    /// Where the Management Application shows a plug-in.
    /// </summary>
    public enum AdminPlacementHint
    {
        /// <summary>Shown in its default place.</summary>
        Default,
        /// <summary>Not shown.</summary>
        Hidden
    }

    /// <summary>
    /// Callback with the items found.
    /// </summary>
    public delegate void AsyncItemsHandler(List<Item> items, object callerReference);

    /// <summary>
    /// Callback with the item found.
    /// </summary>
    public delegate void AsyncItemHandler(Item item, object callerReference);

    /// <summary>
    /// Callback with the items found by a search.
    /// </summary>
    public delegate void AsyncItemsSearchHandler(List<Item> items, object callerReference, SearchResult result);
}
