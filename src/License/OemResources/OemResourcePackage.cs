namespace VideoOS.Platform.License.OemResources
{
    /// <summary>
    /// Used to collect, modify, and supply information regarding Oem resources.
    /// The internal members of this class are not intended for public use.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Used internally")]
    internal class OemResourcePackage
    {
        // resources
        /// <summary>
        /// The collection of all resource items
        /// </summary>
        static System.Collections.ArrayList _oemResourceItemsArray = new System.Collections.ArrayList();
        /// <summary>Signature string</summary>
        private static string _signatureString = string.Empty;

        // functions

        /// <summary>
        /// Load the Oem resource package from an Xml document.
        /// </summary>
        /// <param name="oemPackageXml">XmlDocument to load.</param>
        /// <returns>true if Xml/Xsd schema compliant, false if not.</returns>
        internal bool LoadFromXml(System.Xml.XmlDocument oemPackageXml)
        {
            // The item list is static, so loading replaces the items of every package instance,
            // not just this one. A failed load can leave it partly filled.
            _oemResourceItemsArray.Clear();

            try
            {
                System.Xml.XmlNode resourceItemsNode = oemPackageXml.SelectSingleNode("/OemResourcePackage/ResourceItems");
                // A missing ResourceItems node gives a null here; enumerating it throws and the
                // load reports false.
                foreach (System.Xml.XmlNode resourceItemNode in resourceItemsNode)
                {
                    // Nodes the factory cannot turn into an item come back null and are skipped,
                    // so a load can succeed with fewer items than nodes.
                    OemResourceItemBase resourceItem = OemResourceItemBase.GenerateResourceItem(resourceItemNode);
                    if (resourceItem != null)
                        _oemResourceItemsArray.Add(resourceItem);
                }
            }
            catch (System.OutOfMemoryException)
            {
                // Out-of-memory is rethrown, while any other failure, such as a missing node or a
                // malformed item, is reported as a false result.
                throw;
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Return the XmlDocument representing the OemResourcePackage.
        /// </summary>
        /// <returns>XmlDocument</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "writer.WriteStartElement(System.String)", Justification = "no need to localize this, internal format"),
        System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "writer.WriteStartDocument(System.Boolean)", Justification = "no need to localize this, internal format")]
        internal System.Xml.XmlDocument GetOemPackageXml()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            try
            {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    // The writer is never disposed, so Flush below is what pushes the bytes into
                    // the stream before it is read back.
                    System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(ms, System.Text.Encoding.UTF8);
                    writer.WriteStartDocument(true);
                    writer.WriteStartElement("OemResourcePackage");
                    writer.WriteStartElement("ResourceItems");
                    foreach (OemResourceItemBase oemResourceItem in _oemResourceItemsArray)
                    {
                        writer.WriteStartElement("ResourceItem");
                        oemResourceItem.Serialize(writer);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    // The signature text is written raw after ResourceItems and before the root
                    // closes, so it must already be well-formed XML or the reload below fails.
                    writer.WriteRaw(_signatureString);
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Flush();

                    // Rewind so the document is parsed from the start of what was just written;
                    // any parse failure makes the method return null.
                    ms.Position = 0;
                    doc.Load(ms);
                }
            }
            catch (System.OutOfMemoryException)
            {
                throw;
            }
            catch (System.Exception)
            {
                return null;
            }
            return doc;
        }

        /// <summary>
        ///  Gets all OEM resource items available in the OEM resource package
        /// </summary>
        internal System.Collections.IEnumerable OemResourceItems
        {
            get
            {
                return _oemResourceItemsArray;
            }
        }

        /// <summary>
        ///  Determines whether OEM resource item with specified name exists in the package
        /// </summary>
        internal bool IsResourceItemAvailable(string name)
        {
            foreach (OemResourceItemBase ri in _oemResourceItemsArray)
            {
                // Names are compared with ordinal string equality, so the match is case-sensitive.
                // When names repeat, the first item in list order wins.
                if (ri.Name == name)
                    return true;
            }

            return false;
        }

        /// <summary>Gets the resource items specified by name.
        /// </summary>
        internal OemResourceItemBase GetResourceItem(string name)
        {
            foreach (OemResourceItemBase ri in _oemResourceItemsArray)
            {
                if (ri.Name == name)
                    return ri;
            }

            return null;
        }

        /// <summary>
        /// Adds OEM resource item to this OEM resource package.
        /// </summary>
        internal void Add(OemResourceItemBase oemResourceItem)
        {
            // Duplicates are not checked, so the same name can be added twice. Name lookups then
            // only ever see the first one.
            _oemResourceItemsArray.Add(oemResourceItem);
        }

        /// <summary>
        /// Inserts OEM resource item to this OEM resource package at the specified index.
        /// </summary>
        internal void Insert(int index, OemResourceItemBase oemResourceItem)
        {
            _oemResourceItemsArray.Insert(index, oemResourceItem);
        }

        /// <summary>
        /// Removes OEM resource item from this OEM resource package.
        /// </summary>
        internal void Remove(OemResourceItemBase oemResourceItem)
        {
            // Only the first occurrence is removed, compared by the item's Equals; an item not in
            // the list is ignored.
            _oemResourceItemsArray.Remove(oemResourceItem);
        }

        /// <summary>
        /// Returns the number of OEM resource item in this OEM resource package.
        /// </summary>
        internal int ResourceItemsCount()
        {
            return _oemResourceItemsArray.Count;
        }
    } //OemResourcePackage
}
