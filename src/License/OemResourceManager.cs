/*
 * Loads OEM resources on first use from the custom data of a reserved license and looks them up by
 * key. CheckForLoad fetches the license, decodes its custom data through UnZipResource and hands
 * the resulting XML to an OemResourcePackage. GetOemResource calls CheckForLoad on every lookup
 * and then reads the value from that package.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using VideoOS.Platform.License.OemResources;

namespace VideoOS.Platform.License
{
    /// <summary>
    /// A manager to retrieve OEM specific resources (icons, messages, settings etc.) from the license system.
    /// </summary>
    public class OemResourceManager
    {
        /// <summary>
        /// Together with LicenseId, this plug-in id selects the reserved license that carries the
        /// resource data.
        /// </summary>
        private static Guid CoBrandingResourcesPluginId = new Guid("7cd1166b-c00b-4ecd-8030-cf6e062a2978");
        private static string LicenseId = "CoBrandingLicense";

        private LicenseInformation _myServerLicense;
        private OemResourcePackage _package = null;
        /// <summary>
        /// Set only after a package is parsed; while it is false, every call to CheckForLoad
        /// repeats the whole lookup.
        /// </summary>
        private bool _loaded = false;

        internal OemResourceManager()
        {
        }

        private void CheckForLoad()
        {
            // A missing license, null custom data or any exception leaves _loaded false, so the
            // next call tries again; exceptions go to the environment's exception handler instead
            // of propagating.
            if (!_loaded)
            {
                try
                {
                    _myServerLicense = EnvironmentManager.Instance.LicenseManager.ReservedLicenseManager.GetLicenseInformation(CoBrandingResourcesPluginId, LicenseId);
                    if (_myServerLicense != null)
                    {
                        string data = _myServerLicense.CustomData;

                        if (data != null)
                        {
                            string customData = OemResourceManager.UnZipResource(data);
                            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                            xmlDocument.LoadXml(customData);
                            _package = new OemResourcePackage();
                            _package.LoadFromXml(xmlDocument);
                            _loaded = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    EnvironmentManager.Instance.ExceptionHandler("OemResourceManager", e);
                    return;
                }
            }
        }

        /// <summary>
        /// Get an OEM resource
        /// </summary>
        /// <param name="key">Name of the resource in the key-value manager</param>
        /// <returns>The value set in the OEM resource</returns>
        public object GetOemResource(string key)
        {
            CheckForLoad();

            // Returns null when nothing is loaded, when the key is absent, or when reading the
            // value throws.
            if (_loaded)
            {
                try
                {
                    if (_package.IsResourceItemAvailable(key))
                        return _package.GetResourceItem(key).ResourceValueAsObject;
                }
                catch (Exception e)
                {
                    EnvironmentManager.Instance.ExceptionHandler("OemResourceManager:GetOemResource", e);
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Custom data is Base64 text of gzip-compressed bytes, and the decompressed bytes are read
        /// as UTF-16 little-endian (Encoding.Unicode) text.
        /// </summary>
        private static string UnZipResource(string inputStr)
        {
            Byte[] inputbytes = Convert.FromBase64String(inputStr);
            using (var inputStream = new MemoryStream(inputbytes))
            using (var outputStream = new MemoryStream())
            {
                using (var gZipStream = new GZipStream(inputStream, CompressionMode.Decompress))
                    gZipStream.CopyTo(outputStream);
                return System.Text.Encoding.Unicode.GetString(outputStream.ToArray());
            }
        }
    }
}
