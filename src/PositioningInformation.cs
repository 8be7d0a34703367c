using System;
using System.Globalization;

namespace VideoOS.Platform
{
    /// <summary>
    /// Class that contains information about where a device is located.
    /// </summary>
    public class PositioningInformation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PositioningInformation"/> class.
        /// </summary>
        public PositioningInformation()
        {
            IsPointDefined = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PositioningInformation"/> class.
        /// </summary>
        /// <param name="gisPoint">The <see cref="VideoOS.Platform.Item.Properties"/> value about the gis point.</param>
        /// <param name="coverageDirection">The coverage direction [radians].</param>
        /// <param name="coverageDepth">The coverage depth [one unit in map].</param>
        /// <param name="coverageFieldOfView">The coverage field of view [radians].</param>
        public PositioningInformation(string gisPoint, double coverageDirection, double coverageDepth, double coverageFieldOfView)
        {
            double latitude = 0;
            double longitude = 0;
            // Null or empty text leaves IsPointDefined false and the coordinates at 0.
            if (!String.IsNullOrEmpty(gisPoint))
            {
                if (gisPoint.StartsWith("POINT EMPTY", StringComparison.OrdinalIgnoreCase))
                    IsPointDefined = false;
                else
                {
                    // Cleanup malformed but seen gisPoint strings
                    if (gisPoint.StartsWith("POINT (", StringComparison.OrdinalIgnoreCase))
                    {
                        // Strips the "POINT (" wrapper. For example, "POINT (12.5 55.7)" becomes
                        // "12.5 55.7".
                        gisPoint = gisPoint.Substring("POINT (".Length);
                        gisPoint = gisPoint.TrimEnd(new[] { ')' });
                    }
                    if (gisPoint.StartsWith("POINT(", StringComparison.OrdinalIgnoreCase))
                    {
                        gisPoint = gisPoint.Substring("POINT(".Length);
                        gisPoint = gisPoint.TrimEnd(new[] { ')' });
                    }
                    char[] separators = new[] { ',', ' ' };
                    // Both comma and space split the text, and the first value is read as
                    // longitude and the second as latitude.
                    string[] strings = gisPoint.Trim().Split(separators);
                    // "12.5, 55.7" splits into "12.5", "" and "55.7", so the empty second slot is
                    // filled from the third.
                    if (strings.Length > 2 && string.IsNullOrWhiteSpace(strings[1]))
                        strings[1] = strings[2];
                    // Both parts must parse, or the point is undefined; the latitude is not parsed
                    // when the longitude fails.
                    if (strings.Length >= 2)
                        IsPointDefined = Double.TryParse(strings[0].Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out longitude) &&
                                Double.TryParse(strings[1].Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out latitude);
                }
            }
            Latitude = latitude;
            Longitude = longitude;
            CoverageDirection = coverageDirection;
            CoverageDepth = coverageDepth;
            CoverageFieldOfView = coverageFieldOfView;
        }

        /// <summary>
        /// Is the position defined?
        /// </summary>
        public bool IsPointDefined { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PositioningInformation"/> class.
        /// </summary>
        /// <param name="latitude">The latitude as measured in decimal degrees.</param>
        /// <param name="longitude">The longitude as measured in decimal degrees.</param>
        /// <param name="coverageDirection">The coverage direction [radians].</param>
        /// <param name="coverageDepth">The coverage depth [one unit in map].</param>
        /// <param name="coverageFieldOfView">The coverage field of view [radians].</param>
        public PositioningInformation(double latitude, double longitude, double coverageDirection, double coverageDepth, double coverageFieldOfView)
        {
            Latitude = latitude;
            Longitude = longitude;
            CoverageDirection = coverageDirection;
            CoverageDepth = coverageDepth;
            CoverageFieldOfView = coverageFieldOfView;
            // A position of exactly (0, 0) counts as not defined, even though it is a real
            // coordinate.
            IsPointDefined = latitude != 0 || longitude != 0;
        }

        /// <summary>
        /// The Latitude as measured in decimal degrees.
        /// </summary>
        /// <value>The latitude.</value>
        public double Latitude { get; private set; }

        /// <summary>
        /// The Longitude as measured in decimal degrees.
        /// </summary>
        /// <value>The longitude.</value>
        public double Longitude { get; private set; }

        /// <summary>
        /// The coverage direction.
        /// </summary>
        /// <value>The coverage direction [radians].</value>
        public double CoverageDirection { get; private set; }

        /// <summary>
        /// The coverage depth.
        /// </summary>
        /// <value>The coverage depth [one unit in map].</value>
        public double CoverageDepth { get; private set; }

        /// <summary>
        /// The coverage field of view.
        /// </summary>
        /// <value>The coverage field of view [radians].</value>
        public double CoverageFieldOfView { get; private set; }
    }
}
