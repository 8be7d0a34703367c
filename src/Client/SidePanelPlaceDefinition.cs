using System;
using System.Collections.Generic;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Definition of in/on which SidePanels via which platform integration point (user control or notification) that a SidePanel should be loaded.
    /// </summary>
    public class SidePanelPlaceDefinition
    {
        /// <summary>
        /// Specify for which WorkSpaceId that the side panel should attach.
        /// </summary>
        public Guid WorkSpaceId { get; set; }

        /// <summary>
        /// Specify the WorkSpaceState attach and associated loading mechanism (user control or modal UI).
        /// </summary>
        public List<WorkSpaceState> WorkSpaceStates { get; set; }
    }
}
