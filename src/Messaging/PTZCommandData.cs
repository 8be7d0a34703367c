namespace VideoOS.Platform.Messaging
{
    /// <summary>
    /// Used with Message Id: MessageId.Control.PTZMoveAbsoluteCommand
    /// </summary>
    public class PTZMoveAbsoluteCommandData
    {
        /// <summary>Whether the same position may be sent again.</summary>
        public bool AllowRepeats { get; set; }
        /// <summary>Pan position.</summary>
        public double Pan { get; set; }
        /// <summary>Tilt position.</summary>
        public double Tilt { get; set; }
        /// <summary>Zoom position.</summary>
        public double Zoom { get; set; }
        /// <summary>Speed of the move.</summary>
        public double Speed { get; set; }
    }

    /// <summary>
    /// Used with Message Id: MessageId.Control.PTZMoveStartCommand
    /// </summary>
    public class PTZMoveStartCommandData
    {
        /// <summary>Pan direction: negative is left, positive is right.</summary>
        public double Pan { get; set; }
        /// <summary>Tilt direction: negative is down, positive is up.</summary>
        public double Tilt { get; set; }
        /// <summary>Zoom direction: negative is out, positive is in.</summary>
        public double Zoom { get; set; }
        /// <summary>Speed of the move.</summary>
        public double Speed { get; set; }
    }

    /// <summary>
    /// Used with Message Id: MessageId.Control.PTZCenterCommand
    /// </summary>
    public class PTZCenterCommandData
    {
        /// <summary>The width that CenterX is measured against.</summary>
        public double RefWidth { get; set; }
        /// <summary>The height that CenterY is measured against.</summary>
        public double RefHeight { get; set; }
        /// <summary>The horizontal point to center on.</summary>
        public double CenterX { get; set; }
        /// <summary>The vertical point to center on.</summary>
        public double CenterY { get; set; }
        /// <summary>Zoom to apply while centering.</summary>
        public double Zoom { get; set; }
    }

    /// <summary>
    /// Used with Message Id: MessageId.Control.PTZAUXCommand
    /// </summary>
    public class PTZAUXCommandData
    {
        /// <summary>Number of the auxiliary output.</summary>
        public int AuxNumber { get; set; }
        /// <summary>Whether the output is switched on.</summary>
        public bool On { get; set; }
    }

    /// <summary>
    /// Answer to Message Id: MessageId.Control.PTZGetAbsoluteRequest
    /// </summary>
    public class PTZGetAbsoluteRequestData
    {
        /// <summary>Pan position.</summary>
        public double Pan { get; set; }
        /// <summary>Tilt position.</summary>
        public double Tilt { get; set; }
        /// <summary>Zoom position.</summary>
        public double Zoom { get; set; }
    }

    /// <summary>
    /// Used with Message Id: MessageId.Control.PTZMoveStartCommand, with a speed for each axis
    /// </summary>
    public class PTZMoveStartCommandData2
    {
        /// <summary>Pan direction: -1, 0 or 1.</summary>
        public double Pan { get; set; }
        /// <summary>Pan speed.</summary>
        public double PanSpeed { get; set; }
        /// <summary>Tilt direction: -1, 0 or 1.</summary>
        public double Tilt { get; set; }
        /// <summary>Tilt speed.</summary>
        public double TiltSpeed { get; set; }
        /// <summary>Zoom direction: -1, 0 or 1.</summary>
        public double Zoom { get; set; }
        /// <summary>Zoom speed.</summary>
        public double ZoomSpeed { get; set; }
    }

    /// <summary>
    /// Used with Message Id: MessageId.Control.PTZRectangleCommand
    /// </summary>
    public class PTZRectangleCommandData
    {
        /// <summary>The width that the rectangle is measured against.</summary>
        public double RefWidth { get; set; }
        /// <summary>The height that the rectangle is measured against.</summary>
        public double RefHeight { get; set; }
        /// <summary>Left edge of the rectangle.</summary>
        public double Left { get; set; }
        /// <summary>Top edge of the rectangle.</summary>
        public double Top { get; set; }
        /// <summary>Right edge of the rectangle.</summary>
        public double Right { get; set; }
        /// <summary>Bottom edge of the rectangle.</summary>
        public double Bottom { get; set; }
    }
}
