namespace VideoOS.Platform
{
    /// <summary>
    /// General Properties that can be supported by various <see cref="Item"/>s
    /// </summary>
    public class ItemProperties
    {
        #region Properties common for all

        /// <summary>
        /// A network address (such as IP address). Used as a json property.
        /// </summary>
        public const string Address = "Address";

        /// <summary>
        /// A user name. Used as a json property.
        /// </summary>
        public const string UserName = "UserName";

        /// <summary>
        /// A password. Used as a json property.
        /// </summary>
        public const string Password = "Password";

        /// <summary>
        /// A location. Used as a json property.
        /// </summary>
        public const string Location = "Location";

        /// <summary>
        /// A description. Used as a json property.
        /// </summary>
        public const string Description = "Description";

        /// <summary>
        /// A web server URI. Used as a json property.
        /// </summary>
        public const string WebServerURI = "WebServerURI";

        /// <summary>
        /// A MAC address. Used as a json property.
        /// </summary>
        public const string MacAddress = "MacAddress";

        /// <summary>
        /// A server type. Used as a json property.
        /// </summary>
        public const string ServerType = "ServerType";

        /// <summary>
        /// A product id. Used as a json property.
        /// </summary>
        public const string ProductID = "ProductID";

        /// <summary>
        /// A driver number. Used as a json property.
        /// </summary>
        public const string DriverNumber = "DriverNumber";

        /// <summary>
        /// A driver group. Used as a json property.
        /// </summary>
        public const string DriverGroup = "DriverGroup";

        /// <summary>
        /// A last modified. Used as a json property.
        /// </summary>
        public const string LastModified = "LastModified";

        /// <summary>
        /// A product name. Used as a json property.
        /// </summary>
        public const string ProductName = "ProductName";

        /// <summary>
        /// A product version. Used as a json property.
        /// </summary>
        public const string ProductVersion = "ProductVersion";

        #endregion

        #region Properties for Devices

        /// <summary>
        /// A Secure Line Communications device. Used as a json property.
        /// </summary>
        public const string SLC = "SLC";

        /// <summary>
        /// A master. Used as a json property.
        /// </summary>
        public const string Master = "Master";

        /// <summary>
        /// A configuration URL. Used as a json property.
        /// </summary>
        public const string ConfigurationUrl = "ConfigurationUrl";

        /// <summary>
        /// A channel. Used as a json property.
        /// </summary>
        public const string Channel = "Channel";

        /// <summary>
        /// A database id. Used as a json property.
        /// </summary>
        public const string DBID = "DBID";

        /// <summary>
        /// A frames per second value. Used as a json property.
        /// </summary>
        public const string FPS = "FPS";

        /// <summary>
        /// A using prebuffer value. Used as a json property.
        /// </summary>
        public const string UsingPrebuffer = "UsingPrebuffer";

        /// <summary>
        /// A prebuffer in ms value. Used as a json property.
        /// </summary>
        public const string Prebufferms = "Prebufferms";

        /// <summary>
        /// A recording frames per second value. Used as a json property.
        /// </summary>
        public const string RecordingFPS = "RecordingFPS";

        /// <summary>
        /// An edge storage enabled. Used as a json property.
        /// </summary>
        public const string EdgeStorageEnabled = "EdgeStorageEnabled";

        /// <summary>
        /// A storage id. Used as a json property.
        /// </summary>
        public const string StorageId = "StorageId";

        /// <summary>
        /// A storage name. Used as a json property.
        /// </summary>
        public const string StorageName = "StorageName";

        #endregion

        #region Properties for cameras

        /// <summary>
        /// A Pan Tilt... camera. Used as a json property.
        /// </summary>
        public const string PTZ = "PTZ";

        /// <summary>
        /// A Pant Tilt... preset name that is located at a the center of the images - will see 'zoom' orientations. Used as a json property.
        /// </summary>
        public const string PTZCenter = "PTZCenter";

        /// <summary>
        /// A Rectangle with corners in the camera's image centeed (0,0) that has a 16:9 aspect ratio. Used as a json property.
        /// </summary>
        public const string PTZRectangle = "PTZRectangle";

        /// <summary>
        /// A Pant Tilt... preset name that is located the camera's home position (and wide view). Used as a json property.
        /// </summary>
        public const string PTZHome = "PTZHome";

        /// <summary>
        /// A Pant Tilt... preset name that points to the corner of the image (and zoomed out) - it should span as much as possible of the rectangle corners. Used as a json property.
        /// </summary>
        public const string PTZDiagonal = "PTZDiagonal";

        /// <summary>
        /// An ipix. Used as a json property.
        /// </summary>
        public const string Ipix = "Ipix";

        /// <summary>
        /// An ipix data. Used as a json property.
        /// </summary>
        public const string IpixData = "IpixData";

        /// <summary>
        /// A panoramic lens. Used as a json property.
        /// </summary>
        public const string PanoramicLens = "PanoramicLens";

        /// <summary>
        /// A panoramic lens data. Used as a json property.
        /// </summary>
        public const string PanoramicLensData = "PanoramicLensData";

        /// <summary>
        /// A short cut. Used as a json property.
        /// </summary>
        public const string ShortCut = "ShortCut";

        /// <summary>
        /// A horizontal optical orientation angle. Used as a json property.
        /// </summary>
        public const string Pan = "pan";

        /// <summary>
        /// A vertical optical orientation angle. Used as a json property.
        /// </summary>
        public const string Tilt = "tilt";

        /// <summary>
        /// A magnification angle. Used as a json property.
        /// </summary>
        public const string Zoom = "zoom";

        /// <summary>
        /// An iris angle. Used as a json property.
        /// </summary>
        public const string Iris = "iris";

        /// <summary>
        /// A focus angle. Used as a json property.
        /// </summary>
        public const string Focus = "focus";

        /// <summary>
        /// An enabled value. Used as a json property.
        /// </summary>
        public const string Enabled = "Enabled";

        #endregion
    }
}
