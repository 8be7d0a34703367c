using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using VideoOS.Platform;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// The ViewItemManager object is to be implemented by all view items for a specific type of view item.
    /// The class must have a default constructor to be able to load it as a plugin.
    /// </summary>
    public abstract class ViewItemManager : ConfigurationItemBase
    {
        /// <summary>
        /// Assigned fresh for every instance and never serialized, so a copy made through Serialize
        /// and Deserialize gets a new value.
        /// </summary>
        private readonly System.Guid _uniqueIdentifier = System.Guid.NewGuid();

        private string _name;

        /// <summary>
        /// Guard against reentry: each Generate*Properties method falls back to the other one, and
        /// this flag stops them recursing forever when neither is overridden.
        /// </summary>
        private bool _generatePropertiesCalledInternally;

        /// <summary>
        /// Constructor for the view item manager
        /// </summary>
        /// <param name="name">The name of the view item manager</param>
        public ViewItemManager(string name)
        {
            _name = name;
        }

        #region Client properties

        /// <summary>
        /// A FQID that was declared when running FillProperties on this config item.
        /// This can be set by the automatic pop-up properties window, and must be
        /// properly typed to the FQID type required primarily from the plugin definition tag.
        /// </summary>
        public virtual FQID FQID { get; set; }

        /// <summary>
        /// Obsolete - Callback to generate a PropertiesUserControl for that ConfigurationItemManager
        /// This properties control will be used instead of the auto-generated properties window generated from FillProperties method.
        /// Hightly recommend to migrate over the GeneratePropertiesWpfUserControl even if this is still supported. GeneratePropertiesWpfUserControl has to be overriden
        /// Advantage using WPF is more easy to implement style difference between Metro and other design and allows a more modern looking properties panel.
        /// </summary>
        /// <returns>Control to use instead of automatic panel from FillProperties.</returns>
        public virtual PropertiesUserControl GeneratePropertiesUserControl()
        {
            // Seeing the flag set means we were called from GeneratePropertiesWpfUserControl's
            // fallback, and returning null here is the signal that there is no WinForms control.
            if (_generatePropertiesCalledInternally)
                return null;
            _generatePropertiesCalledInternally = true;
            PropertiesWpfUserControl wpfControl = GeneratePropertiesWpfUserControl();
            // Reset straight after the call; if the inner call throws, the flag is left set and
            // from then on both methods return null.
            _generatePropertiesCalledInternally = false;
            if (wpfControl == null)
                return null;
            ClientControl.Instance.RegisterUIControlForAutoTheming(wpfControl);
            // A WPF panel is wrapped so that WinForms hosts can show it, and it is registered for
            // theming before it is wrapped.
            return new PropertiesWpfUserControlWinFormsWrapper() { WpfControl = wpfControl };
        }

        /// <summary>
        /// Callback to generate a PropertiesWpfUserControl for that ConfigurationItemManager
        /// This properties control will be used instead of the auto-generated properties window generated from FillProperties method.
        /// Advantage using WPF is more easy to implement style difference between Metro and other design and allows a more modern looking properties panel.
        /// </summary>
        /// <returns>Control to use instead of automatic panel from FillProperties.</returns>
        public virtual PropertiesWpfUserControl GeneratePropertiesWpfUserControl()
        {
            // Mirrors GeneratePropertiesUserControl: it returns null when reached from that
            // method's fallback.
            if (_generatePropertiesCalledInternally)
                return null;
            _generatePropertiesCalledInternally = true;
            PropertiesUserControl winFormsControl = GeneratePropertiesUserControl();
            _generatePropertiesCalledInternally = false;
            if (winFormsControl == null)
                return null;
            ClientControl.Instance.RegisterUIControlForAutoTheming(winFormsControl);
            return new PropertiesUserControlWpfWrapper() { WinFormsControl = winFormsControl };
        }

        /// <summary>
        /// Callback to generate an UserControl for that ViewItemManager that requires that the alternative GenerateViewItemWpfUserControl https://docs.microsoft.com/en-us/dotnet/framework/winforms/controls/wpf-and-windows-forms-interoperability is not Overridden.
        /// </summary>
        /// <returns>
        /// The UserControl instance for this ViewItemManager
        /// </returns>    
        public virtual ViewItemUserControl GenerateViewItemUserControl()
        {
            // There is no reentry guard here because GenerateViewItemWpfUserControl's base version
            // returns null and never calls back.
            ViewItemWpfUserControl wpfControl = GenerateViewItemWpfUserControl();
            if (wpfControl == null)
            {
                //This is a fallback text to guide developer that none of the two interop flavors have been overriden but other methods in this class are attempted to be called. 
                EnvironmentManager.Instance.Log(true, "ViewItemManager", "GenerateViewItemUserControl() called on ViewItemManager where both GenerateViewItemUserControl and GenerateViewItemWpfUserControl have not been overridden");
                return null;
            }
            ClientControl.Instance.RegisterUIControlForAutoTheming(wpfControl);
            return new ViewItemWpfUserControlWinFormsWrapper() { WpfControl = wpfControl };
        }

        /// <summary>
        /// Callback to generate an ViewItemWpfUserControl for that ViewItemManager. 
        /// </summary>
        /// <returns>
        /// The WPF UserControl instance for this ViewItemManager
        /// </returns>        
        public virtual ViewItemWpfUserControl GenerateViewItemWpfUserControl()
        {
            return null;
        }

        /// <summary>
        /// Callback used to set a short descriptive display name for the view item.
        /// </summary>
        /// <value>The name of the display.</value>
        public virtual string DisplayName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Converts object to a serialized XML string
        /// </summary>
        /// <param name="xmlTextWriter"></param>
        public void Serialize(XmlTextWriter xmlTextWriter)
        {
            xmlTextWriter.WriteStartElement("viewitem");
            // _Id is written as "id" and read again by Deserialize; the base class then writes its
            // own properties inside the same element.
            xmlTextWriter.WriteAttributeString("id", _Id.ToString());
            xmlTextWriter.WriteAttributeString("type", SerializeTypeString);

            base.Serialize(xmlTextWriter);

            xmlTextWriter.WriteEndElement();
        }

        /// <summary>
        /// Reads object from a serialized XML string
        /// </summary>
        /// <param name="xmlNode"></param>
        public void Deserialize(XmlNode xmlNode)
        {
            // A missing "id" attribute, or one that does not parse, keeps the current _Id, and
            // base deserialization still goes ahead.
            XmlAttribute attr = xmlNode.Attributes["id"];

            if (attr != null)
            {
                try
                {
                    _Id = new Guid(attr.InnerText);
                }
                catch
                {
                    //do nothing (ignore)
                }
            }
            base.Deserialize(xmlNode);
        }

        /// <summary>
        /// Unique identifier that is not stored with each item.
        /// It is useful for tracking this item when copying a view.
        /// </summary>
        public System.Guid UniqueIdentifier
        {
            get { return _uniqueIdentifier; }
        }

        /// <summary>
        /// Method used to update the properties.
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <param name="idUpdateForChanges"></param>
        /// <param name="force"></param>
        /// <returns></returns>
        public bool UpdateProperties(XmlNode xmlNode, List<System.Guid> idUpdateForChanges, bool force)
        {
            // Simply forwards to base.Update, which decides how force and the list of changed ids
            // are applied.
            return base.Update(xmlNode, idUpdateForChanges, force);
        }
        #endregion

        /// <summary>
        /// Lists of which timeline descriptors this ViewItemManager (and thereby ViewItem) provides when playing back. Returns NULL if it does not provide any timeline sources
        /// </summary>
        /// <remarks>There must be at least as many timeline sources provided as there is MediaPlayback plugins requesting information at once.
        /// Leading to ViewItems supporting more than one source at a time. As their are zero implementations of this the standard very likely changes in next version</remarks>
        public virtual IEnumerable<TimelineSequenceSource> TimelineSequenceSources
        {
            // Null, not an empty sequence, means there are no timeline sources, so callers need to
            // check for null.
            get { return null; }
        }

        public virtual void PropertiesLoaded()
        {
        }

        /// <summary>
        /// Related camera ids for the item.
        /// </summary>
        public virtual IEnumerable<FQID> RelatedCameraIds
        {
            // Returns an empty sequence rather than null, unlike TimelineSequenceSources.
            get { return Enumerable.Empty<FQID>(); }
        }

        [Obsolete]
        public virtual void Init()
        {
        }

        [Obsolete]
        public virtual void Close()
        {
        }
    }
}
