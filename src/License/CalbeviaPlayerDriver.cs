/*
 * Reads plugin license data from two encrypted configuration items, keeps it in per-plugin tables
 * and writes registrations back; it also turns live video connect settings and a status XML string
 * into usable objects. LicenseManager loads lazily under a lock: the first lookup or property runs
 * LoadLicenseInformation, which fetches the license and registration items. UpdateTables then
 * base64-decodes, decrypts and parses their XML into the activated-license and registration
 * dictionaries, along with the features, SLC, expiry, product code and key fields.
 * SaveLicenseInformation only changes the registration table and marks it dirty; Save rebuilds the
 * registration XML from that table, adds values read from SystemLicense, encrypts it and stores
 * it. ReservedLicenseManager and SystemLicense hold little state and read through
 * EnvironmentManager.Instance.LicenseManager, while the Live classes pass connect parameters to
 * the media service and expose parsed status values by integer id.
 */
#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.License
{
    /// <summary>
    /// The lookups and most properties call LoadLicenseInformation or check _licenseLoaded first,
    /// so the tables are filled before use; only that load takes _lockObject.
    /// </summary>
    public class LicenseManager
    {
        /// <summary>
        /// Activated licenses keyed by plugin id, then by license type, decoded from the "licenses"
        /// property; UpdateTables replaces the whole dictionary on each build.
        /// </summary>
        private Dictionary<Guid, Dictionary<string, LicenseResponse>> _activatedLicenses;
        /// <summary>
        /// Registrations keyed the same way, decoded from the "registrations" property and edited
        /// by SaveLicenseInformation; Save serializes exactly this table back.
        /// </summary>
        private Dictionary<Guid, Dictionary<string, LicenseInformationInternal>> _pluginLicensesInformations;

        private ReservedLicenseManager _reservedLicenseManager;
        private ConcurrentLicenseManager _concurrentLicenseManager;
        private OemResourceManager _oemResourceManager;

        /// <summary>
        /// Per-feature expiry times from the "ExpirationDates" property; a feature with no entry
        /// counts as never expiring in GetExpirationDate.
        /// </summary>
        private Dictionary<string, DateTime> _expirationDates;
        private string _cudaPublicKey;
        internal Configuration _configuration;

        /// <summary>
        /// Set once a load finishes or fails with an exception; it stays false when neither
        /// configuration item exists, so the next access retries. ReloadActivatedLicense clears it.
        /// </summary>
        private bool _licenseLoaded = false;
        private object _lockObject = new object();

        /// <summary>
        /// True when _registrationItem holds changes not yet written; Save clears it, and
        /// LoadLicenseInformation flushes it before reloading.
        /// </summary>
        private bool _registrationItemDirty = false;
        private Item _licenseItem = null;
        private Item _registrationItem = null;

        private List<string> _features = new List<string>();
        private string _SLC = "";
        private DateTime _expire = DateTime.MinValue;
        private int _productCode;

        /// <summary>
        /// Used as all three lookup arguments for the license item; the registration item lookup
        /// differs only in its last argument, _registedId.
        /// </summary>
        static Guid _licenseId = new Guid("E145597A-ECAF-40A1-99E6-14BB9D45A09E");
        static Guid _registedId = new Guid("E125597A-ECAF-40A1-99E6-24BB9D45A09E");
        /// <summary>
        /// Id of a marker LicenseItem that a caller adds to ItemIdentifications to flag an admin
        /// save; IsSavedByAdmin detects it and removes it.
        /// </summary>
        static string SavedByAdminConfigItemId = new Guid("8C983864-1FC1-4C85-8E4C-01BBC1E9EF38").ToString();

        /// <summary>
        /// Pairs a registration with whether it was saved by an admin; SaveLicenseInformation uses
        /// the flag to decide whether a new save may replace it.
        /// </summary>
        class LicenseInformationInternal
        {
            public LicenseInformation LicenseInformation { get; set; }
            public bool SavedByAdmin { get; set; }
        }

        /// <summary>Must not be used from plugins, no need for UserContext in SA</summary>
        internal LicenseManager()
        {
            _activatedLicenses = new Dictionary<Guid, Dictionary<string, LicenseResponse>>();
            _pluginLicensesInformations = new Dictionary<Guid, Dictionary<string, LicenseInformationInternal>>();

            _reservedLicenseManager = new ReservedLicenseManager();
            _concurrentLicenseManager = new ConcurrentLicenseManager();
            _oemResourceManager = new OemResourceManager();

            _expirationDates = new Dictionary<string, DateTime>();
            // Takes the global configuration, while the public constructors take it from the user
            // context.
            _configuration = Configuration.Instance;
        }

        public LicenseManager(UserContext userContext)
        {
            _activatedLicenses = new Dictionary<Guid, Dictionary<string, LicenseResponse>>();
            _pluginLicensesInformations = new Dictionary<Guid, Dictionary<string, LicenseInformationInternal>>();

            _reservedLicenseManager = new ReservedLicenseManager();
            _concurrentLicenseManager = new ConcurrentLicenseManager();
            _oemResourceManager = new OemResourceManager();

            _expirationDates = new Dictionary<string, DateTime>();
            _configuration = userContext.Configuration;
        }

        public Collection<LicenseInformation> GetLicense(Guid pluginid)
        {
            Collection<LicenseInformation> collectionLicenses = new Collection<LicenseInformation>();
            try
            {
                // Loads on first use; the lock inside keeps two callers from loading at once.
                LoadLicenseInformation();
                if (_activatedLicenses.ContainsKey(pluginid))
                {
                    // Clones are returned so callers cannot change the cached entries; an unknown
                    // plugin id gives an empty collection.
                    foreach (LicenseInformation lic in _activatedLicenses[pluginid].Values)
                        collectionLicenses.Add(lic.Clone());
                }
            }
            catch (Exception e)
            {
                // Errors are shown in a dialog, and whatever was gathered so far is returned
                // instead of throwing.
                EnvironmentManager.Instance.ExceptionDialog("FindPluginLicense", e);
            }
            return collectionLicenses;
        }

        public LicenseInformation GetLicense(Guid pluginid, string licenseType)
        {
            LicenseInformation license;
            try
            {
                LoadLicenseInformation();
                // Both keys must exist; a missing plugin or type gives null, as does any exception
                // below.
                if (_activatedLicenses.ContainsKey(pluginid) && _activatedLicenses[pluginid].ContainsKey(licenseType))
                {
                    license = _activatedLicenses[pluginid][licenseType].Clone();
                }
                else
                {
                    license = null;
                }
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.ExceptionDialog("FindPluginLicense", e);
                return null;
            }
            return license;
        }

        public List<LicenseInformation> GetLicenses()
        {
            List<LicenseInformation> licenses = new List<LicenseInformation>();
            try
            {
                LoadLicenseInformation();
                // Flattens the licenses of all plugins into one list of clones, in dictionary
                // enumeration order.
                foreach (Guid pluginId in _activatedLicenses.Keys)
                    licenses.AddRange(_activatedLicenses[pluginId].Values.Select(li => li.Clone()));
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.ExceptionDialog("FindPluginLicense", e);
            }
            return licenses;
        }

        public List<string> Features
        {
            get
            {
                if (!_licenseLoaded)
                    LoadLicenseInformation();
                // Returns the cached list itself, not a copy; a later UpdateTables swaps in a new
                // list, so a reference kept by a caller does not follow reloads.
                return _features;
            }
        }

        public string SLC
        {
            get
            {
                if (!_licenseLoaded)
                    LoadLicenseInformation();
                return _SLC;
            }
        }

        public DateTime Expire
        {
            get
            {
                if (!_licenseLoaded)
                    LoadLicenseInformation();
                // DateTime.MinValue when no registration value was read or the value failed to
                // parse.
                return _expire;
            }
        }

        public DateTime GetExpirationDate(string feature)
        {
            // Does not trigger a load, so it reads whatever the last UpdateTables left. A feature
            // with no entry gets DateTime.MaxValue, meaning no expiry; otherwise a new DateTime
            // with the same ticks and kind is returned.
            if (_expirationDates.ContainsKey(feature))
                return new DateTime(_expirationDates[feature].Ticks, _expirationDates[feature].Kind);
            else
                return DateTime.MaxValue;
        }
        /// <summary>
        /// Hands out the live dictionary; SystemLicense.ExpirationDateTimes returns it, and Save
        /// reads it through that property.
        /// </summary>
        internal Dictionary<string, DateTime> GetExpirationDateTimes
        {
            get { return _expirationDates; }
        }

        public int ProductCode
        {
            get
            {
                if (!_licenseLoaded)
                    LoadLicenseInformation();
                // Set in UpdateTables from the "ProductCode" property, or defaulted by server type
                // when the property is missing; an unparseable value leaves 0, because
                // int.TryParse writes 0 on failure.
                return _productCode;
            }
        }

        public string CudaPublicKey
        {
            get
            {
                if (!_licenseLoaded)
                    LoadLicenseInformation();
                // Null until a registration item carrying "CudaPublicKey" has been loaded.
                return _cudaPublicKey;
            }
        }

        public ConcurrentLicenseManager ConcurrentLicenseManager
        {
            get { return _concurrentLicenseManager; }
        }

        public ReservedLicenseManager ReservedLicenseManager
        {
            get { return _reservedLicenseManager; }
        }

        public OemResourceManager OemResourceManager
        {
            get { return _oemResourceManager; }
        }

        public LicenseManager(UserContext userContext, Item licenseItem, Item registrationItem)
        {
            _activatedLicenses = new Dictionary<Guid, Dictionary<string, LicenseResponse>>();
            _pluginLicensesInformations = new Dictionary<Guid, Dictionary<string, LicenseInformationInternal>>();

            _reservedLicenseManager = new ReservedLicenseManager();
            _concurrentLicenseManager = new ConcurrentLicenseManager();
            _oemResourceManager = new OemResourceManager();

            _expirationDates = new Dictionary<string, DateTime>();
            _configuration = userContext.Configuration;
            // Fills the tables straight from the given items without setting _licenseLoaded, so
            // the first lazy access still reloads from _configuration and replaces them.
            UpdateTables(licenseItem, registrationItem);
        }

        /// <summary>
        /// Checked again under _lockObject so concurrent callers load only once. The steps run in a
        /// fixed order: pending registration changes are saved first, because the rebuild below
        /// replaces _registrationItem and would drop them. Then both items are fetched and, only if
        /// both are missing, the configuration is refreshed once and the fetch is retried.
        /// </summary>
        private void LoadLicenseInformation()
        {
            lock (_lockObject)
            {
                if (_licenseLoaded)
                    return;
                try
                {
                    if (_registrationItemDirty && _registrationItem != null)
                        Save();
                    if (_configuration == null)
                        _configuration = Configuration.Instance;
                    Item licenseItem = _configuration.GetItemConfiguration(_licenseId, _licenseId, _licenseId);
                    Item registrationItem = _configuration.GetItemConfiguration(_licenseId, _licenseId, _registedId);
                    if (licenseItem == null && registrationItem == null)
                    {
                        _configuration.RefreshConfiguration(_licenseId);
                        licenseItem = _configuration.GetItemConfiguration(_licenseId, _licenseId, _licenseId);
                        registrationItem = _configuration.GetItemConfiguration(_licenseId, _licenseId, _registedId);
                    }
                    UpdateTables(licenseItem, registrationItem);
                    // With neither item present, the method returns before marking the load done,
                    // so every later access tries again.
                    if (licenseItem == null && registrationItem == null)
                        return;
                }
                catch (Exception e)
                {
                    // A failure is logged and still marks the load done, leaving the tables as
                    // they stood until ReloadActivatedLicense is called.
                    EnvironmentManager.Instance.ExceptionHandler("License Load", e);
                }
                _licenseLoaded = true;
            }
        }

        /// <summary>
        /// Rebuilds the cached tables from the two items, replacing the dictionaries and feature
        /// list with new objects rather than clearing them. Fields set only inside the registration
        /// branch (SLC, expiry, product code, key, expiration dates) keep their earlier values when
        /// the matching property is absent.
        /// </summary>
        private void UpdateTables(Item licenseItem, Item registrationItem)
        {
            _registrationItem = registrationItem;
            _licenseItem = licenseItem;

            _activatedLicenses = new Dictionary<Guid, Dictionary<string, LicenseResponse>>();
            _pluginLicensesInformations = new Dictionary<Guid, Dictionary<string, LicenseInformationInternal>>();
            _features = new List<string>();

            if (_licenseItem != null)
            {
                XmlDocument licenseDoc = new XmlDocument();
                if (_licenseItem.Properties.ContainsKey("licenses"))
                {
                    // The property holds base64 text of encrypted XML, which is decoded, decrypted
                    // with the configuration key and then parsed. Bad base64 or XML throws out of
                    // this method to the caller's handler.
                    string licXmlBase64 = _licenseItem.Properties["licenses"];
                    byte[] licXmlBytes = Convert.FromBase64String(licXmlBase64);
                    CryptoHelper ch = new CryptoHelper(Keys.SymmetricAlgorithmConfigurationXml);
                    string licXml = ch.DecryptStringData(licXmlBytes);
                    licenseDoc.LoadXml(licXml);
                    // The expected shape is a MIPPlugins root with one plugin element per
                    // activated license, each naming its plugin in a pluginid child.
                    XmlNode licensesNode = licenseDoc.SelectSingleNode("MIPPlugins");
                    if (licensesNode != null)
                    {
                        XmlNodeList pluginNodes = licensesNode.SelectNodes("plugin");
                        if (pluginNodes != null)
                        {
                            foreach (XmlNode pluginLic in pluginNodes)
                            {
                                XmlNode pluginIdNode = pluginLic.SelectSingleNode("pluginid");
                                // Throws if pluginid is missing or is not a GUID, which aborts the
                                // whole table build.
                                Guid pluginId = new Guid(pluginIdNode.InnerText);
                                LicenseResponse lr = GetLicenseResponseFromXml(pluginId, pluginLic);
                                if (!_activatedLicenses.ContainsKey(pluginId))
                                    _activatedLicenses.Add(pluginId, new Dictionary<string, LicenseResponse>());
                                // Indexer assignment, so a repeated plugin and license type keeps
                                // the last entry read.
                                _activatedLicenses[pluginId][lr.LicenseType] = lr;
                            }
                        }
                    }
                }
            }
            if (_registrationItem != null)
            {
                if (_registrationItem.Properties.ContainsKey("registrations"))
                {
                    XmlDocument registrationDoc = new XmlDocument();
                    string registrationXmlBase64 = _registrationItem.Properties["registrations"];
                    byte[] registrationXmlBytes = Convert.FromBase64String(registrationXmlBase64);
                    CryptoHelper ch = new CryptoHelper(Keys.SymmetricAlgorithmConfigurationXml);
                    string registrationXml = ch.DecryptStringData(registrationXmlBytes);
                    registrationDoc.LoadXml(registrationXml);
                    XmlNode registrationsNode = registrationDoc.SelectSingleNode("MIPPlugins");
                    if (registrationsNode != null)
                    {
                        XmlNodeList pluginNodes = registrationsNode.SelectNodes("plugin");
                        if (pluginNodes != null)
                        {
                            foreach (XmlNode pluginInfo in pluginNodes)
                            {
                                // Registrations carry the plugin id as an id attribute, unlike the
                                // pluginid element of activated licenses; this matches the layout
                                // Save writes.
                                Guid pluginId = new Guid(pluginInfo.Attributes["id"].InnerText);
                                LicenseInformationInternal lii = GetRegistrationFromXml(pluginId, pluginInfo);
                                if (!_pluginLicensesInformations.ContainsKey(pluginId))
                                    _pluginLicensesInformations.Add(pluginId, new Dictionary<string, LicenseInformationInternal>());
                                _pluginLicensesInformations[pluginId][lii.LicenseInformation.LicenseType] = lii;
                            }
                        }
                    }
                }
                if (_registrationItem.Properties.ContainsKey("Features"))
                {
                    // Comma-separated feature names are copied in order, empty pieces included.
                    string[] features = _registrationItem.Properties["Features"].Split(',');
                    foreach (string feature in features)
                        _features.Add(feature);
                }
                if (_registrationItem.Properties.ContainsKey("ExpirationDates"))
                {
                    // The expected form is name=time pairs separated by commas, as Save writes
                    // them. For example, "A=t1,B=t2," splits into three pieces: the empty last
                    // piece is skipped, and a piece without exactly one '=' is logged and ignored.
                    string[] properties = _registrationItem.Properties["ExpirationDates"].Split(',');
                    _expirationDates.Clear();
                    foreach (string property in properties)
                    {
                        if (!string.IsNullOrEmpty(property))
                        {
                            string[] field = property.Split('=');
                            if (field.Length != 2)
                                EnvironmentManager.Instance.Log(true, "LicenseManager", "Incorrect formatting of expiration dates:" + property);
                            else
                            {
                                DateTime date;
                                // A time with no zone is read as UTC, and a time with a zone is
                                // converted to UTC; unparseable times are dropped without logging.
                                if (DateTime.TryParse(field[1], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out date))
                                    _expirationDates[field[0]] = date;
                            }
                        }
                    }
                }
                if (_registrationItem.Properties.ContainsKey("SLC"))
                    _SLC = _registrationItem.Properties["SLC"];
                if (_registrationItem.Properties.ContainsKey("Expire"))
                {
                    // An unreadable Expire falls back to DateTime.MinValue rather than keeping the
                    // previous value.
                    if (!DateTime.TryParse(_registrationItem.Properties["Expire"], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out _expire))
                        _expire = DateTime.MinValue;
                }
                // A stored product code wins; without one, the default depends on the server type
                // of the global configuration.
                if (_registrationItem.Properties.ContainsKey("ProductCode"))
                    int.TryParse(_registrationItem.Properties["ProductCode"], out _productCode);
                else if (Configuration.Instance.ServerFQID.ServerId.ServerType == "XPCO")
                    _productCode = 600;
                else
                    _productCode = 400;
                if (_registrationItem.Properties.ContainsKey("CudaPublicKey"))
                    _cudaPublicKey = registrationItem.Properties["CudaPublicKey"];
            }
            else
            {
                // No registration item exists yet, so one with the registration id is built
                // locally around an encrypted empty MIPPlugins document, giving later saves
                // something to update.
                FQID registrationFqid = new FQID(Configuration.Instance.ServerFQID.ServerId, Guid.Empty, _registedId, FolderType.No, _licenseId);
                _registrationItem = new Item(registrationFqid, "Registrations");
                CryptoHelper ch = new CryptoHelper(Keys.SymmetricAlgorithmConfigurationXml);
                byte[] xmlBytes = ch.EncryptStringData("<MIPPlugins></MIPPlugins>");
                string registrationEncoded = Convert.ToBase64String(xmlBytes);
                _registrationItem.Properties["registrations"] = registrationEncoded;
                // Only a normal environment marks it dirty, so only there will the next load or
                // Save write it out.
                if (EnvironmentManager.Instance.EnvironmentType == EnvironmentType.Normal) // server or remote driver
                    _registrationItemDirty = true;
                if (EnvironmentManager.Instance.SmartClientInOfflineMode)
                {
                    // SCO mode, no server avaialble, assume the following for us as default to enable every functionality.
                    _features.Add("MIPUseExternally");
                    _features.Add("MIPUseInternally");
                    _features.Add("ManageAlarms");
                }
            }
        }

        /// <summary>
        /// Strips the admin marker before storing, so the marker never reaches the saved regs list.
        /// </summary>
        internal void SaveLicenseInformation(LicenseInformation licenseInformation)
        {
            SaveLicenseInformation(licenseInformation, IsSavedByAdmin(licenseInformation));
        }

        /// <summary>
        /// Changes the caller's object: when the marker item is found by id, it is removed from
        /// ItemIdentifications and true is returned.
        /// </summary>
        private static bool IsSavedByAdmin(LicenseInformation licenseInformation)
        {
            LicenseItem savedByAdmin = licenseInformation.GetConfiguredLicenseItem(SavedByAdminConfigItemId);
            if (savedByAdmin != null)
            {
                licenseInformation.ItemIdentifications.Remove(savedByAdmin);
                return true;
            }
            return false;
        }

        private void SaveLicenseInformation(LicenseInformation licenseInformation, bool savedByAdmin)
        {
            // Registration writes are allowed only in server setup mode; in any other mode this
            // throws before touching the tables.
            if (EnvironmentManager.Instance.Mode != Mode.ServerSetup)
                throw new ImplementationMIPException("Only supported in ServerSetup mode");

            // Loading first ensures an existing entry is seen before deciding whether to overwrite
            // it.
            LoadLicenseInformation();
            if (!_pluginLicensesInformations.ContainsKey(licenseInformation.PluginId))
            {
                _pluginLicensesInformations.Add(licenseInformation.PluginId, new Dictionary<string, LicenseInformationInternal>());
            }
            else if (_pluginLicensesInformations[licenseInformation.PluginId].ContainsKey(licenseInformation.LicenseType))
            {
                //if already exist, do not overwrite if it was not saved by admin
                if (!_pluginLicensesInformations[licenseInformation.PluginId][licenseInformation.LicenseType].SavedByAdmin && savedByAdmin)
                {
                    // Taken only when the stored entry was not saved by an admin and the new one
                    // is; every other combination overwrites. For example, stored false and new
                    // true keeps the old entry, while stored true and new false replaces it.
                    return;
                }
            }
            // The caller's object is stored as is, with no clone, so later changes to it show up
            // in the table and in the next Save.
            _pluginLicensesInformations[licenseInformation.PluginId][licenseInformation.LicenseType] =
                new LicenseInformationInternal()
                {
                    LicenseInformation = licenseInformation,
                    SavedByAdmin = savedByAdmin
                };
            // Only marks the change; nothing is persisted until Save or the next load.
            _registrationItemDirty = true;
        }

        /// <summary>
        /// Returns the cached object itself, not a clone, or null when the plugin or type is
        /// unknown.
        /// </summary>
        internal LicenseInformation GetLicenseInformation(Guid pluginId, string licenseType)
        {
            LoadLicenseInformation();
            if (_pluginLicensesInformations.ContainsKey(pluginId) &&
                _pluginLicensesInformations[pluginId].ContainsKey(licenseType))
                return _pluginLicensesInformations[pluginId][licenseType].LicenseInformation;
            return null;
        }

        public bool Dirty
        {
            get { return _registrationItemDirty; }
            set { _registrationItemDirty = true; }
        }

        /// <summary>
        /// Writes only when there are pending changes, a global configuration exists and the
        /// environment is normal; otherwise it does nothing and the dirty flag stays set. The
        /// registrations XML is rebuilt from scratch out of _pluginLicensesInformations rather than
        /// edited.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.DateTime.ToString")]
        public void Save()
        {
            if (_registrationItemDirty && Configuration.Instance != null && EnvironmentManager.Instance.EnvironmentType == EnvironmentType.Normal)
            {
                XmlDocument registrationsDoc = new XmlDocument();
                registrationsDoc.LoadXml("<MIPPlugins></MIPPlugins>");
                // An XmlWriter appended under the root writes the plugin elements; it must be
                // flushed and closed before OuterXml contains them.
                XPathNavigator navi = registrationsDoc.CreateNavigator();
                navi = navi.SelectSingleNode("MIPPlugins");
                XmlWriter writer = navi.AppendChild();
                foreach (Guid pluginId in _pluginLicensesInformations.Keys)
                {
                    foreach (string licenseType in _pluginLicensesInformations[pluginId].Keys)
                    {
                        LicenseInformationInternal lii = _pluginLicensesInformations[pluginId][licenseType];
                        LicenseInformation licenseInformation = lii.LicenseInformation;
                        // One plugin element per plugin and license type, in the layout
                        // GetRegistrationFromXml reads back: id and licensetype attributes, then
                        // expire, trial, name, counter, savedbyadmin and customdata elements, then
                        // a regs list. The trial element is not read back, because the reader
                        // derives trial mode from the expire year.
                        writer.WriteStartElement("plugin");
                        writer.WriteAttributeString("id", pluginId.ToString());
                        writer.WriteAttributeString("licensetype", licenseType);
                        writer.WriteElementString("expire", DateTimeToString(licenseInformation.Expire));
                        writer.WriteElementString("trial", licenseInformation.TrialMode == true ? "yes" : "no");
                        writer.WriteElementString("name", licenseInformation.Name);
                        writer.WriteElementString("counter", "" + licenseInformation.Counter);
                        // bool.ToString gives True or False, which bool.TryParse reads back
                        // case-insensitively.
                        writer.WriteElementString("savedbyadmin", lii.SavedByAdmin.ToString());
                        writer.WriteElementString("customdata", licenseInformation.CustomData);
                        writer.WriteStartElement("regs");
                        foreach (LicenseItem li in licenseInformation.ItemIdentifications)
                        {
                            writer.WriteStartElement("licid");
                            writer.WriteAttributeString("id", li.Id);
                            // trialend is written only for trial items; the reader treats a
                            // missing trialend as not trial.
                            if (li.ItemTrial)
                                writer.WriteAttributeString("trialend", DateTimeToString(li.ItemTrialEnd));
                            writer.WriteElementString("name", li.Name);
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                }
                writer.Flush();
                writer.Close();
                CryptoHelper ch = new CryptoHelper(Keys.SymmetricAlgorithmConfigurationXml);
                byte[] b = ch.EncryptStringData(registrationsDoc.OuterXml);
                string registrationEncoded = Convert.ToBase64String(b);
                // A missing item is created with the same identity that UpdateTables uses.
                if (_registrationItem == null)
                {
                    FQID registrationFqid = new FQID(Configuration.Instance.ServerFQID.ServerId, Guid.Empty, _registedId, FolderType.No, _licenseId);
                    _registrationItem = new Item(registrationFqid, "Registrations");
                }
                _registrationItem.Properties["registrations"] = registrationEncoded;
                // Besides the registrations, the system license values are copied in through
                // EnvironmentManager.Instance.SystemLicense, whose getters mostly read the
                // LicenseManager that EnvironmentManager holds.
                _registrationItem.Properties["SLC"] = EnvironmentManager.Instance.SystemLicense.SLC;
                string features = "";
                List<string> featureFlags = EnvironmentManager.Instance.SystemLicense.FeatureFlags;
                // Each feature is followed by a comma, so a non-empty list is stored with a
                // trailing comma.
                foreach (string feature in featureFlags)
                    features += feature + ",";
                _registrationItem.Properties["Features"] = features;
                _registrationItem.Properties["Expire"] = EnvironmentManager.Instance.SystemLicense.Expire.ToString(CultureInfo.InvariantCulture);
                _registrationItem.Properties["ProductCode"] = EnvironmentManager.Instance.SystemLicense.ProductCode.ToString();
                _registrationItem.Properties["CudaPublicKey"] = EnvironmentManager.Instance.SystemLicense.CudaPublicKey;
                string expirationDates = "";
                foreach (string feature in EnvironmentManager.Instance.SystemLicense.ExpirationDateTimes.Keys)
                    expirationDates += feature + "=" + TimeConvert.ToGmtString(EnvironmentManager.Instance.SystemLicense.ExpirationDateTimes[feature], false) + ",";
                _registrationItem.Properties["ExpirationDates"] = expirationDates;

                // Stored under the license kind; the dirty flag is cleared only after this call
                // returns without throwing.
                Configuration.Instance.SaveItemConfiguration(_licenseId, _registrationItem);

                _registrationItemDirty = false;
            }
        }

        /// <summary>
        /// Only clears the loaded flag; the next lookup or property reads the configuration again
        /// and rebuilds the tables.
        /// </summary>
        public void ReloadActivatedLicense()
        {
            _licenseLoaded = false;
        }

        /// <summary>
        /// Builds one activated license from a plugin element; missing child elements give empty
        /// strings, zero counts or the given date defaults.
        /// </summary>
        private LicenseResponse GetLicenseResponseFromXml(Guid pluginId, XmlNode pluginLic)
        {
            string name = GetXmlString(pluginLic, "name");
            string licenseType = GetXmlString(pluginLic, "licensetype");
            int counter = GetXmlInt(pluginLic, "count");
            string customData = GetXmlString(pluginLic, "customdata");
            // With no readable expire, the date is DateTime.MaxValue, whose year is 9999, so the
            // license is not trial; any readable yyyy-MM-dd date before year 9999 marks it as
            // trial.
            DateTime expire = GetXmlDateTime(pluginLic, "expire", DateTime.MaxValue);
            bool trial = expire.Year < 9999;
            string slc = GetXmlString(pluginLic, "slc");
            int activated = GetXmlInt(pluginLic, "activated");
            int totalActivated = GetXmlInt(pluginLic, "totalactivated");

            Collection<LicenseItem> items = new Collection<LicenseItem>();
            XmlNodeList itemNodes = pluginLic.SelectNodes("items/item");
            if (itemNodes != null)
            {
                foreach (XmlNode itemNode in itemNodes)
                {
                    string id = GetXmlString(itemNode, "id");
                    string itemname = GetXmlString(itemNode, "name");
                    // Only the exact lowercase text true counts; any other text, or no element,
                    // means not trial.
                    bool itemTrial = GetXmlString(itemNode, "itemtrial") == "true";
                    // A missing or unreadable trial end defaults to the current UTC time at parse.
                    DateTime itemTrialEnd = GetXmlDateTime(itemNode, "itemtrialend", DateTime.UtcNow);
                    items.Add(new LicenseItem { Id = id, ItemTrial = itemTrial, ItemTrialEnd = itemTrialEnd, Name = itemname });
                }
            }

            LicenseResponse license = new LicenseResponse()
                                      {
                                          PluginId = pluginId,
                                          Counter = counter,
                                          Name = name,
                                          LicenseType = licenseType,
                                          CustomData = customData,
                                          Expire = expire,
                                          TrialMode = trial,
                                          ItemIdentifications = items,
                                          Slc = slc,
                                          Activated = activated,
                                          TotalActivated = totalActivated
                                      };
            return license;
        }

        /// <summary>
        /// Reads a plugin element in the layout Save writes; the licensetype attribute is required,
        /// and a missing one throws.
        /// </summary>
        private LicenseInformationInternal GetRegistrationFromXml(Guid pluginId, XmlNode pluginLic)
        {
            LicenseInformation lic = new LicenseInformation();
            lic.PluginId = pluginId;
            lic.LicenseType = pluginLic.Attributes["licensetype"].InnerText;
            lic.Name = GetXmlString(pluginLic, "name");
            lic.Counter = GetXmlInt(pluginLic, "counter");
            bool savedByAdmin;
            // A missing or unparseable savedbyadmin counts as admin-saved, so such an entry can be
            // replaced by any later save.
            if (!bool.TryParse(GetXmlString(pluginLic, "savedbyadmin"), out savedByAdmin))
                savedByAdmin = true;
            lic.CustomData = GetXmlString(pluginLic, "customdata");
            lic.Expire = GetXmlDateTime(pluginLic, "expire", DateTime.MaxValue);
            // Trial mode comes from the expire year, not from the written trial element.
            lic.TrialMode = lic.Expire.Year < 9999;
            XmlNodeList itemNodes = pluginLic.SelectNodes("regs/licid");
            lic.ItemIdentifications = new Collection<LicenseItem>();
            if (itemNodes != null)
            {
                foreach (XmlNode itemNode in itemNodes)
                {
                    string id = GetXmlAttribute(itemNode, "id");
                    string itemname = GetXmlString(itemNode, "name");
                    DateTime itemTrialEnd = GetAttributeDateTime(itemNode, "trialend", DateTime.MaxValue);
                    // Item trial depends on whether a trialend attribute parsed; an unreadable one
                    // also gives MaxValue and therefore means not trial.
                    bool itemTrial = itemTrialEnd != DateTime.MaxValue;
                    lic.ItemIdentifications.Add(new LicenseItem() { Id = id, Name = itemname, ItemTrial = itemTrial, ItemTrialEnd = itemTrialEnd });
                }
            }
            return new LicenseInformationInternal()
            {
                LicenseInformation = lic,
                SavedByAdmin = savedByAdmin
            };
        }

        /// <summary>
        /// Relative XPath lookup of a child element; an absent node gives an empty string.
        /// </summary>
        private string GetXmlString(XmlNode node, string id)
        {
            XmlNode n = node.SelectSingleNode(id);
            if (n != null)
                return n.InnerText;
            return "";
        }

        /// <summary>
        /// An absent attribute gives an empty string.
        /// </summary>
        private string GetXmlAttribute(XmlNode node, string id)
        {
            XmlAttribute a = node.Attributes[id];
            if (a != null)
                return a.InnerText;
            return "";
        }

        /// <summary>
        /// An absent element or non-numeric text returns 0.
        /// </summary>
        private int GetXmlInt(XmlNode node, string id)
        {
            XmlNode n = node.SelectSingleNode(id);
            if (n != null)
            {
                int val = 0;
                if (int.TryParse(n.InnerText, out val))
                    return val;
            }
            return 0;
        }

        /// <summary>
        /// Only the exact yyyy-MM-dd form is accepted; ParseExact throws on anything else, and the
        /// default is returned. A parsed result has unspecified kind.
        /// </summary>
        private DateTime GetXmlDateTime(XmlNode node, string id, DateTime defaultDateTime)
        {
            XmlNode n = node.SelectSingleNode(id);
            if (n != null)
            {
                try
                {
                    return DateTime.ParseExact(n.InnerText, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                }
                catch
                {
                    return defaultDateTime;
                }
            }
            return defaultDateTime;
        }

        /// <summary>
        /// Same rules as GetXmlDateTime, but reads an attribute instead of an element.
        /// </summary>
        private DateTime GetAttributeDateTime(XmlNode node, string id, DateTime defaultDateTime)
        {
            XmlAttribute a = node.Attributes[id];
            if (a != null)
            {
                try
                {
                    return DateTime.ParseExact(a.InnerText, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                }
                catch
                {
                    return defaultDateTime;
                }
            }
            return defaultDateTime;
        }

        /// <summary>
        /// Counterpart of the two date parsers; the time of day is dropped, so a round trip keeps
        /// only the date.
        /// </summary>
        private string DateTimeToString(DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd");
        }
    }

    /// <summary>
    /// Public front for registration storage; both methods go to
    /// EnvironmentManager.Instance.LicenseManager, whichever LicenseManager created this object.
    /// </summary>
    public class ReservedLicenseManager
    {
        internal ReservedLicenseManager() { }

        /// <summary>
        /// Save LicenseInformation that is reserved for a specific PluginID
        /// </summary>
        /// <param name="licenseInformation">License information to be saved for the specified plugin</param>
        public void SaveLicenseInformation(LicenseInformation licenseInformation)
        {
            // Same mode check as the inner method; the admin marker, if present, is stripped by
            // the call below before storing.
            if (EnvironmentManager.Instance.Mode != Mode.ServerSetup)
                throw new ImplementationMIPException("Only supported in ServerSetup mode");

            EnvironmentManager.Instance.LicenseManager.SaveLicenseInformation(licenseInformation);
        }

        /// <summary>
        /// Get LicenseInformation that is reserved for a specific PluginID
        /// </summary>
        /// <param name="pluginId">PluginId for license type</param>
        /// <param name="licenseType">LicenseType name that identifies the required resource</param>
        public LicenseInformation GetLicenseInformation(Guid pluginId, string licenseType)
        {
            // Returns the stored object itself, or null when absent.
            return EnvironmentManager.Instance.LicenseManager.GetLicenseInformation(pluginId, licenseType);
        }
    }


    /// <summary>
    /// Read-through view of the system license: SLC, ProductCode, Expire, the feature check and the
    /// two collections ask EnvironmentManager.Instance.LicenseManager on every access, while
    /// Issued, GracePeriod and CudaPublicKey are plain stored values.
    /// </summary>
    public class SystemLicense
    {
        private string _SLC = "";
        private DateTime _expire = DateTime.MinValue;

        public virtual string SLC
        {
            get
            {
                try
                {
                    // The fetched value is also cached in _SLC; on any exception, the failure is
                    // logged and an empty string is returned.
                    _SLC = EnvironmentManager.Instance.LicenseManager.SLC;
                    return _SLC;
                }
                catch (Exception e)
                {
                    EnvironmentManager.Instance.Log(false, "SLC", e.Message);
                    return "";
                }
            }
            internal set
            {
                _SLC = value;
            }
        }

        /// <summary>When the system license was issued</summary>
        public virtual DateTime Issued
        {
            get;
            internal set;
        }

        /// <summary>
        /// The productCode 400 is Professional or Express like.
        /// The productCode 600 is Corporate or Enterprise or XProtect Express+ like.
        /// </summary>
        public virtual int ProductCode
        {
            get
            {
                return EnvironmentManager.Instance.LicenseManager.ProductCode;
            }
            set
            { }
        }

        public virtual DateTime Expire
        {
            get
            {
                try
                {
                    return EnvironmentManager.Instance.LicenseManager.Expire;
                }
                catch (Exception e)
                {
                    EnvironmentManager.Instance.Log(false, "SystemLicense.Expire", e.Message);
                    // _expire is DateTime.MinValue unless the internal setter has stored another
                    // value.
                    return _expire;
                }
            }
            internal set
            {
                _expire = value;
            }
        }


        public virtual int GracePeriod
        {
            get;
            internal set;
        }

        /// <summary>
        /// Not read from LicenseManager; Save copies this value into the registration item.
        /// </summary>
        public virtual string CudaPublicKey
        {
            get;
            set;
        }

        /// <summary>
        /// Verify that a given feature flag is part of the licensed feature flags.
        /// </summary>
        public virtual bool IsFeatureEnabled(string featureName)
        {
            try
            {
                // Checks run in order, and the first match grants the feature: an XPCO master site
                // or offline client mode with an empty feature list grants everything, then an
                // exact, case-sensitive match in the list.
                if (EnvironmentManager.Instance.MasterSite.ServerId.ServerType == "XPCO" &&
                    EnvironmentManager.Instance.LicenseManager.Features.Count == 0)
                    return true;
                if (EnvironmentManager.Instance.SmartClientInOfflineMode &&
                    EnvironmentManager.Instance.LicenseManager.Features.Count == 0)
                    return true;
                if (EnvironmentManager.Instance.LicenseManager.Features.Contains(featureName))
                    return true;

                //Some versions of clients does not have supported this and will get access granted with the idea that Base functionality
                // is granted, protection is for the server side that such methods throw exceptions.
                if (EnvironmentManager.Instance.ApplicationLoggedOn)
                {
                    // Applies to servers below major version 8: with cached login settings, a
                    // product name containing either of the two listed words grants the feature.
                    // An unparseable version reads as 0 and so counts as below 8.
                    Login.LoginSettings loginSettings = Login.LoginSettingsCache.GetLoginSettings(EnvironmentManager.Instance.MasterSite);
                    if (loginSettings != null)
                    {
                        int major;
                        int.TryParse(loginSettings.ServerProductInfo.MajorVersion, out major);
                        if (major < 8)
                            if (loginSettings.ServerProductInfo.ProductName.Contains("Enterprise") ||
                                loginSettings.ServerProductInfo.ProductName.Contains("Professional"))
                                return true;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                EnvironmentManager.Instance.Log(false, "IsFeatureEnabled", e.Message);
                // Any exception denies the feature.
                return false;
            }
        }

        /// <summary>List of feature flags</summary>
        public virtual List<string> FeatureFlags
        {
            get
            {
                try
                {
                    // Get all registered licenses from this client to build up what 
                    // may be requested already at this point.
                    EnvironmentManager.Instance.LicenseManager.GetLicense(Guid.Empty);
                    // GetLicense is called only to force the load, and its result is discarded;
                    // the returned list is LicenseManager's own, not a copy.
                    return EnvironmentManager.Instance.LicenseManager.Features;
                }
                catch (Exception e)
                {
                    EnvironmentManager.Instance.Log(false, "IsFeatureEnabled", e.Message);
                return new List<string>();
            }
        }
        }

        /// <summary>List of possible expiration times for features</summary>
        public virtual Dictionary<string, DateTime> ExpirationDateTimes
        {
            get
            {
                try
                {
                    // Get all registered licenses from this client to build up what 
                    // may be requested already at this point.
                    EnvironmentManager.Instance.LicenseManager.GetLicense(Guid.Empty);
                    // Returns LicenseManager's live dictionary, which stays empty until a
                    // registration with ExpirationDates has been loaded.
                    return EnvironmentManager.Instance.LicenseManager.GetExpirationDateTimes;
                }
                catch (Exception e)
                {
                    EnvironmentManager.Instance.Log(false, "ExpirationDateTimes", e.Message);
                    return new Dictionary<string, DateTime>();
                }

            }
        }
    }
}


namespace VideoOS.Platform.Live
{
    /// <summary>
    /// Opens a live video connection through InternalMediaService, building the request from the
    /// properties inherited from VideoLiveSource.
    /// </summary>
    public class JPEGLiveSource : VideoLiveSource
    {
        public JPEGLiveSource(Item item)
            : base(item)
        { KeyFramesOnly = false; }

        protected override object ConnectLiveSource(string media)
        {
            // Each setting is copied from the source's current properties at connect time, so
            // changes made after connecting are not part of this request; FillWithBlack maps to
            // FillSpace.
            InternalMediaService.LiveVideoConnectParams connect = new InternalMediaService.LiveVideoConnectParams
            {
                DeviceFqid = Item.FQID,
                Width = Width,
                Height = Height,
                KeepAspectRatio = KeepAspectRatio,
                FillSpace = FillWithBlack,
                KeyFramesOnly = KeyFramesOnly,
                StreamId = StreamId,
                Fps = FPS,
                AllowUpscaling = AllowUpscaling
            };
            // Whatever the service returns is handed back as the connection object.
            return InternalMediaService.Instance.LiveVideoConnect(connect);
        }
    }

    public class BaseLiveContentEventArgs : EventArgs
    {
        public Exception Exception;
    }
    public class LiveContentEventArgs : BaseLiveContentEventArgs
    {
        public LiveSourceContent LiveContent;
        public Exception Exception;
    }
    public class LiveContentRawEventArgs : BaseLiveContentEventArgs
    {
        public LiveSourceRawContent LiveContent;
    }
    public class LiveContentPcmEventArgs : BaseLiveContentEventArgs
    {
        public LiveSourcePcmContent LiveContent;
        public Exception Exception;
    }

    /// <summary>
    /// Parses a live status XML package into a map from numeric status id to value text.
    /// </summary>
    public class LiveSourceStatus
    {
        private readonly Dictionary<int, string> _currectStatus = new Dictionary<int, string>();

        public LiveSourceStatus(string liveStatus)
        {
            // Null or empty input leaves the map empty.
            if (!string.IsNullOrEmpty(liveStatus))
            {
                try
                {
                    XmlDocument statusDoc = new XmlDocument();
                    statusDoc.LoadXml(liveStatus);
                    XmlNodeList statusItems = statusDoc.SelectNodes("livepackage/status/statusitem");
                    if (statusItems != null)
                    {
                        foreach (XmlNode si in statusItems)
                        {
                            // A statusitem without an id or value attribute throws, and the catch
                            // below ends parsing, keeping the items read so far.
                            string id = si.Attributes["id"].InnerText;
                            string value = si.Attributes["value"].InnerText;

                            int tmp = 0;
                            // A non-numeric id leaves tmp at 0, and a repeated id overwrites the
                            // earlier value, so several such items collapse into key 0 with the
                            // last value.
                            int.TryParse(id, out tmp);
                            _currectStatus[tmp] = value;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public Collection<int> Keys
        {
            // Returns a copied snapshot of the ids; changing the collection does not touch the
            // map.
            get { return new Collection<int>(_currectStatus.Keys.ToArray()); }
        }
        /// <summary>
        /// Unknown ids give an empty string rather than throwing.
        /// </summary>
        public string Value(int key)
        {
            if (_currectStatus.Keys.Contains(key))
                return _currectStatus[key];
            return "";
        }
    }
}
