using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using VideoOS.Platform.Admin;
using VideoOS.Platform.Data;
using VideoOS.Platform.UI;
using VideoOS.Platform.Util;

namespace VideoOS.Platform
{
    /// <summary>
    /// Is utilized as a placeholder for a VMS attribute such as Server Groups, Cameras, Microphones, Speakers, Inputs, Outputs, Metadata Sources, Sequences, Views and View folders. 
    /// This is the 'base class' for all representations of attribute items with relations.
    /// 
    /// All need to contain a Fully Qualified Id <see cref="VideoOS.Platform.FQID"/> and a string Name, 
    /// an image - if none is set one will rendered based on the attribute and it's state.
    /// String properties are included and are searchable.
    /// </summary>
    [Serializable]
    public class Item
    {
        /// <summary>
        /// Create an Item with a null fqid and an empty string name.
        /// </summary>
        public Item()
        {
            _fqid = null;
            _name = "";
        }


        /// <summary>
        /// Create an Item with a given fqid and string name.
        /// </summary>
        /// <param name="fqid"><see cref="VideoOS.Platform.FQID"/></param>
        /// <param name="name"></param>
        public Item(FQID fqid, string name)
        {
            _fqid = fqid;
            _name = name;
        }

        /// <summary>
        /// Create an Item with a given serverId and string name (e.g. used for Recording Server).
        /// </summary>
        /// <param name="serverId"><see cref="VideoOS.Platform.ServerId"/></param>
        /// <param name="name"></param>
        public Item(ServerId serverId, string name)
        {
            _fqid = new FQID(serverId);
            _name = name;
        }
        
        /// <summary>
        /// Create an Item with a given serverId, folderType and kind.
        /// (ObjectId and ParentId set Guid.Empty)
        /// </summary>
        /// <param name="serverId"><see cref="VideoOS.Platform.ServerId"/></param>
        /// <param name="name"></param>
        /// <param name="folderType"><see cref="VideoOS.Platform.FolderType"/></param>
        /// <param name="kind"><see cref="VideoOS.Platform.Kind"/></param>
        public Item(ServerId serverId, string name, FolderType folderType, Guid kind)
        {
            _fqid = new FQID(serverId, folderType, kind);
            _name = name;
        }
        /// <summary>
        /// Create an Item with a given serverId, parentId, objectId, folderType and kind
        /// </summary>
        /// <param name="serverId"><see cref="VideoOS.Platform.ServerId"/></param>
        /// <param name="parentId">Guid of the parent item</param>
        /// <param name="objectId">Guid of the item</param>
        /// <param name="name"></param>
        /// <param name="folderType"><see cref="VideoOS.Platform.FolderType"/></param>
        /// <param name="kind"><see cref="VideoOS.Platform.Kind"/></param>
        public Item(ServerId serverId, Guid parentId, Guid objectId, string name, FolderType folderType, Guid kind)
        {
            _fqid = new FQID(serverId, parentId, objectId, folderType, kind);
            _name = name;
        }
        /// <summary>
        /// Create an Item with a given serverId, parentId, objectId, folderType and kind
        /// </summary>
        /// <param name="serverId"><see cref="VideoOS.Platform.ServerId"/></param>
        /// <param name="parentId">Guid of the parent item</param>
        /// <param name="objectIdString">Objectid of the item (textform)</param>
        /// <param name="name"></param>
        /// <param name="folderType"><see cref="VideoOS.Platform.FolderType"/></param>
        /// <param name="kind"><see cref="VideoOS.Platform.Kind"/></param>
        public Item(ServerId serverId, Guid parentId, string objectIdString, string name, FolderType folderType, Guid kind)
        {
            _fqid = new FQID(serverId, parentId, objectIdString, folderType, kind);
            _name = name;
        }

        /// <summary>
        /// Gets/sets the FQID of the Item.
        /// </summary>
        public virtual FQID FQID
        {
            get { return _fqid; }
            set { _fqid = value; }
        }
        /// <summary>
        /// Fully Qualified Identifier.
        /// A FQID is a way to identify attributes in the server, and knowing the full path to the attribute (ex. (<see cref="ServerId"/>, AlarmManager, Alarm)).
        /// </summary>
        private FQID _fqid;

        /// <summary>
        /// Gets/sets the name of the Item
        /// </summary>
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Name of the Attribute (displayed in the tree).
        /// </summary>
        private string _name;

        /// <summary>
        /// A collection of the metadata associated with the item.
        /// </summary>
        public virtual Dictionary<string, string> Properties
        {
            get { return _properties; }
        }
        private Dictionary<string, String> _properties = new Dictionary<string, string>();

        private Dictionary<string, string> _authorization = new Dictionary<string, string>();
        /// <summary>
        /// A collection of property name and property values which can be used to filter Items when a tree is populated.
        /// The strings are set by <see cref="VideoOS.Platform.UI.ItemSelectionFilter"/>.setFilterItem
        /// </summary>
        public virtual Dictionary<string, string> Authorization
        {
            get { return _authorization; }
        }

        protected internal List<Item> _children = new List<Item>();

        /// <summary>
        /// True when the children have been set through <see cref="SetChildren"/>.
        /// </summary>
        protected internal bool _isChildrenUsed;

        /// <summary>
        /// Each node in a tree may be populated with child nodes.
        /// This property is used by built in plugin items to specify if a child node is needed/available.
        /// e.g Cameras may have raw data source, but not Hardware.
        /// Look here for restrictions: <a href="site:../../initial.htm#_Guidelines for working with Items and the Tree">Guidelines for working with Items and the Tree</a> 
        /// </summary>
        public virtual HasChildren HasChildren
        {
            get { return _anyChildren; }
            set { _anyChildren = value; }
        }
        protected internal HasChildren _anyChildren = HasChildren.Maybe;

        /// <summary>
        /// Populate call for the children of the node
        /// </summary>
        /// <param name="children"></param>
        public virtual void SetChildren(List<Item> children)
        {
            // A null list is accepted here; GetChildren replaces it with an empty list on the next
            // read.
            _children = children;
            // Once this is set, GetChildren returns this list and never asks plugin item managers
            // again.
            _isChildrenUsed = true;
            if (_children != null && _children.Count > 0)
                _anyChildren = HasChildren.Yes;
            else
                _anyChildren = HasChildren.No;
        }

        /// <summary>
        /// Returns the parent of the Item.
        /// </summary>
        /// <returns>
        /// Parent Item.
        /// </returns>
        public virtual Item GetParent()
        {
            try
            {
                // A null FQID, a null ServerId or an empty ParentId all mean there is no parent,
                // so lookup stops before touching the configuration.
                if (FQID == null || FQID.ServerId == null || FQID.ParentId == Guid.Empty)
                    return null;

                // The parent kind starts as the item's own kind and is replaced only when the
                // plugin node declares a non-empty ParentKind.
                Guid kind = FQID.Kind;
                ItemNode itemNode = PluginManager.GetItemNode(FQID.Kind);
                if (itemNode != null)
                {
                    if (itemNode.ParentKind != Guid.Empty)
                        kind = itemNode.ParentKind;
                }

                // Presets and view item instances are forced to their real parent kinds after the
                // plugin lookup, so these two overrides win over any ParentKind.
                if (FQID.Kind == Kind.Preset)
                    kind = Kind.Camera;	// since ParentKind is Server by default

                if (FQID.Kind == Kind.ViewItemInstance)
                    kind = Kind.View;	// since ParentKind is Server by default

                // In user-context mode the parent is looked up in that server's user configuration
                // rather than the shared instance.
                Configuration configuration = EnvironmentManager.UsingUserContext ? FQID.ServerId.UserContext.Configuration : Configuration.Instance;
                Item parent = configuration.GetItem(FQID.ParentId, kind);
                if (parent != null)
                    return parent;

                // This is a simple fallback to Server
                parent = configuration.GetItem(FQID.ParentId, Kind.Server);
                return parent;
            }
			catch (Exception e)
            {
                // Any failure during lookup is reported and turned into a null parent instead of
                // propagating.
                EnvironmentManager.Instance.ExceptionHandler("Item:Parent", e);
                return null;
            }
        }
        /// <summary>
        /// Returns the children of the Item. Uses the implementation of <see cref="VideoOS.Platform.Admin.ItemManager"/> if the FQID defines a new plugin Item,
        /// otherwise the custom method to return children is invoked (using the variable _children). 
        /// </summary>
        /// <returns>
        /// A list of Item (children -can be empty).
        /// </returns>
        public virtual List<Item> GetChildren()
        {
            // Children set through SetChildren take priority over plugin-provided children.
            if (_isChildrenUsed)
            {
                if (_children == null)
                    _children = new List<Item>();
                return _children;
            }

            var items = new List<Item>();
            try
            {

                // A null FQID throws here and is caught below, giving an empty list.
                var itemNode = PluginManager.GetItemNode(FQID.Kind);
                if (itemNode != null && itemNode.ItemNodes != null)
                {
                    foreach (var childItemNode in itemNode.ItemNodes)
                    {
                        // Each child node's manager contributes its items; a null result from a
                        // manager is skipped, not an error.
                        var newItems = childItemNode.ItemManager.GetItems(this);
                        if (newItems != null)
                            items.AddRange(newItems);
                    }

                    // When the kind has plugin child nodes, the locally stored _children are
                    // ignored even if non-empty.
                    return items;
                }

                // The stored list itself is returned, not a copy, so callers that modify it change
                // this item's children.
                if (_children != null && _children.Count > 0)
                    items = _children;
            }
            catch (Exception ex)
            {
                EnvironmentManager.Instance.ExceptionHandler(GetType().Name, "GetChildren", ex);
            }
            return items;
        }

        /// <summary>
        /// Returns the sorted children of the Item - performs the same operation as <see cref="VideoOS.Platform.Item.GetChildren"/> but with sorted output.
        /// </summary>
        /// <returns>
        /// A list of Items (children -can be empty).
        /// </returns>
        public virtual List<Item> GetChildrenSorted()
        {

            // The list from GetChildren may be the item's own _children, so sorting reorders it in
            // place.
            var items = GetChildren();
            // A numeric-aware comparison orders names such as "Camera 2" before "Camera 10".
            items.Sort((i1, i2) => Sort.NumericStringCompare(i1.Name, i2.Name));
            return items;
        }
        /// <summary>
        /// Returns the children and invokes the callerReference handler asynchronously - performs the same operation as <see cref="VideoOS.Platform.Item.GetChildren"/> but async.
        /// Used by <see cref="VideoOS.Platform.UI.ItemPickerWpf"/> when it wants to populate the tree with child nodes.
        /// </summary>
        /// <param name="asyncItemsHandler">Delegate that should be called when the process has finished.</param>
        /// <param name="control"></param>
        /// <param name="callerReference"></param>
		public virtual void GetChildrenAsync(AsyncItemsHandler asyncItemsHandler, Control control, object callerReference)
        {
            // Children are gathered on the calling thread; only the handler call is marshalled to
            // the control's thread.
            var items = GetChildren();

            if (control != null)
                control.BeginInvoke(asyncItemsHandler, new object[] { items, callerReference }); // must be like this to work with WPF
            else
                asyncItemsHandler(items, callerReference);
        }

        /// <summary>
        /// State if subItems is needed.
        /// If the Item can the client is supposed to call GetRelated to collect all related items.
        /// (HasChildren: item implies the object "have" the item).
        /// A reference (The piece of code below uses <see cref="VideoOS.Platform.MediaOverlayOutput">MediaOverlayOutputs</see> as an example) is created from a <see cref="VideoOS.Platform.Recording"/> Item to a <see cref="VideoOS.Platform.MediaOverlayOutput"/> Item
        /// and is tagged as 'related' and 'derived from'.
        /// <code>
        /// public class Recording : Item
        /// {   
        ///    private List&lt;Item&gt; _mediaOverlayReferences;
        ///    
        ///    public override HasRelated HasRelated
        ///    {
        ///       get { return VideoOS.Platform.HasRelated.Yes;}
        ///    }
        ///    
        ///    public override List&lt;Item&gt; GetRelated()
        ///    {
        ///       if (_mediaOverlayReferences == null)
        ///       {
        ///          _mediaOverlayReferences = new List&lt;Item&gt;();
        ///          FQID refOutput = new FQID(FQID.ServerId, FQID.ObjectId, Kind.MediaOverlay, FolderType.Reference);
        ///          _mediaOverlayReferences.Add(new Item(refOutput, Language.Translate("MediaOutput Display")));
        ///       }
        ///       return _mediaOverlayReferences;
        ///    }
        /// }
        /// </code>
        /// </summary>
        public virtual HasRelated HasRelated
        {
            get { return _hasRelated; }
            set { _hasRelated = value; }
        }
        /// <summary>
        /// State if subItems e.g. related Items is needed.
        /// default, the property should return HasRelated.Maybe, and the client is supposed to check for related items.
        /// HasRelated.No means there are no related items (optimization), HasRelated.Yes means that items are related.
        /// </summary>
        protected internal HasRelated _hasRelated = HasRelated.Maybe;

        /// <summary>
        /// Items that has a relation to the current Item.
        /// </summary>
        /// <returns></returns>
        public virtual List<Item> GetRelated()
        {
            // A null _related is reported as an empty list so callers never get null.
            if (_related == null)
                return new List<Item>();
            return _related;
        }
        /// <summary>
        /// Same functionality as <see cref="VideoOS.Platform.Item.GetRelated"/>, but is performed asynchronously. 
        /// </summary>
        /// <param name="asyncItemsHandler">Delegate that should be called when the process has finished.</param>
        /// <param name="control"></param>
        /// <param name="callerReference"></param>
		public virtual void GetRelatedAsync(AsyncItemsHandler asyncItemsHandler, Control control, object callerReference)
        {
            // Related items are gathered on the calling thread; only the handler call is
            // marshalled to the control's thread.
            var items = GetRelated();

            if (control != null)
                control.BeginInvoke(asyncItemsHandler, new object[] { items, callerReference }); // must be like this to work with WPF
            else
                asyncItemsHandler(items, callerReference);
        }
        /// <summary>
        /// Should contain related items as described under <see cref="VideoOS.Platform.Item.HasRelated"/>.
        /// </summary>
        protected internal List<Item> _related = new List<Item>();

        /// <summary>
        /// Used when the Item should have custom image (otherwise one will be rendered based upon the kind).
        /// </summary>
        public virtual Image Icon
        {
            get
            {
                if (_image != null) return _image;
                return null;
            }
            set { _image = value; }
        }
        /// <summary>
        /// Image used to represent the item.
        /// </summary>
        private Image _image;

        /// <summary> Get/Set mapIcon key.
        /// </summary> 
        public virtual Guid MapIconKey
        {
            get { return _mapIconKey; }
            set { _mapIconKey = value; }
        }
        /// <summary>
        /// Special map icon to use.
        /// </summary>
        private Guid _mapIconKey = Guid.Empty;


        private Collection<MapAlarmContextMenu> _contextMenu = new System.Collections.ObjectModel.Collection<MapAlarmContextMenu>();
        /// <summary> Menu choices for map
        /// </summary> 
        public virtual Collection<MapAlarmContextMenu> ContextMenu
        {
            get { return _contextMenu; }
            set {_contextMenu = value; }
        }

        /// <summary>
        /// Gets the dataSource of the item (what can be viewed at the item using a viewitem) - no default implementation is provided.
        /// </summary>
        /// <returns></returns>
        public virtual DataSource GetDataSource()
        {
            return null;
        }

        /// <summary>
        /// The name of the attribute.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Inspects the properties of the Item for a match on searchString.
        /// </summary>
        /// <param name="searchString"></param>
        /// <returns>
        /// true or false
        /// </returns>
        public virtual bool Contains(string searchString)
        {
            // A null Name or a null searchString throws here.
            if (Name.IndexOf(searchString, StringComparison.InvariantCultureIgnoreCase) != -1)
                return true;

            if (Properties != null)
            {
                Dictionary<string, string> properties = Properties;
                foreach (string propertyKey in properties.Keys)
                {
                    // Key matching is case-sensitive, unlike the name and value matching, which
                    // ignore case.
                    if (propertyKey.Contains(searchString))
                        return true;

                    // It is perfectly valid to have properties with no value (=null)
                    if (properties[propertyKey] != null && properties[propertyKey].IndexOf(searchString, StringComparison.InvariantCultureIgnoreCase) != -1)
                        return true;
                }
            }
            // A null FQID throws here once neither the name nor any property has matched.
            if (FQID.Contains(searchString))
                return true;

            return false;
        }

        /// <summary>
        /// Gets/Sets if the Item is enabled.
        /// </summary>
        public virtual bool Enabled
        {
            get
            {
                // Either a Disabled of "Yes"/"True" or an Enabled of "No"/"False" makes the item
                // disabled; missing keys or any other values count as enabled.
                bool disabled = Properties.ContainsKey("Disabled") && (Properties["Disabled"] == "Yes" || Properties["Disabled"] == "True");
                bool enabled = Properties.ContainsKey("Enabled") && (Properties["Enabled"] == "No" || Properties["Enabled"] == "False");

                if (disabled || enabled)
                    return false;


                return true;
            }
            set
            {
                // Disabled is kept in step only if the key already exists; it is never added.
                Properties["Enabled"] = value ? "Yes" : "No";
                // For old code, like Transact and Upgrader
                if (Properties.ContainsKey("Disabled"))
                    Properties["Disabled"] = value ? "No" : "Yes";
            }
        }

        /// <summary>
        /// Gets or sets the information about the device position
        /// The setter is available for internal use (used in the configuration API)
        /// and should not be used from MIP plugins. Any changes to this value
        /// will not be written back to the system!
        /// </summary>
        public virtual PositioningInformation PositioningInformation
        {
            // The base class stores no position: the getter always returns null and the setter
            // discards its value.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Gets the icon, with an 'disabled' overlay if <see cref="VideoOS.Platform.Item.Enabled"/> is false.
        /// If the Item has no defined Icon a (rendered) icon will be returned instead.
        /// </summary>
        /// <returns>
        /// The icon, with the disbaled overlay if applicable - or a bigger server icon if the kind is plugin node.
        /// </returns>
        public virtual Image IconWithOverlay()
        {
            // An enabled item returns its custom Icon as is, which may be null; no rendered icon
            // is used here.
            if (Enabled)
                return Icon;

            var imageIndex = UI.Util.BuiltInItemToImageIndex(this);
            // Image index 0 is treated as "no built-in image" for every kind except Server, which
            // really uses index 0.
            if (imageIndex == 0 && FQID.Kind != Kind.Server)
            {
                return null;
            }

            // The disabled overlay is drawn on the built-in image even when a custom Icon is set.
            return Overlay(UI.Util.ImageList.Images[imageIndex], UI.Util.DisabledOverlay);
        }
        /// <summary>
        /// Gets the icon, with an 'attention' overlay if attention is true, and 'active' overlay if active is true.
        /// Overlays will only apply if <see cref="VideoOS.Platform.Item.Enabled"/> is true, else <see cref="VideoOS.Platform.Item.IconWithOverlay()"/> is returned.
        /// If the Item has no defined Icon a (rendered) icon will be returned instead.
        /// </summary>
        /// <param name="attention"></param>
        /// <param name="active"></param>
        /// <returns>
        /// The icon, with the 'attention' and/or 'active' overlay if applicable - or a bigger server icon if the kind is plugin node.
        /// </returns>
        public virtual Image IconWithOverlay(bool attention, bool active)
        {
            // Disabled items ignore the attention and active flags and get the disabled overlay.
            if (!Enabled)
                return IconWithOverlay();

            Image activeImage = Icon;
            if (activeImage != null)
            {
                // Attention takes precedence over active when both are true.
                if (attention)
                    return Overlay(activeImage, UI.Util.AttentionOverlay);
                else if (active)
                    return Overlay(activeImage, UI.Util.ActiveOverlay);
                else
                    return activeImage;
            }

            var imageIndex = UI.Util.BuiltInItemToImageIndex(this);
            if (imageIndex == 0 && FQID.Kind != Kind.Server)
            {
                return null;
            }

            if (attention)
                return Overlay(UI.Util.ImageList.Images[imageIndex], UI.Util.AttentionOverlay);
            if (active)
                return Overlay(UI.Util.ImageList.Images[imageIndex], UI.Util.ActiveOverlay);
            return UI.Util.ImageList.Images[imageIndex];
        }

        private static Image Overlay(Image active, Bitmap overlay)
        {
            // The result is always scaled to 16x16, whatever the size of the source image.
            Bitmap resultImage = new Bitmap(active, 16, 16);
            Graphics g = Graphics.FromImage(resultImage);

            // White pixels in the shared overlay bitmap are made transparent in place, which
            // changes that bitmap for all later callers.
            overlay.MakeTransparent(Color.White);
            g.DrawImage(overlay, 0, 0);

            g.Dispose();

            return resultImage;
        }

        /// <summary>
        /// Serializes's the item into a string. See <see cref="VideoOS.Platform.Item.Deserialize"/> for being able to reconstruct a Item from the serialized string.
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {
            StringBuilder output = new StringBuilder();

            // An invariant-culture writer keeps the output the same whatever the current culture.
            XmlTextWriter xmlWriter = new XmlTextWriter(new System.IO.StringWriter(output, System.Globalization.CultureInfo.InvariantCulture));
            Serialize(xmlWriter);
            xmlWriter.Flush();
            xmlWriter.Close();

            return output.ToString();
        }
        /// <summary>
        /// Serialize the item into a XmlWriter. See <see cref="VideoOS.Platform.Item.Deserialize"/> for being able to reconstruct a Item from the serialized string.
        /// </summary>
        /// <param name="xmlWriter"></param>
        public void Serialize(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("Item");
            xmlWriter.WriteElementString("Name", Name);
            // A null FQID throws here, after the Name element has been written.
            FQID.Serialize(xmlWriter);

            if (Properties != null)
            {
                if (Properties.Count > 0)
                {
                    xmlWriter.WriteStartElement("properties");
                    foreach (var key in Properties.Keys)
                    {
                        xmlWriter.WriteStartElement("property");
                        xmlWriter.WriteAttributeString("name", key);
                        // A null property value is written as an empty attribute.
                        xmlWriter.WriteAttributeString("value", Properties[key]);
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                }
            }
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Deserialize from a string (typically received from a plugin) into an Item.
        /// </summary>
        /// <param name="serializedItem"></param>
        public static Item Deserialize(String serializedItem)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the input are not
            // fetched.
            doc.XmlResolver = null;
            doc.LoadXml(serializedItem);
            // The root element must be named "Item", as written by Serialize; otherwise a null
            // node is passed on.
            XmlNode item = doc.SelectSingleNode("Item");
            return ConfigurationUtil.DeserializeItem(item);
        }
    }
}
