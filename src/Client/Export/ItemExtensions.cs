using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using System.Xml.XPath;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Client.Export
{
    /// <summary>
    /// Extensions regarding Export and VideoOS.Platform.Item.
    /// </summary>
    public static class ItemExtensions
    {
        /// <summary>
        /// Get the exported time intervals for an item.
        /// </summary>
        /// <param name="item">The item to get the time intervals for.</param>
        /// <returns>An enumerable of exported time intervals.</returns>
        public static IEnumerable<TimeInterval> GetExportIntervals(this VideoOS.Platform.Item item)
        {
            // A null item or one without exported intervals yields an empty sequence rather than
            // an exception.
            if (item == null || !item.Properties.ContainsKey(ClientControl.ExportTimeIntervals))
            {
                return Enumerable.Empty<TimeInterval>();
            }
            // Parsing runs eagerly, so malformed XML throws here, before the caller enumerates
            // anything.
            XElement timeIntervals = XElement.Parse(item.Properties[ClientControl.ExportTimeIntervals]);
            
            // Lazy: each interval is parsed on enumeration, so a missing beginTime or endTime
            // attribute throws only then, and repeated enumeration parses again.
            return timeIntervals.Descendants("TimeInterval").Select(interval => CreateTimeInterval(interval.Attribute("beginTime").Value, interval.Attribute("endTime").Value));
        }

        private static TimeInterval CreateTimeInterval(string beginTime, string endTime)
        {
            // The round-trip "O" format must match exactly, for example
            // 2020-01-02T03:04:05.0000000Z; any other layout throws FormatException.
            DateTime parsedStartTime = DateTime.ParseExact(beginTime, "O", CultureInfo.InvariantCulture);
            DateTime parsedEndTime = DateTime.ParseExact(endTime, "O", CultureInfo.InvariantCulture);
            return new TimeInterval(parsedStartTime, parsedEndTime);
        }

        /// <summary>
        /// Get the view item properties of the item.
        /// </summary>
        /// <param name="item">The item to get properties from.</param>
        /// <returns>Dictionary of ViewItem properties.</returns>
        public static Dictionary<string, string> GetViewItemProperties(this VideoOS.Platform.Item item)
        {
            Dictionary<string, string> properties = new Dictionary<string, string>();
            // A null item or one without an "xml" property gives an empty dictionary.
            if (item == null || !item.Properties.ContainsKey("xml"))
            {
                return properties;
            }
            XElement itemInfo = XElement.Parse(item.Properties["xml"]);
            // The absolute path needs iteminfo as the document root; any other root element
            // matches nothing.
            var viewItemProperties = itemInfo.XPathSelectElements("/iteminfo/viewitem/properties/property");
            foreach (var prop in viewItemProperties)
            {
                // A repeated property name makes Add throw, and a missing name or value attribute
                // throws as well.
                properties.Add(prop.Attribute("name").Value, prop.Attribute("value").Value);
            }
            return properties;            
        }
   }
}
